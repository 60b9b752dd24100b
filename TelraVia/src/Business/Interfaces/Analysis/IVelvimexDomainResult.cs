/*
 * Describes one domain-analysis result for a single column within a job: where the column lives
 * (database, schema, table, column), an observed value with its length, frequency, discrete and
 * distribution percentages, SoundEx and pattern, plus comments and a sigma figure. Subclasses
 * implement loading by result ID or by column, saving, deleting, and queries keyed by column ID or
 * job ID, including value groups per pattern and a special-character check. The protected helpers
 * give them a shared lifecycle: ClearPropertyValues resets to defaults, CopyValues fills from
 * another result, and VerifyRequiredFields rejects a record with no job or column ID.
 */
using System;
using System.Collections.Generic;
using TelraVia.Exceptions;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Data.NameAddressCorrection.Interfaces;
using TelraVia.Base;

namespace TelraVia.Business.Interfaces.Analysis
{
    /// <summary>
    /// Abstract base that carries the full state and validation for a domain result, leaving only
    /// data access to subclasses.
    /// </summary>
    public abstract class IVelvimexDomainResult : IVelvimexBase
    {
        #region Member Variables

        protected int _domainResultID = 0;
        protected int _jobID = 0;
        protected int _columnID = 0;
        protected string _databaseName = string.Empty;
        protected string _schemaName = string.Empty;
        protected string _tableName = string.Empty;
        protected string _columnName = string.Empty;
        protected string _value = string.Empty;
        /// <summary>
        /// Length, frequency and both percentages are doubles, so fractional values can be stored;
        /// all four start at 0.
        /// </summary>
        protected double _valueLength = 0;
        protected double _frequency = 0;
        protected double _DiscretePCT = 0;
        protected double _distributionPCT = 0;
        protected string _soundEx = string.Empty;
        protected string _pattern = string.Empty;
        protected string _userComment = string.Empty;
        protected DateTime _timeRun = DateTime.Now;
        protected string _domainComment = string.Empty;
        protected double _domainSigma = 0;
        protected string _filterComments = string.Empty;

        #endregion

        #region Properties

        public virtual int DomainResultID
        {
            get { return _domainResultID; }
            set { _domainResultID = value; }
        }
        public virtual int JobID
        {
            get { return _jobID; }
            set { _jobID = value; }
        }
        public virtual int ColumnID
        {
            get { return _columnID; }
            set { _columnID = value; }
        }
        public virtual string DatabaseName
        {
            get { return _databaseName; }
            set { _databaseName = value; }
        }
        public virtual string SchemaName
        {
            get { return _schemaName; }
            set { _schemaName = value; }
        }
        public virtual string TableName
        {
            get { return _tableName; }
            set { _tableName = value; }
        }
        public virtual string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }
        public virtual string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        public virtual double ValueLength
        {
            get { return _valueLength; }
            set { _valueLength = value; }
        }
        public virtual double Frequency
        {
            get { return _frequency; }
            set { _frequency = value; }
        }
        public virtual double DiscretePCT
        {
            get { return _DiscretePCT; }
            set { _DiscretePCT = value; }
        }
        public virtual double DistributionPCT
        {
            get { return _distributionPCT; }
            set { _distributionPCT = value; }
        }
        public virtual string SoundEx
        {
            get { return _soundEx; }
            set { _soundEx = value; }
        }
        public virtual string Pattern
        {
            get { return _pattern; }
            set { _pattern = value; }
        }
        public virtual string UserComment
        {
            get { return _userComment; }
            set { _userComment = value; }
        }
        public virtual DateTime TimeRun
        {
            get { return _timeRun; }
            set { _timeRun = value; }
        }
        public virtual string DomainComment
        {
            get { return _domainComment; }
            set { _domainComment = value; }
        }
        public virtual double DomainSigma
        {
            get { return _domainSigma; }
            set { _domainSigma = value; }
        }
        public virtual string FilterComments
        {
            get { return _filterComments; }
            set { _filterComments = value; }
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Copies all nineteen fields from the given result through its virtual properties; null
        /// leaves this instance untouched. Strings are shared by reference afterwards, which has no
        /// effect because strings are immutable.
        /// </summary>
        protected void CopyValues(IVelvimexDomainResult result)
        {
            if (result != null)
            {
                _domainResultID = result.DomainResultID;
                _jobID = result.JobID;
                _columnID = result.ColumnID;
                _databaseName = result.DatabaseName;
                _schemaName = result.SchemaName;
                _tableName = result.TableName;
                _columnName = result.ColumnName;
                _value = result.Value;
                _valueLength = result.ValueLength;
                _frequency = result.Frequency;
                _DiscretePCT = result.DiscretePCT;
                _distributionPCT = result.DistributionPCT;
                _soundEx = result.SoundEx;
                _pattern = result.Pattern;
                _userComment = result.UserComment;
                _timeRun = result.TimeRun;
                _domainComment = result.DomainComment;
                _domainSigma = result.DomainSigma;
                _filterComments = result.FilterComments;
            }
        }
        /// <summary>
        /// Checks only the two IDs, job ID first, so a record with both at 0 fails with the job ID
        /// message. Zero is the unset value here: any nonzero ID, including a negative one, passes,
        /// and every other field may stay empty.
        /// </summary>
        protected void VerifyRequiredFields()
        {
            if (_jobID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexDomainResult::Missing Job ID");
            }
            if (_columnID == 0)
            {
                throw new VelvimexMissingRequiredValueException("IVelvimexDomainResult::Missing Column ID");
            }
        }
        /// <summary>
        /// Restores every field to the same default as its initializer, so a reused instance looks
        /// freshly constructed, except that TimeRun takes the current time at the moment of
        /// clearing.
        /// </summary>
        protected void ClearPropertyValues()
        {
            _domainResultID = 0;
            _jobID = 0;
            _columnID = 0;
            _databaseName = string.Empty;
            _schemaName = string.Empty;
            _tableName = string.Empty;
            _columnName = string.Empty;
            _value = string.Empty;
            _valueLength = 0;
            _frequency = 0;
            _DiscretePCT = 0;
            _distributionPCT = 0;
            _soundEx = string.Empty;
            _pattern = string.Empty;
            _userComment = string.Empty;
            _timeRun = DateTime.Now;
            _domainComment = string.Empty;
            _domainSigma = 0;
            _filterComments = string.Empty;
        }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Persistence and query operations that each storage-specific subclass must supply.
        /// </summary>
        public abstract void Read(int domainResultID);
        public abstract void Save();
        public abstract void Delete();
        public abstract List<IVelvimexDomainResult> GetLastDomainResultByColumnID(int columnID);
        public abstract void ReadDomainInfoByColID(int columnID);
        public abstract List<int> ReadColumnIDsinDomain(int jobID);
        /// <summary>
        /// upperBound is handed to the implementation unchanged; each returned
        /// VelvimexDomainPatternValue pairs one pattern with its list of value strings.
        /// </summary>
        public abstract List<VelvimexDomainPatternValue> GetDomainPatternValuesByColumnID(int columnID, int upperBound);
        public abstract bool HasSpecialCharacters(int columnID);

        #endregion

    }
}
