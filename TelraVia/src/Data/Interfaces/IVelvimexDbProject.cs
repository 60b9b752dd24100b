/*
 * Abstract data-access contract for projects: read, create, update and delete by project ID, and
 * list all projects, with create and update returning an IVelvimexProject.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces;

namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbProject : IVelvimexBase
    {
        #region public methods
        public abstract IVelvimexProject Read(int projectID);
        public abstract IVelvimexProject Create(IVelvimexProject project);
        public abstract IVelvimexProject Update(IVelvimexProject project);
        public abstract void Delete(int projectID);
        public abstract List<IVelvimexProject> GetAllProjects();	
        #endregion
    }
}
