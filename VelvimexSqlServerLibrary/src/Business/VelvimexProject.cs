using System.Collections.Generic;
using System.Data.SqlClient;
using TelraVia.Data;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Utility;

namespace TelraVia.Business
{
    /// <summary>
    /// Project business object; persistence is delegated to VelvimexDbProject and results are copied
    /// back into this instance.
    /// </summary>
    public class VelvimexProject : IVelvimexProject
    {
        internal VelvimexProject()
        {
        }

        public override void Read(int projectID)
        {
            VelvimexDbProject dbProject = new VelvimexDbProject();
            CopyValues(dbProject.Read(projectID));
        }

        public override void Save()
        {
            Save(false);
        }

        public override void Save(bool saveChildren)
        {
            IVelvimexProject copyValues = null;

            // A project ID of 0 marks a project not yet stored, so Create is used; any other ID
            // updates the existing row.
            if (this._projectID == 0)
            {
                copyValues = new VelvimexDbProject().Create(this);
            }
            else
            {
                copyValues = new VelvimexDbProject().Update(this);
            }

            if (saveChildren == true)
            {
                foreach (IVelvimexSession session in this.Sessions)
                {
                    // Create sets ProjectID on this object, so a new project passes its new ID
                    // to its sessions.
                    session.ProjectID = this._projectID;
                    session.Save(saveChildren);
                }
            }

            CopyValues(copyValues);
        }

        public override void Delete()
        {
            VelvimexDbProject deleteProject = new VelvimexDbProject();
            deleteProject.Delete(_projectID);

            ClearPropertyValues();
        }

        /// <summary>
        /// Gets all projects
        /// </summary>
        /// <returns>List object with the project</returns>
        public override List<IVelvimexProject> GetAllProjects()
        {
            VelvimexDbProject getAllProjects = new VelvimexDbProject();
            return getAllProjects.GetAllProjects();
        }

        /// <summary>
        /// Called when a new session is being created.
        /// </summary>
        /// <returns></returns>
        public override IVelvimexSession CreateSession()
        {
            return new VelvimexSession();
        }

        public override IVelvimexProject Clone()
        {
            IVelvimexProject clone = new VelvimexProject();
            clone = (IVelvimexProject)VelvimexUtility.Clone(this, clone);

            // ID 0 makes the clone's next Save create a new project instead of overwriting the
            // source.
            clone.ProjectID = 0;

            clone.Sessions = new List<IVelvimexSession>();
            foreach (IVelvimexSession session in this.Sessions)
            {
                IVelvimexSession newSession = session.Clone();
                
                // clone.ProjectID is 0, so every cloned session is also unsaved until the clone
                // has been saved.
                newSession.ProjectID = clone.ProjectID;
                newSession.Parent = clone;

                clone.Sessions.Add(newSession);
            }

            return clone;
        }
    }
}
