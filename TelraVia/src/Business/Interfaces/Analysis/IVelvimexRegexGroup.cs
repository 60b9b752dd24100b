/*
 * Abstract base for a regex group record holding an ID, a name and a description. Subclasses
 * supply reading, listing, saving and deleting, and use the protected helpers to fill, check and
 * reset the three fields.
 */
using System;
using System.Collections.Generic;

namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexRegexGroup : Base.IVelvimexBase
    {
        protected int _groupID = 0;
        protected string _groupName = string.Empty;
        protected string _desc = string.Empty;

        public IVelvimexRegexGroup()
        {
        }

        #region Public Methods

        public abstract List<IVelvimexRegexGroup> GetAllRegexGroups();

        public abstract void Read(int regexGroupID);

        public abstract void Delete(int regexGroupID);

        public abstract void Save();

        #endregion

        #region Public Properties

        public int RegexGroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        public string GroupName
        {
            get { return _groupName; }
            set { _groupName = value; }
        }

        public string Description
        {
            get { return _desc; }
            set { _desc = value; }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Copies all three fields from another instance into this one, replacing the current
        /// values.
        /// </summary>
        protected void CopyValues(IVelvimexRegexGroup regexGroup)
        {
            _groupID = regexGroup.RegexGroupID;
            _groupName = regexGroup.GroupName;
            _desc = regexGroup.Description;
        }

        protected void VerifyRequiredFields()
        {
            // Only the name is required; an ID of 0 and an empty description both pass.
            if (_groupName.Equals(string.Empty))
            {
                throw new Exceptions.VelvimexMissingRequiredValueException("IVelvimexRegexGroup::Missing Group Name value");
            }
        }

        protected void ClearPropertyValues()
        {
            // Restores the same values the field initializers give a new instance.
            _groupID = 0;
            _groupName = String.Empty;
            _desc = String.Empty;
        }

        #endregion
    }
}
