/*
 * Adds and removes links between regexes and regex groups, each call going to a new
 * VelvimexDbRegexGroupMap. Rows can be deleted by map ID, by group ID, or by a regex and group
 * pair, and a new link is stored through Save.
 */
using System.Data.OleDb;

using TelraVia.Data;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Business
{
    public class VelvimexRegexGroupMap : IVelvimexRegexGroupMap
    {
        public override void Delete(int regexGroupMapID)
        {
            VelvimexDbRegexGroupMap dbRegexGroupMap = new VelvimexDbRegexGroupMap();
            // Unlike the group's Delete, this leaves the object's property values as they are
            // after the row is removed.
            dbRegexGroupMap.Delete(regexGroupMapID);
        }

        /// <summary>
        /// Delete list of group maps that belong to a specific group ID
        /// </summary>
        /// <param name="groupID"></param>
        public override void DeleteByGroupID(int groupID)
        {
            VelvimexDbRegexGroupMap dbRegexGroupMap = new VelvimexDbRegexGroupMap();
            // Removes all of the group's map rows in one data-layer call rather than one Delete
            // per map ID.
            dbRegexGroupMap.DeleteByGroupID(groupID);
        }

        /// <summary>
        /// Delete based on given regexID and groupID
        /// </summary>
        /// <param name="regexID"></param>
        /// <param name="groupID"></param>
        public override void DeleteByRegexAndGroupID(int regexID, int groupID)
        {
            VelvimexDbRegexGroupMap dbRegexGroupMap = new VelvimexDbRegexGroupMap();
            dbRegexGroupMap.DeleteByRegexAndGroupID(regexID, groupID);
        }

        public override void Save()
        {
            IVelvimexRegexGroupMap regexGroupMap = null;
            VelvimexDbRegexGroupMap dbRegexGroupMap = new VelvimexDbRegexGroupMap();

            // A map ID of zero means the link is not stored yet, so Create inserts it and the
            // record it returns is copied into this object.
            if (_regexGroupMapID == 0)
            {
                regexGroupMap = dbRegexGroupMap.Create(this);
            }

            base.CopyValues(regexGroupMap);
        }
    }
}
