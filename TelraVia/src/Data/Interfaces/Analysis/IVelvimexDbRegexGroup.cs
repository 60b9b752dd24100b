/*
 * Abstract data-access contract for regex groups: list all, read or delete one by ID, and create
 * or update one from a passed object of the same type.
 */
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Data.Interfaces.Analysis
{
    public abstract class IVelvimexDbRegexGroup:IVelvimexBase
    {
        #region Methods
        public abstract List<IVelvimexRegexGroup> GetAllRegexGroups();
        public abstract IVelvimexRegexGroup Read(int regexGroupID);
        public abstract void Delete(int regexGroupID);
        public abstract IVelvimexRegexGroup Update(IVelvimexRegexGroup regexGroup);
        public abstract IVelvimexRegexGroup Create(IVelvimexRegexGroup regexGroup);	
        #endregion
    }
}
