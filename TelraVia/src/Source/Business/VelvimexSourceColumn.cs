#region Using Directives
using TelraVia.Source.Business.Interfaces;
#endregion
namespace TelraVia.Source.Business
{
    /// <summary>
    /// VelvimexSourceColumn represents an SourceColumn as defined by execution logic.
    /// </summary>
    public class VelvimexSourceColumn : IVelvimexSourceColumn
    {
        #region Constructors
        /// <summary>
        /// Internal constructor for the VelvimexSourceColumn.
        /// </summary>
        /// <param name="parent">IVelvimexSourceTable parent</param>
        internal VelvimexSourceColumn(IVelvimexSourceTable parent)
            : base(parent)
        {

        }
        #endregion
    }
}
