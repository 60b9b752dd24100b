/*
 * Describes one fuzzy relationship-finder result: a driver column and a match column, each located
 * by ID and by database, schema, table and column name with a value, plus the number of matches, a
 * matching percentage, the run time and three comment fields. Subclasses implement read by result
 * ID, save, delete and a lookup by column ID and map ID. They work through the protected helpers:
 * ClearPropertyValues for a blank state, CopyValues to take over a loaded result, and
 * VerifyRequiredFields to reject a record without a job or driver column ID.
 */
using System;
using System.Collections.Generic;
using TelraVia.Base;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Data.NameAddressCorrection.Interfaces;
using TelraVia.Exceptions;

namespace TelraVia.Business.Interfaces.Analysis
{
    /// <summary>
    /// Abstract base holding all state and validation for a fuzzy result; subclasses add only the
    /// storage operations.
    /// </summary>
    public abstract class IVelvimexFuzzyRelFinderResult : IVelvimexBase
    {
        #region Member Variables

        /// <summary>
        /// Record key; 0 is the unset value, and ClearPropertyValues returns it to 0.
        /// </summary>
        protected int _fuzzyRelFinderResultID = 0;
        protected int _jobID = 0;
        /// <summary>
        /// Driver side of the pair, described by ID, location names and a value; only the driver ID
        /// is required by VerifyRequiredFields.
        /// </summary>
        protected int _driverColumnID = 0;
        protected string _driverDatabaseName = string.Empty;
        protected string _driverSchemaName = string.Empty;
        protected string _driverTableName = string.Empty;
        protected string _driverColumnName = string.Empty;
        protected string _driverValue = string.Empty;
        /// <summary>
        /// Match side, mirroring the driver fields; unlike the driver ID, a MatchColumnID of 0
        /// passes validation.
        /// </summary>
        protected int _matchColumnID = 0;
        protected string _matchDatabaseName = string.Empty;
        protected string _matchSchemaName = string.Empty;
        protected string _matchTableName = string.Empty;
        protected string _matchColumnName = string.Empty;
        protected string _matchValue = string.Empty;
        /// <summary>
        /// NumberMatches is an integer count and MatchingPercent a double; both start at 0, and
        /// nothing in this class derives one from the other.
        /// </summary>
        protected int _numberMatches = 0;
        protected double _matchingPercent = 0;
        protected DateTime _timeRun = DateTime.Now;
        protected string _driverFilterComments = string.Empty;
        protected string _matchFilterComments = string.Empty;
        protected string _userComments = string.Empty;

        #endregion

        #region Properties

