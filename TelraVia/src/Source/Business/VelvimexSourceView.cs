#region Using Directives
using TelraVia.Source.Business.Interfaces;
#endregion
namespace TelraVia.Source.Business
{
    /// <summary>
    /// VelvimexSourceView represents an SourceView as defined by execution logic.
    /// </summary>
    public class VelvimexSourceView : IVelvimexSourceView
    {
        #region Constructors
        /// <summary>
        /// Internal constructor for the VelvimexSourceView.
        /// </summary>
        /// <param name="parent">IVelvimexSourceSchema parent</param>
        internal VelvimexSourceView(IVelvimexSourceSchema parent) : base(parent)
        {

        }
        #endregion
    }
}
