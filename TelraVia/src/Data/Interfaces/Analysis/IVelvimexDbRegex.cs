/*
 * Abstract data-access contract for regex records: create, update, read and delete single entries
 * by ID, and list entries either by a VelvimexRegexType value or by group ID.
 */
using System.Collections.Generic;
using TelraVia.Base;

namespace TelraVia.Data.Interfaces.Analysis
{
    public abstract class IVelvimexDbRegex:IVelvimexBase
    {   
        #region public methods
        public abstract Business.Interfaces.Analysis.IVelvimexRegex Create(Business.Interfaces.Analysis.IVelvimexRegex regex);
        public abstract Business.Interfaces.Analysis.IVelvimexRegex Update(Business.Interfaces.Analysis.IVelvimexRegex regex);
        public abstract List<Business.Interfaces.Analysis.IVelvimexRegex> GetAllRegexesByType(Business.Interfaces.Analysis.VelvimexRegexType regexType);
        public abstract Business.Interfaces.Analysis.IVelvimexRegex Read(int regexID);
        /// <summary>
        /// Returns only a string for the ID instead of a whole IVelvimexRegex object.
        /// </summary>
        public abstract string GetRegularExpressionByID(int regexID);
        public abstract void Delete(int regexID);
	    #endregion

        #region regex group methods
        public abstract List<Business.Interfaces.Analysis.IVelvimexRegex> GetAllRegexesByGroupID(int groupID);
        #endregion
    }
}
