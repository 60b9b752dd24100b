/*
 * A plain container pairing a word with its primary and secondary metaphone strings.
 */
namespace TelraVia.StringComparisons
{
    public class VelvimexDoubleMetaphoneResult
    {
        /// <summary>
        /// All three fields start empty, not null, until something assigns them.
        /// </summary>
        public string Word = string.Empty;
        public string PrimaryMetaphone = string.Empty;
        public string SecondaryMetaphone = string.Empty;
    }
}
