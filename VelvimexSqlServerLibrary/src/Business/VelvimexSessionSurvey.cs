/*
 * Keeps a session survey and its schema info list in step with the database. Reads and deletes go
 * straight to the storage class. A save writes the survey first, then each schema entry under the
 * survey's stored ID. Afterwards the fields mirror the stored row, refreshed by CopyValues or
 * emptied by ClearPropertyValues.
 */
#region Using Statements

using TelraVia.Base;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;

#endregion

namespace TelraVia.Business
{
    /// <summary>
    /// Business wrapper that delegates storage to VelvimexDbSessionSurvey.
    /// </summary>
    public class VelvimexSessionSurvey : IVelvimexSessionSurvey 
    {
        #region constructors
        internal VelvimexSessionSurvey() { }
        #endregion

        #region Methods
        public override void Read(int sessionSurveyID)
        {
            CopyValues(new VelvimexDbSessionSurvey().Read(sessionSurveyID));
        }

        public override void Delete()
        {
            new VelvimexDbSessionSurvey().Delete(_sessionSurveyID);
            // If the delete call throws, this line is not reached and the object's fields stay
            // unchanged.
            ClearPropertyValues();
        }

        public override IVelvimexSessionSurvey GetLastSessionSurveyBySessionID(IVelvimexSession session)
        {
            IVelvimexSessionSurvey sessionSurvey = new VelvimexDbSessionSurvey().GetLastSessionSurveyBySessionID(session);
            // Null means no survey exists for the session, and the schema list is loaded only when
            // a survey is found.
            if (sessionSurvey != null)
            {
                IVelvimexSchemaInfo schemaInfo = new VelvimexSchemaInfo();
                sessionSurvey.SchemaInfoList = schemaInfo.GetAllSchemaInfoBySessionSurveyID(sessionSurvey);
              }
            return sessionSurvey;
        }

        public override void Save()
        {   
            VerifyRequiredFields();
            IVelvimexSessionSurvey DbSessionSurvey = null;
            // An ID of 0 marks a survey that has not been saved, so it is inserted; any other ID
            // updates the existing row.
            if (_sessionSurveyID == 0)
            {
                DbSessionSurvey = new VelvimexDbSessionSurvey().Create(this);

            }
            else
            {
                DbSessionSurvey = new VelvimexDbSessionSurvey().Update(this);

            }

            foreach (IVelvimexSchemaInfo schemaInfo in _schemaInfoList)
            {
                // The ID comes from the stored result, so entries of a newly created survey link
                // to its new key before CopyValues runs.
                schemaInfo.SessionSurveyID = DbSessionSurvey.SessionSurveyID;
                schemaInfo.Save();
            }
            CopyValues(DbSessionSurvey);

        }



        #endregion

    }
}
