#region Using Directives
using TelraVia.Source.Business.Interfaces;
using TelraVia.Data.Interfaces;
#endregion
namespace TelraVia.Source.Business
{
    /// <summary>
    /// VelvimexSourceSchemaView represents an SourceSchemaView as defined by execution logic.
    /// </summary>
    public class VelvimexSourceSchemaView : IVelvimexSourceSchema
    {
         #region Constructors
        /// <summary>
        /// Default constructor for the VelvimexSourceSchemaView object.
        /// </summary>
        public VelvimexSourceSchemaView()
        {            
        }
        #endregion
    }
}
