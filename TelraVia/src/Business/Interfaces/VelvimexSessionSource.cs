using System.Collections.Generic;
using TelraVia.Data.Interfaces;
using TelraVia.Business.Common;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// Abstract class IVelvimexSessionSource <see cref="IVelvimexSessionSource"/>;
    /// </summary>
    [System.ComponentModel.ReadOnly(true)]
    public abstract class IVelvimexSessionSource : IVelvimexBase
    {
        /// <summary>
        /// Reads the specified session source ID.
        /// </summary>
        /// <param name="sessionSourceID">The session source ID.</param>
        public abstract void Read(int sessionSourceID);

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// Saves the specified save children.
        /// </summary>
        /// <param name="saveChildren">if set to <c>true</c> [save children].</param>
        public abstract void Save(bool saveChildren);

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// Gets all sources from session ID.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <returns>return all sources from sessionIDs for <see cref="List<IVelvimexSessionSource>"/>;</returns>
        public abstract System.Collections.Generic.List<IVelvimexSessionSource> GetAllSourcesBySessionID(IVelvimexSession session);

        /// <summary>
        /// Creates the session schema.
        /// </summary>
        /// <returns>Return Session Schemas <see cref="IVelvimexSessionSchema"/>;</returns>
        public abstract IVelvimexSessionSchema CreateSessionSchema();

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Return Session Source<see cref="IVelvimexSessionSource"/></returns>
        public abstract IVelvimexSessionSource Clone();

        #region Public Properties

        /// <summary>
        /// Gets or sets the session source ID.
        /// </summary>
        /// <value>The session source ID.</value>
        [System.ComponentModel.Browsable(false)]
        public virtual int SessionSourceID
        {
            get { return this._sessionSourceID; }
            set { this._sessionSourceID = value; }
        }

        /// <summary>
        /// Gets or sets the session ID.
        /// </summary>
        /// <value>The session ID.</value>
        [System.ComponentModel.Browsable(false)]
        public virtual int SessionID
        {
            get { return this._sessionID; }
            set { this._sessionID = value; }
        }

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
        /// Gets a value indicating whether this instance is selected.
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        [System.ComponentModel.Browsable(false)]
        public virtual bool IsSelected
        {
            get
            {
                return this._sessionID > 0;
            }
        }
        public virtual string ConnectionString
        {
            get { return this._connectionString; }            
        }
        public virtual string DatabaseName
        {
            get { return this._databaseName; }
        }

        /// <summary>
        /// Gets or sets IVelvimexSessionSchema list in the source.
        /// </summary>
        /// <value>IVelvimexSessionSchema list.</value>
        [System.ComponentModel.Browsable(false)]
        public virtual System.Collections.Generic.List<IVelvimexSessionSchema> Schemas
        {
            get
            {
                if (this._schemas == null)
                {
                    this._schemas = new System.Collections.Generic.List<IVelvimexSessionSchema>();
                }
                return this._schemas;
            }

            set { this._schemas = value; }
        }

        /// <summary>
        /// Gets or sets the parent session.
        /// </summary>
        /// <value>The IVelvimexSession value.</value>
        [System.ComponentModel.Browsable(false)]
        public virtual IVelvimexSession Parent
        {
            get { return this._parent; }
            set { this._parent = value; }
        }

        #endregion

        #region Protected Fields

        protected int _sessionSourceID = 0;
        protected int _sessionID = 0;
        protected int _sourceID = 0;
        protected string  _connectionString= string.Empty;
        protected string  connectionStringForDisplay= string.Empty;
        protected string _databaseName= string.Empty;
        protected string _name = string.Empty;
        protected System.Collections.Generic.List<IVelvimexSessionSchema> _schemas = null;
        protected IVelvimexSession _parent = null;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Return for the database instance.
        /// </summary>
        /// <value>IVelvimexSessionSource value</value>
        public IVelvimexSessionSource() { }

        /// <summary>
        /// Constructor for the database instance.
        /// </summary>
        /// <param name="parent">Instance of the parent.</param>
        public IVelvimexSessionSource(IVelvimexSession parent)
        {
            this._parent = parent;
        }

        /// <summary>
        /// Copies from the specified source.
        /// </summary>
        /// <param name="source">IVelvimexSessionSource</param>
        protected void CopyValues(IVelvimexSessionSource source)
        {
            if (source != null)
            {
                this._name = source.Name;
                this._schemas = source.Schemas;
                this._sessionID = source.SessionID;
                this._sourceID = source.SourceID;
                this._sessionSourceID = source.SessionSourceID;
                this._connectionString = source.ConnectionString;

            }
        }

        /// <summary>
        /// Verifies required fields to have data.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._sessionID == 0)
            {
                throw new VelvimexMissingRequiredValueException("VelvimexSessionSource::Missing Schema ID");
            }

            if (this._name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("VelvimexSessionSource::Missing Source Name");
            }
        }

        /// <summary>
        /// Clears variables to default value. 
        /// </summary>
        protected void ClearPropertyValues()
        {
            this._name = string.Empty;
            this._schemas = null;
            this._sessionID = 0;
            this._sessionSourceID = 0;
            this._connectionString = string.Empty;
        }
        #endregion
    }
}
