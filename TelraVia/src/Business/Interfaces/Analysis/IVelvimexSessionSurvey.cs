/*
 * Base for a survey record tied to a session, holding its own and its session's IDs, three times,
 * a name and a schema info list. Read, Save, Delete and GetLastSessionSurveyBySessionID are left
 * to subclasses. The protected helpers let those subclasses copy another instance, reset to
 * defaults, and refuse to go on without a session ID.
 */
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexSessionSurvey : IVelvimexBase
    {
        #region protected fields
        protected int _sessionSurveyID=0;
        protected int _sessionID=0;
        /// <summary>
        /// The three times start as the moment of construction rather than an empty date, and
        /// ClearPropertyValues resets them to the current time again.
        /// </summary>
        protected DateTime _scheduledTime=DateTime.Now;
        protected DateTime _startTime=DateTime.Now;
        protected DateTime _endTime=DateTime.Now;
        protected string _name = String.Empty;
        protected List<IVelvimexSchemaInfo> _schemaInfoList = new List<IVelvimexSchemaInfo>();
        #endregion

        #region constructor

        public IVelvimexSessionSurvey()
        {}

        #endregion

        #region public properties

        public virtual int SessionSurveyID 
        {
            get {return _sessionSurveyID;}
            set{_sessionSurveyID=value;}
        }
        public virtual int SessionID 
        {
            get {return _sessionID;}
            set{_sessionID=value;}
        }
        public virtual DateTime ScheduledTime 
        {
            get {return _scheduledTime;}
            set{_scheduledTime=value;}
        }
        public virtual DateTime StartTime 
        {
            get{return _startTime;}
            set{_startTime=value;}
        }
        public virtual DateTime EndTime 
        {
            get{return _endTime;}
            set{_endTime=value;}
        }
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        /// <summary>
        /// Never returns null: after ClearPropertyValues or a null assignment, the next read
        /// creates a new empty list.
        /// </summary>
        public virtual List<IVelvimexSchemaInfo> SchemaInfoList 
        {
            get
            {
                if (_schemaInfoList == null)
                {
                    _schemaInfoList = new List<IVelvimexSchemaInfo>();
                }
                return _schemaInfoList;
            }
            set{ _schemaInfoList=value; }
        }
		#endregion

        #region abstract methods

        public abstract void Read(int sessionSurveyID);
        public abstract void Save();
        public abstract void Delete();
        public abstract IVelvimexSessionSurvey GetLastSessionSurveyBySessionID(IVelvimexSession session);

        #endregion

        #region protected methods

        /// <summary>
        /// A null argument leaves this instance unchanged. The schema list is taken by reference,
        /// so later changes through either object show in both. Reading the source's SchemaInfoList
        /// also gives the source a list if its field was null.
        /// </summary>
        protected void CopyValues(IVelvimexSessionSurvey sessionSurvey)
        {
            if (sessionSurvey != null)
            {
                this._endTime = sessionSurvey.EndTime;
                this._sessionSurveyID = sessionSurvey.SessionSurveyID;
                this._scheduledTime = sessionSurvey.ScheduledTime;
                this._sessionID = sessionSurvey.SessionID;
                this._startTime = sessionSurvey.StartTime;
                this._schemaInfoList = sessionSurvey.SchemaInfoList;
                this._name = sessionSurvey.Name;
            }
        }
        /// <summary>
        /// Zero counts as unset, so a survey with SessionID 0 throws
        /// VelvimexMissingRequiredValueException; no other field is checked.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._sessionID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexSessionSurvey::Missing Session ID");
            }
        }
        protected void ClearPropertyValues()
        {
            // The field becomes null here and is rebuilt only by the SchemaInfoList getter, so
            // subclass code that reads the field directly must allow for null.
            this._schemaInfoList = null;
            this._endTime = DateTime.Now;
            this._startTime = DateTime.Now;
            this._scheduledTime = DateTime.Now;
            this._sessionID = 0;
            this._sessionSurveyID = 0;
            this._name = String.Empty;
        }
        #endregion
    }
}
