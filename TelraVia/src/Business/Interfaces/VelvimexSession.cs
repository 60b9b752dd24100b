using System.Collections.Generic;
using TelraVia.Data.Interfaces;
using TelraVia.Business.Common;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces
{
    /// <summary>
    /// Abstract class IVelvimexSession <see cref="IVelvimexSession"/>;
    /// </summary>
    public abstract class IVelvimexSession : IVelvimexBase
    {
        /// <summary>
        /// Reads the specified session ID.
        /// </summary>
        /// <param name="sessionID">The session ID.</param>
        public abstract void Read(int sessionID);

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// Saves the specified save children.
        /// </summary>
        /// <param name="saveChildren">if set to <c>true</c> [save children].</param>
        public abstract void Save(bool saveChildren);

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// Gets all sessions from project ID.
        /// </summary>
        /// <param name="project">The project.</param>
        /// <returns>return all sessions from projectIDs for <see cref="List<IVelvimexSession>"/>;</returns>
        public abstract System.Collections.Generic.List<IVelvimexSession> GetAllSessionsByProjectID(IVelvimexProject project);

        /// <summary>
        /// Creates the session source.
        /// </summary>
        /// <returns>Return Session Sources<see cref="IVelvimexSessionSource"/>;</returns>
        public abstract IVelvimexSessionSource CreateSessionSource();

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>Return Session<see cref="IVelvimexSession"/></returns>
        public abstract IVelvimexSession Clone();

		        /// <summary>
        /// Creates the session map.
        /// </summary>
        /// <returns>Return Session Maps<see cref="IVelvimexMap"/>;</returns>
        public abstract Analysis.IVelvimexMap CreateMap();

        #region Public Properties

        /// <summary>
        /// Gets or sets the session ID.
        /// </summary>
        /// <value>The session ID.</value>
        public virtual int SessionID
        {
            get { return this._sessionID; }
            set { this._sessionID = value; }
        }

        /// <summary>
        /// Gets or sets the project ID.
        /// </summary>
        /// <value>The project ID.</value>
        public virtual int ProjectID
        {
            get { return this._projectID; }
            set { this._projectID = value; }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public virtual string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is selected.
        /// </summary>
        /// <value><c>true</c> if this instance is selected; otherwise, <c>false</c>.</value>
        [System.ComponentModel.Browsable(false)]
        public bool IsSelected
        {
            get { return this._sessionID > 0; }
        }

        /// <summary>
        /// Gets or sets the project.
        /// </summary>
        /// <value>The IVelvimexProject value.</value>
        public virtual IVelvimexProject Parent
        {
            get
            {
                return this._parent;
            }
            set
            {
                this._parent = value;
            }
        }

		public virtual Analysis.IVelvimexSessionSurvey Survey
		{
			get
			{
				return this._sessionSurvey;
			}
			set
			{
				this._sessionSurvey=value;
			}
		}

        /// <summary>
        /// Gets or sets the list of maps.
        /// </summary>
        /// <value>The IVelvimexMap list values.</value>
        public virtual List<Analysis.IVelvimexMap> Maps
        {
            get
            {
                return this._maps;
            }

            set
            {
                this._maps = value;
            }
        }

        /// <summary>
        /// Gets or sets the list of sources.
        /// </summary>
        /// <value>The IVelvimexSessionSource list values.</value>
        public virtual List<IVelvimexSessionSource> Sources
        {
            get
            {
                return this._sources;
            }

            set
            {
                this._sources = value;
            }
        }

        /// <summary>
        /// Gets or sets the last updated date.
        /// </summary>
        /// <value>The last updated.</value>
        public virtual System.DateTime LastUpdated
        {
            get { return this._lastUpdated; }
            set { this._lastUpdated = value; }
        }


        #endregion

        #region Protected Fields

        protected int _sessionID = 0;
        protected int _projectID = 0;
        protected string _name = string.Empty;
        protected System.Collections.Generic.List<IVelvimexSessionSource> _sources = null;
		protected System.Collections.Generic.List<Analysis.IVelvimexMap> _maps = null;
		protected Analysis.IVelvimexSessionSurvey _sessionSurvey=null;
        protected IVelvimexProject _parent = null;
        protected System.DateTime _lastUpdated = System.DateTime.Now;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Return for the database instance.
        /// </summary>
        /// <value>IVelvimexSession value</value>
        public IVelvimexSession() { }

        /// <summary>
        /// Constructor for the database instance.
        /// </summary>
        /// <param name="parent">Instance of the parent.</param>
        public IVelvimexSession(IVelvimexProject parent)
        {
            this._parent = parent;
        }

        /// <summary>
        /// Copies from the specified session.
        /// </summary>
        /// <param name="session">IVelvimexSession</param>
        protected void CopyValues(IVelvimexSession session)
        {
            if (session != null)
            {
                this._name = session.Name;
                this._projectID = session.ProjectID;
                this._sessionSurvey = session.Survey;
                this._sessionID = session.SessionID;
                this._sources = session.Sources;
				this._maps=session.Maps;
                this._lastUpdated = session.LastUpdated;
            }

        }

        /// <summary>
        /// Verifies required fields to have data.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._sessionID == 0)
            {
                throw new VelvimexMissingRequiredValueException("VelvimexSession::Missing Source ID");
            }

            if (this._name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("VelvimexSession::Missing Session Name");
            }
        }

        /// <summary>
        /// Clears variables to default value. 
        /// </summary>
        protected void ClearPropertyValues()
        {
            this._name = string.Empty;
            this._projectID = 0;
            this._sessionSurvey = null;
            this._sessionID = 0;
            this._sources = null;
			this._maps = null;
            this._lastUpdated = System.DateTime.Now;
        }

        #endregion
    }
}
