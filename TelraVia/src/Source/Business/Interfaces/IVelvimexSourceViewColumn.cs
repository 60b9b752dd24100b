#region Using Directives
using TelraVia.Base;
#endregion
namespace TelraVia.Source.Business.Interfaces
{
    /// <summary>
    /// IVelvimexSourceViewColumn declares the interface for SourceViewColumn.
    /// </summary>
    public abstract class IVelvimexSourceViewColumn
    {
        #region Protected Property Members
        /// <summary>
        /// Exposes Name property.
        /// </summary>
        private string _name = string.Empty;

        /// <summary>
        /// Exposes IVelvimexSourceView parent.
        /// </summary>
        private IVelvimexSourceView _parent = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor IVelvimexSourceViewColumn Parent is not allowed.
        /// </summary>
        private IVelvimexSourceViewColumn()
        {
        }
        /// <summary>
        /// Constructor of IVelvimexSourceViewColumn.
        /// </summary>
        /// <param name="parent">IVelvimexSourceViewColumn Parent</param>
        internal IVelvimexSourceViewColumn(IVelvimexSourceView parent)
        {
            // The parent is fixed when the object is built. There is no public way to create one
            // without a parent view.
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
        #endregion

        #region Overridden Methods
        /// <summary>
        /// Returns the Name of the Source IVelvimexSourceViewColumn as the
        /// string representation of the ViewColumn.
        /// </summary>
        /// <returns>IVelvimexSourceViewColumn.Name.</returns>
        public override string ToString()
        {
            // An unnamed view column shows as an empty string.
            return (this._name);
        }
        #endregion
    }
}
