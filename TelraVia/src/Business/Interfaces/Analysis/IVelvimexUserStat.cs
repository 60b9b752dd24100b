#region Using Directives
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Exceptions;
#endregion

namespace TelraVia.Business.Interfaces.Analysis
{
    /// <summary>
    /// IVelvimexUserStat declares the interface for UserStat
    /// </summary>
    public abstract class IVelvimexUserStat : IVelvimexBase
    {
        #region Protected Properties
        /// <summary>
        /// Exposes the UserStat identifier.
        /// </summary>
        protected int _userStatID = 0;
        /// <summary>
        /// Exposes the Name.
        /// </summary>
        protected string _name = string.Empty;
        /// <summary>
        /// Exposes the SQL Statement.
        /// </summary>
        protected string _sqlStatement = string.Empty;
        /// <summary>
        /// Exposes the Output Column Name.
        /// </summary>
        protected string _outputColumnName = string.Empty;
        /// <summary>
        /// Exposes the Output Column Type.
        /// </summary>
        protected UserStatDataType _outputColumnType = UserStatDataType.UserStatInteger;
        /// <summary>
        /// Exposes the original output column name.
        /// </summary>
        protected string _outputColumnNameOld = string.Empty;
        /// <summary>
        /// Exposes the Output Column Size.
        /// </summary>
        protected int _outputColumnSize = 0;
        /// <summary>
        /// Exposes the Active flag.
        /// </summary>
        protected bool _active = true;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructs the IVelvimexUserStat Object.
        /// </summary>
        public IVelvimexUserStat()
        {
        }
        #endregion

        #region Pulic Properties
        /// <summary>
        /// Gets or Sets the UserStat Identifier.
        /// </summary>
        public virtual int UserStatID
        {
            get { return _userStatID; }
            set { _userStatID = value; }
        }
        /// <summary>
        /// Gets or Sets the UserStat Name.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Gets or Sets the UserStat SQL Statement.
        /// </summary>
        public virtual string SqlStatement
        {
            get { return _sqlStatement; }
            set { _sqlStatement = value; }
        }
        /// <summary>
        /// Gets or Sets the UserStat Output Column Name.
        /// </summary>
        public virtual string OutputColumnName
        {
            get { return _outputColumnName; }
            set { _outputColumnName = value; }
        }
        /// <summary>
        /// Gets or Sets the UserStat Output Column Type.
        /// </summary>
        public virtual UserStatDataType OutputColumnType
        {
            get { return _outputColumnType; }
            set { _outputColumnType = value; }
        }
        /// <summary>
        /// Gets or Sets the UserStat Output Column Name Old.
        /// </summary>
        public virtual string OutputColumnNameOld
        {
            get { return _outputColumnNameOld; }
            set { _outputColumnNameOld = value; }
        }
        /// <summary>
        /// Gets or Sets the UserStat Output Column Size.
        /// </summary>
        public virtual int OutputColumnSize
        {
            get { return _outputColumnSize; }
            set { _outputColumnSize = value; }
        }
        /// <summary>
        /// Gets or sets the Active flag.
        /// </summary>
        public virtual bool Active
        {
            get { return _active; }
            set { _active = value; }
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Copies values from the object passed into the object protected fields.
        /// </summary>
        /// <param name="userStat">The input IVelvimexUserStat.</param>
        protected void CopyValues(IVelvimexUserStat userStat)
        {
            // A null source leaves every field unchanged instead of clearing it.
            if (userStat != null)
            {
                this._userStatID = userStat.UserStatID;
                this._name = userStat.Name;
                this._sqlStatement = userStat.SqlStatement;
                this._outputColumnSize = userStat.OutputColumnSize;
                this._outputColumnName = userStat.OutputColumnName;
                // The old name is set to the source's current name, so a later rename can be
                // detected by comparing the two.
                this._outputColumnNameOld = userStat.OutputColumnName;
                this._outputColumnType = userStat.OutputColumnType;
                this._active = userStat.Active;
            }
        }
        /// <summary>
        /// Verifies required fields and determines if all required field values are present.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            // These checks compare against the empty string, so a null field throws a null
            // reference here instead of the missing-value exception.
            if (_name.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexUserStat::Missing Name");
            }
            if (_sqlStatement.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexUserStat::Missing Sql Statement");
            }
            if (_outputColumnName.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexUserStat::Missing Output Column Name");
            }
            // This size check applies only to string-typed outputs. Other types need no size.
            if (_outputColumnType == UserStatDataType.UserStatString)
            {
                // A size left at its default of 0 means no size was given.
                if (_outputColumnSize == 0)
                {
                    throw new VelvimexMissingRequiredValueException("IVelvimexUserStat::Missing Output Column Size");
                }
            }           
        }
        /// <summary>
        /// Clears all property values and resets them to default.
        /// </summary>
        protected void ClearPropertyValues()
        {
            // The old output column name is not reset here, unlike the other fields.
            _userStatID = 0;
            _sqlStatement = string.Empty;
            _name = string.Empty;
            _outputColumnType = UserStatDataType.UserStatInteger;
            _outputColumnName = string.Empty;
            _outputColumnSize = 0;
            _active = true;
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Reads an IVelvimexUserStat object by id.
        /// </summary>
        /// <param name="userStatID">The IVelvimexUserStat ID.</param>
        public abstract void Read(int userStatID);
        /// <summary>
        /// Saves the IVelvimexUserStat.
        /// </summary>
        public abstract void Save();
        /// <summary>
        /// Delete the IVelvimexUserStat.
        /// </summary>
        public abstract void Delete();
        /// <summary>
        /// Get all UserStat objects, include only the active or all.
        /// </summary>
        /// <param name="ActiveOnly">The flag to only include active user stats.</param>
        /// <returns>Generic list of IVelvimexUserStat.</returns>
        public abstract List<IVelvimexUserStat> GetAllUserStats(bool ActiveOnly);	
        #endregion
    }

