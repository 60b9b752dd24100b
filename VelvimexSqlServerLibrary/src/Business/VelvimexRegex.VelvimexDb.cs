/*
 * Forwards each stored-regex operation to a VelvimexDbRegex made for that call, keeping no
 * data-layer object between calls. Read and Save pass the data layer's record to the base
 * CopyValues, so this instance holds the loaded or stored values. Delete clears this instance's
 * properties once the data-layer delete returns. The lookups by group, by type and by ID return
 * the data layer's results unchanged.
 */
using System.Collections.Generic;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;

namespace TelraVia.Business
{
    /// <summary>
    /// Business wrapper for stored regular expressions, delegating to VelvimexDbRegex.
    /// </summary>
    public class VelvimexRegex : IVelvimexRegex
    {
        #region ctors
        /// <summary>
        /// Internal, so only code inside this assembly can construct the wrapper.
        /// </summary>
        internal VelvimexRegex() { }
        #endregion
        #region overrides
        public override void Delete(int regexID)
        {
            VelvimexDbRegex objVelvimexDbRegex = new VelvimexDbRegex();
            objVelvimexDbRegex.Delete(regexID);

            // Clearing comes only after the delete returns, so a delete that throws leaves this
            // instance's values in place.
            base.ClearPropertyValues();
        }

        public override List<IVelvimexRegex> GetAllRegexesByGroupID(int groupID)
        {
            VelvimexDbRegex objVelvimexDbRegex = new VelvimexDbRegex();
            return objVelvimexDbRegex.GetAllRegexesByGroupID(groupID);
        }

        public override List<IVelvimexRegex> GetAllRegexesByType(VelvimexRegexType regexType)
        {
            VelvimexDbRegex objVelvimexDbRegex = new VelvimexDbRegex();
            return objVelvimexDbRegex.GetAllRegexesByType(regexType);
        }

        public override string GetRegularExpressionByID(int regexID)
        {
            VelvimexDbRegex objVelvimexDbRegex = new VelvimexDbRegex();
            // Returns only the expression text for the ID and loads nothing into this instance.
            return objVelvimexDbRegex.GetRegularExpressionByID(regexID);
        }

        public override void Read(int regexID)
        {
            VelvimexDbRegex objVelvimexDbRegex = new VelvimexDbRegex();
            base.CopyValues(objVelvimexDbRegex.Read(regexID));
        }

        /// <summary>
        /// Uses the _regexID field directly: 0 means create, anything else means update. The stored
        /// values, including a new ID, are then copied back.
        /// </summary>
        public override void Save()
        {
            base.VerifyRequiredFields();
            IVelvimexRegex velvimexReturn = null;
            // Example: a new regex with _regexID 0 goes to Create, while one loaded with ID 7 goes
            // to Update.
            if (_regexID == 0)
            {
                velvimexReturn = new VelvimexDbRegex().Create(this);
            }
            else
            {
                velvimexReturn = new VelvimexDbRegex().Update(this);
            }
            base.CopyValues(velvimexReturn);
        }
        #endregion
    }
}
