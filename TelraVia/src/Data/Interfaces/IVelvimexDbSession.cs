/*
 * Abstract data-access contract for sessions: read, create, update and delete by session ID, and
 * list the sessions of a project passed as the project object rather than its ID.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces;

namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbSession : IVelvimexBase
    {
        #region public methods
        public abstract IVelvimexSession Read(int sessionID);
        public abstract IVelvimexSession Create(IVelvimexSession session);
        public abstract IVelvimexSession Update(IVelvimexSession session);
        public abstract void Delete(int sessionID);
        public abstract List<IVelvimexSession> GetAllSessionsByProjectID(IVelvimexProject project);
        #endregion
    }
}
