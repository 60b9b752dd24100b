#region Using Directives
using TelraVia.Base;
#endregion
namespace TelraVia.Source.Business.Interfaces
{
    /// <summary>
    /// IVelvimexSourceColumn declares the interface for SourceColumn.
    /// </summary>
    public abstract class IVelvimexSourceColumn 
    {
        #region Protected Property Members
        /// <summary>
        /// Exposes Name property.
        /// </summary>
        private string _name = string.Empty;

        /// <summary>
        /// Exposes IVelvimexSourceTable parent.
        /// </summary>
        private IVelvimexSourceTable _parent = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor IVelvimexSourceColumn Parent is not allowed.
        /// </summary>
        private IVelvimexSourceColumn()
        {
        }
        /// <summary>
        /// Constructor of IVelvimexSourceColumn.
        /// </summary>
        /// <param name="parent">IVelvimexSourceColumn Parent</param>
        internal IVelvimexSourceColumn(IVelvimexSourceTable parent)
        {
            // The parent is fixed when the object is built. The private constructor with no
            // parameters prevents creating a column without a parent.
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
        /// Returns the Name of the Source IVelvimexSourceColumn as the
        /// string representation of the Column.
        /// </summary>
        /// <returns>IVelvimexSourceColumn.Name.</returns>
        public override string ToString()
        {
            // An unnamed column shows as an empty string.
            return (this._name);
        }
        #endregion
    }
}
