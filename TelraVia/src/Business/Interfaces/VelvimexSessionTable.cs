using TelraVia.Data.Interfaces;
using TelraVia.Base;
using TelraVia.Business.Common;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces
{
	/// <summary>
    /// Abstract class IVelvimexSessionTable <see cref="IVelvimexSessionTable"/>;
    /// </summary>
    public abstract class IVelvimexSessionTable : IVelvimexBase
    {
        /// <summary>
        /// Reads the specified table ID.
        /// </summary>
        /// <param name="tableID">The table ID.</param>
        public abstract void Read(int tableID);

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
        /// Reads the specified table name of the source.
        /// </summary>
        /// <param name="tableName">The table name.</param>
        /// <param name="sourceID">The source ID.</param>
        public abstract void Read(string tableName,int sourceID);

       

        /// <summary>
        /// Gets all tables from schema ID.
        /// </summary>
        /// <param name="schema">The schema.</param>
        /// <returns>return all tables from schemaIDs <see cref="List<IVelvimexSessionTable>"/>;</returns>
        public abstract System.Collections.Generic.List<IVelvimexSessionTable> GetAllTablesBySchemaID(IVelvimexSessionSchema schema);

        /// <summary>
        /// Creates the session column.
        /// </summary>
        /// <returns>Return Session Columns<see cref="IVelvimexSessionColumn"/>;</returns>
        public abstract IVelvimexSessionColumn CreateSessionColumn();

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Return Session Table<see cref="IVelvimexSessionTable"/></returns>
        public abstract IVelvimexSessionTable Clone();

        #region Public Properties

        /// <summary>
        /// Gets or sets the table ID.
        /// </summary>
        /// <value>The table ID.</value>
        public virtual int TableID
        {
            get { return this._tableID; }
            set { this._tableID = value; }
        }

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
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name
        {
            get { return this._name; }
            set
            {
                // navigate through all sub groups to update the table name
                if (!(this._name.Equals(value)))
                {

                    foreach (IVelvimexSessionColumn c in this.Columns)
                    {
                        // update based on new table name
                        c.TableName = value;
                    }

                    // we are updating the name. we need to flag columns to update the table name.
                    this._forceSaveChildren = true;
                }

                this._name = value;
            }
        }

        /// <summary>
        /// Gets or sets IVelvimexSessionColumn list in the table.
        /// </summary>
        /// <value>IVelvimexSessionColumn list.</value>
        public virtual System.Collections.Generic.List<IVelvimexSessionColumn> Columns
        {
            get
            {
                if (this._columns == null)
                {
                    this._columns = new System.Collections.Generic.List<IVelvimexSessionColumn>();
                }
                return this._columns;
            }

            set { this._columns = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is selected.
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        public virtual bool IsSelected
        {
            get
            {
                return this._tableID > 0;
            }
        }

        /// <summary>
        /// Gets or sets the parent schema.
        /// </summary>
        /// <value>The IVelvimexSessionSchema value.</value>
        public virtual IVelvimexSessionSchema Parent
        {
            get { return null; }
            set 
			{
			}
        }


        #endregion

        #region Protected Fields

        protected int _tableID = 0;
        protected int _schemaID = 0;
        protected string _name = string.Empty;
        protected System.Collections.Generic.List<IVelvimexSessionColumn> _columns = null;
        protected bool _forceSaveChildren = false;
        protected IVelvimexSessionSchema _parent = null;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Return for the database instance.
        /// </summary>
        /// <value>IVelvimexSessionTable value</value>
        public IVelvimexSessionTable() { }

        /// <summary>
        /// Constructor for the database instance.
        /// </summary>
        /// <param name="parent">Instance of the parent.</param>
        public IVelvimexSessionTable(IVelvimexSessionSchema parent)
        {
            this._parent = parent;
        }

        /// <summary>
        /// Copies from the specified table.
        /// </summary>
        /// <param name="table">IVelvimexSessionTable</param>
        protected void CopyValues(IVelvimexSessionTable table)
        {
            if (table != null)
            {
                this._columns = table.Columns;
                this._schemaID = table.SchemaID;
                this._tableID = table.TableID;
                this._name = table.Name;
            }
        }

        /// <summary>
        /// Verifies required fields to have data.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._schemaID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexSessionTable::Missing Schema ID");
            }

            if (this._name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexSessionTable::Missing Table Name");
            }
        }

        /// <summary>
        /// Clears variables to default value. 
        /// </summary>
        protected void ClearPropertyValues()
        {
            this._tableID = 0;
            this._name = string.Empty;
            this._schemaID = 0;
            this._columns = null;
        }

        #endregion

    }
}
