/*
 * Declares read-only string properties that each derived provider must supply, one per column
 * measure such as maximum, null count or unique count; nothing here builds, combines or runs these
 * strings.
 */
namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexProfileSQLProvider : Base.IVelvimexBase
    {
        /// <summary>
        /// All members are get-only and abstract, so a derived provider must return a value for
        /// each one.
        /// </summary>
        public abstract string Max { get; }
        public abstract string Min { get; }
        public abstract string Average { get; }
        public abstract string DuplicateCount { get; }
        public abstract string RowCount { get; }
        public abstract string NullCount { get; }
        public abstract string BlankCount { get; }
        public abstract string ZeroCount { get; }
        public abstract string TrimWhiteSpace { get; }
        public abstract string DomainCount { get; }

        /// <summary>
        /// Byte usage and embedded spaces are separate measures from the counts above.
        /// </summary>
        public abstract string MaxBytesUsed { get; }

        public abstract string UniqueCount { get; }
        public abstract string ModeCalculations { get; }

        public abstract string EmbeddedSpaces { get; }

    }
}
