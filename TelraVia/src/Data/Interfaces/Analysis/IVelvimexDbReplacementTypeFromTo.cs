/*
 * Abstract data-access contract for the from-to entries of a replacement type. Entries for a type
 * ID come back as a typed list, an IDataReader or a DbDataReader. Single entries are created,
 * updated, read and deleted, a DataSet can be saved in one call, and all entries of a type ID can
 * be removed together.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Data.Interfaces.Analysis
{
    public abstract class IVelvimexDbReplacementTypeFromTo:IVelvimexBase
    {
        #region public methods
        public abstract List<IVelvimexReplacementTypeFromTo> GetAllReplacementFromToByTypeID(int replacementTypeID);
        public abstract System.Data.IDataReader GetAllReplacementFromToReader(int replacementTypeID);
        public abstract System.Data.Common.DbDataReader GetAllReplacementFromToReaderOracle(int replacementTypeID);
        public abstract IVelvimexReplacementTypeFromTo Create(IVelvimexReplacementTypeFromTo replacementTypeFromTo);
        public abstract IVelvimexReplacementTypeFromTo Update(IVelvimexReplacementTypeFromTo replacementTypeFromTo);
        public abstract IVelvimexReplacementTypeFromTo DataSetSave(System.Data.DataSet dsDIS);
        public abstract void Delete(int replacementTypeFromToID);
        public abstract IVelvimexReplacementTypeFromTo Read(int replacementTypeFromToID);
        public abstract void DeleteAllByReplacementTypeID(int replacementTypeID);
        #endregion
    }
}
