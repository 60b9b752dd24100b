using TelraVia.Data.Interfaces;
using TelraVia.Base;
using TelraVia.Business.Common;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// Abstract class IVelvimexSessionSchema <see cref="IVelvimexSessionSchema"/>;
    /// </summary>
    public abstract class IVelvimexSessionSchema : IVelvimexBase
    {
        /// <summary>
        /// Reads the specified schema ID.
        /// </summary>
        /// <param name="schemaID">The schema ID.</param>
        public abstract void Read(int schemaID);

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
        /// Gets all schemas from source ID.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <returns>return all schemas from sourceIDs <see cref="List<IVelvimexSessionSchema>"/>;</returns>
        public abstract System.Collections.Generic.List<IVelvimexSessionSchema> GetAllSchemasBySourceID(IVelvimexSessionSource source);

        /// <summary>
        /// Creates the session table.
        /// </summary>
        /// <returns>Return Session Tables<see cref="IVelvimexSessionTable"/>;</returns>
        public abstract IVelvimexSessionTable CreateSessionTable();

         /// <summary>
        /// Creates the session view.
        /// </summary>
        /// <returns>Return Session Views<see cref="IVelvimexSessionView"/>;</returns>
        public abstract IVelvimexSessionView CreateSessionView();

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Return Session Schema<see cref="IVelvimexSessionSchema"/></returns>
        public abstract IVelvimexSessionSchema Clone();


        #region Public Properties

        /// <summary>
        /// Gets or sets the schema ID.
        /// </summary>
        /// <value>The schema ID.</value>
        public virtual int SchemaID
        {
            get { return this._schemaID; }
            set { this._schemaID = value; }
        }

        /// <summary>
        /// Gets or sets the session source ID.
        /// </summary>
        /// <value>The session source ID.</value>
        public virtual int SessionSourceID
        {
            get { return this._sessionSourceID; }
            set { this._sessionSourceID = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name
        {
            get { return this._name; }

            set
            {				
				if(TelraVia.Business.Common.VelvimexRepository.Instance._viewtype!="view")
				{
				if (!(this._name.Equals(value)))
                {

                    foreach (IVelvimexSessionTable t in this.Tables)
                    {
                        foreach (IVelvimexSessionColumn c in t.Columns)
                        {
                            c.SchemaName = value;
                        }
                    }

                    // we are updating the name. we need to flag the tables to update the schema name.
                    this._forceSaveChildren = true;
                }

                this._name = value;					
				}
				else
				{
				if (!(this._name.Equals(value)))
                {

                    foreach (IVelvimexSessionView v in this.Views)
                    {
                        foreach (IVelvimexSessionViewColumn c in v.Columns)
                        {
                            c.SchemaName = value;
                        }
                    }

                    // we are updating the name. we need to flag the views to update the schema name.
                    this._forceSaveChildren = true;
                }

                this._name = value;	
				}
            }
        }

        /// <summary>
        /// Gets or sets IVelvimexSessionTable list in the schema.
        /// </summary>
        /// <value>IVelvimexSessionTable list.</value>
        public virtual System.Collections.Generic.List<IVelvimexSessionTable> Tables
        {
            get
            {
                if (this._tables == null)
                {
                    this._tables = new System.Collections.Generic.List<IVelvimexSessionTable>();
                } 
                return this._tables;
            }

            set { this._tables = value; }
        }


        /// <summary>
        /// Gets or sets IVelvimexSessionView list in the schema.
        /// </summary>
        /// <value>IVelvimexSessionView list.</value>
        public virtual System.Collections.Generic.List<IVelvimexSessionView> Views
        {
            get
            {
                if (this._views == null)
                {
                    this._views = new System.Collections.Generic.List<IVelvimexSessionView>();
                } 
                return this._views;
            }

            set { this._views = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is selected.
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        public virtual bool IsSelected
        {
            get
            {
                return this._schemaID > 0;
            }
        }

        /// <summary>
        /// Gets or sets the parent source.
        /// </summary>
        /// <value>The IVelvimexSessionSource value.</value>
        public virtual IVelvimexSessionSource Parent
        {
            get { return this._parent; }
            set { this._parent = value; }
        }

        #endregion

        #region Protected Fields

        protected int _schemaID = 0;
        protected int _sessionSourceID = 0;
        protected string _name = string.Empty;
        protected string _viewname = string.Empty;
        protected System.Collections.Generic.List<IVelvimexSessionTable> _tables = null;
        protected System.Collections.Generic.List<IVelvimexSessionView> _views = null;
        protected bool _forceSaveChildren = false;
        protected IVelvimexSessionSource _parent = null;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Return for the database instance.
        /// </summary>
        /// <value>IVelvimexSessionSchema value</value>
        public IVelvimexSessionSchema() { }

        /// <summary>
        /// Constructor for the database instance.
        /// </summary>
        /// <param name="parent">Instance of the parent.</param>
        public IVelvimexSessionSchema(IVelvimexSessionSource parent)
        {
            this._parent = parent;
        }

        /// <summary>
        /// Copies from the specified schema.
        /// </summary>
        /// <param name="schema">IVelvimexSessionSchema</param>
        protected void CopyValues(IVelvimexSessionSchema schema)
        {
            if (schema != null)
            {
                this._name = schema.Name;
                this._schemaID = schema.SchemaID;
                this._sessionSourceID = schema.SessionSourceID;
					if (TelraVia.Business.Common.VelvimexRepository.Instance._viewtype != "view")
                	this._tables = schema.Tables;
					else
                    this._views = schema.Views;
            }
        }

        /// <summary>
        /// Verifies required fields to have data.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._sessionSourceID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexSessionSchema::Missing Source ID");
            }

            if (this._name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexSessionSchema::Missing Schema Name");
            }
        }

        /// <summary>
        /// Clears variables to default value. 
        /// </summary>
        protected void ClearPropertyValues()
        {
            this._schemaID = 0;
            this._sessionSourceID = 0;
            this._name = string.Empty;
            this._tables = null;
			this._views = null;
        }
        #endregion
    }
}
