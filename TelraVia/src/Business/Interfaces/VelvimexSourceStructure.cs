using System.Collections.Generic;
using TelraVia.Data.Interfaces;
using TelraVia.Source.Business.Interfaces;
using TelraVia.Business.Common;
using TelraVia.Base;

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// Abstract class IVelvimexSourceStructure <see cref="IVelvimexSourceStructure"/>;
    /// </summary>
    public abstract class IVelvimexSourceStructure : IVelvimexBase
    {
        /// <summary>
        /// Gets the database structure.
        /// </summary>
        /// <param name="sourceID">The source ID.</param>
        /// <returns>return database structure for sourceID, <see cref="List<IVelvimexSourceSchema>"/></returns>
        public abstract System.Collections.Generic.List<IVelvimexSourceSchema> GetSourceStructure(int sourceID);
		public abstract List<string> GetSourceSchemas(string SrcConnStr, string DataBaseName);
		public abstract List<string> GetSourceTables(string SrcConnStr, string DataBaseName, string SchemaName);

        #region Protected Methods


        /// <summary>
        /// Return for the database instance.
        /// </summary>
        /// <value>IVelvimexSourceStructure value</value>
        protected IVelvimexSourceStructure() { }
        #endregion
    }
}
