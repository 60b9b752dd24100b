using TelraVia.Data.Interfaces;
using TelraVia.Base;
using TelraVia.Business.Common;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces
{
	/// <summary>
    /// Abstract class IVelvimexSessionView <see cref="IVelvimexSessionView"/>;
    /// </summary>
    public abstract class IVelvimexSessionView : IVelvimexBase
    {
        /// <summary>
        /// Reads the specified view ID.
        /// </summary>
        /// <param name="tableID">The view ID.</param>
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
        /// Gets all views from schema ID.
        /// </summary>
        /// <param name="schema">The schema.</param>
        /// <returns>return all views from schemaIDs <see cref="List<IVelvimexSessionView>"/>;</returns>
        public abstract System.Collections.Generic.List<IVelvimexSessionView> GetAllTablesBySchemaID(IVelvimexSessionSchema schema);

        /// <summary>
        /// Creates the session view column.
        /// </summary>
        /// <returns>Return Session Columns<see cref="IVelvimexSessionViewColumn"/>;</returns>
        public abstract IVelvimexSessionViewColumn CreateSessionViewColumn();

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Return Session View<see cref="IVelvimexSessionView"/></returns>
        public abstract IVelvimexSessionView Clone();

        #region Public Properties

        /// <summary>
        /// Gets or sets the view ID.
        /// </summary>
        /// <value>The view ID.</value>
        public virtual int ViewID
        {
            get { return this._viewID; }
            set { this._viewID = value; }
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
                // navigate through all sub groups to update the view name
                if (!(this._name.Equals(value)))
                {

                    foreach (IVelvimexSessionViewColumn c in this.Columns)
                    {
                        // update based on new view name
                        c.TableName = value;
                    }

                    // we are updating the name. we need to flag columns to update the view name.
                    this._forceSaveChildren = true;
                }

                this._name = value;
            }
        }

        /// <summary>
        /// Gets or sets IVelvimexSessionViewColumn list in the view.
        /// </summary>
        /// <value>IVelvimexSessionViewColumn list.</value>
        public virtual System.Collections.Generic.List<IVelvimexSessionViewColumn> Columns
        {
            get
            {
                if (this._columns == null)
                {
                    this._columns = new System.Collections.Generic.List<IVelvimexSessionViewColumn>();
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
                return this._viewID > 0;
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

        protected int _viewID = 0;
        protected int _schemaID = 0;
        protected string _name = string.Empty;
        protected System.Collections.Generic.List<IVelvimexSessionViewColumn> _columns = null;
        protected bool _forceSaveChildren = false;
        protected IVelvimexSessionSchema _parent = null;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Return for the database instance.
        /// </summary>
        /// <value>IVelvimexSessionView value</value>
        public IVelvimexSessionView() { }

        /// <summary>
        /// Constructor for the database instance.
        /// </summary>
        /// <param name="parent">Instance of the parent.</param>
        public IVelvimexSessionView(IVelvimexSessionSchema parent)
        {
            this._parent = parent;
        }

        /// <summary>
        /// Copies from the specified view.
        /// </summary>
        /// <param name="view">IVelvimexSessionView</param>
        protected void CopyValues(IVelvimexSessionView view)
        {
            if (view != null)
            {
                this._columns = view.Columns;
                this._schemaID = view.SchemaID;
                this._viewID = view.ViewID;
                this._name = view.Name;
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
                throw new VelvimexMissingRequiredValueException("IVelvimexSessionTable::Missing View Name");
            }
        }

        /// <summary>
        /// Clears variables to default value. 
        /// </summary>
        protected void ClearPropertyValues()
        {
            this._viewID = 0;
            this._name = string.Empty;
            this._schemaID = 0;
            this._columns = null;
        }

        #endregion

    }
}
