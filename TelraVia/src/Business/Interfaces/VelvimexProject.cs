using TelraVia.Data.Interfaces;
using TelraVia.Base;
using TelraVia.Exceptions;



namespace TelraVia.Business.Interfaces
{

	/// <summary>
    /// Abstract class IVelvimexProject <see cref="IVelvimexProject"/>;
    /// </summary>
    public abstract class IVelvimexProject : IVelvimexBase
    {
        /// <summary>
        ///Read specified Project ID.
        /// </summary>
        public abstract void Read(int projectID);

        /// <summary>
        /// Save project here.
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// Save Save project here.
        /// </summary>
        /// <param name="saveChildren">The save children.</param>
        public abstract void Save(bool saveChildren);

        /// <summary>
        /// Delete Project here.
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// Gets get all projects.
        /// </summary>
        /// <returns>got all projects<see cref="System.Collections.Generic.List"/>;</returns>
        public abstract System.Collections.Generic.List<IVelvimexProject> GetAllProjects();

        /// <summary>
        /// Creates creates a session.
        /// </summary>
        /// <returns>creates Session<see cref="IVelvimexSession"/>;</returns>
        public abstract IVelvimexSession CreateSession();

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>clone <see cref="IVelvimexProject"/>IVelvimexProject</returns>
        public abstract IVelvimexProject Clone();

        #region Public Properties

        /// <summary>
        ///Gets or sets the project ID.
        /// </summary>
        /// <value>The project ID.</value>
        public virtual int ProjectID
        {
            get { return this._projectID; }
            set { this._projectID = value; }
        }

        /// <summary>
        ///Gets or sets the name
        /// </summary>
        /// <value>The name value.</value>
        public virtual string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }

        /// <summary>
        /// Gets or sets the list sessions.
        /// </summary>
        /// <value>The IVelvimexSession list values.</value>
        public virtual System.Collections.Generic.List<IVelvimexSession> Sessions
        {
            get
            {
                if (this._sessions == null)
                {
                    this._sessions = new System.Collections.Generic.List<IVelvimexSession>();
                }

                return this._sessions;
            }

            set
            {
                this._sessions = value;
            }
        }

        #endregion

        #region Protected Fields

        protected int _projectID = 0;
        protected string _name = string.Empty;
        protected System.Collections.Generic.List<IVelvimexSession> _sessions = null;

        #endregion

        #region Protected Methods

        /// <summary>
        /// Return for the database instance.
        /// </summary>
        /// <value>IVelvimexProject value</value>
        public IVelvimexProject() { }

        /// <summary>
        /// Copies from the specified project.
        /// </summary>
        /// <param name="project">IVelvimexProject</param>
        protected void CopyValues(IVelvimexProject project)
        {
            if (project != null)
            {
                this._name = project.Name;
                this._projectID = project.ProjectID;
                this._sessions = project.Sessions;
            }
        }

        /// <summary>
        /// Verifies required fields to have data.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (this._name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("VelvimexProject::Missing Source Name");
            }
        }

        /// <summary>
        /// Clears variables to default value. 
        /// </summary>
        protected void ClearPropertyValues()
        {
            this._projectID = 0;
            this._name = string.Empty;
            this._sessions = null;
        }

        #endregion
    }
}
