/*
 * Holds one column's profiling result as plain stored values: identifiers, raw statistics, the
 * database context, a percentage or string value with a weightage for each statistic, sample
 * source data strings, and a list of user statistic results that is created on first read.
 * Properties only store and return what they are given, and nothing here computes or validates the
 * statistics. Subclasses supply loading, saving, deleting and lookup of a column's latest result.
 * They can use three protected helpers: CopyValues takes over another result's values,
 * ClearPropertyValues returns every field to the same defaults the field initializers give, and
 * VerifyRequiredFields rejects a result whose job or column ID is zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using TelraVia.Exceptions;


namespace TelraVia.Business.Interfaces.Analysis
{
    /// <summary>
    /// The class is abstract, so an instance can only be made through a subclass that implements
    /// the persistence methods declared below. All state sits in protected fields, so subclasses
    /// can set them directly without going through the virtual properties.
    /// </summary>
    public abstract class IBrariTixesult : Base.IVelvimexBase
    {
        #region Attributes
        /// <summary>
        /// Zero is both the initial value and the one ClearPropertyValues restores.
        /// VerifyRequiredFields does not check this ID, so a result whose ID is still 0 passes
        /// verification.
        /// </summary>
        protected int _profileResultID = 0;
        /// <summary>
        /// VerifyRequiredFields rejects exactly 0 here, so a new or cleared result needs a column
        /// ID before it passes.
        /// </summary>
        protected int _columnID = 0;
        /// <summary>
        /// This ID is checked before the column ID, so when both are 0 the error raised names the
        /// job.
        /// </summary>
        protected int _jobID = 0;
        /// <summary>
        /// The default is when the object was created, not when a profile run finished. Loads or
        /// copies overwrite it.
        /// </summary>
        protected DateTime _timeRun = DateTime.Now;
        /// <summary>
        /// Minimum and maximum are kept as text rather than numbers, so they can hold values from a
        /// column of any type. Nothing here parses or compares them.
        /// </summary>
        protected string _maximumValue = string.Empty;
        /// <summary>
        /// Defaults to an empty string, not null, both here and after ClearPropertyValues.
        /// </summary>
        protected string _minimumValue = string.Empty;
        /// <summary>
        /// The average is stored as a whole number, while mean, median and standard deviation are
        /// doubles. Any fractional part of an average is lost.
        /// </summary>
        protected long _averageValue = 0;
        /// <summary>
        /// The duplicate, null, blank and zero counts are plain stored numbers. Nothing here checks
        /// them against the row count, so a count larger than RowCnt is accepted.
        /// </summary>
        protected int _duplicateCount = 0;
        /// <summary>
        /// These counts are ints, so any count above 2,147,483,647 cannot be held in them.
        /// </summary>
        protected int _rowCnt = 0;
        protected int _nullCount = 0;
        protected int _blankCount = 0;
        protected int _zeroCount = 0;
        /// <summary>
        /// This flag has a string partner, _trimwhiteSpaceValue, rather than a percentage. The two
        /// are stored independently and nothing keeps them in agreement.
        /// </summary>
        protected bool _trimWhiteSpace = false;
        /// <summary>
        /// Like the other statistics, this count is stored as given. It is reset to 0 together with
        /// its percentage and weightage pair.
        /// </summary>
        protected int _domainCount = 0;
        /// <summary>
        /// Stored as an int count of bytes, which defaults to 0.
        /// </summary>
        protected int _maxBytesUsed = 0;
        /// <summary>
        /// This count and _percentUnique are kept separately. Changing one does not update the
        /// other.
        /// </summary>
        protected int _uniqueCount = 0;
        /// <summary>
        /// The database, schema, table and column names all default to empty strings.
        /// ClearPropertyValues and CopyValues handle the four names together.
        /// </summary>
        protected string _databaseName = string.Empty;
        protected string _schemaName = string.Empty;
        protected string _tableName = string.Empty;
        protected string _columnName = string.Empty;
        /// <summary>
        /// The mode is split into a text value and an int count of how often it occurs, and the two
        /// are set independently.
        /// </summary>
        protected int _modeCount = 0;
        protected string _modeValue = string.Empty;
        /// <summary>
        /// This is stored directly, not computed here. With 250 unique values in 1000 rows, a
        /// producer would store 25 if it uses a 0 to 100 scale.
        /// </summary>
        protected double _percentUnique = 0;
        /// <summary>
        /// The five boolean findings all default to false, and ClearPropertyValues resets each of
        /// them to false.
        /// </summary>
        protected bool _exceedsThreshold = false;
        protected bool _embeddedSpaces = false;
        protected bool _recommendStandardization = false;
        protected bool _standardizeMaintenance = false;
        /// <summary>
        /// This is an int count, whose own percentage and weightage pair sits further down.
        /// </summary>
        protected int _uniqueDomainPatternCount = 0;
        protected bool _hasSpecialCharacters = false;
        /// <summary>
        /// Mean is a double, so a mean of 2.5 keeps its fraction.
        /// </summary>
        protected double _meanValue = 0;
        /// <summary>
        /// The field name spells value in lower case, while its property is MedianValue. CopyValues
        /// reads this field by name.
        /// </summary>
        protected double _medianvalue = 0;
        /// <summary>
        /// This is exposed as StandardDeviationValue, but its percentage and weightage properties
        /// keep the lower-case spelling StandardDeviationvalue.
        /// </summary>
        protected double _standardDeviationvalue = 0;
        /// <summary>
        /// This is free text stored as given, and it defaults to an empty string.
        /// </summary>
        protected string _filterComments = string.Empty;

     
        /// <summary>
        /// User comments are copied and cleared alongside the filter comments. Nothing here
        /// restricts their content.
        /// </summary>
        protected string _userComments = string.Empty;
        /// <summary>
        /// This is a string field with an empty default. Nothing in this class reads or interprets
        /// it.
        /// </summary>
        protected string _inStreamProfile = string.Empty;

        /// <summary>
        /// Each statistic has a percentage and weightage pair. For boolean statistics the
        /// percentage is replaced by a string value field. All of them are plain stored values that
        /// are defaulted, cleared and copied together, and none are computed here.
        /// </summary>
        protected double _averageValuePercentage = 0;
        /// <summary>
        /// The weightage sits beside the average's percentage and, like every weightage, is a
        /// double that defaults to 0.
        /// </summary>
        protected double _averageValueWeightage = 0;

        protected double _meanValuePercentage = 0;
        protected double _meanValueWeightage = 0;

        protected double _duplicateCountPercentage = 0;
        protected double _duplicateCountWeightage = 0;

        /// <summary>
        /// The pair is named RowCount, while the statistic it belongs to uses the field _rowCnt and
        /// the property RowCnt.
        /// </summary>
        protected double _rowCountPercentage = 0;
        protected double _rowCountWeightage = 0;

        protected double _nullCountPercentage = 0;
        protected double _nullCountWeightage = 0;

        protected double _blankCountPercentage = 0;
        protected double _blankCountWeightage = 0;

        protected double _zeroCountPercentage = 0;
        protected double _zeroCountWeightage = 0;

        /// <summary>
        /// TrimWhiteSpace is a boolean statistic, so its pair holds a string value in place of a
        /// percentage. The name spells whitespace with a lower-case w, and its properties keep that
        /// spelling.
        /// </summary>
        protected string _trimwhiteSpaceValue = string.Empty;
        protected double _trimwhiteSpaceWeightage = 0;

        protected double _domainCountPercentage = 0;
        protected double _domainCountWeightage = 0;

        protected double _maxBytesUsedPercentage = 0;
        protected double _maxBytesUsedWeightage = 0;

        protected double _uniqueCountPercentage = 0;
        protected double _uniqueCountWeightage = 0;

        protected double _modeCountPercentage = 0;
        protected double _modeCountWeightage = 0;

        protected double _percentUniquePercentage = 0;
        protected double _percentUniqueWeightage = 0;

        /// <summary>
        /// The four remaining boolean statistics, from here through the special characters entry,
        /// follow the same string-value-plus-weightage pattern.
        /// </summary>
        protected string _exceedsThresholdValue = string.Empty;
        protected double _exceedsThresholdWeightage = 0;

        protected string _embeddedSpacesValue = string.Empty;
        protected double _embeddedSpacesWeightage = 0;

        protected string _recommendStandardizationValue = string.Empty;
        protected double _recommendStandardizationWeightage = 0;

        protected string _standardizeMaintenanceValue = string.Empty;
        protected double _standardizeMaintenanceWeightage = 0;

        /// <summary>
        /// Although the statistic itself is an int count, its pair is numeric like the other count
        /// statistics.
        /// </summary>
        protected double _uniqueDomainPatternCountPercentage = 0;
        protected double _uniqueDomainPatternCountWeightage = 0;

        protected string _hasSpecialCharactersValue = string.Empty;
        protected double _hasSpecialCharactersWeightage = 0;

        /// <summary>
        /// This pair keeps the field's lower-case spelling, and its public properties do the same.
        /// </summary>
        protected double _standardDeviationvaluePercentage = 0;
        protected double _standardDeviationvalueWeightage = 0;


        /// <summary>
        /// These hold sample source data for the listed checks as single strings. They default to
        /// and clear to empty rather than null.
        /// </summary>
        protected string _uniqueCountSourceData = string.Empty;
        /// <summary>
        /// The blank, duplicate, trim, null, zero, embedded spaces and special characters samples
        /// are single strings. Nothing here splits or parses them.
        /// </summary>
        protected string _blankCountSourceData = string.Empty;
        protected string _duplicateCountSourceData = string.Empty;
        protected string _trimWhiteSpaceSourceData = string.Empty;
        protected string _nullCountSourceData = string.Empty;
        protected string _zeroCountSourceData = string.Empty;
        protected string _embeddedSpacesSourceData = string.Empty;
        /// <summary>
        /// The field name shortens Characters to Char, and its property HasSpecialCharSourceData
        /// does the same.
        /// </summary>
        protected string _hasSpecialCharSourceData = string.Empty;

        /// <summary>
        /// The list starts as null, and the UserStatResults getter creates it when it is first
        /// read.
        /// </summary>
        protected List<VelvimexUserStatResult> _userStatResults = null;


        #endregion

        #region Access Methods

        /// <summary>
        /// ProfileResult unique identifier.
        /// </summary>
        [Browsable(false)]
        public virtual int ProfileResultID { get { return _profileResultID; } set { _profileResultID = value; } }
        /// <summary>
        /// Hidden from property grids, like the other ID properties, so only the statistics and
        /// context are shown to users.
        /// </summary>
        [Browsable(false)]
        public virtual int JobID { get { return _jobID; } set { _jobID = value; } }
        /// <summary>
        /// Column unique identifier.
        /// </summary>
        [Browsable(false)]
        public virtual int ColumnID { get { return _columnID; } set { _columnID = value; } }

        /// <summary>
        /// The setter accepts any DateTime. Until something sets it, the value is the moment the
        /// object was created or last cleared.
        /// </summary>
        public virtual DateTime TimeRun { get { return _timeRun; } set { _timeRun = value; } }
        public virtual string MaximumValue { get { return _maximumValue; } set { _maximumValue = value; } }
        public virtual string MinimumValue { get { return _minimumValue; } set { _minimumValue = value; } }
        /// <summary>
        /// This property is a long, so a caller assigning a double must convert it, and any
        /// fraction is dropped at that point.
        /// </summary>
        public virtual long AverageValue { get { return _averageValue; } set { _averageValue = value; } }
        public virtual double MeanValue { get { return _meanValue; } set { _meanValue = value; } }
        public virtual int DuplicateCount { get { return _duplicateCount; } set { _duplicateCount = value; } }
        /// <summary>
        /// This is the row count that the other counts are reported against. It is stored as given,
        /// with no check that it is at least as large as those counts.
        /// </summary>
        public virtual int RowCnt { get { return _rowCnt; } set { _rowCnt = value; } }
        public virtual int NullCount { get { return _nullCount; } set { _nullCount = value; } }
        public virtual int BlankCount { get { return _blankCount; } set { _blankCount = value; } }
        public virtual int ZeroCount { get { return _zeroCount; } set { _zeroCount = value; } }

        /// <summary>
        /// The boolean here and TrimwhiteSpaceValue are separate properties, so setting one leaves
        /// the other untouched.
        /// </summary>
        public virtual bool TrimWhiteSpace { get { return _trimWhiteSpace; } set { _trimWhiteSpace = value; } }

        public virtual int DomainCount { get { return _domainCount; } set { _domainCount = value; } }
        public virtual int MaxBytesUsed { get { return _maxBytesUsed; } set { _maxBytesUsed = value; } }
        public virtual int UniqueCount { get { return _uniqueCount; } set { _uniqueCount = value; } }
        /// <summary>
        /// Only this property carries the category attribute, so a property grid groups just the
        /// database name under it. The schema, table and column properties fall into the default
        /// group.
        /// </summary>
        [Category("Database Context")]
        public virtual string DatabaseName { get { return _databaseName; } set { _databaseName = value; } }
        public virtual string SchemaName { get { return _schemaName; } set { _schemaName = value; } }
        public virtual string TableName { get { return _tableName; } set { _tableName = value; } }
        public virtual string ColumnName { get { return _columnName; } set { _columnName = value; } }
        public virtual string ModeValue { get { return _modeValue; } set { _modeValue = value; } }
        public virtual int ModeCount { get { return _modeCount; } set { _modeCount = value; } }
        /// <summary>
        /// The setter accepts any double, including negative values or values above 100. No range
        /// is enforced here.
        /// </summary>
        public virtual double PercentUnique { get { return _percentUnique; } set { _percentUnique = value; } }
        /// <summary>
        /// This flag is stored as given. No threshold is kept or compared in this class.
        /// </summary>
        public virtual bool ExceedsThreshold { get { return _exceedsThreshold; } set { _exceedsThreshold = value; } }
        public virtual bool EmbeddedSpaces { get { return _embeddedSpaces; } set { _embeddedSpaces = value; } }
        public virtual bool RecommendStandardization { get { return _recommendStandardization; } set { _recommendStandardization = value; } }
        public virtual bool StandardizeMaintenance { get { return _standardizeMaintenance; } set { _standardizeMaintenance = value; } }
        public virtual int UniqueDomainPatternCount { get { return _uniqueDomainPatternCount; } set { _uniqueDomainPatternCount = value; } }
        public virtual bool HasSpecialCharacters { get { return _hasSpecialCharacters; } set { _hasSpecialCharacters = value; } }
        /// <summary>
        /// Unlike the other properties, this one is not virtual. Its getter never returns null,
        /// because it creates and keeps an empty list on first access. A null can still be set, but
        /// the next get replaces it with a new list.
        /// </summary>
        public List<VelvimexUserStatResult> UserStatResults
        {
            // On the first read the getter creates a list and keeps it. Every later read returns
            // that same instance, so callers can add items through it directly.
            get
            {
                // This check covers three cases: a new object, one after ClearPropertyValues, and
                // one that had null assigned.
                if (_userStatResults == null)
                {
                    _userStatResults = new List<VelvimexUserStatResult>();
                }
                // Returns the stored reference itself, not a copy, so changes made by the caller
                // are kept on this object.
                return _userStatResults;
            }
            set
            {
                // Stores the reference without copying it, so later changes made through the
                // caller's list show up here.
                _userStatResults = value;
            }
        }

        /// <summary>
        /// This property and StandardDeviationValue are virtual, but CopyValues does not use them
        /// when reading from a source.
        /// </summary>
        public virtual double MedianValue { get { return _medianvalue; } set { _medianvalue = value; } }

        public virtual double StandardDeviationValue { get { return _standardDeviationvalue; } set { _standardDeviationvalue = value; } }

        /// <summary>
        /// Stored as given, and it defaults to an empty string.
        /// </summary>
        public virtual string FilterComments { get { return _filterComments; } set { _filterComments = value; } }


        public virtual string UserComments { get { return _userComments; } set { _userComments = value; } }
        public virtual string InStreamProfile { get { return _inStreamProfile; } set { _inStreamProfile = value; } }

        /// <summary>
        /// All percentage and weightage properties only store their values. Nothing checks a range
        /// such as 0 to 100 or that the weightages add up to any total.
        /// </summary>
        public virtual double AverageValuePercentage { get { return _averageValuePercentage; } set { _averageValuePercentage = value; } }
        public virtual double AverageValueWeightage { get { return _averageValueWeightage; } set { _averageValueWeightage = value; } }

        public virtual double MeanValuePercentage { get { return _meanValuePercentage; } set { _meanValuePercentage = value; } }
        public virtual double MeanValueWeightage { get { return _meanValueWeightage; } set { _meanValueWeightage = value; } }

        public virtual double DuplicateCountPercentage { get { return _duplicateCountPercentage; } set { _duplicateCountPercentage = value; } }
        public virtual double DuplicateCountWeightage { get { return _duplicateCountWeightage; } set { _duplicateCountWeightage = value; } }

        public virtual double RowCountPercentage { get { return _rowCountPercentage; } set { _rowCountPercentage = value; } }
        public virtual double RowCountWeightage { get { return _rowCountWeightage; } set { _rowCountWeightage = value; } }

        public virtual double NullCountPercentage { get { return _nullCountPercentage; } set { _nullCountPercentage = value; } }
        public virtual double NullCountWeightage { get { return _nullCountWeightage; } set { _nullCountWeightage = value; } }

        public virtual double BlankCountPercentage { get { return _blankCountPercentage; } set { _blankCountPercentage = value; } }
        public virtual double BlankCountWeightage { get { return _blankCountWeightage; } set { _blankCountWeightage = value; } }

        public virtual double ZeroCountPercentage { get { return _zeroCountPercentage; } set { _zeroCountPercentage = value; } }
        public virtual double ZeroCountWeightage { get { return _zeroCountWeightage; } set { _zeroCountWeightage = value; } }

        /// <summary>
        /// This holds a string where the numeric statistics hold a percentage. An empty string is
        /// the default and the value after clearing.
        /// </summary>
        public virtual string TrimwhiteSpaceValue { get { return _trimwhiteSpaceValue; } set { _trimwhiteSpaceValue = value; } }
        public virtual double TrimwhiteSpaceWeightage { get { return _trimwhiteSpaceWeightage; } set { _trimwhiteSpaceWeightage = value; } }

        public virtual double DomainCountPercentage { get { return _domainCountPercentage; } set { _domainCountPercentage = value; } }
        public virtual double DomainCountWeightage { get { return _domainCountWeightage; } set { _domainCountWeightage = value; } }

        public virtual double MaxBytesUsedPercentage { get { return _maxBytesUsedPercentage; } set { _maxBytesUsedPercentage = value; } }
        public virtual double MaxBytesUsedWeightage { get { return _maxBytesUsedWeightage; } set { _maxBytesUsedWeightage = value; } }

        public virtual double UniqueCountPercentage { get { return _uniqueCountPercentage; } set { _uniqueCountPercentage = value; } }
        public virtual double UniqueCountWeightage { get { return _uniqueCountWeightage; } set { _uniqueCountWeightage = value; } }

        public virtual double ModeCountPercentage { get { return _modeCountPercentage; } set { _modeCountPercentage = value; } }
        public virtual double ModeCountWeightage { get { return _modeCountWeightage; } set { _modeCountWeightage = value; } }

        public virtual double PercentUniquePercentage { get { return _percentUniquePercentage; } set { _percentUniquePercentage = value; } }
        public virtual double PercentUniqueWeightage { get { return _percentUniqueWeightage; } set { _percentUniqueWeightage = value; } }

        /// <summary>
        /// This string value is independent of the ExceedsThreshold boolean, and the two can
        /// disagree.
        /// </summary>
        public virtual string ExceedsThresholdValue { get { return _exceedsThresholdValue; } set { _exceedsThresholdValue = value; } }
        public virtual double ExceedsThresholdWeightage { get { return _exceedsThresholdWeightage; } set { _exceedsThresholdWeightage = value; } }

        public virtual string EmbeddedSpacesValue { get { return _embeddedSpacesValue; } set { _embeddedSpacesValue = value; } }
        public virtual double EmbeddedSpacesWeightage { get { return _embeddedSpacesWeightage; } set { _embeddedSpacesWeightage = value; } }

        public virtual string RecommendStandardizationValue { get { return _recommendStandardizationValue; } set { _recommendStandardizationValue = value; } }
        public virtual double RecommendStandardizationWeightage { get { return _recommendStandardizationWeightage; } set { _recommendStandardizationWeightage = value; } }

        public virtual string StandardizeMaintenanceValue { get { return _standardizeMaintenanceValue; } set { _standardizeMaintenanceValue = value; } }
        public virtual double StandardizeMaintenanceWeightage { get { return _standardizeMaintenanceWeightage; } set { _standardizeMaintenanceWeightage = value; } }

        public virtual double UniqueDomainPatternCountPercentage { get { return _uniqueDomainPatternCountPercentage; } set { _uniqueDomainPatternCountPercentage = value; } }
        public virtual double UniqueDomainPatternCountWeightage { get { return _uniqueDomainPatternCountWeightage; } set { _uniqueDomainPatternCountWeightage = value; } }

        public virtual string HasSpecialCharactersValue { get { return _hasSpecialCharactersValue; } set { _hasSpecialCharactersValue = value; } }
        public virtual double HasSpecialCharactersWeightage { get { return _hasSpecialCharactersWeightage; } set { _hasSpecialCharactersWeightage = value; } }

        public virtual double StandardDeviationvaluePercentage { get { return _standardDeviationvaluePercentage; } set { _standardDeviationvaluePercentage = value; } }
        public virtual double StandardDeviationvalueWeightage { get { return _standardDeviationvalueWeightage; } set { _standardDeviationvalueWeightage = value; } }

        /// <summary>
        /// The setters accept null, even though the fields start out and are cleared to empty
        /// strings.
        /// </summary>
        public virtual string UniqueCountSourceData { get { return _uniqueCountSourceData; } set { _uniqueCountSourceData = value; } }
        public virtual string BlankCountSourceData { get { return _blankCountSourceData; } set { _blankCountSourceData = value; } }
        public virtual string DuplicateCountSourceData { get { return _duplicateCountSourceData; } set { _duplicateCountSourceData = value; } }
        public virtual string TrimWhiteSpaceSourceData { get { return _trimWhiteSpaceSourceData; } set { _trimWhiteSpaceSourceData = value; } }
        public virtual string NullCountSourceData { get { return _nullCountSourceData; } set { _nullCountSourceData = value; } }
        public virtual string ZeroCountSourceData { get { return _zeroCountSourceData; } set { _zeroCountSourceData = value; } }
        public virtual string EmbeddedSpacesSourceData { get { return _embeddedSpacesSourceData; } set { _embeddedSpacesSourceData = value; } }
        public virtual string HasSpecialCharSourceData { get { return _hasSpecialCharSourceData; } set { _hasSpecialCharSourceData = value; } }


        #endregion

        #region Public Methods

        /// <summary>
        /// Loads a stored result by its ID and replaces this object's values.
        /// </summary>
        public abstract void Read(int profileResultID);
        /// <summary>
        /// Loads a result by table ID and column name rather than by the result's own ID.
        /// </summary>
        public abstract void Read(int tableID,string ColumnName);
        /// <summary>
        /// Persists this result. Implementations are expected to call VerifyRequiredFields first,
        /// so a result without a job or column is rejected.
        /// </summary>
        public abstract void Save();

        /// <summary>
        /// Takes no arguments, so an implementation has to work from this object's own fields.
        /// </summary>
        public abstract void Delete();

        /// <summary>
        /// Returns the latest stored result for a column as a separate object and leaves this
        /// instance unchanged.
        /// </summary>
        public abstract IBrariTixesult GetLastProfileResultByColumnID(int columnID);



        #endregion

        #region Protected Methods

        /// <summary>
        /// Copies every stored value from another result onto this one, and does nothing when the
        /// source is null. Any new field must be added here, in ClearPropertyValues and among the
        /// fields together.
        /// </summary>
        protected void CopyValues(IBrariTixesult result)
        {
            // When the source is null the method returns without changing anything, and this
            // object keeps its current values.
            if (result != null)
            {
                // The IDs are copied too, so afterwards this object carries the source's
                // ProfileResultID, JobID and ColumnID.
                _profileResultID = result.ProfileResultID;
                _jobID = result.JobID;
                _columnID = result.ColumnID;
                // Copying the source's time replaces this object's creation time, so TimeRun
                // reflects the source.
                _timeRun = result.TimeRun;
                // Strings are immutable, so sharing these references between the two results has
                // no side effects.
                _maximumValue = result.MaximumValue;
                _minimumValue = result.MinimumValue;
                // Both fields are long, so the average is copied exactly with no conversion.
                _averageValue = result.AverageValue;
                _meanValue = result.MeanValue;
                _duplicateCount = result.DuplicateCount;
                _rowCnt = result.RowCnt;
                _nullCount = result.NullCount;
                _blankCount = result.BlankCount;
                _zeroCount = result.ZeroCount;
                _trimWhiteSpace = result.TrimWhiteSpace;
                _domainCount = result.DomainCount;
                _maxBytesUsed = result.MaxBytesUsed;
                _uniqueCount = result.UniqueCount;
                // The four context names are copied as they stand. If the source holds empty
                // strings, so does this object.
                _databaseName = result.DatabaseName;
                _schemaName = result.SchemaName;
                _tableName = result.TableName;
                _columnName = result.ColumnName;
                _modeCount = result.ModeCount;
                _modeValue = result.ModeValue;
                // Every value except the ones noted below is read through the source's virtual
                // properties, so a subclass override on the source affects what is copied.
                _percentUnique = result.PercentUnique;
                _exceedsThreshold = result.ExceedsThreshold;
                // The list reference is shared rather than copied, so adding items to either
                // result changes both. The source's getter also creates an empty list when the
                // source had none.
                _userStatResults = result.UserStatResults;
                // The boolean findings are copied one by one. A finding added to the class has to
                // be added to this list as well.
                _embeddedSpaces = result.EmbeddedSpaces;
                _recommendStandardization = result.RecommendStandardization;
                _standardizeMaintenance = result.StandardizeMaintenance;
                _hasSpecialCharacters = result.HasSpecialCharacters;
                _uniqueDomainPatternCount = result.UniqueDomainPatternCount;
                // Median and standard deviation are read from the source's fields directly. This
                // skips any override of their virtual properties, unlike the other values.
                _medianvalue = result._medianvalue;
                _standardDeviationvalue = result._standardDeviationvalue;
                // The comment fields are copied as whole strings.
                _filterComments = result.FilterComments;

                _userComments = result.UserComments;
                _inStreamProfile = result.InStreamProfile;
                // From here on, each percentage or string value is copied together with its
                // weightage, in the same order as the fields are declared.
                _averageValuePercentage = result.AverageValuePercentage;
                _averageValueWeightage = result.AverageValueWeightage;
                _meanValuePercentage = result.MeanValuePercentage;
                _meanValueWeightage = result.MeanValueWeightage;
                _duplicateCountPercentage = result.DuplicateCountPercentage;
                _duplicateCountWeightage = result.DuplicateCountWeightage;
                _rowCountPercentage = result.RowCountPercentage;
                _rowCountWeightage = result.RowCountWeightage;
                _nullCountPercentage = result.NullCountPercentage;
                _nullCountWeightage = result.NullCountWeightage;
                _blankCountPercentage = result.BlankCountPercentage;
                _blankCountWeightage = result.BlankCountWeightage;
                _zeroCountPercentage = result.ZeroCountPercentage;
                _zeroCountWeightage = result.ZeroCountWeightage;
                // The string value and the weightage for the trim statistic come over together.
                _trimwhiteSpaceValue = result.TrimwhiteSpaceValue;
                _trimwhiteSpaceWeightage = result.TrimwhiteSpaceWeightage;
                _domainCountPercentage = result.DomainCountPercentage;
                _domainCountWeightage = result.DomainCountWeightage;
                _maxBytesUsedPercentage = result.MaxBytesUsedPercentage;
                _maxBytesUsedWeightage = result.MaxBytesUsedWeightage;
                _uniqueCountPercentage = result.UniqueCountPercentage;
                _uniqueCountWeightage = result.UniqueCountWeightage;
                _modeCountPercentage = result.ModeCountPercentage;
                _modeCountWeightage = result.ModeCountWeightage;
                _percentUniquePercentage = result.PercentUniquePercentage;
                _percentUniqueWeightage = result.PercentUniqueWeightage;
                _exceedsThresholdValue = result.ExceedsThresholdValue;
                _exceedsThresholdWeightage = result.ExceedsThresholdWeightage;
                _embeddedSpacesValue = result.EmbeddedSpacesValue;
                _embeddedSpacesWeightage = result.EmbeddedSpacesWeightage;
                _recommendStandardizationValue = result.RecommendStandardizationValue;
                _recommendStandardizationWeightage = result.RecommendStandardizationWeightage;
                _standardizeMaintenanceValue = result.StandardizeMaintenanceValue;
                _standardizeMaintenanceWeightage = result.StandardizeMaintenanceWeightage;
                _uniqueDomainPatternCountPercentage = result.UniqueDomainPatternCountPercentage;
                _uniqueDomainPatternCountWeightage = result.UniqueDomainPatternCountWeightage;
                _hasSpecialCharactersValue = result.HasSpecialCharactersValue;
                _hasSpecialCharactersWeightage = result.HasSpecialCharactersWeightage;
                _standardDeviationvaluePercentage = result.StandardDeviationvaluePercentage;
                _standardDeviationvalueWeightage = result.StandardDeviationvalueWeightage;
                // The eight source data strings are copied last. A null assigned through a setter
                // on the source is copied as null.
                _uniqueCountSourceData = result.UniqueCountSourceData;
                _blankCountSourceData = result.BlankCountSourceData;
                _duplicateCountSourceData = result.DuplicateCountSourceData;
                _trimWhiteSpaceSourceData = result.TrimWhiteSpaceSourceData;
                _nullCountSourceData = result.NullCountSourceData;
                _zeroCountSourceData = result.ZeroCountSourceData;
                _embeddedSpacesSourceData = result.EmbeddedSpacesSourceData;
                _hasSpecialCharSourceData = result.HasSpecialCharSourceData;

            }
        }

        /// <exception cref="VelvimexMissingRequiredValueException">
        /// If required values are missing.
        /// </exception>
        protected void VerifyRequiredFields()
        {
            // Only exactly 0 fails here, so any other value, negative ones included, passes this
            // check.
            if (_jobID == 0)
            {
                // The exception is raised before the column is checked, so at most one missing
                // value is reported per call.
                throw new VelvimexMissingRequiredValueException("IBrariTixesult::Missing Job ID");
            }
            // This is reached only when the job ID is set. A result with a job ID but a column ID
            // of 0 fails at this point.
            if (_columnID == 0)
            {
                // The messages differ only in the field name after the class-name prefix.
                throw new VelvimexMissingRequiredValueException("IBrariTixesult::Missing Column ID");
            }
        }

        /// <summary>
        /// Clear all the properties.
        /// </summary>
        protected void ClearPropertyValues()
        {
            // The IDs go back to 0, so VerifyRequiredFields fails after clearing until a job and
            // column are set again.
            _profileResultID = 0;
            _jobID = 0;
            _columnID = 0;
            // The time becomes the moment of clearing rather than a fixed value, so a cleared
            // object looks like a freshly made one.
            _timeRun = DateTime.Now;
            // Strings are reset to empty rather than null, which matches their field initializers.
            _maximumValue = string.Empty;
            _minimumValue = string.Empty;
            _averageValue = 0;
            _meanValue = 0;
            _duplicateCount = 0;
            _rowCnt = 0;
            _nullCount = 0;
            _blankCount = 0;
            _zeroCount = 0;
            _trimWhiteSpace = false;
            _domainCount = 0;
            _maxBytesUsed = 0;
            _uniqueCount = 0;
            _databaseName = string.Empty;
            _schemaName = string.Empty;
            _tableName = string.Empty;
            _columnName = string.Empty;
            // The mode value and mode count are reset in the opposite order from their
            // declaration. The order has no effect, because each assignment stands alone.
            _modeValue = string.Empty;
            _modeCount = 0;
            _exceedsThreshold = false;
            _percentUnique = 0;
            // Setting the list to null is safe because the UserStatResults getter creates a new
            // empty list on the next access.
            _userStatResults = null;
            // Every boolean finding returns to false, matching the field defaults.
            _embeddedSpaces = false;
            _recommendStandardization = false;
            _standardizeMaintenance = false;
            _hasSpecialCharacters = false;
            _uniqueDomainPatternCount = 0;
            // The median and standard deviation are reset to 0, the same as their initializers.
            _medianvalue = 0;
            _standardDeviationvalue = 0;
            _filterComments = string.Empty;

            // Comment fields go back to empty strings.
            _userComments = string.Empty;
            _inStreamProfile = string.Empty;
            // Every percentage and weightage returns to 0, and every string value to empty, so
            // nothing from an earlier load remains.
            _averageValuePercentage = 0;
            _averageValueWeightage = 0;
            _meanValuePercentage = 0;
            _meanValueWeightage = 0;
            _duplicateCountPercentage = 0;
            _duplicateCountWeightage = 0;
            _rowCountPercentage = 0;
            _rowCountWeightage = 0;
            _nullCountPercentage = 0;
            _nullCountWeightage = 0;
            _blankCountPercentage = 0;
            _blankCountWeightage = 0;
            _zeroCountPercentage = 0;
            _zeroCountWeightage = 0;
            // The trim statistic's string value is cleared to empty, like the other boolean
            // statistics' values.
            _trimwhiteSpaceValue = string.Empty;
            _trimwhiteSpaceWeightage = 0;
            _domainCountPercentage = 0;
            _domainCountWeightage = 0;
            _maxBytesUsedPercentage = 0;
            _maxBytesUsedWeightage = 0;
            _uniqueCountPercentage = 0;
            _uniqueCountWeightage = 0;
            _modeCountPercentage = 0;
            _modeCountWeightage = 0;
            _percentUniquePercentage = 0;
            _percentUniqueWeightage = 0;
            _exceedsThresholdValue = string.Empty;
            _exceedsThresholdWeightage = 0;
            _embeddedSpacesValue = string.Empty;
            _embeddedSpacesWeightage = 0;
            _recommendStandardizationValue = string.Empty;
            _recommendStandardizationWeightage = 0;
            _standardizeMaintenanceValue = string.Empty;
            _standardizeMaintenanceWeightage = 0;
            _uniqueDomainPatternCountPercentage = 0;
            _uniqueDomainPatternCountWeightage = 0;
            _hasSpecialCharactersValue = string.Empty;
            _hasSpecialCharactersWeightage = 0;
            _standardDeviationvaluePercentage = 0;
            _standardDeviationvalueWeightage = 0;
            // The source data strings are cleared last, which restores the empty strings their
            // initializers give.
            _uniqueCountSourceData = string.Empty;
            _blankCountSourceData = string.Empty;
            _duplicateCountSourceData = string.Empty;
            _trimWhiteSpaceSourceData = string.Empty;
            _nullCountSourceData = string.Empty;
            _zeroCountSourceData = string.Empty;
            _embeddedSpacesSourceData = string.Empty;
            _hasSpecialCharSourceData = string.Empty;

        }

        #endregion
    }
}
