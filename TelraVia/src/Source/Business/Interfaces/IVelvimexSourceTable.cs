#region Using Directives
using System.Collections.Generic;
using TelraVia.Base;
#endregion
namespace TelraVia.Source.Business.Interfaces
{
    /// <summary>
    /// IVelvimexSourceTable declares the interface for SourceTable.
    /// </summary>
    public abstract class IVelvimexSourceTable : IVelvimexBase
    {
        #region Protected Property Members
        /// <summary>
        /// Exposes Name property.
        /// </summary>
        private string _name = string.Empty;

        /// <summary>
        /// List of IVelvimexSourceColumn
        /// </summary>
        private List<IVelvimexSourceColumn> _columns = null;
        /// <summary>
        /// IVelvimexSourceSchema parent.
        /// </summary>
        private IVelvimexSourceSchema _parent = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor IVelvimexSourceTable object is not available.
        /// </summary>
        private IVelvimexSourceTable()
        {

        }
        /// <summary>
        /// Constructor of IVelvimexSourceTable
        /// </summary>
        internal IVelvimexSourceTable(IVelvimexSourceSchema parent)
        {
            // The parent is stored here and cannot be changed afterwards, because there is no
            // setter for it.
            this._parent = parent;
        }
        #endregion

        #region Protected Property Methods
        /// <summary>
        /// Gets or sets Name property.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Exposes Columns property, which is a list of IVelvimexSourceColumn.
        /// </summary>
        public List<IVelvimexSourceColumn> Columns
        {
            get
            {
                // The list is created when first read. Assigning null through the setter just
                // resets it to be created again on the next read.
                if (_columns == null)
                {
                    _columns = new List<IVelvimexSourceColumn>();
                }
                return _columns;
            }
            set { _columns = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates Source Column
        /// </summary>
        /// <returns>Instance of IVelvimexSourceColumn</returns>
        public IVelvimexSourceColumn CreateSourceColumn()
        {
            // The column refers to this table but is not added to Columns.
            return (new VelvimexSourceColumn(this));
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Returns the Name of the Source IVelvimexSourceTable as the
        /// string representation of the Table.
        /// </summary>
        /// <returns>IVelvimexSourceTable.Name.</returns>
        public override string ToString()
        {
            return (this._name);
        }
        #endregion
    }
}
