using System.Collections.Generic;
using System.ComponentModel;
using TelraVia.Data.Interfaces;
using TelraVia.Source.Business.Interfaces;
using TelraVia.Business.Common;
using TelraVia.Base;

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// Abstract class IVelvimexSource <see cref="IVelvimexSource"/>;
    /// </summary>
    public abstract class IVelvimexSource : IVelvimexBase
    {
        /// <summary>
        /// Reads the specified source ID.
        /// </summary>
        /// <param name="sourceID">The source ID.</param>
        public abstract void Read(int sourceID);
		public abstract void Read(string sourceName);
		public abstract void ReadSrcConnStr(string ConnString, string DatabaseName);
        /// <summary>
        /// Saves this instance.
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// Gets all sources.
        /// </summary>
        /// <returns>return all sources for <see cref="List<IVelvimexSource>"/>;</returns>
        public abstract System.Collections.Generic.List<IVelvimexSource> GetAllSources();

        /// <summary>
        /// Reads the database schemas.
        /// </summary>
        /// <returns>Return all database Schemas <see cref="IVelvimexSourceSchema"/>;</returns>
        public abstract System.Collections.Generic.List<Source.Business.Interfaces.IVelvimexSourceSchema> ReadSchemas();
		
		 /// <summary>
        /// GetDatabaseAS400 
        /// </summary>
        /// <returns>GetDatabaseAS400 <see cref="IVelvimexSourceSchema"/>;</returns>
        public abstract string GetDatabaseAS400(int SourceID);
        /// <summary>
        /// GetAS400DefaultCollection
        /// </summary>
        /// <returns>GetAS400DefaultCollection <see cref="IVelvimexSourceSchema"/>;</returns>
        public abstract string GetAS400DefaultCollection(int SourceID);
       /// <summary>
        /// GetSrcTableName
        /// </summary>
        /// <returns>GetSrcTableName<see cref="IVelvimexSourceSchema"/>;</returns>
        public abstract string GetSrcTableName(int SourceID);
		
		public abstract IVelvimexSourceSchema ReadTables(int SourceID, string schemaName);
		public abstract IVelvimexSourceSchema ReadColumns(int SourceID, string schemaName, string tableName);

        #region Public Properties

        /// <summary>
        /// Gets or sets the source ID.
        /// </summary>
        /// <value>The source ID.</value>
        [System.ComponentModel.Browsable(false)]
        public virtual int SourceID
        {
            get { return this._sourceID; }
            set { this._sourceID = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Gets or sets the connection string.
        /// </summary>
        /// <value>The connection string.</value>
        public virtual string ConnectionString
        {
            get { return this._connectionString; }
            set { this._connectionString = value; }
        }
        /// <summary>
        /// Gets or sets the database Name.
        /// </summary>
        /// <value>The database Name.</value>
        public virtual string DatabaseName
        {
            get { return this._databaseName; }
            set { this._databaseName = value; }
        }
        public virtual string TableName
        {
            get { return this._tableName; }
            set { this._tableName = value; }
        }
        public virtual string SourceDelimater
        {
            get { return this._sourceDelimater; }
            set { this._sourceDelimater = value; }
        }
        public virtual string AS400DefaultCollection
        {
            get { return this._as400DefaultCollection; }
            set { this._as400DefaultCollection = value; }
        }

        /// <summary>
        /// Gets Schema(IVelvimexSourceSchema) list in the source.
        /// </summary>
        /// <value>IVelvimexSourceSchema list.</value>
        [System.ComponentModel.Browsable(false)]
        public virtual System.Collections.Generic.List<IVelvimexSourceSchema> Schemas
        {
            get
            {
                if (this._schemas == null)
                {
                    this._schemas = new System.Collections.Generic.List<IVelvimexSourceSchema>();

                } return this._schemas;
            }

            set { this._schemas = value; }
        }

        #endregion
        
        #region Protected Fields

        protected int _sourceID = 0;
        protected string _name = string.Empty;
        protected string _connectionString = string.Empty;
        protected string _databaseName = string.Empty;
        protected string _tableName = string.Empty;
        protected string _sourceDelimater = string.Empty;
        protected string _as400DefaultCollection = string.Empty;
        protected System.Collections.Generic.List<IVelvimexSourceSchema> _schemas = null;
        #endregion

        #region Protected Methods

        /// <summary>
        /// Return for the database instance.
        /// </summary>
        /// <value>IVelvimexSource value</value>
        protected IVelvimexSource() { }
       
        #endregion
    }
}
