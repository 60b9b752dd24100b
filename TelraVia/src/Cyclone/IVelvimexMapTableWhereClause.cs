/*
 * Abstract record holding the where clause text for one table within a map, with its own ID.
 * Subclasses read, save, delete and list clauses by map ID, and the protected helpers copy,
 * validate and reset the four fields.
 */
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;

namespace TelraVia.Cyclone
{
    public abstract class IVelvimexMapTableWhereClause : IVelvimexBase
    {
        public int MapTableWhereClauseID = 0;
        public int MapID = 0;
        public int TableID = 0;
        public string WhereClause = string.Empty;

        public abstract void Read(int mapTableWhereClauseID);
        public abstract void Delete(int mapTableWhereClauseID);
        public abstract void Save();

        public abstract List<IVelvimexMapTableWhereClause> GetAllWhereClausesByMapID(int mapID);

        /// <summary>
        /// Null input leaves this instance unchanged.
        /// </summary>
        protected void CopyValues(IVelvimexMapTableWhereClause mapTableWhereClause)
        {           
            if (mapTableWhereClause != null)
            {
                this.MapTableWhereClauseID = mapTableWhereClause.MapTableWhereClauseID;
                this.MapID = mapTableWhereClause.MapID;
                this.TableID = mapTableWhereClause.TableID;
                this.WhereClause = mapTableWhereClause.WhereClause;
            }
        }

        /// <summary>
        /// MapID and TableID must be non-zero, checked in that order, and WhereClause must not be
        /// an exact empty string. Spaces pass, and a null WhereClause throws NullReferenceException
        /// from Equals. The clause text itself is not inspected.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (MapID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexMapTableWhereClause::Missing MapID value");
            }
            if (TableID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexMapTableWhereClause::Missing TableID value");
            }
            if (WhereClause.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexMapTableWhereClause::Missing Where Clause value");
            }
        }

        protected void ClearPropertyValues()
        {
            MapID = 0;
            TableID = 0;
            MapTableWhereClauseID = 0;
            WhereClause = string.Empty;
        }
    }
}
