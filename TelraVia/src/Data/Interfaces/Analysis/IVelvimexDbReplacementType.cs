/*
 * Abstract data-access contract for replacement types keyed by integer ID: list all, read or
 * delete one by ID, and create or update one, each returning an IVelvimexReplacementType.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Data.Interfaces.Analysis
{
    public abstract class IVelvimexDbReplacementType:IVelvimexBase
    {
        #region public methods
        public abstract List<IVelvimexReplacementType> GetAllReplacementTypes();
        public abstract IVelvimexReplacementType Create(IVelvimexReplacementType replacementType);    
        public abstract IVelvimexReplacementType Update(IVelvimexReplacementType replacementType);
        public abstract IVelvimexReplacementType Read(int replacementTypeID);
        public abstract void Delete(int replacementTypeID);       
        #endregion
    }
}
