#region Using Directives
using System.Collections.Generic;
using TelraVia.Base;
#endregion

namespace TelraVia.Source.Business.Interfaces
{
    /// <summary>
    /// IVelvimexSourceSchema declares the interface for SourceSchema.
    /// </summary>
    public abstract class IVelvimexSourceSchema : IVelvimexBase
    {
        #region Protected Property Members
        /// <summary>
        /// Exposes Name property.
        /// </summary>
        private string _name = string.Empty;

        /// <summary>
        /// List of IVelvimexSourceTable
        /// </summary>
        private List<IVelvimexSourceTable> _tables = null;
        /// <summary>
        /// List of IVelvimexSourceView
        /// </summary>
        private List<IVelvimexSourceView> _views = null;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor of IVelvimexSourceSchema
        /// </summary>
        internal IVelvimexSourceSchema()
        {
        }
        #endregion

        #region Public Property Methods
        /// <summary>
        /// Gets or sets Name property.
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// Exposes Tables property, which is a list of IVelvimexSourceTable.
        /// </summary>
        public List<IVelvimexSourceTable> Tables
        {
            get
            {
                // The list is created on first read, so this getter never returns null, unless
                // null was assigned through the setter.
                if (_tables == null)
                {
                    _tables = new List<IVelvimexSourceTable>();
                }
                return _tables;
            }
            set { _tables = value; }
        }
        /// <summary>
        /// Exposes Views property, which is a list of IVelvimexSourceView.
        /// </summary>
        public List<IVelvimexSourceView> Views
        {
            get
            {
                if (_views == null)
                {
                    _views = new List<IVelvimexSourceView>();
                }
                return _views;
            }
            set { _views = value; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Creates Source Table
        /// </summary>
        /// <returns>Instance of IVelvimexSourceTable</returns>
        public IVelvimexSourceTable CreateSourceTable()
        {
            // The new table refers to this schema but is not added to Tables. The caller has to
            // add it.
            return (new VelvimexSourceTable(this));
        }
        /// <summary>
        /// Creates Source View
        /// </summary>
        /// <returns>Instance of IVelvimexSourceView</returns>
        public IVelvimexSourceView CreateSourceViewTable()
        {
            // The new view refers to this schema but is not added to Views.
            return (new VelvimexSourceView(this));
        }
        #endregion   
        
        #region Overridden Methods
        /// <summary>
        /// Returns the Name of the Source IVelvimexSourceSchema as the
        /// string representation of the schema.
        /// </summary>
        /// <returns>IVelvimexSourceSchema.Name.</returns>
        public override string ToString()
        {
            return (this._name);
        }
        #endregion
    }
}
