/*
 * Abstract data-access contract for session surveys, with integer-keyed Read and Delete and with
 * Create and Update that return the survey.
 */
namespace TelraVia.Data.Interfaces.Analysis
{
	using System;
	using TelraVia.Business.Interfaces;
	using TelraVia.Business.Interfaces.Analysis;
	using TelraVia.Base;

	public abstract class IVelvimexDbSessionSurvey : IVelvimexBase
	{
      public abstract IVelvimexSessionSurvey Read(Int32 sessionSurveyID);

      public abstract IVelvimexSessionSurvey Create(IVelvimexSessionSurvey sessionSurvey);
      
      public abstract IVelvimexSessionSurvey Update(IVelvimexSessionSurvey sessionSurvey);
      
      public abstract void Delete(Int32 sessionSurveyID);

      /// <summary>
      /// Takes the session object rather than an integer ID, so the implementation chooses which
      /// identifier to read from it.
      /// </summary>
      public abstract IVelvimexSessionSurvey GetLastSessionSurveyBySessionID(IVelvimexSession session);
	}
}
