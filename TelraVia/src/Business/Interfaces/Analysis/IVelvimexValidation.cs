/*
 * Empty abstract base that adds nothing to IVelvimexBase.
 */
namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexValidation : Base.IVelvimexBase
    {
    }
}
