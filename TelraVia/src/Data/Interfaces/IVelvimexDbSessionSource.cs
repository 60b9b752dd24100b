/*
 * Abstract data-access contract for session sources: read, create, update and delete by source ID,
 * and list the sources of an IVelvimexSession passed as an object.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces;

namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbSessionSource:IVelvimexBase
    {
        #region public methods
        public abstract IVelvimexSessionSource Read(int sourceID);
        public abstract IVelvimexSessionSource Create(IVelvimexSessionSource source);
        public abstract IVelvimexSessionSource Update(IVelvimexSessionSource source);
        public abstract void Delete(int sourceID);
        public abstract List<IVelvimexSessionSource> GetAllSourcesBySessionID(IVelvimexSession session);
        #endregion
    }
}
