#region Using Directives
using TelraVia.Source.Business.Interfaces;
#endregion
namespace TelraVia.Source.Business
{
    /// <summary>
    /// VelvimexSourceViewColumn represents an SourceViewColumn as defined by execution logic.
    /// </summary>
    public class VelvimexSourceViewColumn : IVelvimexSourceViewColumn
    {
        #region Constructors
        /// <summary>
        /// Internal constructor for the VelvimexSourceViewColumn.
        /// </summary>
        /// <param name="parent">IVelvimexSourceView parent</param>
        internal VelvimexSourceViewColumn(IVelvimexSourceView parent)
            : base(parent)
        {

        }
        #endregion
    }
}
