#region Using Directives
using TelraVia.Source.Business.Interfaces;
using TelraVia.Data.Interfaces;
#endregion
namespace TelraVia.Source.Business
{
    /// <summary>
    /// VelvimexSourceTable represents an SourceTable as defined by execution logic.
    /// </summary>
    public class VelvimexSourceTable : IVelvimexSourceTable
    {
        #region Constructors
        /// <summary>
        /// Internal constructor for the VelvimexSourceTable.
        /// </summary>
        /// <param name="parent">IVelvimexSourceSchema parent</param>
        internal VelvimexSourceTable(IVelvimexSourceSchema parent) : base(parent)
        {

        }
        #endregion
    }
}
