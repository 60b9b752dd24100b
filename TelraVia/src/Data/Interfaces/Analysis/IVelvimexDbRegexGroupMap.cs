/*
 * Abstract contract for map entries linking a regex to a group: create one, then remove by entry
 * ID, by a regex and group ID pair, or by group ID alone.
 */
using TelraVia.Base;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Data.Interfaces.Analysis
{
    public abstract class IVelvimexDbRegexGroupMap:IVelvimexBase
    {
        #region public methods
        public abstract IVelvimexRegexGroupMap Create(IVelvimexRegexGroupMap regexGroupMap);
        public abstract void Delete(int regexGroupMapID);
        public abstract void DeleteByRegexAndGroupID(int regexID, int groupID);
        public abstract void DeleteByGroupID(int groupID);
        #endregion
    }
}
