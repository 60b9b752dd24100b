#region Using Directives
using TelraVia.Source.Business.Interfaces;
using TelraVia.Data.Interfaces;
#endregion

namespace TelraVia.Source.Business
{
    /// <summary>
    /// VelvimexSourceSchema represents an SourceSchema as defined by execution logic.
    /// </summary>
    public class VelvimexSourceSchema : IVelvimexSourceSchema
    {
        #region Constructors
        /// <summary>
        /// Default constructor for the VelvimexSourceSchema object.
        /// </summary>
        public VelvimexSourceSchema()
        {
            
        }
        #endregion
    }
}
