/*
 * Abstract data-access contract for sources. Subclasses read a source by ID, by name, or by
 * connection string plus database name. They also create, update and delete a source and list all
 * sources. Three lookups by source ID return single strings. Two more take a source ID and schema
 * name, one also a table name, and return an IVelvimexSourceSchema.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces;

namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbSource : IVelvimexBase
    {
        #region public methods
        /// <summary>
        /// Read
        /// </summary>
        public abstract IVelvimexSource Read(int sourceID);
        /// <summary>
        /// Read
        /// </summary>
        public abstract IVelvimexSource Read(string sourceName);
        /// <summary>
        /// Read
        /// </summary>
        public abstract IVelvimexSource ReadSrcConnStr(string ConnString, string DatabaseName);
        /// <summary>
        /// Create
        /// </summary>
        public abstract IVelvimexSource Create(IVelvimexSource source);
        /// <summary>
        /// Update
        /// </summary>
        public abstract IVelvimexSource Update(IVelvimexSource source);
        /// <summary>
        /// Delete
        /// </summary>
        public abstract void Delete(int sourceID);
        /// <summary>
        /// GetAllSources
        /// </summary>
        public abstract List<IVelvimexSource> GetAllSources();
        /// <summary>
        /// GetDatabaseAS400
        /// </summary>
        public abstract string GetDatabaseAS400(int SourceID);
        /// <summary>
        /// GetAS400DefaultCollection
        /// </summary>
        public abstract string GetAS400DefaultCollection(int SourceID);
        /// <summary>
        /// GetSrcTableName
        /// </summary>
        public abstract string GetSrcTableName(int SourceID);

        /// <summary>
        /// Both take the source ID and names rather than an IVelvimexSource object, and return a
        /// schema type from the Source namespace rather than a session one.
        /// </summary>
        public abstract Source.Business.Interfaces.IVelvimexSourceSchema ReadTables(int SourceID, string schemaName);
        public abstract Source.Business.Interfaces.IVelvimexSourceSchema ReadColumns(int SourceID, string schemaName, string tableName);
        #endregion
    }
}
