/*
 * Abstract data-access contract for session view columns: read, create, update and delete by
 * column ID, and list the columns of an IVelvimexSessionView passed as an object.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces;
namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbSessionViewColumn:IVelvimexBase
    {
        #region public methods
        public abstract IVelvimexSessionViewColumn Read(int columnID);
        public abstract IVelvimexSessionViewColumn Create(IVelvimexSessionViewColumn column);
        public abstract IVelvimexSessionViewColumn Update(IVelvimexSessionViewColumn column);
        public abstract void Delete(int columnID);
        public abstract List<IVelvimexSessionViewColumn> GetAllViewColumnsByTableID(IVelvimexSessionView table);
        #endregion
    }
}
