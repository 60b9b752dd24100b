/*
 * Abstract step that takes a session survey and a session source and returns a session survey.
 */
using TelraVia.Business.Interfaces;

namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexSurveyor : TelraVia.Base.IVelvimexBase
    {
        public abstract IVelvimexSessionSurvey Survey(IVelvimexSessionSurvey sessionSurvey, IVelvimexSessionSource sessionSource);
    }
}
