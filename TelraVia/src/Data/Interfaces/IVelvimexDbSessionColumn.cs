/*
 * Abstract data-access contract for session columns: read, create, update and delete by column ID,
 * and list the columns of an IVelvimexSessionTable passed as an object.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces;

namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbSessionColumn:IVelvimexBase
    {
        #region public methods
        public abstract IVelvimexSessionColumn Read(int columnID);
        public abstract IVelvimexSessionColumn Create(IVelvimexSessionColumn column);
        public abstract IVelvimexSessionColumn Update(IVelvimexSessionColumn column);
        public abstract void Delete(int columnID);
        public abstract List<IVelvimexSessionColumn> GetAllColumnsByTableID(IVelvimexSessionTable table);
        #endregion
    }
}
