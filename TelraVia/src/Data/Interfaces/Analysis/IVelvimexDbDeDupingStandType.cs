/*
 * Abstract data-access contract for de-duplication standardize types keyed by integer ID.
 * Subclasses list them all and read or delete one by ID. They also create or update one from a
 * passed object, returning an object of the same type.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Data.Interfaces.Analysis
{
   public abstract class IVelvimexDbDeDupingStandType:IVelvimexBase
    {
        #region public methods
        public abstract List<IVelvimexDeDupingStandardizeType> GetAllDupingStandTypes();
        public abstract IVelvimexDeDupingStandardizeType Create(IVelvimexDeDupingStandardizeType DupingStandType);
        public abstract IVelvimexDeDupingStandardizeType Update(IVelvimexDeDupingStandardizeType DupingStandType);
        public abstract IVelvimexDeDupingStandardizeType Read(int DupingStandTypeID);
        public abstract void Delete(int DupingStandTypeID);
        #endregion
    }
}
