/*
 * Abstract data-access contract for session tables. Read comes in two overloads, by table ID or by
 * table name together with a source ID. The contract also covers create, update and delete, and
 * lists the tables of an IVelvimexSessionSchema.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces;

namespace TelraVia.Data.Interfaces
{
    public abstract class IVelvimexDbSessionTable:IVelvimexBase
    {
        #region public methods
        public abstract IVelvimexSessionTable Read(int tableID);
        public abstract IVelvimexSessionTable Create(IVelvimexSessionTable table);
        public abstract IVelvimexSessionTable Update(IVelvimexSessionTable table);
        public abstract void Delete(int tableID);
        public abstract IVelvimexSessionTable Read(string tableName, int sourceID);
        public abstract List<IVelvimexSessionTable> GetAllTablesBySchemaID(IVelvimexSessionSchema schema);
        #endregion
    }
}