    /// <summary>
    /// Results of UserStat
    /// </summary>
    public class VelvimexUserStatResult : IVelvimexBase
    {
        #region Private Constructors
        /// <summary>
        /// Private constructor of VelvimexUserStatResult
        /// </summary>
        private VelvimexUserStatResult()
        {
        }

        /// <summary>
        /// Public constructor for VelvimexUserStatResult
        /// </summary>
        /// <param name="UserStat">UserStat</param>
        /// <param name="Result">UserStat Query Result</param>
        public VelvimexUserStatResult(IVelvimexUserStat UserStat, object Result)
        {
            // Neither argument is checked. ColumnName and DelimitedColumnValue dereference both,
            // so a null stat or result throws when they are read.
            this._userStat = UserStat;
            this._result = Result;
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Exposes UserStat object
        /// </summary>
        private IVelvimexUserStat _userStat = null;

        /// <summary>
        /// Exposes Result property, in form of object type.
        /// </summary>
        private object _result = null;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets UserStat
        /// </summary>
        public IVelvimexUserStat UserStat
        {
            get { return _userStat; }
            set { _userStat = value; }
        }
        /// <summary>
        /// Gets or sets result value.
        /// </summary>
        public object Result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Exposes ColumnName property, 
        /// </summary>
        public string ColumnName
        {
            get 
            { 
                return (_userStat.OutputColumnName);
            }
        }
        /// <summary>
        /// Exposes DelimitedColumnValue property.
        /// </summary>
        public string DelimitedColumnValue
        {
            // Formats the result as a literal to be put into SQL text. Dates and strings are
            // wrapped in single quotes.
            get
            {
                string value = string.Empty;
                switch (_userStat.OutputColumnType)
                {
                    // Booleans keep the result's own ToString form, with no quotes.
                    case UserStatDataType.UserStatBoolean:
                        value = _result.ToString();
                        break;
                    case UserStatDataType.UserStatDate:
                        value = "'" + _result.ToString() + "'";
                        break;
                    // An empty result, such as a DBNull, becomes 0 for each of the numeric types.
                    case UserStatDataType.UserStatDouble:
                        if (_result.ToString() == "")
                        {
                            value = "0";
                        }
                        else
                        {
                            value = _result.ToString();
                        }
                        break;
                    case UserStatDataType.UserStatInteger:
                        if (_result.ToString() == "")
                        {
                            value = "0";
                        }
                        else
                        {
                            value = _result.ToString();
                        }
                        break;
                    case UserStatDataType.UserStatLong:
                        if (_result.ToString() == "")
                        {
                            value = "0";
                        }
                        else
                        {
                            value = _result.ToString();
                        }
                        break;
                    case UserStatDataType.UserStatString:
                        // Single quotes are doubled so the value stays a single quoted literal.
                        value = _result.ToString().Replace("'", "''");
                        value = "'" + value.ToString() + "'";
                        break;
                }
                // A type not listed above gives an empty string.
                return (value);
            }
        }

        #endregion
    }
}
