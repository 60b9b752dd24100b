#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using TelraVia.Base;
using TelraVia.Exceptions;
#endregion

namespace TelraVia.Business.Interfaces.Analysis
{
    /// <summary>
    /// IVelvimexProcessMapUserStat declares the interface for UserStat
    /// </summary>
    public abstract class IVelvimexProcessMapUserStat : IVelvimexBase
    {
        #region Protected Properties
        /// <summary>
        /// Exposes the UserStat identifier.
        /// </summary>
        protected int _processMapUserStatID = 0;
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
        protected ProcessMapUserStatDataType _outputColumnType = ProcessMapUserStatDataType.ProcessMapUserStatInteger;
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
        /// Constructs the IVelvimexProcessMapUserStat Object.
        /// </summary>
        public IVelvimexProcessMapUserStat()
        {
        }
        #endregion

        #region Pulic Properties
        /// <summary>
        /// Gets or Sets the ProcessMapUserStat Identifier.
        /// </summary>
        public virtual int ProcessMapUserStatID
        {
            get { return _processMapUserStatID; }
            set { _processMapUserStatID = value; }
        }
        /// <summary>
        /// Gets or Sets the ProcessMapUserStat Name.
        /// </summary>
        public virtual string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Gets or Sets the ProcessMapUserStat SQL Statement.
        /// </summary>
        public virtual string SqlStatement
        {
            get { return _sqlStatement; }
            set { _sqlStatement = value; }
        }
        /// <summary>
        /// Gets or Sets the ProcessMapUserStat Output Column Name.
        /// </summary>
        public virtual string OutputColumnName
        {
            get { return _outputColumnName; }
            set { _outputColumnName = value; }
        }
        /// <summary>
        /// Gets or Sets the ProcessMapUserStat Output Column Type.
        /// </summary>
        public virtual ProcessMapUserStatDataType OutputColumnType
        {
            get { return _outputColumnType; }
            set { _outputColumnType = value; }
        }
        /// <summary>
        /// Gets or Sets the ProcessMapUserStat Output Column Name Old.
        /// </summary>
        public virtual string OutputColumnNameOld
        {
            get { return _outputColumnNameOld; }
            set { _outputColumnNameOld = value; }
        }
        /// <summary>
        /// Gets or Sets the ProcessMapUserStat Output Column Size.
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
        /// <param name="processMapUserStat">The input IVelvimexProcessMapUserStat.</param>
        protected void CopyValues(IVelvimexProcessMapUserStat processMapUserStat)
        {
            // A null source leaves every field unchanged.
            if (processMapUserStat != null)
            {
                this._processMapUserStatID = processMapUserStat.ProcessMapUserStatID;
                this._name = processMapUserStat.Name;
                this._sqlStatement = processMapUserStat.SqlStatement;
                this._outputColumnSize = processMapUserStat.OutputColumnSize;
                this._outputColumnName = processMapUserStat.OutputColumnName;
                // The old name is set to the source's current name, so a later rename can be
                // detected by comparing the two.
                this._outputColumnNameOld = processMapUserStat.OutputColumnName;
                this._outputColumnType = processMapUserStat.OutputColumnType;
                this._active = processMapUserStat.Active;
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
                throw new VelvimexMissingRequiredValueException("IVelvimexProcessMapUserStat::Missing Name");
            }
            if (_sqlStatement.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexProcessMapUserStat::Missing Sql Statement");
            }
            if (_outputColumnName.Equals(string.Empty))
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexProcessMapUserStat::Missing Output Column Name");
            }
            // The size is checked only when the output type is string.
            if (_outputColumnType == ProcessMapUserStatDataType.ProcessMapUserStatString)
            {
                // This compares an int with a string, which is never equal, so this check never
                // throws.
                if (_outputColumnSize.Equals(string.Empty))
                {
                    throw new VelvimexMissingRequiredValueException("IVelvimexProcessMapUserStat::Missing Output Column Size");
                }
            }           
        }
        /// <summary>
        /// Clears all property values and resets them to default.
        /// </summary>
        protected void ClearPropertyValues()
        {
            // The old output column name is left as it is, unlike the other fields.
            _processMapUserStatID = 0;
            _sqlStatement = string.Empty;
            _name = string.Empty;
            _outputColumnType = ProcessMapUserStatDataType.ProcessMapUserStatInteger;
            _outputColumnName = string.Empty;
            _outputColumnSize = 0;
            _active = true;
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Reads an IVelvimexProcessMapUserStat object by id.
        /// </summary>
        /// <param name="userStatID">The IVelvimexProcessMapUserStat ID.</param>
        public abstract void Read(int userStatID);
        /// <summary>
        /// Returns a reader for the given id. The caller owns the reader and has to close it.
        /// </summary>
        public abstract IDataReader GetAllProcessMapUserStatsByID(int userStatID);
        /// <summary>
        /// Saves the IVelvimexProcessMapUserStat.
        /// </summary>
        public abstract void Save();
        /// <summary>
        /// Delete the IVelvimexProcessMapUserStat.
        /// </summary>
        public abstract void Delete();
        /// <summary>
        /// Get all ProcessMapUserStat objects, include only the active or all.
        /// </summary>
        /// <param name="ActiveOnly">The flag to only include active user stats.</param>
        /// <returns>Generic list of IVelvimexProcessMapUserStat.</returns>
        public abstract List<IVelvimexProcessMapUserStat> GetAllProcessMapUserStats(bool ActiveOnly);	
        #endregion
    }