        public virtual int FuzzyRelFinderResultID
        {
            get { return _fuzzyRelFinderResultID; }
            set { _fuzzyRelFinderResultID = value; }
        }
        public virtual int JobID
        {
            get { return _jobID; }
            set { _jobID = value; }
        }
        public virtual int DriverColumnID
        {
            get { return _driverColumnID; }
            set { _driverColumnID = value; }
        }
        public virtual string DriverDatabaseName
        {
            get { return _driverDatabaseName; }
            set { _driverDatabaseName = value; }
        }
        public virtual string DriverSchemaName
        {
            get { return _driverSchemaName; }
            set { _driverSchemaName = value; }
        }
        public virtual string DriverTableName
        {
            get { return _driverTableName; }
            set { _driverTableName = value; }
        }
        public virtual string DriverColumnName
        {
            get { return _driverColumnName; }
            set { _driverColumnName = value; }
        }
        public virtual string DriverValue
        {
            get { return _driverValue; }
            set { _driverValue = value; }
        }
        public virtual int MatchColumnID
        {
            get { return _matchColumnID; }
            set { _matchColumnID = value; }
        }
        public virtual string MatchDatabaseName
        {
            get { return _matchDatabaseName; }
            set { _matchDatabaseName = value; }
        }
        public virtual string MatchSchemaName
        {
            get { return _matchSchemaName; }
            set { _matchSchemaName = value; }
        }
        public virtual string MatchTableName
        {
            get { return _matchTableName; }
            set { _matchTableName = value; }
        }
        public virtual string MatchColumnName
        {
            get { return _matchColumnName; }
            set { _matchColumnName = value; }
        }
        public virtual string MatchValue
        {
            get { return _matchValue; }
            set { _matchValue = value; }
        }
        public virtual int NumberMatches
        {
            get { return _numberMatches; }
            set { _numberMatches = value; }
        }
        public virtual double MatchingPercent
        {
            get { return _matchingPercent; }
            set { _matchingPercent = value; }
        }
        public virtual DateTime TimeRun
        {
            get { return _timeRun; }
            set { _timeRun = value; }
        }
        public virtual string DriverFilterComments
        {
            get { return _driverFilterComments; }
            set { _driverFilterComments = value; }
        }
        public virtual string MatchFilterComments
        {
            get { return _matchFilterComments; }
            set { _matchFilterComments = value; }
        }
        public virtual string UserComments
        {
            get { return _userComments; }
            set { _userComments = value; }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Copies all twenty fields from another result through its virtual properties; a null
        /// argument is ignored, leaving current values in place.
        /// </summary>
        protected void CopyValues(IVelvimexFuzzyRelFinderResult result)
        {
            if (result != null)
            {
                _fuzzyRelFinderResultID = result.FuzzyRelFinderResultID;
                _jobID = result.JobID;
                _driverColumnID = result.DriverColumnID;
                _driverDatabaseName = result.DriverDatabaseName;
                _driverSchemaName = result.DriverSchemaName;
                _driverTableName = result.DriverTableName;
                _driverColumnName = result.DriverColumnName;
                _driverValue = result.DriverValue;
                _matchColumnID = result.MatchColumnID;
                _matchDatabaseName = result.MatchDatabaseName;
                _matchSchemaName = result.MatchSchemaName;
                _matchTableName = result.MatchTableName;
                _matchColumnName = result.MatchColumnName;
                _matchValue = result.MatchValue;
                _numberMatches = result.NumberMatches;
                _matchingPercent = result.MatchingPercent;
                _timeRun = result.TimeRun;
                _driverFilterComments = result.DriverFilterComments;
                _matchFilterComments = result.MatchFilterComments;
                _userComments = result.UserComments;
            }
        }
        /// <summary>
        /// Job ID is checked before the driver column ID, so a record missing both reports the job.
        /// The column message refers to the driver column; the match ID and all name fields are not
        /// checked.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (_jobID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexFuzzyRelFinderResult::Missing Job ID");
            }
            if (_driverColumnID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexFuzzyRelFinderResult::Missing Column ID");
            }
        }
        /// <summary>
        /// Resets all twenty fields to their initializer defaults, with TimeRun set to the moment
        /// of clearing rather than construction.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _fuzzyRelFinderResultID = 0;
            _jobID = 0;
            _driverColumnID = 0;
            _driverDatabaseName = string.Empty;
            _driverSchemaName = string.Empty;
            _driverTableName = string.Empty;
            _driverColumnName = string.Empty;
            _driverValue = string.Empty;
            _matchColumnID = 0;
            _matchDatabaseName = string.Empty;
            _matchSchemaName = string.Empty;
            _matchTableName = string.Empty;
            _matchColumnName = string.Empty;
            _matchValue = string.Empty;
            _numberMatches = 0;
            _matchingPercent = 0;
            _timeRun = DateTime.Now;
            _driverFilterComments = string.Empty;
            _matchFilterComments = string.Empty;
            _userComments = string.Empty;
        }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Storage operations each subclass must provide; Read fills this instance in place, as its
        /// void return shows.
        /// </summary>
        public abstract void Read(int fuzzyRelFinderResultID);
        public abstract void Save();
        public abstract void Delete();
        /// <summary>
        /// Takes both a column ID and a map ID; how each narrows the returned list is left to the
        /// implementation.
        /// </summary>
        public abstract List<IVelvimexFuzzyRelFinderResult> GetLastFuzzyRelFinderResultsByColumnID(int columnID,int MapID);

        #endregion

    }
}
