/*
 * Persists a regex group by giving each call to a new VelvimexDbRegexGroup. Any record it returns
 * is copied into this object through the inherited CopyValues.
 */
using System.Collections.Generic;

using System.Data.OleDb;

using TelraVia.Data;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Business
{
    public class VelvimexRegexGroup : IVelvimexRegexGroup
    {
        public override void Delete(int regexGroupID)
        {
            VelvimexDbRegexGroup dbRegexGroup = new VelvimexDbRegexGroup();
            dbRegexGroup.Delete(regexGroupID);

            // The inherited property values are cleared once the row is deleted, so this object no
            // longer holds the removed group.
            base.ClearPropertyValues();
        }

        public override List<IVelvimexRegexGroup> GetAllRegexGroups()
        {
            return new VelvimexDbRegexGroup().GetAllRegexGroups();
        }

        public override void Read(int regexGroupID)
        {
            VelvimexDbRegexGroup dbRegexGroup = new VelvimexDbRegexGroup();
            base.CopyValues(dbRegexGroup.Read(regexGroupID));
        }

        public override void Save()
        {
            IVelvimexRegexGroup regexGroup = null;
            VelvimexDbRegexGroup dbRegexGroup = new VelvimexDbRegexGroup();

            // A group ID of zero marks an unsaved group, which is created; any other ID updates
            // the stored row. The returned record is copied back, so a new group picks up its
            // assigned ID.
            if (_groupID == 0)
            {
                regexGroup = dbRegexGroup.Create(this);
            }
            else
                regexGroup = dbRegexGroup.Update(this);

            base.CopyValues(regexGroup);
        }
    }
}
