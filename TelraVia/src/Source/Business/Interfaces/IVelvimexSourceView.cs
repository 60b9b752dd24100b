#region Using Directives
using System.Collections.Generic;
using TelraVia.Base;
#endregion
namespace TelraVia.Source.Business.Interfaces
{
    /// <summary>
    /// IVelvimexSourceView declares the interface for SourceView.
    /// </summary>
    public abstract class IVelvimexSourceView : IVelvimexBase
    {
        #region Protected Property Members
        /// <summary>
        /// Exposes Name property.
        /// </summary>
        private string _name = string.Empty;

        /// <summary>
        /// List of IVelvimexSourceViewColumn
        /// </summary>
        private List<IVelvimexSourceViewColumn> _columns = null;
        /// <summary>
        /// IVelvimexSourceSchema parent.
        /// </summary>
        private IVelvimexSourceSchema _parent = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor IVelvimexSourceView object is not available.
        /// </summary>
        private IVelvimexSourceView()
        {

        }
        /// <summary>
        /// Constructor of IVelvimexSourceView
        /// </summary>
        internal IVelvimexSourceView(IVelvimexSourceSchema parent)
        {
            // The parent is fixed when the object is built. A view cannot be created without a
            // parent schema.
            this._parent = parent;
        }
        #endregion

        #region Protected Property Methods
        /// <summary>
        /// Gets or sets Name property.
        /// </summary>
        public string NameView
        {
            // On a view, the name is exposed as NameView rather than as Name.
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Exposes ViewColumns property, which is a list of IVelvimexSourceViewColumn.
        /// </summary>
        public List<IVelvimexSourceViewColumn> Columns
        {
            get
            {
                if (_columns == null)
                {
                    // The list is created on first read.
                    _columns = new List<IVelvimexSourceViewColumn>();
                }
                return _columns;
            }
            set { _columns = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates Source ViewColumn
        /// </summary>
        /// <returns>Instance of IVelvimexSourceViewColumn</returns>
        public IVelvimexSourceViewColumn CreateSourceViewColumn()
        {
            // The view column refers to this view but is not added to Columns.
            return (new VelvimexSourceViewColumn(this));
        }
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Returns the Name of the Source IVelvimexSourceView as the
        /// string representation of the View.
        /// </summary>
        /// <returns>IVelvimexSourceView.Name.</returns>
        public override string ToString()
        {
            return (this._name);
        }
        #endregion
    }
}
