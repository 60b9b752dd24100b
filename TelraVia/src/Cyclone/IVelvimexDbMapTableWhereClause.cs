/*
 * Abstract data-access layer for map table where clause records: read, create, update and delete,
 * plus a listing of all clauses for a map ID.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;
using System.Data.Common;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexDbMapTableWhereClause : IVelvimexBase
    {
        public abstract IVelvimexMapTableWhereClause Read(int mapTableWhereClauseID);
        public abstract IVelvimexMapTableWhereClause Create(IVelvimexMapTableWhereClause mapTableWhereClause);
        public abstract IVelvimexMapTableWhereClause Update(IVelvimexMapTableWhereClause mapTableWhereClause);
        public abstract void Delete(int mapTableWhereClauseID);

        public abstract List<IVelvimexMapTableWhereClause> GetAllWhereClausesByMapID(int mapID);
    }
}
