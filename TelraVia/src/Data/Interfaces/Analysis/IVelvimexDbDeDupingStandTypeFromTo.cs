/*
 * Abstract data-access contract for the from-to entries of a de-duplication standardize type.
 * Entries for a type ID come back as a typed list or as an open reader. Single entries are
 * created, updated, read and deleted, a DataSet is saved in one call, and a type's entries are
 * removed together.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;
using System.Data.Common;
using System.Data;


namespace TelraVia.Data.Interfaces.Analysis
{
  public  abstract class IVelvimexDbDeDupingStandTypeFromTo:IVelvimexBase
    {
        #region public methods
        public abstract List<IVelvimexDeDupingStandardizeTypeFromTo> GetAllDupingStandFromToByTypeID(int DupingStandTypeID);
        /// <summary>
        /// The caller receives an IDisposable reader and should close it after reading.
        /// </summary>
        public abstract System.Data.IDataReader GetAllDupingStandFromToReader(int DupingStandTypeID);
        /// <summary>
        /// Returns a DbDataReader instead of an IDataReader, which exposes the provider base class
        /// members.
        /// </summary>
        public abstract System.Data.Common.DbDataReader GetAllDupingStandFromToReaderOracle(int DupingStandTypeID);
        public abstract IVelvimexDeDupingStandardizeTypeFromTo Create(IVelvimexDeDupingStandardizeTypeFromTo DupingStandTypeFromTo);
        public abstract IVelvimexDeDupingStandardizeTypeFromTo CreateDupingColumn(IVelvimexDeDupingStandardizeTypeFromTo DupingStandTypeFromTo);
        public abstract IVelvimexDeDupingStandardizeTypeFromTo Update(IVelvimexDeDupingStandardizeTypeFromTo DupingStandTypeFromTo);
        public abstract IVelvimexDeDupingStandardizeTypeFromTo DataSetSave(System.Data.DataSet dsDIS);
        public abstract void Delete(int DupingStandTypeFromToID);
        public abstract IVelvimexDeDupingStandardizeTypeFromTo Read(int DupingStandTypeFromToID);
        public abstract void DeleteAllByDupingStandTypeID(int DupingStandTypeID);
        public abstract int IsDataExistInDmnRslt(int ColumnID);
        #endregion
    }
}
