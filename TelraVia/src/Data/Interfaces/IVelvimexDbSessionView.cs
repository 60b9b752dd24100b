/*
 * Abstract data-access contract for session views: read, create, update and delete by ID, and list
 * the views of an IVelvimexSessionSchema; the parameters named table carry IVelvimexSessionView
 * values.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces;

namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbSessionView:IVelvimexBase
    {
        #region public methods
        public abstract IVelvimexSessionView Read(int tableID);
        public abstract IVelvimexSessionView Create(IVelvimexSessionView table);
        public abstract IVelvimexSessionView Update(IVelvimexSessionView table);
        public abstract void Delete(int tableID);
        public abstract List<IVelvimexSessionView> GetAllViewsBySchemaID(IVelvimexSessionSchema schema);
        #endregion
    }
}