    /// <summary>
    /// Results of ProcessMapUserStat
    /// </summary>
    public class VelvimexProcessMapUserStatResult : IVelvimexBase
    {
        #region Private Constructors
        /// <summary>
        /// Private constructor of VelvimexProcessMapUserStatResult
        /// </summary>
        private VelvimexProcessMapUserStatResult()
        {
        }

        /// <summary>
        /// Public constructor for VelvimexProcessMapUserStatResult
        /// </summary>
        /// <param name="ProcessMapUserStat">ProcessMapUserStat</param>
        /// <param name="Result">ProcessMapUserStat Query Result</param>
        public VelvimexProcessMapUserStatResult(IVelvimexProcessMapUserStat ProcessMapUserStat, object Result)
        {
            // Nothing is checked here. A null stat or result makes the properties below throw.
            this._processMapUserStat = ProcessMapUserStat;
            this._result = Result;
        }
        #endregion

        #region Private Properties
        /// <summary>
        /// Exposes ProcessMapUserStat object
        /// </summary>
        private IVelvimexProcessMapUserStat _processMapUserStat = null;

        /// <summary>
        /// Exposes Result property, in form of object type.
        /// </summary>
        private object _result = null;
        #endregion

        #region Public Properties
        /// <summary>
        /// Gets or sets ProcessMapUserStat
        /// </summary>
        public IVelvimexProcessMapUserStat ProcessMapUserStat
        {
            get { return _processMapUserStat; }
            set { _processMapUserStat = value; }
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
                return (_processMapUserStat.OutputColumnName);
            }
        }
        /// <summary>
        /// Exposes DelimitedColumnValue property.
        /// </summary>
        public string DelimitedColumnValue
        {
            // Formats the result as a SQL literal. Date and string values are single-quoted.
            get
            {
                string value = string.Empty;
                switch (_processMapUserStat.OutputColumnType)
                {
                    // Booleans keep the result's own ToString form, with no quotes.
                    case ProcessMapUserStatDataType.ProcessMapUserStatBoolean:
                        value = _result.ToString();
                        break;
                    case ProcessMapUserStatDataType.ProcessMapUserStatDate:
                        value = "'" + _result.ToString() + "'";
                        break;
                    // An empty result, such as a DBNull, becomes 0 for each of the numeric types.
                    case ProcessMapUserStatDataType.ProcessMapUserStatDouble:
                        if (_result.ToString() == "")
                        {
                            value = "0";
                        }
                        else
                        {
                            value = _result.ToString();
                        }
                        break;
                    case ProcessMapUserStatDataType.ProcessMapUserStatInteger:
                        if (_result.ToString() == "")
                        {
                            value = "0";
                        }
                        else
                        {
                            value = _result.ToString();
                        }
                        break;
                    case ProcessMapUserStatDataType.ProcessMapUserStatLong:
                        if (_result.ToString() == "")
                        {
                            value = "0";
                        }
                        else
                        {
                            value = _result.ToString();
                        }
                        break;
                    case ProcessMapUserStatDataType.ProcessMapUserStatString:
                        // Single quotes are doubled so the quoted literal stays intact.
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
