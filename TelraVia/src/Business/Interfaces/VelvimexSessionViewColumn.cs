using TelraVia.Data.Interfaces;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces
{
	/// <summary>
    /// Abstract class IVelvimexSessionViewColumn <see cref="IVelvimexSessionViewColumn"/>;
    /// </summary>
    public abstract class IVelvimexSessionViewColumn : IVelvimexBase
    {
        /// <summary>
        /// Reads the specified column ID.
        /// </summary>
        /// <param name="columnID">The column ID.</param>
        public abstract void Read(int columnID);

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// Gets all columns from view ID.
        /// </summary>
        /// <param name="table">The view.</param>
        /// <returns>return all columns from viewIDs<see cref="List<IVelvimexSessionViewColumn>"/>;</returns>
        public abstract System.Collections.Generic.List<IVelvimexSessionViewColumn> GetAllColumnsByTableID(IVelvimexSessionView table);

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Return Session Column<see cref="IVelvimexSessionViewColumn"/></returns>
        public abstract IVelvimexSessionViewColumn Clone();

        #region Public Properties

        /// <summary>
        /// Gets or sets the column ID.
        /// </summary>
        /// <value>The column ID.</value>
        public virtual int ColumnID
        {
            get { return this._columnID; }
            set { this._columnID = value; }
        }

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
        public virtual bool IsSelected
        {
            get
            {
                return this._columnID > 0;
            }
        }

        /// <summary>
        /// Gets or sets the parent view.
        /// </summary>
        /// <value>The IVelvimexSessionView value.</value>
        public virtual IVelvimexSessionView Parent
        {
            get { return this._parent; }
            set { this._parent = value; }
        }

		   /// <summary>
        /// Gets or sets the DatabaseName.
        /// </summary>
        /// <value>The DatabaseName.</value>
        public virtual string DatabaseName
        {
            get { return this._databaseName; }
            set { this._databaseName = value; }
        }

		   /// <summary>
        /// Gets or sets the SchemaName.
        /// </summary>
        /// <value>The SchemaName.</value>
        public virtual string SchemaName
        {
            get { return this._schemaName; }
            set { this._schemaName = value; }
        }

		   /// <summary>
        /// Gets or sets the TableName.
        /// </summary>
        /// <value>The TableName.</value>
        public virtual string TableName
        {
            get { return this._tableName; }
            set { this._tableName = value; }
        }

        #endregion

        #region Protected Fields

        protected int _columnID = 0;
        protected int _tableID = 0;
        protected string _name = string.Empty;
		protected string _databaseName = string.Empty;
		protected string _schemaName = string.Empty;
		protected string _tableName = string.Empty;
        protected IVelvimexSessionView _parent = null;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Return for the database instance.
        /// </summary>
        /// <value>IVelvimexSessionViewColumn value</value>
        public IVelvimexSessionViewColumn() { }

        /// <summary>
        /// Constructor for the database instance.
        /// </summary>
        /// <param name="parent">Instance of the parent.</param>
        public IVelvimexSessionViewColumn(IVelvimexSessionView parent)
        {
            this._parent = parent;
			this._tableName=parent.Name;
			this._schemaName=parent.Parent.Name;
			this._databaseName=parent.Parent.Parent.DatabaseName;  
			
        }

        /// <summary>
        /// Copies from the specified column.
        /// </summary>
        /// <param name="column">IVelvimexSessionViewColumn</param>
        protected void CopyValues(IVelvimexSessionViewColumn column)
        {
            if (column != null)
            {
                this._columnID = column.ColumnID;
                this._name = column.Name;
                this._tableID = column.TableID;
				this._schemaName=column.SchemaName;
				this._tableName=column.TableName;
				this._databaseName=column.DatabaseName;
            }
        }

        /// <summary>
        /// Verifies required fields to have data.
        /// </summary>
        protected void VerifyRequiredFields()
        {
           
            if (this._name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexSessionColumn::Missing Column Name value");
            }

            if (this._tableID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexSessionColumn::Missing Table ID");
            }
        }

        /// <summary>
        /// Clears variables to default value. 
        /// </summary>
        protected void ClearPropertyValues()
        {
            this._columnID = 0;
            this._tableID = 0;
            this._name = string.Empty;
			this._databaseName = string.Empty;
			this._schemaName = string.Empty;
			this._tableName = string.Empty;
        }
        #endregion
    }
}
