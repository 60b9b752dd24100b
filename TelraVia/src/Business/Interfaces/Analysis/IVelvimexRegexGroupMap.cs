/*
 * Abstract base for a link between one regex and one group, held as three integer IDs. Subclasses
 * implement saving and the three deletes, by link ID, by regex and group pair, or by group alone.
 * They use the protected helpers to copy, check and clear the IDs.
 */
namespace TelraVia.Business.Interfaces.Analysis
{
    public abstract class IVelvimexRegexGroupMap : Base.IVelvimexBase
    {
        protected int _regexGroupMapID = 0;
        protected int _regexID = 0;
        protected int _groupID = 0;

        public IVelvimexRegexGroupMap()
        {
        }

        #region Public Methods

        public abstract void Save();

        public abstract void Delete(int regexGroupMapID);

        public abstract void DeleteByRegexAndGroupID(int regexID, int groupID);

        public abstract void DeleteByGroupID(int groupID);

        #endregion

        #region Public Properties

        public int RegexGroupMapID
        {
            get { return _regexGroupMapID; }
            set { _regexGroupMapID = value; }
        }

        public int RegexID
        {
            get { return _regexID; }
            set { _regexID = value; }
        }

        public int GroupID
        {
            get { return _groupID; }
            set { _groupID = value; }
        }

        #endregion

        #region Protected Methods

        protected void CopyValues(IVelvimexRegexGroupMap regexGroupMap)
        {
            _regexGroupMapID = regexGroupMap.RegexGroupMapID;
            _regexID = regexGroupMap.RegexID;
            _groupID = regexGroupMap.GroupID;
        }

        protected void VerifyRequiredFields()
        {
            // RegexID is checked before GroupID, so when both are 0 the message names the regex;
            // RegexGroupMapID is not checked and may be 0.
            if (_regexID == 0)
            {
                throw new Exceptions.VelvimexMissingRequiredValueException("IVelvimexRegexGroupMap::Missing Regex ID");
            }

            if (_groupID == 0)
            {
                throw new Exceptions.VelvimexMissingRequiredValueException("IVelvimexRegexGroupMap::Missing Group ID");
            }
        }

        protected void ClearPropertyValues()
        {
            // Resets every ID to 0, the same state a new instance starts in.
            _regexGroupMapID = 0;
            _regexID = 0;
            _groupID = 0;
        }

        #endregion
    }
}
