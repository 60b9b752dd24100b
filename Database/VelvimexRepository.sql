-- VelvimexRepository.sql: the repository database (tables and the stored procedures the code calls).
--
-- The repository is a PostgreSQL database reached through the SQL Server stand-in (stubs/SqlServer),
-- so this script is PostgreSQL. Create Repository runs it through the osql stand-in, which splits it
-- into batches on the lines that hold only GO and runs each batch as it is; every batch here is one
-- statement. The database exists already with search_path dbo, public: everything is created
-- unqualified. Running the script again recreates every table empty.
--
-- Names are unquoted, so PostgreSQL folds them to lower case and the code's inline SQL
-- ([BrariTixesult], [VelvimexRelFinderResult], ...) reaches the same tables and columns.
--
-- Each stored procedure is a function of the same name whose arguments are the parameters its
-- callers bind (named as they bind them, without '@'; all default to NULL because some callers bind
-- fewer or send NULL). Inside the bodies every argument is written <function>.<argument>, and bare
-- names are columns. A function that returns rows gives the caller's result set with the column
-- names and types the caller reads; "RETURNS integer" answers ExecuteScalar (the new id of an insert,
-- or a count); "RETURNS void" is for ExecuteNonQuery.
--
-- Seed rows: none. No job of the code needs a row to exist before it starts, and nothing in the code
-- names a user statistic, replacement or de-dup standardize type, regular expression or address
-- error code; the lists the program shows from them (velvimexGAllUsrStat, velvimexGAllPrcsMapUsrStat,
-- velvimexGAllRepTyps, velvimexGAllDupingStandTyps, velvimexGAllRgxByTypID, velvimexGAllCorAddErrCod)
-- start empty. Nothing reads an admin user, user profile or profile setting at start either: the logon
-- only opens the connection, and the settings the jobs use come from the exe's config.

-- ==================================================================== tables

-- Projects (repository explorer root level).
DROP TABLE IF EXISTS VelvimexProject;
GO
CREATE TABLE VelvimexProject (
    ProjectID serial PRIMARY KEY,
    Name text);
GO

-- Sessions of a project; LastUpdated is set here on insert and update (the session save compares it).
DROP TABLE IF EXISTS VelvimexSession;
GO
CREATE TABLE VelvimexSession (
    SessionID serial PRIMARY KEY,
    ProjectID integer,
    Name text,
    LastUpdated timestamp);
GO

-- Source connections (Sources explorer); the password inside ConnectionString is stored as the code encrypts it.
DROP TABLE IF EXISTS VelvimexSource;
GO
CREATE TABLE VelvimexSource (
    SourceID serial PRIMARY KEY,
    Name text,
    ConnectionString text,
    DatabaseName text,
    SourceTableName text,
    SourceDelimater text,
    DefaultSchema text);
GO

-- A source used by a session.
DROP TABLE IF EXISTS VelvimexSessionSource;
GO
CREATE TABLE VelvimexSessionSource (
    SessionSourceID serial PRIMARY KEY,
    SessionID integer,
    SourceID integer,
    Name text);
GO

-- Schemas of a session source.
DROP TABLE IF EXISTS VelvimexSchema;
GO
CREATE TABLE VelvimexSchema (
    SchemaID serial PRIMARY KEY,
    SessionSourceID integer,
    Name text);
GO

-- Tables and views of a session schema.
DROP TABLE IF EXISTS VelvimexTable;
GO
CREATE TABLE VelvimexTable (
    TableID serial PRIMARY KEY,
    SchemaID integer,
    Name text);
GO

-- Columns of a session table or view.
DROP TABLE IF EXISTS VelvimexColumn;
GO
CREATE TABLE VelvimexColumn (
    ColumnID serial PRIMARY KEY,
    TableID integer,
    Name text,
    DatabaseName text,
    SchemaName text,
    TableName text);
GO

-- Surveys of a session.
DROP TABLE IF EXISTS VelvimexSessionSurvey;
GO
CREATE TABLE VelvimexSessionSurvey (
    SessionSurveyID serial PRIMARY KEY,
    SessionID integer,
    Name text,
    ScheduledTime timestamp,
    StartTime timestamp,
    EndTime timestamp);
GO

-- Survey information per schema.
DROP TABLE IF EXISTS VelvimexSchemaInfo;
GO
CREATE TABLE VelvimexSchemaInfo (
    SchemaInfoID serial PRIMARY KEY,
    SessionSurveyID integer,
    SessionSourceID integer,
    SchemaID integer,
    DatabaseName text,
    CatalogName text,
    SchemaName text,
    TableCount integer,
    UserComment1 text,
    UserComment2 text);
GO

-- Survey information per table or view (TableType tells which).
DROP TABLE IF EXISTS VelvimexTableInfo;
GO
CREATE TABLE VelvimexTableInfo (
    TableInfoID serial PRIMARY KEY,
    SchemaInfoID integer,
    TableID integer,
    DatabaseName text,
    CatalogName text,
    SchemaName text,
    TableName text,
    TableType text,
    Description text,
    ColumnCount integer,
    Row_Count_Out integer,
    RowSize double precision,
    TableSize double precision,
    UserComment1 text,
    UserComment2 text,
    TimeRun timestamp);
GO

-- Survey information per column.
DROP TABLE IF EXISTS VelvimexColumnInfo;
GO
CREATE TABLE VelvimexColumnInfo (
    ColumnInfoID serial PRIMARY KEY,
    TableInfoID integer,
    ColumnID integer,
    DatabaseName text,
    CatalogName text,
    SchemaName text,
    TableName text,
    ColumnName text,
    Description text,
    ColumnType text,
    ColumnSize double precision,
    Decimals double precision,
    SqlDataType double precision,
    IsNullable boolean,
    UserComment1 text,
    UserComment2 text,
    KeyType text,
    OrdinalPosition integer,
    TimeRun timestamp);
GO

-- Foreign-key cross references found by the survey, per column.
DROP TABLE IF EXISTS VelvimexRiXref;
GO
CREATE TABLE VelvimexRiXref (
    RiXRefID serial PRIMARY KEY,
    ColumnInfoID integer,
    PkCatalogName text,
    PkSchemaName text,
    PkTableName text,
    PkColumnName text,
    FkCatalogName text,
    FkSchemaName text,
    FkTableName text,
    FkColumnName text,
    FkName text,
    PkName text,
    UpdateRule integer,
    DeleteRule integer,
    Deferrability integer,
    KeySequence integer);
GO

-- Maps of a session (MapType holds VelvimexMapType).
DROP TABLE IF EXISTS VelvimexMap;
GO
CREATE TABLE VelvimexMap (
    MapID serial PRIMARY KEY,
    SessionID integer,
    Name text,
    MapType integer);
GO

-- Actions of a map on a column (MapActionID holds VelvimexMapAction).
DROP TABLE IF EXISTS VelvimexMapColumnAction;
GO
CREATE TABLE VelvimexMapColumnAction (
    MapColumnActionID serial PRIMARY KEY,
    MapID integer,
    ColumnID integer,
    MapActionID integer,
    SourceID integer,
    UserStatID integer,
    ReplacementTypeID integer);
GO

-- Runs of a map.
DROP TABLE IF EXISTS VelvimexJob;
GO
CREATE TABLE VelvimexJob (
    JobID serial PRIMARY KEY,
    MapID integer,
    ScheduledTime timestamp,
    StartTime timestamp,
    EndTime timestamp);
GO

-- Timing of each action phase of a job.
DROP TABLE IF EXISTS VelvimexJobStat;
GO
CREATE TABLE VelvimexJobStat (
    JobStatID serial PRIMARY KEY,
    JobID integer,
    ActionName text,
    ColumnCount integer,
    StartTime timestamp,
    EndTime timestamp);
GO

-- Profile results; user statistics add their own columns to this table (ALTER TABLE from the code).
DROP TABLE IF EXISTS BrariTixesult;
GO
CREATE TABLE BrariTixesult (
    ProfileResultID serial PRIMARY KEY,
    JobID integer,
    ColumnID integer,
    TimeRun timestamp,
    MaximumValue text,
    MinimumValue text,
    AverageValue bigint,
    MeanValue double precision,
    DuplicateCount integer,
    RowCnt integer,
    NullCount integer,
    BlankCount integer,
    ZeroCount integer,
    TrimWhiteSpace boolean,
    DomainCount integer,
    MaxBytesUsed integer,
    UniqueCount integer,
    DatabaseName text,
    SchemaName text,
    TableName text,
    ColumnName text,
    ModeValue text,
    ModeCount integer,
    PercentUnique double precision,
    ExceedsThreshold boolean,
    EmbeddedSpaces boolean,
    RecommendStandardization boolean,
    StandardizeMaintenance boolean,
    UniqueDomainPatternCount integer,
    HasSpecialCharacters boolean,
    MedianValue double precision,
    StandardDeviationValue double precision,
    FilterComments text,
    UserComments text,
    InStreamProfile text,
    AverageValuePercentage double precision,
    AverageValueWeightage double precision,
    MeanValuePercentage double precision,
    MeanValueWeightage double precision,
    DuplicateCountPercentage double precision,
    DuplicateCountWeightage double precision,
    RowCntPercentage double precision,
    RowCntWeightage double precision,
    NullCountPercentage double precision,
    NullCountWeightage double precision,
    BlankCountPercentage double precision,
    BlankCountWeightage double precision,
    ZeroCountPercentage double precision,
    ZeroCountWeightage double precision,
    TrimWhiteSpaceValue text,
    TrimWhiteSpaceWeightage double precision,
    DomainCountPercentage double precision,
    DomainCountWeightage double precision,
    MaxBytesUsedPercentage double precision,
    MaxBytesUsedWeightage double precision,
    UniqueCountPercentage double precision,
    UniqueCountWeightage double precision,
    ModeCountPercentage double precision,
    ModeCountWeightage double precision,
    PercentUniquePercentage double precision,
    PercentUniqueWeightage double precision,
    ExceedsThresholdValue text,
    ExceedsThresholdWeightage double precision,
    EmbeddedSpacesValue text,
    EmbeddedSpacesWeightage double precision,
    RecommendStandardizationVal text,
    RecommendStandardizationWight double precision,
    StandardizeMaintenanceVal text,
    StandardizeMaintenanceWight double precision,
    UniqueDomainPatternCountPert double precision,
    UniqueDomainPatternCountWight double precision,
    HasSpecialCharactersValue text,
    HasSpecialCharactersWeightage double precision,
    StandardDeviationValuePerct double precision,
    StandardDeviationValueWight double precision,
    UniqueCountSourceData text,
    BlankCountSourceData text,
    DuplicateCountSourceData text,
    TrimWhiteSpaceSourceData text,
    NullCountSourceData text,
    ZeroCountSourceData text,
    EmbeddedSpacesSourceData text,
    HasSpecialCharSourceData text);
GO

-- Domain (value frequency and pattern) results.
DROP TABLE IF EXISTS VelvimexDomainResult;
GO
CREATE TABLE VelvimexDomainResult (
    DomainResultID serial PRIMARY KEY,
    JobID integer,
    ColumnID integer,
    DatabaseName text,
    SchemaName text,
    TableName text,
    ColumnName text,
    Value text,
    ValueLength double precision,
    Frequency double precision,
    DiscretePCT double precision,
    DistributionPCT double precision,
    SoundX text,
    Pattern text,
    UserComment text,
    TimeRun timestamp,
    DomainComments text,
    DomainSigma double precision,
    FilterComments text);
GO

-- Relationship results (also written by inline INSERT from the analyzer).
DROP TABLE IF EXISTS VelvimexRelFinderResult;
GO
CREATE TABLE VelvimexRelFinderResult (
    RelFinderResultID serial PRIMARY KEY,
    JobID integer,
    DriverColumnID integer,
    DriverDatabaseName text,
    DriverSchemaName text,
    DriverTableName text,
    DriverColumnName text,
    DriverValue text,
    MatchColumnID integer,
    MatchDatabaseName text,
    MatchSchemaName text,
    MatchTableName text,
    MatchColumnName text,
    NumberMatches integer,
    TimeRun timestamp,
    DriverFilterComments text,
    MatchFilterComments text,
    UserComments text);
GO

-- Fuzzy relationship results.
DROP TABLE IF EXISTS VelvimexFuzzyRelFinderResult;
GO
CREATE TABLE VelvimexFuzzyRelFinderResult (
    FuzzyRelFinderResultID serial PRIMARY KEY,
    JobID integer,
    DriverColumnID integer,
    DriverDatabaseName text,
    DriverSchemaName text,
    DriverTableName text,
    DriverColumnName text,
    DriverValue text,
    MatchColumnID integer,
    MatchDatabaseName text,
    MatchSchemaName text,
    MatchTableName text,
    MatchColumnName text,
    MatchValue text,
    NumberMatches integer,
    MatchingPercent double precision,
    TimeRun timestamp,
    DriverFilterComments text,
    MatchFilterComments text,
    UserComments text);
GO

-- Row filters of a session table.
DROP TABLE IF EXISTS VelvimexFilter;
GO
CREATE TABLE VelvimexFilter (
    FilterID serial PRIMARY KEY,
    ColumnID integer,
    TableID integer,
    OperatorValue text,
    Value text,
    CheckColumnValue text,
    SqlStatement text,
    AndOr text);
GO

-- User statistics (OutputColumnType holds UserStatDataType; OutputColumnName is a column of BrariTixesult).
DROP TABLE IF EXISTS VelvimexUserStat;
GO
CREATE TABLE VelvimexUserStat (
    UserStatID serial PRIMARY KEY,
    Name text,
    SqlStatement text,
    OutputColumnName text,
    OutputColumnType integer,
    OutputColumnSize integer,
    Active boolean);
GO

-- Process-map user statistics.
DROP TABLE IF EXISTS VelvimexProcessMapUserStat;
GO
CREATE TABLE VelvimexProcessMapUserStat (
    ProcessMapUserStatID serial PRIMARY KEY,
    Name text,
    SqlStatement text,
    OutputColumnName text,
    OutputColumnType integer,
    OutputColumnSize integer,
    Active boolean);
GO

-- Regular expressions (RegexTypeID holds VelvimexRegexType).
DROP TABLE IF EXISTS VelvimexRegex;
GO
CREATE TABLE VelvimexRegex (
    RegexID serial PRIMARY KEY,
    RegexTypeID integer,
    Name text,
    Value text,
    Description text,
    Active boolean);
GO

-- Groups of regular expressions.
DROP TABLE IF EXISTS VelvimexRegexGroup;
GO
CREATE TABLE VelvimexRegexGroup (
    RegexGroupID serial PRIMARY KEY,
    GroupName text,
    Description text);
GO

-- Regular expression to group links.
DROP TABLE IF EXISTS VelvimexRegexGroupMap;
GO
CREATE TABLE VelvimexRegexGroupMap (
    RegexGroupMapID serial PRIMARY KEY,
    RegexID integer,
    GroupID integer);
GO

-- Replacement (standardize) types.
DROP TABLE IF EXISTS VelvimexReplacementType;
GO
CREATE TABLE VelvimexReplacementType (
    TypeID serial PRIMARY KEY,
    Name text,
    Description text,
    Active boolean);
GO

-- From/to values of a replacement type; ReplacementGroupID groups the rows of one type that share a ToValue.
DROP TABLE IF EXISTS VelvimexReplacementTypeFromToLookup;
GO
CREATE TABLE VelvimexReplacementTypeFromToLookup (
    FromToID serial PRIMARY KEY,
    ReplacementTypeID integer,
    ReplacementGroupID integer DEFAULT 0,
    FromValue text,
    ToValue text,
    Active boolean);
GO

-- De-dup standardize types.
DROP TABLE IF EXISTS VelvimexDupingStandType;
GO
CREATE TABLE VelvimexDupingStandType (
    TypeID serial PRIMARY KEY,
    Name text,
    Description text,
    Active boolean);
GO

-- From/to values of a de-dup standardize type; DupingStandGroupID groups the rows of one type that share a ToValue.
DROP TABLE IF EXISTS VelvimexDupingStandFromToLookup;
GO
CREATE TABLE VelvimexDupingStandFromToLookup (
    FromToID serial PRIMARY KEY,
    DupingStandTypeID integer,
    DupingStandGroupID integer DEFAULT 0,
    FromValue text,
    ToValue text,
    Active boolean);
GO

-- Standardize previews of a map column action.
DROP TABLE IF EXISTS VelvimexStandardizePreview;
GO
CREATE TABLE VelvimexStandardizePreview (
    PreviewID serial PRIMARY KEY,
    MapColumnActionID integer,
    TimeRun timestamp,
    RunStandardize boolean);
GO

-- Values of a preview that the replacement lookup does not know yet.
DROP TABLE IF EXISTS VelvimexStandardizePreviewResult;
GO
CREATE TABLE VelvimexStandardizePreviewResult (
    PreviewResultID serial PRIMARY KEY,
    PreviewID integer,
    PreviewValue text);
GO

-- Application users (UserID, Password, SecurityQuestion and Answer arrive encrypted).
DROP TABLE IF EXISTS VelvimexAdminUser;
GO
CREATE TABLE VelvimexAdminUser (
    SerialID serial PRIMARY KEY,
    UserID text,
    Password text,
    UserName text,
    Email text,
    SecurityQuestion text,
    Answer text,
    TimeRun timestamp);
GO

-- User profiles.
DROP TABLE IF EXISTS VelvimexUserProfile;
GO
CREATE TABLE VelvimexUserProfile (
    UserProfileID serial PRIMARY KEY,
    Name text,
    Description text);
GO

-- Settings of a user profile.
DROP TABLE IF EXISTS VelvimexUserProfileSetting;
GO
CREATE TABLE VelvimexUserProfileSetting (
    UserProfileSettingID serial PRIMARY KEY,
    UserProfileID integer,
    LoggingDirectory text,
    UseLogging boolean,
    UIDebugMode boolean,
    DomainPatternUpperBound integer,
    UniquePercentUpperBound integer,
    UseFastDomainMethod boolean,
    UseFastRelationshipMethod boolean,
    StandardizeUpperBound integer);
GO

-- Cyclone operations of a map column action (the operation is stored serialized).
DROP TABLE IF EXISTS VelvimexCycloneOperation;
GO
CREATE TABLE VelvimexCycloneOperation (
    CycloneOperationID serial PRIMARY KEY,
    MapColumnActionID integer,
    SerializedCycloneOperation text,
    OverwriteOriginalValue boolean,
    TimeRun timestamp,
    ColumnID integer);
GO

-- De-dup concatenated operations of a map column action (stored serialized).
DROP TABLE IF EXISTS VelvimexDeDupConcatOperation;
GO
CREATE TABLE VelvimexDeDupConcatOperation (
    DeDupConcatOprID serial PRIMARY KEY,
    MapColumnActionID integer,
    SerializedDeDupConcatOperation text,
    OverwriteOriginalValue boolean,
    TimeRun timestamp,
    TableID integer);
GO

-- Where clauses of a map per table.
DROP TABLE IF EXISTS VelvimexMapTableWhereClause;
GO
CREATE TABLE VelvimexMapTableWhereClause (
    MapTableWhereClauseID serial PRIMARY KEY,
    MapID integer,
    TableID integer,
    WhereClause text);
GO

-- Cyclone output bookkeeping: the output table a map writes to.
DROP TABLE IF EXISTS VelvimexCycloneOutputTableCreator;
GO
CREATE TABLE VelvimexCycloneOutputTableCreator (
    CycloneOutputTableCreatorID serial PRIMARY KEY,
    MapID integer,
    DropExistingTable boolean,
    TableName text,
    TimeRun timestamp);
GO

-- Address correction error codes.
DROP TABLE IF EXISTS VelvimexCorrectAddressErrorCode;
GO
CREATE TABLE VelvimexCorrectAddressErrorCode (
    ID text primary key,
    Description text);
GO

-- ==================================================================== indexes on the columns the procedures look rows up by

CREATE INDEX IF NOT EXISTS ix_velvimexsession_projectid ON VelvimexSession (ProjectID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexsessionsource_sessionid ON VelvimexSessionSource (SessionID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexschema_sessionsourceid ON VelvimexSchema (SessionSourceID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimextable_schemaid ON VelvimexTable (SchemaID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexcolumn_tableid ON VelvimexColumn (TableID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexmap_sessionid ON VelvimexMap (SessionID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexmapcolumnaction_mapid ON VelvimexMapColumnAction (MapID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexjob_mapid ON VelvimexJob (MapID);
GO
CREATE INDEX IF NOT EXISTS ix_braritixesult_columnid ON BrariTixesult (ColumnID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexdomainresult_columnid ON VelvimexDomainResult (ColumnID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexdomainresult_jobid ON VelvimexDomainResult (JobID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexrelfinderresult_drivercolumnid ON VelvimexRelFinderResult (DriverColumnID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexfuzzyrelfinderresult_drivercolumnid ON VelvimexFuzzyRelFinderResult (DriverColumnID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexcolumninfo_tableinfoid ON VelvimexColumnInfo (TableInfoID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexcolumninfo_columnid ON VelvimexColumnInfo (ColumnID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimextableinfo_schemainfoid ON VelvimexTableInfo (SchemaInfoID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexschemainfo_sessionsurveyid ON VelvimexSchemaInfo (SessionSurveyID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexrixref_columninfoid ON VelvimexRiXref (ColumnInfoID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexfilter_tableid ON VelvimexFilter (TableID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexreplacementtypefromtolookup_replacementtypeid ON VelvimexReplacementTypeFromToLookup (ReplacementTypeID);
GO
CREATE INDEX IF NOT EXISTS ix_velvimexdupingstandfromtolookup_dupingstandtypeid ON VelvimexDupingStandFromToLookup (DupingStandTypeID);
GO

-- ==================================================================== one function per stored procedure the code calls

DROP FUNCTION IF EXISTS velvimexGPrj;
GO
CREATE OR REPLACE FUNCTION velvimexGPrj(
    ProjectID integer DEFAULT NULL)
RETURNS TABLE ("ProjectID" integer, "Name" text)
LANGUAGE sql
AS $$
SELECT p.ProjectID, p.Name FROM VelvimexProject p WHERE p.ProjectID = velvimexGPrj.ProjectID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllPrj;
GO
CREATE OR REPLACE FUNCTION velvimexGAllPrj()
RETURNS TABLE ("ProjectID" integer, "Name" text)
LANGUAGE sql
AS $$
SELECT p.ProjectID, p.Name FROM VelvimexProject p ORDER BY p.ProjectID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIPrj;
GO
CREATE OR REPLACE FUNCTION velvimexIPrj(
    Name text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexProject (Name)
    VALUES (velvimexIPrj.Name)
    RETURNING ProjectID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUPrj;
GO
CREATE OR REPLACE FUNCTION velvimexUPrj(
    ProjectID integer DEFAULT NULL,
    Name text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexProject
    SET Name = velvimexUPrj.Name
    WHERE ProjectID = velvimexUPrj.ProjectID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGSsion;
GO
CREATE OR REPLACE FUNCTION velvimexGSsion(
    SessionID integer DEFAULT NULL)
RETURNS TABLE ("SessionID" integer, "ProjectID" integer, "Name" text, "LastUpdated" timestamp)
LANGUAGE sql
AS $$
SELECT s.SessionID, s.ProjectID, s.Name, s.LastUpdated FROM VelvimexSession s WHERE s.SessionID = velvimexGSsion.SessionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllSsionByPrjID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllSsionByPrjID(
    ProjectID integer DEFAULT NULL)
RETURNS TABLE ("SessionID" integer, "ProjectID" integer, "Name" text, "LastUpdated" timestamp)
LANGUAGE sql
AS $$
SELECT s.SessionID, s.ProjectID, s.Name, s.LastUpdated FROM VelvimexSession s WHERE s.ProjectID = velvimexGAllSsionByPrjID.ProjectID ORDER BY s.SessionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexISsion;
GO
CREATE OR REPLACE FUNCTION velvimexISsion(
    ProjectID integer DEFAULT NULL,
    Name text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexSession (ProjectID, Name, LastUpdated)
    VALUES (velvimexISsion.ProjectID, velvimexISsion.Name, localtimestamp)
    RETURNING SessionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUSsion;
GO
CREATE OR REPLACE FUNCTION velvimexUSsion(
    SessionID integer DEFAULT NULL,
    ProjectID integer DEFAULT NULL,
    Name text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexSession
    SET ProjectID = velvimexUSsion.ProjectID,
        Name = velvimexUSsion.Name,
        LastUpdated = localtimestamp
    WHERE SessionID = velvimexUSsion.SessionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGSrc;
GO
CREATE OR REPLACE FUNCTION velvimexGSrc(
    SourceID integer DEFAULT NULL)
RETURNS TABLE ("SourceID" integer, "Name" text, "ConnectionString" text, "DatabaseName" text, "SourceTableName" text, "SourceDelimater" text, "DefaultSchema" text)
LANGUAGE sql
AS $$
SELECT s.SourceID, s.Name, s.ConnectionString, s.DatabaseName, s.SourceTableName, s.SourceDelimater, s.DefaultSchema FROM VelvimexSource s WHERE s.SourceID = velvimexGSrc.SourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllSrc;
GO
CREATE OR REPLACE FUNCTION velvimexGAllSrc()
RETURNS TABLE ("SourceID" integer, "Name" text, "ConnectionString" text, "DatabaseName" text, "SourceTableName" text, "SourceDelimater" text, "DefaultSchema" text)
LANGUAGE sql
AS $$
SELECT s.SourceID, s.Name, s.ConnectionString, s.DatabaseName, s.SourceTableName, s.SourceDelimater, s.DefaultSchema FROM VelvimexSource s ORDER BY s.SourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGDupSrc;
GO
CREATE OR REPLACE FUNCTION velvimexGDupSrc(
    Name text DEFAULT NULL)
RETURNS TABLE ("SourceID" integer, "Name" text, "ConnectionString" text, "DatabaseName" text, "SourceTableName" text, "SourceDelimater" text, "DefaultSchema" text)
LANGUAGE sql
AS $$
-- The source of that name (names compare without regard to case, as SQL Server's default collation does).
SELECT s.SourceID, s.Name, s.ConnectionString, s.DatabaseName, s.SourceTableName, s.SourceDelimater, s.DefaultSchema FROM VelvimexSource s WHERE lower(s.Name) = lower(velvimexGDupSrc.Name) ORDER BY s.SourceID LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGDupSrcByConnStr;
GO
CREATE OR REPLACE FUNCTION velvimexGDupSrcByConnStr(
    ConnStr text DEFAULT NULL,
    DatabaseName text DEFAULT NULL)
RETURNS TABLE ("SourceID" integer, "Name" text, "ConnectionString" text, "DatabaseName" text, "SourceTableName" text, "SourceDelimater" text, "DefaultSchema" text)
LANGUAGE sql
AS $$
SELECT s.SourceID, s.Name, s.ConnectionString, s.DatabaseName, s.SourceTableName, s.SourceDelimater, s.DefaultSchema FROM VelvimexSource s
    WHERE s.ConnectionString = velvimexGDupSrcByConnStr.ConnStr AND s.DatabaseName IS NOT DISTINCT FROM velvimexGDupSrcByConnStr.DatabaseName
    ORDER BY s.SourceID LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGSrcTabName;
GO
CREATE OR REPLACE FUNCTION velvimexGSrcTabName(
    SourceID integer DEFAULT NULL)
RETURNS TABLE ("SourceID" integer, "SourceTableName" text)
LANGUAGE sql
AS $$
SELECT s.SourceID, s.SourceTableName FROM VelvimexSource s WHERE s.SourceID = velvimexGSrcTabName.SourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexISrc;
GO
CREATE OR REPLACE FUNCTION velvimexISrc(
    Name text DEFAULT NULL,
    ConnectionString text DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    SourceDelimater text DEFAULT NULL,
    DefaultSchema text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexSource (Name, ConnectionString, DatabaseName, SourceTableName, SourceDelimater, DefaultSchema)
    VALUES (velvimexISrc.Name, velvimexISrc.ConnectionString, velvimexISrc.DatabaseName, velvimexISrc.TableName, velvimexISrc.SourceDelimater, velvimexISrc.DefaultSchema)
    RETURNING SourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUSrc;
GO
CREATE OR REPLACE FUNCTION velvimexUSrc(
    SourceID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    ConnectionString text DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    SourceDelimater text DEFAULT NULL,
    DefaultSchema text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexSource
    SET Name = velvimexUSrc.Name,
        ConnectionString = velvimexUSrc.ConnectionString,
        DatabaseName = velvimexUSrc.DatabaseName,
        SourceTableName = velvimexUSrc.TableName,
        SourceDelimater = velvimexUSrc.SourceDelimater,
        DefaultSchema = velvimexUSrc.DefaultSchema
    WHERE SourceID = velvimexUSrc.SourceID;
$$;
GO

-- Deletes the source only; sessions keep their own copies of its schemas, tables and columns.
DROP FUNCTION IF EXISTS velvimexDSrc;
GO
CREATE OR REPLACE FUNCTION velvimexDSrc(
    SourceID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexSource WHERE SourceID = velvimexDSrc.SourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGSsionSrc;
GO
CREATE OR REPLACE FUNCTION velvimexGSsionSrc(
    SourceID integer DEFAULT NULL)
RETURNS TABLE ("SessionSourceID" integer, "SessionID" integer, "SourceID" integer, "Name" text)
LANGUAGE sql
AS $$
-- The caller's @SourceID is the session source's own id.
SELECT s.SessionSourceID, s.SessionID, s.SourceID, s.Name FROM VelvimexSessionSource s WHERE s.SessionSourceID = velvimexGSsionSrc.SourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllSsionSrcBySsionID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllSsionSrcBySsionID(
    SessionID integer DEFAULT NULL)
RETURNS TABLE ("SessionSourceID" integer, "SessionID" integer, "SourceID" integer, "Name" text)
LANGUAGE sql
AS $$
SELECT s.SessionSourceID, s.SessionID, s.SourceID, s.Name FROM VelvimexSessionSource s WHERE s.SessionID = velvimexGAllSsionSrcBySsionID.SessionID ORDER BY s.SessionSourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexISsionSrc;
GO
CREATE OR REPLACE FUNCTION velvimexISsionSrc(
    SessionID integer DEFAULT NULL,
    SourceID integer DEFAULT NULL,
    Name text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexSessionSource (SessionID, SourceID, Name)
    VALUES (velvimexISsionSrc.SessionID, velvimexISsionSrc.SourceID, velvimexISsionSrc.Name)
    RETURNING SessionSourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUSsionSrc;
GO
CREATE OR REPLACE FUNCTION velvimexUSsionSrc(
    SessionSourceID integer DEFAULT NULL,
    SessionID integer DEFAULT NULL,
    SourceID integer DEFAULT NULL,
    Name text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexSessionSource
    SET SessionID = velvimexUSsionSrc.SessionID,
        SourceID = velvimexUSsionSrc.SourceID,
        Name = velvimexUSsionSrc.Name
    WHERE SessionSourceID = velvimexUSsionSrc.SessionSourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGSch;
GO
CREATE OR REPLACE FUNCTION velvimexGSch(
    SchemaID integer DEFAULT NULL)
RETURNS TABLE ("SchemaID" integer, "SessionSourceID" integer, "Name" text)
LANGUAGE sql
AS $$
SELECT s.SchemaID, s.SessionSourceID, s.Name FROM VelvimexSchema s WHERE s.SchemaID = velvimexGSch.SchemaID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllSchBySsionSrcID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllSchBySsionSrcID(
    SessionSourceID integer DEFAULT NULL)
RETURNS TABLE ("SchemaID" integer, "SessionSourceID" integer, "Name" text)
LANGUAGE sql
AS $$
SELECT s.SchemaID, s.SessionSourceID, s.Name FROM VelvimexSchema s WHERE s.SessionSourceID = velvimexGAllSchBySsionSrcID.SessionSourceID ORDER BY s.SchemaID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexISch;
GO
CREATE OR REPLACE FUNCTION velvimexISch(
    SessionSourceID integer DEFAULT NULL,
    Name text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexSchema (SessionSourceID, Name)
    VALUES (velvimexISch.SessionSourceID, velvimexISch.Name)
    RETURNING SchemaID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUSch;
GO
CREATE OR REPLACE FUNCTION velvimexUSch(
    SchemaID integer DEFAULT NULL,
    SessionSourceID integer DEFAULT NULL,
    Name text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexSchema
    SET SessionSourceID = velvimexUSch.SessionSourceID,
        Name = velvimexUSch.Name
    WHERE SchemaID = velvimexUSch.SchemaID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGTbl;
GO
CREATE OR REPLACE FUNCTION velvimexGTbl(
    TableID integer DEFAULT NULL)
RETURNS TABLE ("TableID" integer, "SchemaID" integer, "Name" text)
LANGUAGE sql
AS $$
SELECT t.TableID, t.SchemaID, t.Name FROM VelvimexTable t WHERE t.TableID = velvimexGTbl.TableID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGTblByTabName;
GO
CREATE OR REPLACE FUNCTION velvimexGTblByTabName(
    TableName text DEFAULT NULL,
    SourceID integer DEFAULT NULL)
RETURNS TABLE ("TableID" integer, "SchemaID" integer, "Name" text)
LANGUAGE sql
AS $$
-- A table of that name under any schema of a session source that uses source @SourceID.
SELECT t.TableID, t.SchemaID, t.Name
    FROM VelvimexTable t
    JOIN VelvimexSchema s ON s.SchemaID = t.SchemaID
    JOIN VelvimexSessionSource ss ON ss.SessionSourceID = s.SessionSourceID
    WHERE ss.SourceID = velvimexGTblByTabName.SourceID AND lower(t.Name) = lower(velvimexGTblByTabName.TableName)
    ORDER BY t.TableID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllTblsBySchID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllTblsBySchID(
    SchemaID integer DEFAULT NULL)
RETURNS TABLE ("TableID" integer, "SchemaID" integer, "Name" text)
LANGUAGE sql
AS $$
SELECT t.TableID, t.SchemaID, t.Name FROM VelvimexTable t WHERE t.SchemaID = velvimexGAllTblsBySchID.SchemaID ORDER BY t.TableID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexITbl;
GO
CREATE OR REPLACE FUNCTION velvimexITbl(
    SchemaID integer DEFAULT NULL,
    Name text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexTable (SchemaID, Name)
    VALUES (velvimexITbl.SchemaID, velvimexITbl.Name)
    RETURNING TableID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUTbl;
GO
CREATE OR REPLACE FUNCTION velvimexUTbl(
    TableID integer DEFAULT NULL,
    SchemaID integer DEFAULT NULL,
    Name text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexTable
    SET SchemaID = velvimexUTbl.SchemaID,
        Name = velvimexUTbl.Name
    WHERE TableID = velvimexUTbl.TableID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGCol;
GO
CREATE OR REPLACE FUNCTION velvimexGCol(
    ColumnID integer DEFAULT NULL)
RETURNS TABLE ("ColumnID" integer, "TableID" integer, "Name" text, "DatabaseName" text, "SchemaName" text, "TableName" text)
LANGUAGE sql
AS $$
SELECT c.ColumnID, c.TableID, c.Name, c.DatabaseName, c.SchemaName, c.TableName FROM VelvimexColumn c WHERE c.ColumnID = velvimexGCol.ColumnID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllColByTblID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllColByTblID(
    TableID integer DEFAULT NULL)
RETURNS TABLE ("ColumnID" integer, "TableID" integer, "Name" text, "DatabaseName" text, "SchemaName" text, "TableName" text)
LANGUAGE sql
AS $$
SELECT c.ColumnID, c.TableID, c.Name, c.DatabaseName, c.SchemaName, c.TableName FROM VelvimexColumn c WHERE c.TableID = velvimexGAllColByTblID.TableID ORDER BY c.ColumnID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexICol;
GO
CREATE OR REPLACE FUNCTION velvimexICol(
    TableName text DEFAULT NULL,
    TableID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    SchemaName text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexColumn (TableID, Name, DatabaseName, SchemaName, TableName)
    VALUES (velvimexICol.TableID, velvimexICol.Name, velvimexICol.DatabaseName, velvimexICol.SchemaName, velvimexICol.TableName)
    RETURNING ColumnID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUCol;
GO
CREATE OR REPLACE FUNCTION velvimexUCol(
    ColumnID integer DEFAULT NULL,
    TableID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableName text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexColumn
    SET TableID = velvimexUCol.TableID,
        Name = velvimexUCol.Name,
        DatabaseName = velvimexUCol.DatabaseName,
        SchemaName = velvimexUCol.SchemaName,
        TableName = velvimexUCol.TableName
    WHERE ColumnID = velvimexUCol.ColumnID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGSsionSurvey;
GO
CREATE OR REPLACE FUNCTION velvimexGSsionSurvey(
    SessionSurveyID integer DEFAULT NULL)
RETURNS TABLE ("SessionSurveyID" integer, "SessionID" integer, "Name" text, "ScheduledTime" timestamp, "StartTime" timestamp, "EndTime" timestamp)
LANGUAGE sql
AS $$
SELECT s.SessionSurveyID, s.SessionID, s.Name, s.ScheduledTime, s.StartTime, s.EndTime FROM VelvimexSessionSurvey s WHERE s.SessionSurveyID = velvimexGSsionSurvey.SessionSurveyID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGLstSsionSurveyBySsionID;
GO
CREATE OR REPLACE FUNCTION velvimexGLstSsionSurveyBySsionID(
    SessionID integer DEFAULT NULL)
RETURNS TABLE ("SessionSurveyID" integer, "SessionID" integer, "Name" text, "ScheduledTime" timestamp, "StartTime" timestamp, "EndTime" timestamp)
LANGUAGE sql
AS $$
-- The session's latest survey.
SELECT s.SessionSurveyID, s.SessionID, s.Name, s.ScheduledTime, s.StartTime, s.EndTime FROM VelvimexSessionSurvey s WHERE s.SessionID = velvimexGLstSsionSurveyBySsionID.SessionID
    ORDER BY s.SessionSurveyID DESC LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexISsionSurvey;
GO
CREATE OR REPLACE FUNCTION velvimexISsionSurvey(
    SESSIONID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    ScheduledTime timestamp DEFAULT NULL,
    StartTime timestamp DEFAULT NULL,
    EndTime timestamp DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexSessionSurvey (SessionID, Name, ScheduledTime, StartTime, EndTime)
    VALUES (velvimexISsionSurvey.SessionID, velvimexISsionSurvey.Name, velvimexISsionSurvey.ScheduledTime, velvimexISsionSurvey.StartTime, velvimexISsionSurvey.EndTime)
    RETURNING SessionSurveyID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUSsionSurvey;
GO
CREATE OR REPLACE FUNCTION velvimexUSsionSurvey(
    SessionSurveyID integer DEFAULT NULL,
    SessionID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    ScheduledTime timestamp DEFAULT NULL,
    StartTime timestamp DEFAULT NULL,
    EndTime timestamp DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexSessionSurvey
    SET SessionID = velvimexUSsionSurvey.SessionID,
        Name = velvimexUSsionSurvey.Name,
        ScheduledTime = velvimexUSsionSurvey.ScheduledTime,
        StartTime = velvimexUSsionSurvey.StartTime,
        EndTime = velvimexUSsionSurvey.EndTime
    WHERE SessionSurveyID = velvimexUSsionSurvey.SessionSurveyID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGSchInfo;
GO
CREATE OR REPLACE FUNCTION velvimexGSchInfo(
    SchemaInfoID integer DEFAULT NULL)
RETURNS TABLE ("SchemaInfoID" integer, "SessionSurveyID" integer, "SessionSourceID" integer, "SchemaID" integer, "DatabaseName" text, "CatalogName" text, "SchemaName" text, "TableCount" integer, "UserComment1" text, "UserComment2" text)
LANGUAGE sql
AS $$
SELECT s.SchemaInfoID, s.SessionSurveyID, s.SessionSourceID, s.SchemaID, s.DatabaseName, s.CatalogName, s.SchemaName, s.TableCount, s.UserComment1, s.UserComment2 FROM VelvimexSchemaInfo s WHERE s.SchemaInfoID = velvimexGSchInfo.SchemaInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllSchInfoBySsionSurveyID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllSchInfoBySsionSurveyID(
    SessionSurveyID integer DEFAULT NULL)
RETURNS TABLE ("SchemaInfoID" integer, "SessionSurveyID" integer, "SessionSourceID" integer, "SchemaID" integer, "DatabaseName" text, "CatalogName" text, "SchemaName" text, "TableCount" integer, "UserComment1" text, "UserComment2" text)
LANGUAGE sql
AS $$
SELECT s.SchemaInfoID, s.SessionSurveyID, s.SessionSourceID, s.SchemaID, s.DatabaseName, s.CatalogName, s.SchemaName, s.TableCount, s.UserComment1, s.UserComment2 FROM VelvimexSchemaInfo s WHERE s.SessionSurveyID = velvimexGAllSchInfoBySsionSurveyID.SessionSurveyID ORDER BY s.SchemaInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexISchInfo;
GO
CREATE OR REPLACE FUNCTION velvimexISchInfo(
    SessionSurveyID integer DEFAULT NULL,
    SessionSourceID integer DEFAULT NULL,
    SchemaID integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    CatalogName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableCount integer DEFAULT NULL,
    UserComment1 text DEFAULT NULL,
    UserComment2 text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexSchemaInfo (SessionSurveyID, SessionSourceID, SchemaID, DatabaseName, CatalogName, SchemaName, TableCount, UserComment1, UserComment2)
    VALUES (velvimexISchInfo.SessionSurveyID, velvimexISchInfo.SessionSourceID, velvimexISchInfo.SchemaID, velvimexISchInfo.DatabaseName, velvimexISchInfo.CatalogName, velvimexISchInfo.SchemaName, velvimexISchInfo.TableCount, velvimexISchInfo.UserComment1, velvimexISchInfo.UserComment2)
    RETURNING SchemaInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUSchInfo;
GO
CREATE OR REPLACE FUNCTION velvimexUSchInfo(
    SchemaInfoID integer DEFAULT NULL,
    SessionSurveyID integer DEFAULT NULL,
    SessionSourceID integer DEFAULT NULL,
    SchemaID integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    CatalogName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableCount integer DEFAULT NULL,
    UserComment1 text DEFAULT NULL,
    UserComment2 text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexSchemaInfo
    SET SessionSurveyID = velvimexUSchInfo.SessionSurveyID,
        SessionSourceID = velvimexUSchInfo.SessionSourceID,
        SchemaID = velvimexUSchInfo.SchemaID,
        DatabaseName = velvimexUSchInfo.DatabaseName,
        CatalogName = velvimexUSchInfo.CatalogName,
        SchemaName = velvimexUSchInfo.SchemaName,
        TableCount = velvimexUSchInfo.TableCount,
        UserComment1 = velvimexUSchInfo.UserComment1,
        UserComment2 = velvimexUSchInfo.UserComment2
    WHERE SchemaInfoID = velvimexUSchInfo.SchemaInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGTblInfo;
GO
CREATE OR REPLACE FUNCTION velvimexGTblInfo(
    TableInfoID integer DEFAULT NULL)
RETURNS TABLE ("TableInfoID" integer, "SchemaInfoID" integer, "TableID" integer, "DatabaseName" text, "CatalogName" text, "SchemaName" text, "TableName" text, "TableType" text, "Description" text, "ColumnCount" integer, "Row_Count_Out" integer, "RowSize" double precision, "TableSize" double precision, "UserComment1" text, "UserComment2" text, "TimeRun" timestamp)
LANGUAGE sql
AS $$
SELECT t.TableInfoID, t.SchemaInfoID, t.TableID, t.DatabaseName, t.CatalogName, t.SchemaName, t.TableName, t.TableType, t.Description, t.ColumnCount, t.Row_Count_Out, t.RowSize, t.TableSize, t.UserComment1, t.UserComment2, t.TimeRun FROM VelvimexTableInfo t WHERE t.TableInfoID = velvimexGTblInfo.TableInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllTblInfoBySchInfoID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllTblInfoBySchInfoID(
    SchemaInfoID integer DEFAULT NULL)
RETURNS TABLE ("TableInfoID" integer, "SchemaInfoID" integer, "TableID" integer, "DatabaseName" text, "CatalogName" text, "SchemaName" text, "TableName" text, "TableType" text, "Description" text, "ColumnCount" integer, "Row_Count_Out" integer, "RowSize" double precision, "TableSize" double precision, "UserComment1" text, "UserComment2" text, "TimeRun" timestamp)
LANGUAGE sql
AS $$
SELECT t.TableInfoID, t.SchemaInfoID, t.TableID, t.DatabaseName, t.CatalogName, t.SchemaName, t.TableName, t.TableType, t.Description, t.ColumnCount, t.Row_Count_Out, t.RowSize, t.TableSize, t.UserComment1, t.UserComment2, t.TimeRun FROM VelvimexTableInfo t WHERE t.SchemaInfoID = velvimexGAllTblInfoBySchInfoID.SchemaInfoID ORDER BY t.TableInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexITblInfo;
GO
CREATE OR REPLACE FUNCTION velvimexITblInfo(
    SchemaInfoID integer DEFAULT NULL,
    TableID integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    CatalogName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    TableType text DEFAULT NULL,
    Description text DEFAULT NULL,
    ColumnCount integer DEFAULT NULL,
    Row_Count_Out integer DEFAULT NULL,
    RowSize double precision DEFAULT NULL,
    TableSize double precision DEFAULT NULL,
    UserComment1 text DEFAULT NULL,
    UserComment2 text DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexTableInfo (SchemaInfoID, TableID, DatabaseName, CatalogName, SchemaName, TableName, TableType, Description, ColumnCount, Row_Count_Out, RowSize, TableSize, UserComment1, UserComment2, TimeRun)
    VALUES (velvimexITblInfo.SchemaInfoID, velvimexITblInfo.TableID, velvimexITblInfo.DatabaseName, velvimexITblInfo.CatalogName, velvimexITblInfo.SchemaName, velvimexITblInfo.TableName, velvimexITblInfo.TableType, velvimexITblInfo.Description, velvimexITblInfo.ColumnCount, velvimexITblInfo.Row_Count_Out, velvimexITblInfo.RowSize, velvimexITblInfo.TableSize, velvimexITblInfo.UserComment1, velvimexITblInfo.UserComment2, velvimexITblInfo.TimeRun)
    RETURNING TableInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUTblInfo;
GO
CREATE OR REPLACE FUNCTION velvimexUTblInfo(
    TableInfoID integer DEFAULT NULL,
    SchemaInfoID integer DEFAULT NULL,
    TableID integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    CatalogName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    TableType text DEFAULT NULL,
    Description text DEFAULT NULL,
    ColumnCount integer DEFAULT NULL,
    Row_Count_Out integer DEFAULT NULL,
    RowSize double precision DEFAULT NULL,
    TableSize double precision DEFAULT NULL,
    UserComment1 text DEFAULT NULL,
    UserComment2 text DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexTableInfo
    SET SchemaInfoID = velvimexUTblInfo.SchemaInfoID,
        TableID = velvimexUTblInfo.TableID,
        DatabaseName = velvimexUTblInfo.DatabaseName,
        CatalogName = velvimexUTblInfo.CatalogName,
        SchemaName = velvimexUTblInfo.SchemaName,
        TableName = velvimexUTblInfo.TableName,
        TableType = velvimexUTblInfo.TableType,
        Description = velvimexUTblInfo.Description,
        ColumnCount = velvimexUTblInfo.ColumnCount,
        Row_Count_Out = velvimexUTblInfo.Row_Count_Out,
        RowSize = velvimexUTblInfo.RowSize,
        TableSize = velvimexUTblInfo.TableSize,
        UserComment1 = velvimexUTblInfo.UserComment1,
        UserComment2 = velvimexUTblInfo.UserComment2,
        TimeRun = velvimexUTblInfo.TimeRun
    WHERE TableInfoID = velvimexUTblInfo.TableInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGColInfo;
GO
CREATE OR REPLACE FUNCTION velvimexGColInfo(
    COLUMNINFOID integer DEFAULT NULL)
RETURNS TABLE ("ColumnInfoID" integer, "TableInfoID" integer, "ColumnID" integer, "DatabaseName" text, "CatalogName" text, "SchemaName" text, "TableName" text, "ColumnName" text, "Description" text, "ColumnType" text, "ColumnSize" double precision, "Decimals" double precision, "SqlDataType" double precision, "IsNullable" boolean, "UserComment1" text, "UserComment2" text, "KeyType" text, "OrdinalPosition" integer, "TimeRun" timestamp)
LANGUAGE sql
AS $$
SELECT c.ColumnInfoID, c.TableInfoID, c.ColumnID, c.DatabaseName, c.CatalogName, c.SchemaName, c.TableName, c.ColumnName, c.Description, c.ColumnType, c.ColumnSize, c.Decimals, c.SqlDataType, c.IsNullable, c.UserComment1, c.UserComment2, c.KeyType, c.OrdinalPosition, c.TimeRun FROM VelvimexColumnInfo c WHERE c.ColumnInfoID = velvimexGColInfo.COLUMNINFOID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGColInfoByColID;
GO
CREATE OR REPLACE FUNCTION velvimexGColInfoByColID(
    COLUMNID integer DEFAULT NULL)
RETURNS TABLE ("ColumnInfoID" integer, "TableInfoID" integer, "ColumnID" integer, "DatabaseName" text, "CatalogName" text, "SchemaName" text, "TableName" text, "ColumnName" text, "Description" text, "ColumnType" text, "ColumnSize" double precision, "Decimals" double precision, "SqlDataType" double precision, "IsNullable" boolean, "UserComment1" text, "UserComment2" text, "KeyType" text, "OrdinalPosition" integer, "TimeRun" timestamp)
LANGUAGE sql
AS $$
-- The latest survey information of the session column.
SELECT c.ColumnInfoID, c.TableInfoID, c.ColumnID, c.DatabaseName, c.CatalogName, c.SchemaName, c.TableName, c.ColumnName, c.Description, c.ColumnType, c.ColumnSize, c.Decimals, c.SqlDataType, c.IsNullable, c.UserComment1, c.UserComment2, c.KeyType, c.OrdinalPosition, c.TimeRun FROM VelvimexColumnInfo c WHERE c.ColumnID = velvimexGColInfoByColID.COLUMNID
    ORDER BY c.ColumnInfoID DESC LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllColInfoByTblInfoID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllColInfoByTblInfoID(
    TableInfoID integer DEFAULT NULL)
RETURNS TABLE ("ColumnInfoID" integer, "TableInfoID" integer, "ColumnID" integer, "DatabaseName" text, "CatalogName" text, "SchemaName" text, "TableName" text, "ColumnName" text, "Description" text, "ColumnType" text, "ColumnSize" double precision, "Decimals" double precision, "SqlDataType" double precision, "IsNullable" boolean, "UserComment1" text, "UserComment2" text, "KeyType" text, "OrdinalPosition" integer, "TimeRun" timestamp)
LANGUAGE sql
AS $$
SELECT c.ColumnInfoID, c.TableInfoID, c.ColumnID, c.DatabaseName, c.CatalogName, c.SchemaName, c.TableName, c.ColumnName, c.Description, c.ColumnType, c.ColumnSize, c.Decimals, c.SqlDataType, c.IsNullable, c.UserComment1, c.UserComment2, c.KeyType, c.OrdinalPosition, c.TimeRun FROM VelvimexColumnInfo c WHERE c.TableInfoID = velvimexGAllColInfoByTblInfoID.TableInfoID
    ORDER BY c.OrdinalPosition, c.ColumnInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIColInfo;
GO
CREATE OR REPLACE FUNCTION velvimexIColInfo(
    TableInfoID integer DEFAULT NULL,
    ColumnID integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    CatalogName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    ColumnName text DEFAULT NULL,
    Description text DEFAULT NULL,
    ColumnType text DEFAULT NULL,
    ColumnSize double precision DEFAULT NULL,
    Decimals double precision DEFAULT NULL,
    SqlDataType double precision DEFAULT NULL,
    IsNullable boolean DEFAULT NULL,
    UserComment1 text DEFAULT NULL,
    UserComment2 text DEFAULT NULL,
    KeyType text DEFAULT NULL,
    OrdinalPosition integer DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexColumnInfo (TableInfoID, ColumnID, DatabaseName, CatalogName, SchemaName, TableName, ColumnName, Description, ColumnType, ColumnSize, Decimals, SqlDataType, IsNullable, UserComment1, UserComment2, KeyType, OrdinalPosition, TimeRun)
    VALUES (velvimexIColInfo.TableInfoID, velvimexIColInfo.ColumnID, velvimexIColInfo.DatabaseName, velvimexIColInfo.CatalogName, velvimexIColInfo.SchemaName, velvimexIColInfo.TableName, velvimexIColInfo.ColumnName, velvimexIColInfo.Description, velvimexIColInfo.ColumnType, velvimexIColInfo.ColumnSize, velvimexIColInfo.Decimals, velvimexIColInfo.SqlDataType, velvimexIColInfo.IsNullable, velvimexIColInfo.UserComment1, velvimexIColInfo.UserComment2, velvimexIColInfo.KeyType, velvimexIColInfo.OrdinalPosition, velvimexIColInfo.TimeRun)
    RETURNING ColumnInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUColInfo;
GO
CREATE OR REPLACE FUNCTION velvimexUColInfo(
    ColumnInfoID integer DEFAULT NULL,
    TableInfoID integer DEFAULT NULL,
    ColumnID integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    CatalogName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    ColumnName text DEFAULT NULL,
    Description text DEFAULT NULL,
    ColumnType text DEFAULT NULL,
    ColumnSize double precision DEFAULT NULL,
    Decimals double precision DEFAULT NULL,
    SqlDataType double precision DEFAULT NULL,
    IsNullable boolean DEFAULT NULL,
    UserComment1 text DEFAULT NULL,
    UserComment2 text DEFAULT NULL,
    KeyType text DEFAULT NULL,
    OrdinalPosition integer DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexColumnInfo
    SET TableInfoID = velvimexUColInfo.TableInfoID,
        ColumnID = velvimexUColInfo.ColumnID,
        DatabaseName = velvimexUColInfo.DatabaseName,
        CatalogName = velvimexUColInfo.CatalogName,
        SchemaName = velvimexUColInfo.SchemaName,
        TableName = velvimexUColInfo.TableName,
        ColumnName = velvimexUColInfo.ColumnName,
        Description = velvimexUColInfo.Description,
        ColumnType = velvimexUColInfo.ColumnType,
        ColumnSize = velvimexUColInfo.ColumnSize,
        Decimals = velvimexUColInfo.Decimals,
        SqlDataType = velvimexUColInfo.SqlDataType,
        IsNullable = velvimexUColInfo.IsNullable,
        UserComment1 = velvimexUColInfo.UserComment1,
        UserComment2 = velvimexUColInfo.UserComment2,
        KeyType = velvimexUColInfo.KeyType,
        OrdinalPosition = velvimexUColInfo.OrdinalPosition,
        TimeRun = velvimexUColInfo.TimeRun
    WHERE ColumnInfoID = velvimexUColInfo.ColumnInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGRiXref;
GO
CREATE OR REPLACE FUNCTION velvimexGRiXref(
    RiXrefID integer DEFAULT NULL)
RETURNS TABLE ("RiXRefID" integer, "ColumnInfoID" integer, "PkCatalogName" text, "PkSchemaName" text, "PkTableName" text, "PkColumnName" text, "FkCatalogName" text, "FkSchemaName" text, "FkTableName" text, "FkColumnName" text, "FkName" text, "PkName" text, "UpdateRule" integer, "DeleteRule" integer, "Deferrability" integer, "KeySequence" integer)
LANGUAGE sql
AS $$
SELECT r.RiXRefID, r.ColumnInfoID, r.PkCatalogName, r.PkSchemaName, r.PkTableName, r.PkColumnName, r.FkCatalogName, r.FkSchemaName, r.FkTableName, r.FkColumnName, r.FkName, r.PkName, r.UpdateRule, r.DeleteRule, r.Deferrability, r.KeySequence FROM VelvimexRiXref r WHERE r.RiXRefID = velvimexGRiXref.RiXrefID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllRiXrefByColInfoID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllRiXrefByColInfoID(
    ColumnInfoID integer DEFAULT NULL)
RETURNS TABLE ("RiXRefID" integer, "ColumnInfoID" integer, "PkCatalogName" text, "PkSchemaName" text, "PkTableName" text, "PkColumnName" text, "FkCatalogName" text, "FkSchemaName" text, "FkTableName" text, "FkColumnName" text, "FkName" text, "PkName" text, "UpdateRule" integer, "DeleteRule" integer, "Deferrability" integer, "KeySequence" integer)
LANGUAGE sql
AS $$
SELECT r.RiXRefID, r.ColumnInfoID, r.PkCatalogName, r.PkSchemaName, r.PkTableName, r.PkColumnName, r.FkCatalogName, r.FkSchemaName, r.FkTableName, r.FkColumnName, r.FkName, r.PkName, r.UpdateRule, r.DeleteRule, r.Deferrability, r.KeySequence FROM VelvimexRiXref r WHERE r.ColumnInfoID = velvimexGAllRiXrefByColInfoID.ColumnInfoID ORDER BY r.KeySequence, r.RiXRefID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIRiXref;
GO
CREATE OR REPLACE FUNCTION velvimexIRiXref(
    ColumnInfoID integer DEFAULT NULL,
    PkCatalogName text DEFAULT NULL,
    PkSchemaName text DEFAULT NULL,
    PkTableName text DEFAULT NULL,
    PkColumnName text DEFAULT NULL,
    FkCatalogName text DEFAULT NULL,
    FkSchemaName text DEFAULT NULL,
    FkTableName text DEFAULT NULL,
    FkColumnName text DEFAULT NULL,
    FkName text DEFAULT NULL,
    PkName text DEFAULT NULL,
    UpdateRule integer DEFAULT NULL,
    DeleteRule integer DEFAULT NULL,
    Deferrability integer DEFAULT NULL,
    KeySequence integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexRiXref (ColumnInfoID, PkCatalogName, PkSchemaName, PkTableName, PkColumnName, FkCatalogName, FkSchemaName, FkTableName, FkColumnName, FkName, PkName, UpdateRule, DeleteRule, Deferrability, KeySequence)
    VALUES (velvimexIRiXref.ColumnInfoID, velvimexIRiXref.PkCatalogName, velvimexIRiXref.PkSchemaName, velvimexIRiXref.PkTableName, velvimexIRiXref.PkColumnName, velvimexIRiXref.FkCatalogName, velvimexIRiXref.FkSchemaName, velvimexIRiXref.FkTableName, velvimexIRiXref.FkColumnName, velvimexIRiXref.FkName, velvimexIRiXref.PkName, velvimexIRiXref.UpdateRule, velvimexIRiXref.DeleteRule, velvimexIRiXref.Deferrability, velvimexIRiXref.KeySequence)
    RETURNING RiXRefID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexURiXref;
GO
CREATE OR REPLACE FUNCTION velvimexURiXref(
    RiXRefID integer DEFAULT NULL,
    ColumnInfoID integer DEFAULT NULL,
    PkCatalogName text DEFAULT NULL,
    PkSchemaName text DEFAULT NULL,
    PkTableName text DEFAULT NULL,
    PkColumnName text DEFAULT NULL,
    FkCatalogName text DEFAULT NULL,
    FkSchemaName text DEFAULT NULL,
    FkTableName text DEFAULT NULL,
    FkColumnName text DEFAULT NULL,
    FkName text DEFAULT NULL,
    PkName text DEFAULT NULL,
    UpdateRule integer DEFAULT NULL,
    DeleteRule integer DEFAULT NULL,
    Deferrability integer DEFAULT NULL,
    KeySequence integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexRiXref
    SET ColumnInfoID = velvimexURiXref.ColumnInfoID,
        PkCatalogName = velvimexURiXref.PkCatalogName,
        PkSchemaName = velvimexURiXref.PkSchemaName,
        PkTableName = velvimexURiXref.PkTableName,
        PkColumnName = velvimexURiXref.PkColumnName,
        FkCatalogName = velvimexURiXref.FkCatalogName,
        FkSchemaName = velvimexURiXref.FkSchemaName,
        FkTableName = velvimexURiXref.FkTableName,
        FkColumnName = velvimexURiXref.FkColumnName,
        FkName = velvimexURiXref.FkName,
        PkName = velvimexURiXref.PkName,
        UpdateRule = velvimexURiXref.UpdateRule,
        DeleteRule = velvimexURiXref.DeleteRule,
        Deferrability = velvimexURiXref.Deferrability,
        KeySequence = velvimexURiXref.KeySequence
    WHERE RiXRefID = velvimexURiXref.RiXRefID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGMap;
GO
CREATE OR REPLACE FUNCTION velvimexGMap(
    MapID integer DEFAULT NULL)
RETURNS TABLE ("MapID" integer, "SessionID" integer, "Name" text, "MapType" integer)
LANGUAGE sql
AS $$
SELECT m.MapID, m.SessionID, m.Name, m.MapType FROM VelvimexMap m WHERE m.MapID = velvimexGMap.MapID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllMapBySsionID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllMapBySsionID(
    SessionID integer DEFAULT NULL)
RETURNS TABLE ("MapID" integer, "SessionID" integer, "Name" text, "MapType" integer)
LANGUAGE sql
AS $$
SELECT m.MapID, m.SessionID, m.Name, m.MapType FROM VelvimexMap m WHERE m.SessionID = velvimexGAllMapBySsionID.SessionID ORDER BY m.MapID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIMap;
GO
CREATE OR REPLACE FUNCTION velvimexIMap(
    SessionID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    MapType integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexMap (SessionID, Name, MapType)
    VALUES (velvimexIMap.SessionID, velvimexIMap.Name, velvimexIMap.MapType)
    RETURNING MapID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUMap;
GO
CREATE OR REPLACE FUNCTION velvimexUMap(
    MapID integer DEFAULT NULL,
    SessionID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    MapType integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexMap
    SET SessionID = velvimexUMap.SessionID,
        Name = velvimexUMap.Name,
        MapType = velvimexUMap.MapType
    WHERE MapID = velvimexUMap.MapID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGMapColAct;
GO
CREATE OR REPLACE FUNCTION velvimexGMapColAct(
    MapColumnActionID integer DEFAULT NULL)
RETURNS TABLE ("MapColumnActionID" integer, "MapID" integer, "ColumnID" integer, "MapActionID" integer, "SourceID" integer, "UserStatID" integer, "ReplacementTypeID" integer)
LANGUAGE sql
AS $$
SELECT a.MapColumnActionID, a.MapID, a.ColumnID, a.MapActionID, a.SourceID, a.UserStatID, a.ReplacementTypeID FROM VelvimexMapColumnAction a WHERE a.MapColumnActionID = velvimexGMapColAct.MapColumnActionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllMapColActByMapID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllMapColActByMapID(
    MapID integer DEFAULT NULL)
RETURNS TABLE ("MapColumnActionID" integer, "MapID" integer, "ColumnID" integer, "MapActionID" integer, "SourceID" integer, "UserStatID" integer, "ReplacementTypeID" integer)
LANGUAGE sql
AS $$
SELECT a.MapColumnActionID, a.MapID, a.ColumnID, a.MapActionID, a.SourceID, a.UserStatID, a.ReplacementTypeID FROM VelvimexMapColumnAction a WHERE a.MapID = velvimexGAllMapColActByMapID.MapID ORDER BY a.MapColumnActionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllMapClActByClIDMapActID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllMapClActByClIDMapActID(
    COLUMNID integer DEFAULT NULL,
    MAPACTIONID integer DEFAULT NULL)
RETURNS TABLE ("MapColumnActionID" integer, "MapID" integer, "ColumnID" integer, "MapActionID" integer, "SourceID" integer, "UserStatID" integer, "ReplacementTypeID" integer)
LANGUAGE sql
AS $$
-- The caller keeps the last row, so the newest action comes last.
SELECT a.MapColumnActionID, a.MapID, a.ColumnID, a.MapActionID, a.SourceID, a.UserStatID, a.ReplacementTypeID FROM VelvimexMapColumnAction a WHERE a.ColumnID = velvimexGAllMapClActByClIDMapActID.COLUMNID AND a.MapActionID = velvimexGAllMapClActByClIDMapActID.MAPACTIONID
    ORDER BY a.MapColumnActionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIMapColAct;
GO
CREATE OR REPLACE FUNCTION velvimexIMapColAct(
    MapID integer DEFAULT NULL,
    ColumnID integer DEFAULT NULL,
    MapActionID integer DEFAULT NULL,
    SourceID integer DEFAULT NULL,
    UserStatID integer DEFAULT NULL,
    ReplacementTypeID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexMapColumnAction (MapID, ColumnID, MapActionID, SourceID, UserStatID, ReplacementTypeID)
    VALUES (velvimexIMapColAct.MapID, velvimexIMapColAct.ColumnID, velvimexIMapColAct.MapActionID, velvimexIMapColAct.SourceID, velvimexIMapColAct.UserStatID, velvimexIMapColAct.ReplacementTypeID)
    RETURNING MapColumnActionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUMapColAct;
GO
CREATE OR REPLACE FUNCTION velvimexUMapColAct(
    MapColumnActionID integer DEFAULT NULL,
    MapID integer DEFAULT NULL,
    MapActionID integer DEFAULT NULL,
    ColumnID integer DEFAULT NULL,
    SourceID integer DEFAULT NULL,
    UserStatID integer DEFAULT NULL,
    ReplacementTypeID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexMapColumnAction
    SET MapID = velvimexUMapColAct.MapID,
        ColumnID = velvimexUMapColAct.ColumnID,
        MapActionID = velvimexUMapColAct.MapActionID,
        SourceID = velvimexUMapColAct.SourceID,
        UserStatID = velvimexUMapColAct.UserStatID,
        ReplacementTypeID = velvimexUMapColAct.ReplacementTypeID
    WHERE MapColumnActionID = velvimexUMapColAct.MapColumnActionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGJob;
GO
CREATE OR REPLACE FUNCTION velvimexGJob(
    JobID integer DEFAULT NULL)
RETURNS TABLE ("JobID" integer, "MapID" integer, "ScheduledTime" timestamp, "StartTime" timestamp, "EndTime" timestamp)
LANGUAGE sql
AS $$
SELECT j.JobID, j.MapID, j.ScheduledTime, j.StartTime, j.EndTime FROM VelvimexJob j WHERE j.JobID = velvimexGJob.JobID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllJobByMapID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllJobByMapID(
    MapID integer DEFAULT NULL)
RETURNS TABLE ("JobID" integer, "MapID" integer, "ScheduledTime" timestamp, "StartTime" timestamp, "EndTime" timestamp)
LANGUAGE sql
AS $$
SELECT j.JobID, j.MapID, j.ScheduledTime, j.StartTime, j.EndTime FROM VelvimexJob j WHERE j.MapID = velvimexGAllJobByMapID.MapID ORDER BY j.JobID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIJob;
GO
CREATE OR REPLACE FUNCTION velvimexIJob(
    MapID integer DEFAULT NULL,
    ScheduledTime timestamp DEFAULT NULL,
    StartTime timestamp DEFAULT NULL,
    EndTime timestamp DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexJob (MapID, ScheduledTime, StartTime, EndTime)
    VALUES (velvimexIJob.MapID, velvimexIJob.ScheduledTime, velvimexIJob.StartTime, velvimexIJob.EndTime)
    RETURNING JobID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUJob;
GO
CREATE OR REPLACE FUNCTION velvimexUJob(
    JobID integer DEFAULT NULL,
    MapID integer DEFAULT NULL,
    ScheduledTime timestamp DEFAULT NULL,
    StartTime timestamp DEFAULT NULL,
    EndTime timestamp DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexJob
    SET MapID = velvimexUJob.MapID,
        ScheduledTime = velvimexUJob.ScheduledTime,
        StartTime = velvimexUJob.StartTime,
        EndTime = velvimexUJob.EndTime
    WHERE JobID = velvimexUJob.JobID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIJobStat;
GO
CREATE OR REPLACE FUNCTION velvimexIJobStat(
    JobID integer DEFAULT NULL,
    ActionName text DEFAULT NULL,
    ColumnCount integer DEFAULT NULL,
    StartTime timestamp DEFAULT NULL,
    EndTime timestamp DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexJobStat (JobID, ActionName, ColumnCount, StartTime, EndTime)
    VALUES (velvimexIJobStat.JobID, velvimexIJobStat.ActionName, velvimexIJobStat.ColumnCount, velvimexIJobStat.StartTime, velvimexIJobStat.EndTime)
    RETURNING JobStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGPFileRslt;
GO
CREATE OR REPLACE FUNCTION velvimexGPFileRslt(
    ProfileResultID integer DEFAULT NULL)
RETURNS TABLE ("ProfileResultID" integer, "JobID" integer, "ColumnID" integer, "TimeRun" timestamp, "MaximumValue" text, "MinimumValue" text, "AverageValue" bigint, "MeanValue" double precision, "DuplicateCount" integer, "RowCnt" integer, "NullCount" integer, "BlankCount" integer, "ZeroCount" integer, "TrimWhiteSpace" boolean, "DomainCount" integer, "MaxBytesUsed" integer, "UniqueCount" integer, "DatabaseName" text, "SchemaName" text, "TableName" text, "ColumnName" text, "ModeValue" text, "ModeCount" integer, "PercentUnique" double precision, "ExceedsThreshold" boolean, "EmbeddedSpaces" boolean, "RecommendStandardization" boolean, "StandardizeMaintenance" boolean, "UniqueDomainPatternCount" integer, "HasSpecialCharacters" boolean, "MedianValue" double precision, "StandardDeviationValue" double precision, "FilterComments" text, "UserComments" text, "InStreamProfile" text, "AverageValuePercentage" double precision, "AverageValueWeightage" double precision, "MeanValuePercentage" double precision, "MeanValueWeightage" double precision, "DuplicateCountPercentage" double precision, "DuplicateCountWeightage" double precision, "RowCntPercentage" double precision, "RowCntWeightage" double precision, "NullCountPercentage" double precision, "NullCountWeightage" double precision, "BlankCountPercentage" double precision, "BlankCountWeightage" double precision, "ZeroCountPercentage" double precision, "ZeroCountWeightage" double precision, "TrimWhiteSpaceValue" text, "TrimWhiteSpaceWeightage" double precision, "DomainCountPercentage" double precision, "DomainCountWeightage" double precision, "MaxBytesUsedPercentage" double precision, "MaxBytesUsedWeightage" double precision, "UniqueCountPercentage" double precision, "UniqueCountWeightage" double precision, "ModeCountPercentage" double precision, "ModeCountWeightage" double precision, "PercentUniquePercentage" double precision, "PercentUniqueWeightage" double precision, "ExceedsThresholdValue" text, "ExceedsThresholdWeightage" double precision, "EmbeddedSpacesValue" text, "EmbeddedSpacesWeightage" double precision, "RecommendStandardizationVal" text, "RecommendStandardizationWight" double precision, "StandardizeMaintenanceVal" text, "StandardizeMaintenanceWight" double precision, "UniqueDomainPatternCountPert" double precision, "UniqueDomainPatternCountWight" double precision, "HasSpecialCharactersValue" text, "HasSpecialCharactersWeightage" double precision, "StandardDeviationValuePerct" double precision, "StandardDeviationValueWight" double precision, "UniqueCountSourceData" text, "BlankCountSourceData" text, "DuplicateCountSourceData" text, "TrimWhiteSpaceSourceData" text, "NullCountSourceData" text, "ZeroCountSourceData" text, "EmbeddedSpacesSourceData" text, "HasSpecialCharSourceData" text)
LANGUAGE sql
AS $$
SELECT p.ProfileResultID, p.JobID, p.ColumnID, p.TimeRun, p.MaximumValue, p.MinimumValue, p.AverageValue, p.MeanValue, p.DuplicateCount, p.RowCnt, p.NullCount, p.BlankCount, p.ZeroCount, p.TrimWhiteSpace, p.DomainCount, p.MaxBytesUsed, p.UniqueCount, p.DatabaseName, p.SchemaName, p.TableName, p.ColumnName, p.ModeValue, p.ModeCount, p.PercentUnique, p.ExceedsThreshold, p.EmbeddedSpaces, p.RecommendStandardization, p.StandardizeMaintenance, p.UniqueDomainPatternCount, p.HasSpecialCharacters, p.MedianValue, p.StandardDeviationValue, p.FilterComments, p.UserComments, p.InStreamProfile, p.AverageValuePercentage, p.AverageValueWeightage, p.MeanValuePercentage, p.MeanValueWeightage, p.DuplicateCountPercentage, p.DuplicateCountWeightage, p.RowCntPercentage, p.RowCntWeightage, p.NullCountPercentage, p.NullCountWeightage, p.BlankCountPercentage, p.BlankCountWeightage, p.ZeroCountPercentage, p.ZeroCountWeightage, p.TrimWhiteSpaceValue, p.TrimWhiteSpaceWeightage, p.DomainCountPercentage, p.DomainCountWeightage, p.MaxBytesUsedPercentage, p.MaxBytesUsedWeightage, p.UniqueCountPercentage, p.UniqueCountWeightage, p.ModeCountPercentage, p.ModeCountWeightage, p.PercentUniquePercentage, p.PercentUniqueWeightage, p.ExceedsThresholdValue, p.ExceedsThresholdWeightage, p.EmbeddedSpacesValue, p.EmbeddedSpacesWeightage, p.RecommendStandardizationVal, p.RecommendStandardizationWight, p.StandardizeMaintenanceVal, p.StandardizeMaintenanceWight, p.UniqueDomainPatternCountPert, p.UniqueDomainPatternCountWight, p.HasSpecialCharactersValue, p.HasSpecialCharactersWeightage, p.StandardDeviationValuePerct, p.StandardDeviationValueWight, p.UniqueCountSourceData, p.BlankCountSourceData, p.DuplicateCountSourceData, p.TrimWhiteSpaceSourceData, p.NullCountSourceData, p.ZeroCountSourceData, p.EmbeddedSpacesSourceData, p.HasSpecialCharSourceData FROM BrariTixesult p WHERE p.ProfileResultID = velvimexGPFileRslt.ProfileResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGLstPFileRsltByColID;
GO
CREATE OR REPLACE FUNCTION velvimexGLstPFileRsltByColID(
    ColumnID integer DEFAULT NULL)
RETURNS TABLE ("ProfileResultID" integer, "JobID" integer, "ColumnID" integer, "TimeRun" timestamp, "MaximumValue" text, "MinimumValue" text, "AverageValue" bigint, "MeanValue" double precision, "DuplicateCount" integer, "RowCnt" integer, "NullCount" integer, "BlankCount" integer, "ZeroCount" integer, "TrimWhiteSpace" boolean, "DomainCount" integer, "MaxBytesUsed" integer, "UniqueCount" integer, "DatabaseName" text, "SchemaName" text, "TableName" text, "ColumnName" text, "ModeValue" text, "ModeCount" integer, "PercentUnique" double precision, "ExceedsThreshold" boolean, "EmbeddedSpaces" boolean, "RecommendStandardization" boolean, "StandardizeMaintenance" boolean, "UniqueDomainPatternCount" integer, "HasSpecialCharacters" boolean, "MedianValue" double precision, "StandardDeviationValue" double precision, "FilterComments" text, "UserComments" text, "InStreamProfile" text, "AverageValuePercentage" double precision, "AverageValueWeightage" double precision, "MeanValuePercentage" double precision, "MeanValueWeightage" double precision, "DuplicateCountPercentage" double precision, "DuplicateCountWeightage" double precision, "RowCntPercentage" double precision, "RowCntWeightage" double precision, "NullCountPercentage" double precision, "NullCountWeightage" double precision, "BlankCountPercentage" double precision, "BlankCountWeightage" double precision, "ZeroCountPercentage" double precision, "ZeroCountWeightage" double precision, "TrimWhiteSpaceValue" text, "TrimWhiteSpaceWeightage" double precision, "DomainCountPercentage" double precision, "DomainCountWeightage" double precision, "MaxBytesUsedPercentage" double precision, "MaxBytesUsedWeightage" double precision, "UniqueCountPercentage" double precision, "UniqueCountWeightage" double precision, "ModeCountPercentage" double precision, "ModeCountWeightage" double precision, "PercentUniquePercentage" double precision, "PercentUniqueWeightage" double precision, "ExceedsThresholdValue" text, "ExceedsThresholdWeightage" double precision, "EmbeddedSpacesValue" text, "EmbeddedSpacesWeightage" double precision, "RecommendStandardizationVal" text, "RecommendStandardizationWight" double precision, "StandardizeMaintenanceVal" text, "StandardizeMaintenanceWight" double precision, "UniqueDomainPatternCountPert" double precision, "UniqueDomainPatternCountWight" double precision, "HasSpecialCharactersValue" text, "HasSpecialCharactersWeightage" double precision, "StandardDeviationValuePerct" double precision, "StandardDeviationValueWight" double precision, "UniqueCountSourceData" text, "BlankCountSourceData" text, "DuplicateCountSourceData" text, "TrimWhiteSpaceSourceData" text, "NullCountSourceData" text, "ZeroCountSourceData" text, "EmbeddedSpacesSourceData" text, "HasSpecialCharSourceData" text)
LANGUAGE sql
AS $$
-- The column's latest profile result.
SELECT p.ProfileResultID, p.JobID, p.ColumnID, p.TimeRun, p.MaximumValue, p.MinimumValue, p.AverageValue, p.MeanValue, p.DuplicateCount, p.RowCnt, p.NullCount, p.BlankCount, p.ZeroCount, p.TrimWhiteSpace, p.DomainCount, p.MaxBytesUsed, p.UniqueCount, p.DatabaseName, p.SchemaName, p.TableName, p.ColumnName, p.ModeValue, p.ModeCount, p.PercentUnique, p.ExceedsThreshold, p.EmbeddedSpaces, p.RecommendStandardization, p.StandardizeMaintenance, p.UniqueDomainPatternCount, p.HasSpecialCharacters, p.MedianValue, p.StandardDeviationValue, p.FilterComments, p.UserComments, p.InStreamProfile, p.AverageValuePercentage, p.AverageValueWeightage, p.MeanValuePercentage, p.MeanValueWeightage, p.DuplicateCountPercentage, p.DuplicateCountWeightage, p.RowCntPercentage, p.RowCntWeightage, p.NullCountPercentage, p.NullCountWeightage, p.BlankCountPercentage, p.BlankCountWeightage, p.ZeroCountPercentage, p.ZeroCountWeightage, p.TrimWhiteSpaceValue, p.TrimWhiteSpaceWeightage, p.DomainCountPercentage, p.DomainCountWeightage, p.MaxBytesUsedPercentage, p.MaxBytesUsedWeightage, p.UniqueCountPercentage, p.UniqueCountWeightage, p.ModeCountPercentage, p.ModeCountWeightage, p.PercentUniquePercentage, p.PercentUniqueWeightage, p.ExceedsThresholdValue, p.ExceedsThresholdWeightage, p.EmbeddedSpacesValue, p.EmbeddedSpacesWeightage, p.RecommendStandardizationVal, p.RecommendStandardizationWight, p.StandardizeMaintenanceVal, p.StandardizeMaintenanceWight, p.UniqueDomainPatternCountPert, p.UniqueDomainPatternCountWight, p.HasSpecialCharactersValue, p.HasSpecialCharactersWeightage, p.StandardDeviationValuePerct, p.StandardDeviationValueWight, p.UniqueCountSourceData, p.BlankCountSourceData, p.DuplicateCountSourceData, p.TrimWhiteSpaceSourceData, p.NullCountSourceData, p.ZeroCountSourceData, p.EmbeddedSpacesSourceData, p.HasSpecialCharSourceData FROM BrariTixesult p WHERE p.ColumnID = velvimexGLstPFileRsltByColID.ColumnID
    ORDER BY p.ProfileResultID DESC LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGLstPFileRsltByTblIDColName;
GO
CREATE OR REPLACE FUNCTION velvimexGLstPFileRsltByTblIDColName(
    TableID integer DEFAULT NULL,
    ColumnName text DEFAULT NULL)
RETURNS TABLE ("ProfileResultID" integer, "JobID" integer, "ColumnID" integer, "TimeRun" timestamp, "MaximumValue" text, "MinimumValue" text, "AverageValue" bigint, "MeanValue" double precision, "DuplicateCount" integer, "RowCnt" integer, "NullCount" integer, "BlankCount" integer, "ZeroCount" integer, "TrimWhiteSpace" boolean, "DomainCount" integer, "MaxBytesUsed" integer, "UniqueCount" integer, "DatabaseName" text, "SchemaName" text, "TableName" text, "ColumnName" text, "ModeValue" text, "ModeCount" integer, "PercentUnique" double precision, "ExceedsThreshold" boolean, "EmbeddedSpaces" boolean, "RecommendStandardization" boolean, "StandardizeMaintenance" boolean, "UniqueDomainPatternCount" integer, "HasSpecialCharacters" boolean, "MedianValue" double precision, "StandardDeviationValue" double precision, "FilterComments" text, "UserComments" text, "InStreamProfile" text, "AverageValuePercentage" double precision, "AverageValueWeightage" double precision, "MeanValuePercentage" double precision, "MeanValueWeightage" double precision, "DuplicateCountPercentage" double precision, "DuplicateCountWeightage" double precision, "RowCntPercentage" double precision, "RowCntWeightage" double precision, "NullCountPercentage" double precision, "NullCountWeightage" double precision, "BlankCountPercentage" double precision, "BlankCountWeightage" double precision, "ZeroCountPercentage" double precision, "ZeroCountWeightage" double precision, "TrimWhiteSpaceValue" text, "TrimWhiteSpaceWeightage" double precision, "DomainCountPercentage" double precision, "DomainCountWeightage" double precision, "MaxBytesUsedPercentage" double precision, "MaxBytesUsedWeightage" double precision, "UniqueCountPercentage" double precision, "UniqueCountWeightage" double precision, "ModeCountPercentage" double precision, "ModeCountWeightage" double precision, "PercentUniquePercentage" double precision, "PercentUniqueWeightage" double precision, "ExceedsThresholdValue" text, "ExceedsThresholdWeightage" double precision, "EmbeddedSpacesValue" text, "EmbeddedSpacesWeightage" double precision, "RecommendStandardizationVal" text, "RecommendStandardizationWight" double precision, "StandardizeMaintenanceVal" text, "StandardizeMaintenanceWight" double precision, "UniqueDomainPatternCountPert" double precision, "UniqueDomainPatternCountWight" double precision, "HasSpecialCharactersValue" text, "HasSpecialCharactersWeightage" double precision, "StandardDeviationValuePerct" double precision, "StandardDeviationValueWight" double precision, "UniqueCountSourceData" text, "BlankCountSourceData" text, "DuplicateCountSourceData" text, "TrimWhiteSpaceSourceData" text, "NullCountSourceData" text, "ZeroCountSourceData" text, "EmbeddedSpacesSourceData" text, "HasSpecialCharSourceData" text)
LANGUAGE sql
AS $$
-- The latest profile result of the column of that name in session table @TableID.
SELECT p.ProfileResultID, p.JobID, p.ColumnID, p.TimeRun, p.MaximumValue, p.MinimumValue, p.AverageValue, p.MeanValue, p.DuplicateCount, p.RowCnt, p.NullCount, p.BlankCount, p.ZeroCount, p.TrimWhiteSpace, p.DomainCount, p.MaxBytesUsed, p.UniqueCount, p.DatabaseName, p.SchemaName, p.TableName, p.ColumnName, p.ModeValue, p.ModeCount, p.PercentUnique, p.ExceedsThreshold, p.EmbeddedSpaces, p.RecommendStandardization, p.StandardizeMaintenance, p.UniqueDomainPatternCount, p.HasSpecialCharacters, p.MedianValue, p.StandardDeviationValue, p.FilterComments, p.UserComments, p.InStreamProfile, p.AverageValuePercentage, p.AverageValueWeightage, p.MeanValuePercentage, p.MeanValueWeightage, p.DuplicateCountPercentage, p.DuplicateCountWeightage, p.RowCntPercentage, p.RowCntWeightage, p.NullCountPercentage, p.NullCountWeightage, p.BlankCountPercentage, p.BlankCountWeightage, p.ZeroCountPercentage, p.ZeroCountWeightage, p.TrimWhiteSpaceValue, p.TrimWhiteSpaceWeightage, p.DomainCountPercentage, p.DomainCountWeightage, p.MaxBytesUsedPercentage, p.MaxBytesUsedWeightage, p.UniqueCountPercentage, p.UniqueCountWeightage, p.ModeCountPercentage, p.ModeCountWeightage, p.PercentUniquePercentage, p.PercentUniqueWeightage, p.ExceedsThresholdValue, p.ExceedsThresholdWeightage, p.EmbeddedSpacesValue, p.EmbeddedSpacesWeightage, p.RecommendStandardizationVal, p.RecommendStandardizationWight, p.StandardizeMaintenanceVal, p.StandardizeMaintenanceWight, p.UniqueDomainPatternCountPert, p.UniqueDomainPatternCountWight, p.HasSpecialCharactersValue, p.HasSpecialCharactersWeightage, p.StandardDeviationValuePerct, p.StandardDeviationValueWight, p.UniqueCountSourceData, p.BlankCountSourceData, p.DuplicateCountSourceData, p.TrimWhiteSpaceSourceData, p.NullCountSourceData, p.ZeroCountSourceData, p.EmbeddedSpacesSourceData, p.HasSpecialCharSourceData FROM BrariTixesult p
    JOIN VelvimexColumn c ON c.ColumnID = p.ColumnID
    WHERE c.TableID = velvimexGLstPFileRsltByTblIDColName.TableID AND lower(c.Name) = lower(velvimexGLstPFileRsltByTblIDColName.ColumnName)
    ORDER BY p.ProfileResultID DESC LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIPFileRslt;
GO
CREATE OR REPLACE FUNCTION velvimexIPFileRslt(
    JobID integer DEFAULT NULL,
    ColumnID integer DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    MaximumValue text DEFAULT NULL,
    MinimumValue text DEFAULT NULL,
    AverageValue bigint DEFAULT NULL,
    MeanValue double precision DEFAULT NULL,
    DuplicateCount integer DEFAULT NULL,
    RowCnt integer DEFAULT NULL,
    NullCount integer DEFAULT NULL,
    BlankCount integer DEFAULT NULL,
    ZeroCount integer DEFAULT NULL,
    trimWhiteSpace boolean DEFAULT NULL,
    DomainCount integer DEFAULT NULL,
    MaxBytesUsed integer DEFAULT NULL,
    UniqueCount integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    ColumnName text DEFAULT NULL,
    ModeValue text DEFAULT NULL,
    ModeCount integer DEFAULT NULL,
    PercentUnique double precision DEFAULT NULL,
    ExceedsThreshold boolean DEFAULT NULL,
    EmbeddedSpaces boolean DEFAULT NULL,
    RecommendStandardization boolean DEFAULT NULL,
    StandardizeMaintenance boolean DEFAULT NULL,
    UniqueDomainPatternCount integer DEFAULT NULL,
    HasSpecialCharacters boolean DEFAULT NULL,
    MedianValue double precision DEFAULT NULL,
    StandardDeviationValue double precision DEFAULT NULL,
    FilterComments text DEFAULT NULL,
    UserComments text DEFAULT NULL,
    InStreamProfile text DEFAULT NULL,
    AverageValuePercentage double precision DEFAULT NULL,
    AverageValueWeightage double precision DEFAULT NULL,
    MeanValuePercentage double precision DEFAULT NULL,
    MeanValueWeightage double precision DEFAULT NULL,
    DuplicateCountPercentage double precision DEFAULT NULL,
    DuplicateCountWeightage double precision DEFAULT NULL,
    RowCntPercentage double precision DEFAULT NULL,
    RowCntWeightage double precision DEFAULT NULL,
    NullCountPercentage double precision DEFAULT NULL,
    NullCountWeightage double precision DEFAULT NULL,
    BlankCountPercentage double precision DEFAULT NULL,
    BlankCountWeightage double precision DEFAULT NULL,
    ZeroCountPercentage double precision DEFAULT NULL,
    ZeroCountWeightage double precision DEFAULT NULL,
    TrimWhiteSpaceValue text DEFAULT NULL,
    TrimWhiteSpaceWeightage double precision DEFAULT NULL,
    DomainCountPercentage double precision DEFAULT NULL,
    DomainCountWeightage double precision DEFAULT NULL,
    MaxBytesUsedPercentage double precision DEFAULT NULL,
    MaxBytesUsedWeightage double precision DEFAULT NULL,
    UniqueCountPercentage double precision DEFAULT NULL,
    UniqueCountWeightage double precision DEFAULT NULL,
    ModeCountPercentage double precision DEFAULT NULL,
    ModeCountWeightage double precision DEFAULT NULL,
    PercentUniquePercentage double precision DEFAULT NULL,
    PercentUniqueWeightage double precision DEFAULT NULL,
    ExceedsThresholdValue text DEFAULT NULL,
    ExceedsThresholdWeightage double precision DEFAULT NULL,
    EmbeddedSpacesValue text DEFAULT NULL,
    EmbeddedSpacesWeightage double precision DEFAULT NULL,
    RecommendStandardizationVal text DEFAULT NULL,
    RecommendStandardizationWight double precision DEFAULT NULL,
    StandardizeMaintenanceVal text DEFAULT NULL,
    StandardizeMaintenanceWight double precision DEFAULT NULL,
    UniqueDomainPatternCountPert double precision DEFAULT NULL,
    UniqueDomainPatternCountWight double precision DEFAULT NULL,
    HasSpecialCharactersValue text DEFAULT NULL,
    HasSpecialCharactersWeightage double precision DEFAULT NULL,
    StandardDeviationValuePerct double precision DEFAULT NULL,
    StandardDeviationValueWight double precision DEFAULT NULL,
    UniqueCountSourceData text DEFAULT NULL,
    BlankCountSourceData text DEFAULT NULL,
    DuplicateCountSourceData text DEFAULT NULL,
    TrimWhiteSpaceSourceData text DEFAULT NULL,
    NullCountSourceData text DEFAULT NULL,
    ZeroCountSourceData text DEFAULT NULL,
    EmbeddedSpacesSourceData text DEFAULT NULL,
    HasSpecialCharSourceData text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO BrariTixesult (JobID, ColumnID, TimeRun, MaximumValue, MinimumValue, AverageValue, MeanValue, DuplicateCount, RowCnt, NullCount, BlankCount, ZeroCount, TrimWhiteSpace, DomainCount, MaxBytesUsed, UniqueCount, DatabaseName, SchemaName, TableName, ColumnName, ModeValue, ModeCount, PercentUnique, ExceedsThreshold, EmbeddedSpaces, RecommendStandardization, StandardizeMaintenance, UniqueDomainPatternCount, HasSpecialCharacters, MedianValue, StandardDeviationValue, FilterComments, UserComments, InStreamProfile, AverageValuePercentage, AverageValueWeightage, MeanValuePercentage, MeanValueWeightage, DuplicateCountPercentage, DuplicateCountWeightage, RowCntPercentage, RowCntWeightage, NullCountPercentage, NullCountWeightage, BlankCountPercentage, BlankCountWeightage, ZeroCountPercentage, ZeroCountWeightage, TrimWhiteSpaceValue, TrimWhiteSpaceWeightage, DomainCountPercentage, DomainCountWeightage, MaxBytesUsedPercentage, MaxBytesUsedWeightage, UniqueCountPercentage, UniqueCountWeightage, ModeCountPercentage, ModeCountWeightage, PercentUniquePercentage, PercentUniqueWeightage, ExceedsThresholdValue, ExceedsThresholdWeightage, EmbeddedSpacesValue, EmbeddedSpacesWeightage, RecommendStandardizationVal, RecommendStandardizationWight, StandardizeMaintenanceVal, StandardizeMaintenanceWight, UniqueDomainPatternCountPert, UniqueDomainPatternCountWight, HasSpecialCharactersValue, HasSpecialCharactersWeightage, StandardDeviationValuePerct, StandardDeviationValueWight, UniqueCountSourceData, BlankCountSourceData, DuplicateCountSourceData, TrimWhiteSpaceSourceData, NullCountSourceData, ZeroCountSourceData, EmbeddedSpacesSourceData, HasSpecialCharSourceData)
    VALUES (velvimexIPFileRslt.JobID, velvimexIPFileRslt.ColumnID, velvimexIPFileRslt.TimeRun, velvimexIPFileRslt.MaximumValue, velvimexIPFileRslt.MinimumValue, velvimexIPFileRslt.AverageValue, velvimexIPFileRslt.MeanValue, velvimexIPFileRslt.DuplicateCount, velvimexIPFileRslt.RowCnt, velvimexIPFileRslt.NullCount, velvimexIPFileRslt.BlankCount, velvimexIPFileRslt.ZeroCount, velvimexIPFileRslt.TrimWhiteSpace, velvimexIPFileRslt.DomainCount, velvimexIPFileRslt.MaxBytesUsed, velvimexIPFileRslt.UniqueCount, velvimexIPFileRslt.DatabaseName, velvimexIPFileRslt.SchemaName, velvimexIPFileRslt.TableName, velvimexIPFileRslt.ColumnName, velvimexIPFileRslt.ModeValue, velvimexIPFileRslt.ModeCount, velvimexIPFileRslt.PercentUnique, velvimexIPFileRslt.ExceedsThreshold, velvimexIPFileRslt.EmbeddedSpaces, velvimexIPFileRslt.RecommendStandardization, velvimexIPFileRslt.StandardizeMaintenance, velvimexIPFileRslt.UniqueDomainPatternCount, velvimexIPFileRslt.HasSpecialCharacters, velvimexIPFileRslt.MedianValue, velvimexIPFileRslt.StandardDeviationValue, velvimexIPFileRslt.FilterComments, velvimexIPFileRslt.UserComments, velvimexIPFileRslt.InStreamProfile, velvimexIPFileRslt.AverageValuePercentage, velvimexIPFileRslt.AverageValueWeightage, velvimexIPFileRslt.MeanValuePercentage, velvimexIPFileRslt.MeanValueWeightage, velvimexIPFileRslt.DuplicateCountPercentage, velvimexIPFileRslt.DuplicateCountWeightage, velvimexIPFileRslt.RowCntPercentage, velvimexIPFileRslt.RowCntWeightage, velvimexIPFileRslt.NullCountPercentage, velvimexIPFileRslt.NullCountWeightage, velvimexIPFileRslt.BlankCountPercentage, velvimexIPFileRslt.BlankCountWeightage, velvimexIPFileRslt.ZeroCountPercentage, velvimexIPFileRslt.ZeroCountWeightage, velvimexIPFileRslt.TrimWhiteSpaceValue, velvimexIPFileRslt.TrimWhiteSpaceWeightage, velvimexIPFileRslt.DomainCountPercentage, velvimexIPFileRslt.DomainCountWeightage, velvimexIPFileRslt.MaxBytesUsedPercentage, velvimexIPFileRslt.MaxBytesUsedWeightage, velvimexIPFileRslt.UniqueCountPercentage, velvimexIPFileRslt.UniqueCountWeightage, velvimexIPFileRslt.ModeCountPercentage, velvimexIPFileRslt.ModeCountWeightage, velvimexIPFileRslt.PercentUniquePercentage, velvimexIPFileRslt.PercentUniqueWeightage, velvimexIPFileRslt.ExceedsThresholdValue, velvimexIPFileRslt.ExceedsThresholdWeightage, velvimexIPFileRslt.EmbeddedSpacesValue, velvimexIPFileRslt.EmbeddedSpacesWeightage, velvimexIPFileRslt.RecommendStandardizationVal, velvimexIPFileRslt.RecommendStandardizationWight, velvimexIPFileRslt.StandardizeMaintenanceVal, velvimexIPFileRslt.StandardizeMaintenanceWight, velvimexIPFileRslt.UniqueDomainPatternCountPert, velvimexIPFileRslt.UniqueDomainPatternCountWight, velvimexIPFileRslt.HasSpecialCharactersValue, velvimexIPFileRslt.HasSpecialCharactersWeightage, velvimexIPFileRslt.StandardDeviationValuePerct, velvimexIPFileRslt.StandardDeviationValueWight, velvimexIPFileRslt.UniqueCountSourceData, velvimexIPFileRslt.BlankCountSourceData, velvimexIPFileRslt.DuplicateCountSourceData, velvimexIPFileRslt.TrimWhiteSpaceSourceData, velvimexIPFileRslt.NullCountSourceData, velvimexIPFileRslt.ZeroCountSourceData, velvimexIPFileRslt.EmbeddedSpacesSourceData, velvimexIPFileRslt.HasSpecialCharSourceData)
    RETURNING ProfileResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUPFileRslt;
GO
CREATE OR REPLACE FUNCTION velvimexUPFileRslt(
    ProfileResultID integer DEFAULT NULL,
    JobID integer DEFAULT NULL,
    ColumnID integer DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    MaximumValue text DEFAULT NULL,
    MinimumValue text DEFAULT NULL,
    AverageValue bigint DEFAULT NULL,
    MeanValue double precision DEFAULT NULL,
    DuplicateCount integer DEFAULT NULL,
    RowCnt integer DEFAULT NULL,
    NullCount integer DEFAULT NULL,
    BlankCount integer DEFAULT NULL,
    ZeroCount integer DEFAULT NULL,
    trimWhiteSpace boolean DEFAULT NULL,
    DomainCount integer DEFAULT NULL,
    MaxBytesUsed integer DEFAULT NULL,
    UniqueCount integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    ColumnName text DEFAULT NULL,
    ModeValue text DEFAULT NULL,
    ModeCount integer DEFAULT NULL,
    PercentUnique double precision DEFAULT NULL,
    ExceedsThreshold boolean DEFAULT NULL,
    EmbeddedSpaces boolean DEFAULT NULL,
    RecommendStandardization boolean DEFAULT NULL,
    StandardizeMaintenance boolean DEFAULT NULL,
    UniqueDomainPatternCount integer DEFAULT NULL,
    HasSpecialCharacters boolean DEFAULT NULL,
    MedianValue double precision DEFAULT NULL,
    StandardDeviationValue double precision DEFAULT NULL,
    FilterComments text DEFAULT NULL,
    UserComments text DEFAULT NULL,
    InStreamProfile text DEFAULT NULL,
    AverageValuePercentage double precision DEFAULT NULL,
    AverageValueWeightage double precision DEFAULT NULL,
    MeanValuePercentage double precision DEFAULT NULL,
    MeanValueWeightage double precision DEFAULT NULL,
    DuplicateCountPercentage double precision DEFAULT NULL,
    DuplicateCountWeightage double precision DEFAULT NULL,
    RowCntPercentage double precision DEFAULT NULL,
    RowCntWeightage double precision DEFAULT NULL,
    NullCountPercentage double precision DEFAULT NULL,
    NullCountWeightage double precision DEFAULT NULL,
    BlankCountPercentage double precision DEFAULT NULL,
    BlankCountWeightage double precision DEFAULT NULL,
    ZeroCountPercentage double precision DEFAULT NULL,
    ZeroCountWeightage double precision DEFAULT NULL,
    TrimWhiteSpaceValue text DEFAULT NULL,
    TrimWhiteSpaceWeightage double precision DEFAULT NULL,
    DomainCountPercentage double precision DEFAULT NULL,
    DomainCountWeightage double precision DEFAULT NULL,
    MaxBytesUsedPercentage double precision DEFAULT NULL,
    MaxBytesUsedWeightage double precision DEFAULT NULL,
    UniqueCountPercentage double precision DEFAULT NULL,
    UniqueCountWeightage double precision DEFAULT NULL,
    ModeCountPercentage double precision DEFAULT NULL,
    ModeCountWeightage double precision DEFAULT NULL,
    PercentUniquePercentage double precision DEFAULT NULL,
    PercentUniqueWeightage double precision DEFAULT NULL,
    ExceedsThresholdValue text DEFAULT NULL,
    ExceedsThresholdWeightage double precision DEFAULT NULL,
    EmbeddedSpacesValue text DEFAULT NULL,
    EmbeddedSpacesWeightage double precision DEFAULT NULL,
    RecommendStandardizationVal text DEFAULT NULL,
    RecommendStandardizationWight double precision DEFAULT NULL,
    StandardizeMaintenanceVal text DEFAULT NULL,
    StandardizeMaintenanceWight double precision DEFAULT NULL,
    UniqueDomainPatternCountPert double precision DEFAULT NULL,
    UniqueDomainPatternCountWight double precision DEFAULT NULL,
    HasSpecialCharactersValue text DEFAULT NULL,
    HasSpecialCharactersWeightage double precision DEFAULT NULL,
    StandardDeviationValuePerct double precision DEFAULT NULL,
    StandardDeviationValueWight double precision DEFAULT NULL,
    UniqueCountSourceData text DEFAULT NULL,
    BlankCountSourceData text DEFAULT NULL,
    DuplicateCountSourceData text DEFAULT NULL,
    TrimWhiteSpaceSourceData text DEFAULT NULL,
    NullCountSourceData text DEFAULT NULL,
    ZeroCountSourceData text DEFAULT NULL,
    EmbeddedSpacesSourceData text DEFAULT NULL,
    HasSpecialCharSourceData text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE BrariTixesult
    SET JobID = velvimexUPFileRslt.JobID,
        ColumnID = velvimexUPFileRslt.ColumnID,
        TimeRun = velvimexUPFileRslt.TimeRun,
        MaximumValue = velvimexUPFileRslt.MaximumValue,
        MinimumValue = velvimexUPFileRslt.MinimumValue,
        AverageValue = velvimexUPFileRslt.AverageValue,
        MeanValue = velvimexUPFileRslt.MeanValue,
        DuplicateCount = velvimexUPFileRslt.DuplicateCount,
        RowCnt = velvimexUPFileRslt.RowCnt,
        NullCount = velvimexUPFileRslt.NullCount,
        BlankCount = velvimexUPFileRslt.BlankCount,
        ZeroCount = velvimexUPFileRslt.ZeroCount,
        TrimWhiteSpace = velvimexUPFileRslt.TrimWhiteSpace,
        DomainCount = velvimexUPFileRslt.DomainCount,
        MaxBytesUsed = velvimexUPFileRslt.MaxBytesUsed,
        UniqueCount = velvimexUPFileRslt.UniqueCount,
        DatabaseName = velvimexUPFileRslt.DatabaseName,
        SchemaName = velvimexUPFileRslt.SchemaName,
        TableName = velvimexUPFileRslt.TableName,
        ColumnName = velvimexUPFileRslt.ColumnName,
        ModeValue = velvimexUPFileRslt.ModeValue,
        ModeCount = velvimexUPFileRslt.ModeCount,
        PercentUnique = velvimexUPFileRslt.PercentUnique,
        ExceedsThreshold = velvimexUPFileRslt.ExceedsThreshold,
        EmbeddedSpaces = velvimexUPFileRslt.EmbeddedSpaces,
        RecommendStandardization = velvimexUPFileRslt.RecommendStandardization,
        StandardizeMaintenance = velvimexUPFileRslt.StandardizeMaintenance,
        UniqueDomainPatternCount = velvimexUPFileRslt.UniqueDomainPatternCount,
        HasSpecialCharacters = velvimexUPFileRslt.HasSpecialCharacters,
        MedianValue = velvimexUPFileRslt.MedianValue,
        StandardDeviationValue = velvimexUPFileRslt.StandardDeviationValue,
        FilterComments = velvimexUPFileRslt.FilterComments,
        UserComments = velvimexUPFileRslt.UserComments,
        InStreamProfile = velvimexUPFileRslt.InStreamProfile,
        AverageValuePercentage = velvimexUPFileRslt.AverageValuePercentage,
        AverageValueWeightage = velvimexUPFileRslt.AverageValueWeightage,
        MeanValuePercentage = velvimexUPFileRslt.MeanValuePercentage,
        MeanValueWeightage = velvimexUPFileRslt.MeanValueWeightage,
        DuplicateCountPercentage = velvimexUPFileRslt.DuplicateCountPercentage,
        DuplicateCountWeightage = velvimexUPFileRslt.DuplicateCountWeightage,
        RowCntPercentage = velvimexUPFileRslt.RowCntPercentage,
        RowCntWeightage = velvimexUPFileRslt.RowCntWeightage,
        NullCountPercentage = velvimexUPFileRslt.NullCountPercentage,
        NullCountWeightage = velvimexUPFileRslt.NullCountWeightage,
        BlankCountPercentage = velvimexUPFileRslt.BlankCountPercentage,
        BlankCountWeightage = velvimexUPFileRslt.BlankCountWeightage,
        ZeroCountPercentage = velvimexUPFileRslt.ZeroCountPercentage,
        ZeroCountWeightage = velvimexUPFileRslt.ZeroCountWeightage,
        TrimWhiteSpaceValue = velvimexUPFileRslt.TrimWhiteSpaceValue,
        TrimWhiteSpaceWeightage = velvimexUPFileRslt.TrimWhiteSpaceWeightage,
        DomainCountPercentage = velvimexUPFileRslt.DomainCountPercentage,
        DomainCountWeightage = velvimexUPFileRslt.DomainCountWeightage,
        MaxBytesUsedPercentage = velvimexUPFileRslt.MaxBytesUsedPercentage,
        MaxBytesUsedWeightage = velvimexUPFileRslt.MaxBytesUsedWeightage,
        UniqueCountPercentage = velvimexUPFileRslt.UniqueCountPercentage,
        UniqueCountWeightage = velvimexUPFileRslt.UniqueCountWeightage,
        ModeCountPercentage = velvimexUPFileRslt.ModeCountPercentage,
        ModeCountWeightage = velvimexUPFileRslt.ModeCountWeightage,
        PercentUniquePercentage = velvimexUPFileRslt.PercentUniquePercentage,
        PercentUniqueWeightage = velvimexUPFileRslt.PercentUniqueWeightage,
        ExceedsThresholdValue = velvimexUPFileRslt.ExceedsThresholdValue,
        ExceedsThresholdWeightage = velvimexUPFileRslt.ExceedsThresholdWeightage,
        EmbeddedSpacesValue = velvimexUPFileRslt.EmbeddedSpacesValue,
        EmbeddedSpacesWeightage = velvimexUPFileRslt.EmbeddedSpacesWeightage,
        RecommendStandardizationVal = velvimexUPFileRslt.RecommendStandardizationVal,
        RecommendStandardizationWight = velvimexUPFileRslt.RecommendStandardizationWight,
        StandardizeMaintenanceVal = velvimexUPFileRslt.StandardizeMaintenanceVal,
        StandardizeMaintenanceWight = velvimexUPFileRslt.StandardizeMaintenanceWight,
        UniqueDomainPatternCountPert = velvimexUPFileRslt.UniqueDomainPatternCountPert,
        UniqueDomainPatternCountWight = velvimexUPFileRslt.UniqueDomainPatternCountWight,
        HasSpecialCharactersValue = velvimexUPFileRslt.HasSpecialCharactersValue,
        HasSpecialCharactersWeightage = velvimexUPFileRslt.HasSpecialCharactersWeightage,
        StandardDeviationValuePerct = velvimexUPFileRslt.StandardDeviationValuePerct,
        StandardDeviationValueWight = velvimexUPFileRslt.StandardDeviationValueWight,
        UniqueCountSourceData = velvimexUPFileRslt.UniqueCountSourceData,
        BlankCountSourceData = velvimexUPFileRslt.BlankCountSourceData,
        DuplicateCountSourceData = velvimexUPFileRslt.DuplicateCountSourceData,
        TrimWhiteSpaceSourceData = velvimexUPFileRslt.TrimWhiteSpaceSourceData,
        NullCountSourceData = velvimexUPFileRslt.NullCountSourceData,
        ZeroCountSourceData = velvimexUPFileRslt.ZeroCountSourceData,
        EmbeddedSpacesSourceData = velvimexUPFileRslt.EmbeddedSpacesSourceData,
        HasSpecialCharSourceData = velvimexUPFileRslt.HasSpecialCharSourceData
    WHERE ProfileResultID = velvimexUPFileRslt.ProfileResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDPFileRslt;
GO
CREATE OR REPLACE FUNCTION velvimexDPFileRslt(
    ProfileResultID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM BrariTixesult WHERE ProfileResultID = velvimexDPFileRslt.ProfileResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGDmnRslt;
GO
CREATE OR REPLACE FUNCTION velvimexGDmnRslt(
    DomainResultID integer DEFAULT NULL)
RETURNS TABLE ("DomainResultID" integer, "JobID" integer, "ColumnID" integer, "DatabaseName" text, "SchemaName" text, "TableName" text, "ColumnName" text, "Value" text, "ValueLength" double precision, "Frequency" double precision, "DiscretePCT" double precision, "DistributionPCT" double precision, "SoundX" text, "Pattern" text, "UserComment" text, "TimeRun" timestamp, "DomainComments" text, "DomainSigma" double precision, "FilterComments" text)
LANGUAGE sql
AS $$
SELECT d.DomainResultID, d.JobID, d.ColumnID, d.DatabaseName, d.SchemaName, d.TableName, d.ColumnName, d.Value, d.ValueLength, d.Frequency, d.DiscretePCT, d.DistributionPCT, d.SoundX, d.Pattern, d.UserComment, d.TimeRun, d.DomainComments, d.DomainSigma, d.FilterComments FROM VelvimexDomainResult d WHERE d.DomainResultID = velvimexGDmnRslt.DomainResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGLstDmnRsltByColID;
GO
CREATE OR REPLACE FUNCTION velvimexGLstDmnRsltByColID(
    ColumnID integer DEFAULT NULL)
RETURNS TABLE ("DomainResultID" integer, "JobID" integer, "ColumnID" integer, "DatabaseName" text, "SchemaName" text, "TableName" text, "ColumnName" text, "Value" text, "ValueLength" double precision, "Frequency" double precision, "DiscretePCT" double precision, "DistributionPCT" double precision, "SoundX" text, "Pattern" text, "UserComment" text, "TimeRun" timestamp, "DomainComments" text, "DomainSigma" double precision, "FilterComments" text)
LANGUAGE sql
AS $$
-- The domain of the column from its latest job, most frequent values first.
SELECT d.DomainResultID, d.JobID, d.ColumnID, d.DatabaseName, d.SchemaName, d.TableName, d.ColumnName, d.Value, d.ValueLength, d.Frequency, d.DiscretePCT, d.DistributionPCT, d.SoundX, d.Pattern, d.UserComment, d.TimeRun, d.DomainComments, d.DomainSigma, d.FilterComments FROM VelvimexDomainResult d
    WHERE d.ColumnID = velvimexGLstDmnRsltByColID.ColumnID AND d.JobID = (SELECT max(x.JobID) FROM VelvimexDomainResult x WHERE x.ColumnID = velvimexGLstDmnRsltByColID.ColumnID)
    ORDER BY d.Frequency DESC, d.DomainResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGLstPtByColID;
GO
CREATE OR REPLACE FUNCTION velvimexGLstPtByColID(
    ColumnID integer DEFAULT NULL)
RETURNS TABLE ("PATTERN" text, "Frequency" double precision)
LANGUAGE sql
AS $$
-- The patterns of the column's latest domain, most frequent first.
SELECT d.Pattern, sum(d.Frequency)::double precision FROM VelvimexDomainResult d
    WHERE d.ColumnID = velvimexGLstPtByColID.ColumnID AND d.JobID = (SELECT max(x.JobID) FROM VelvimexDomainResult x WHERE x.ColumnID = velvimexGLstPtByColID.ColumnID)
    GROUP BY d.Pattern
    ORDER BY 2 DESC, 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGLstValuesByColIDAndPt;
GO
CREATE OR REPLACE FUNCTION velvimexGLstValuesByColIDAndPt(
    ColumnID integer DEFAULT NULL,
    Pattern text DEFAULT NULL)
RETURNS TABLE ("VALUE" text, "Frequency" double precision)
LANGUAGE sql
AS $$
-- The values of one pattern in the column's latest domain, most frequent first.
SELECT d.Value, d.Frequency FROM VelvimexDomainResult d
    WHERE d.ColumnID = velvimexGLstValuesByColIDAndPt.COLUMNID AND d.JobID = (SELECT max(x.JobID) FROM VelvimexDomainResult x WHERE x.ColumnID = velvimexGLstValuesByColIDAndPt.COLUMNID) AND d.Pattern IS NOT DISTINCT FROM velvimexGLstValuesByColIDAndPt.Pattern
    ORDER BY d.Frequency DESC, d.DomainResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGDmnInfoRsltByColID;
GO
CREATE OR REPLACE FUNCTION velvimexGDmnInfoRsltByColID(
    ColumnID integer DEFAULT NULL)
RETURNS TABLE ("JobID" integer, "ColumnID" integer, "DatabaseName" text, "SchemaName" text, "TableName" text, "ColumnName" text)
LANGUAGE sql
AS $$
-- Where the column's latest domain came from (one row).
SELECT d.JobID, d.ColumnID, d.DatabaseName, d.SchemaName, d.TableName, d.ColumnName
    FROM VelvimexDomainResult d
    WHERE d.ColumnID = velvimexGDmnInfoRsltByColID.ColumnID
    ORDER BY d.JobID DESC, d.DomainResultID DESC LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGDsPtCnForLstDmnRsltByColID;
GO
CREATE OR REPLACE FUNCTION velvimexGDsPtCnForLstDmnRsltByColID(
    ColumnID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
-- How many distinct patterns the column's latest domain has.
SELECT count(DISTINCT d.Pattern)::integer FROM VelvimexDomainResult d
    WHERE d.ColumnID = velvimexGDsPtCnForLstDmnRsltByColID.ColumnID AND d.JobID = (SELECT max(x.JobID) FROM VelvimexDomainResult x WHERE x.ColumnID = velvimexGDsPtCnForLstDmnRsltByColID.ColumnID);
$$;
GO

DROP FUNCTION IF EXISTS velvimexGColIDsinDomainRslt;
GO
CREATE OR REPLACE FUNCTION velvimexGColIDsinDomainRslt(
    JobID integer DEFAULT NULL)
RETURNS TABLE ("ColumnID" integer)
LANGUAGE sql
AS $$
SELECT DISTINCT d.ColumnID FROM VelvimexDomainResult d WHERE d.JobID = velvimexGColIDsinDomainRslt.JobID ORDER BY d.ColumnID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIDmnRslt;
GO
CREATE OR REPLACE FUNCTION velvimexIDmnRslt(
    JobID integer DEFAULT NULL,
    ColumnID integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    ColumnName text DEFAULT NULL,
    Value text DEFAULT NULL,
    ValueLength double precision DEFAULT NULL,
    Frequency double precision DEFAULT NULL,
    DiscretePCT double precision DEFAULT NULL,
    DistributionPCT double precision DEFAULT NULL,
    SoundX text DEFAULT NULL,
    Pattern text DEFAULT NULL,
    UserComment text DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    DomainComments text DEFAULT NULL,
    DomainSigma double precision DEFAULT NULL,
    FilterComments text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexDomainResult (JobID, ColumnID, DatabaseName, SchemaName, TableName, ColumnName, Value, ValueLength, Frequency, DiscretePCT, DistributionPCT, SoundX, Pattern, UserComment, TimeRun, DomainComments, DomainSigma, FilterComments)
    VALUES (velvimexIDmnRslt.JobID, velvimexIDmnRslt.ColumnID, velvimexIDmnRslt.DatabaseName, velvimexIDmnRslt.SchemaName, velvimexIDmnRslt.TableName, velvimexIDmnRslt.ColumnName, velvimexIDmnRslt.Value, velvimexIDmnRslt.ValueLength, velvimexIDmnRslt.Frequency, velvimexIDmnRslt.DiscretePCT, velvimexIDmnRslt.DistributionPCT, velvimexIDmnRslt.SoundX, velvimexIDmnRslt.Pattern, velvimexIDmnRslt.UserComment, velvimexIDmnRslt.TimeRun, velvimexIDmnRslt.DomainComments, velvimexIDmnRslt.DomainSigma, velvimexIDmnRslt.FilterComments)
    RETURNING DomainResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUDmnRslt;
GO
CREATE OR REPLACE FUNCTION velvimexUDmnRslt(
    DomainResultID integer DEFAULT NULL,
    JobID integer DEFAULT NULL,
    ColumnID integer DEFAULT NULL,
    DatabaseName text DEFAULT NULL,
    SchemaName text DEFAULT NULL,
    TableName text DEFAULT NULL,
    ColumnName text DEFAULT NULL,
    Value text DEFAULT NULL,
    ValueLength double precision DEFAULT NULL,
    Frequency double precision DEFAULT NULL,
    DiscretePCT double precision DEFAULT NULL,
    DistributionPCT double precision DEFAULT NULL,
    SoundX text DEFAULT NULL,
    Pattern text DEFAULT NULL,
    UserComment text DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    DomainComments text DEFAULT NULL,
    DomainSigma double precision DEFAULT NULL,
    FilterComments text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexDomainResult
    SET JobID = velvimexUDmnRslt.JobID,
        ColumnID = velvimexUDmnRslt.ColumnID,
        DatabaseName = velvimexUDmnRslt.DatabaseName,
        SchemaName = velvimexUDmnRslt.SchemaName,
        TableName = velvimexUDmnRslt.TableName,
        ColumnName = velvimexUDmnRslt.ColumnName,
        Value = velvimexUDmnRslt.Value,
        ValueLength = velvimexUDmnRslt.ValueLength,
        Frequency = velvimexUDmnRslt.Frequency,
        DiscretePCT = velvimexUDmnRslt.DiscretePCT,
        DistributionPCT = velvimexUDmnRslt.DistributionPCT,
        SoundX = velvimexUDmnRslt.SoundX,
        Pattern = velvimexUDmnRslt.Pattern,
        UserComment = velvimexUDmnRslt.UserComment,
        TimeRun = velvimexUDmnRslt.TimeRun,
        DomainComments = velvimexUDmnRslt.DomainComments,
        DomainSigma = velvimexUDmnRslt.DomainSigma,
        FilterComments = velvimexUDmnRslt.FilterComments
    WHERE DomainResultID = velvimexUDmnRslt.DomainResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDDomainRslt;
GO
CREATE OR REPLACE FUNCTION velvimexDDomainRslt(
    DomainResultID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexDomainResult WHERE DomainResultID = velvimexDDomainRslt.DomainResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGRelFndrRslt;
GO
CREATE OR REPLACE FUNCTION velvimexGRelFndrRslt(
    RelFinderResultID integer DEFAULT NULL)
RETURNS TABLE ("RelFinderResultID" integer, "JobID" integer, "DriverColumnID" integer, "DriverDatabaseName" text, "DriverSchemaName" text, "DriverTableName" text, "DriverColumnName" text, "DriverValue" text, "MatchColumnID" integer, "MatchDatabaseName" text, "MatchSchemaName" text, "MatchTableName" text, "MatchColumnName" text, "NumberMatches" integer, "TimeRun" timestamp, "DriverFilterComments" text, "MatchFilterComments" text, "UserComments" text)
LANGUAGE sql
AS $$
SELECT r.RelFinderResultID, r.JobID, r.DriverColumnID, r.DriverDatabaseName, r.DriverSchemaName, r.DriverTableName, r.DriverColumnName, r.DriverValue, r.MatchColumnID, r.MatchDatabaseName, r.MatchSchemaName, r.MatchTableName, r.MatchColumnName, r.NumberMatches, r.TimeRun, r.DriverFilterComments, r.MatchFilterComments, r.UserComments FROM VelvimexRelFinderResult r WHERE r.RelFinderResultID = velvimexGRelFndrRslt.RelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGLstRelFndrRsltsByColID;
GO
CREATE OR REPLACE FUNCTION velvimexGLstRelFndrRsltsByColID(
    ColumnID integer DEFAULT NULL,
    MapID integer DEFAULT NULL)
RETURNS TABLE ("RelFinderResultID" integer, "JobID" integer, "DriverColumnID" integer, "DriverDatabaseName" text, "DriverSchemaName" text, "DriverTableName" text, "DriverColumnName" text, "DriverValue" text, "MatchColumnID" integer, "MatchDatabaseName" text, "MatchSchemaName" text, "MatchTableName" text, "MatchColumnName" text, "NumberMatches" integer, "TimeRun" timestamp, "DriverFilterComments" text, "MatchFilterComments" text, "UserComments" text)
LANGUAGE sql
AS $$
-- The driver column's matches from the latest job of map @MapID that found any, best first.
SELECT r.RelFinderResultID, r.JobID, r.DriverColumnID, r.DriverDatabaseName, r.DriverSchemaName, r.DriverTableName, r.DriverColumnName, r.DriverValue, r.MatchColumnID, r.MatchDatabaseName, r.MatchSchemaName, r.MatchTableName, r.MatchColumnName, r.NumberMatches, r.TimeRun, r.DriverFilterComments, r.MatchFilterComments, r.UserComments FROM VelvimexRelFinderResult r
    WHERE r.DriverColumnID = velvimexGLstRelFndrRsltsByColID.ColumnID
      AND r.JobID = (SELECT max(x.JobID) FROM VelvimexRelFinderResult x
                         JOIN VelvimexJob j ON j.JobID = x.JobID
                         WHERE x.DriverColumnID = velvimexGLstRelFndrRsltsByColID.ColumnID AND j.MapID = velvimexGLstRelFndrRsltsByColID.MapID)
    ORDER BY r.NumberMatches DESC, r.RelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIRelFndrRslt;
GO
CREATE OR REPLACE FUNCTION velvimexIRelFndrRslt(
    JobID integer DEFAULT NULL,
    DriverColumnID integer DEFAULT NULL,
    DriverDatabaseName text DEFAULT NULL,
    DriverSchemaName text DEFAULT NULL,
    DriverTableName text DEFAULT NULL,
    DriverColumnName text DEFAULT NULL,
    DriverValue text DEFAULT NULL,
    MatchColumnID integer DEFAULT NULL,
    MatchDatabaseName text DEFAULT NULL,
    MatchSchemaName text DEFAULT NULL,
    MatchTableName text DEFAULT NULL,
    MatchColumnName text DEFAULT NULL,
    NumberMatches integer DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    DriverFilterComments text DEFAULT NULL,
    MatchFilterComments text DEFAULT NULL,
    UserComments text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexRelFinderResult (JobID, DriverColumnID, DriverDatabaseName, DriverSchemaName, DriverTableName, DriverColumnName, DriverValue, MatchColumnID, MatchDatabaseName, MatchSchemaName, MatchTableName, MatchColumnName, NumberMatches, TimeRun, DriverFilterComments, MatchFilterComments, UserComments)
    VALUES (velvimexIRelFndrRslt.JobID, velvimexIRelFndrRslt.DriverColumnID, velvimexIRelFndrRslt.DriverDatabaseName, velvimexIRelFndrRslt.DriverSchemaName, velvimexIRelFndrRslt.DriverTableName, velvimexIRelFndrRslt.DriverColumnName, velvimexIRelFndrRslt.DriverValue, velvimexIRelFndrRslt.MatchColumnID, velvimexIRelFndrRslt.MatchDatabaseName, velvimexIRelFndrRslt.MatchSchemaName, velvimexIRelFndrRslt.MatchTableName, velvimexIRelFndrRslt.MatchColumnName, velvimexIRelFndrRslt.NumberMatches, velvimexIRelFndrRslt.TimeRun, velvimexIRelFndrRslt.DriverFilterComments, velvimexIRelFndrRslt.MatchFilterComments, velvimexIRelFndrRslt.UserComments)
    RETURNING RelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexURelFndrRslt;
GO
CREATE OR REPLACE FUNCTION velvimexURelFndrRslt(
    RelFinderResultID integer DEFAULT NULL,
    JobID integer DEFAULT NULL,
    DriverColumnID integer DEFAULT NULL,
    DriverDatabaseName text DEFAULT NULL,
    DriverSchemaName text DEFAULT NULL,
    DriverTableName text DEFAULT NULL,
    DriverColumnName text DEFAULT NULL,
    DriverValue text DEFAULT NULL,
    MatchColumnID integer DEFAULT NULL,
    MatchDatabaseName text DEFAULT NULL,
    MatchSchemaName text DEFAULT NULL,
    MatchTableName text DEFAULT NULL,
    MatchColumnName text DEFAULT NULL,
    NumberMatches integer DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    DriverFilterComments text DEFAULT NULL,
    MatchFilterComments text DEFAULT NULL,
    UserComments text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexRelFinderResult
    SET JobID = velvimexURelFndrRslt.JobID,
        DriverColumnID = velvimexURelFndrRslt.DriverColumnID,
        DriverDatabaseName = velvimexURelFndrRslt.DriverDatabaseName,
        DriverSchemaName = velvimexURelFndrRslt.DriverSchemaName,
        DriverTableName = velvimexURelFndrRslt.DriverTableName,
        DriverColumnName = velvimexURelFndrRslt.DriverColumnName,
        DriverValue = velvimexURelFndrRslt.DriverValue,
        MatchColumnID = velvimexURelFndrRslt.MatchColumnID,
        MatchDatabaseName = velvimexURelFndrRslt.MatchDatabaseName,
        MatchSchemaName = velvimexURelFndrRslt.MatchSchemaName,
        MatchTableName = velvimexURelFndrRslt.MatchTableName,
        MatchColumnName = velvimexURelFndrRslt.MatchColumnName,
        NumberMatches = velvimexURelFndrRslt.NumberMatches,
        TimeRun = velvimexURelFndrRslt.TimeRun,
        DriverFilterComments = velvimexURelFndrRslt.DriverFilterComments,
        MatchFilterComments = velvimexURelFndrRslt.MatchFilterComments,
        UserComments = velvimexURelFndrRslt.UserComments
    WHERE RelFinderResultID = velvimexURelFndrRslt.RelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDRelFinderRslt;
GO
CREATE OR REPLACE FUNCTION velvimexDRelFinderRslt(
    RelFinderResultID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexRelFinderResult WHERE RelFinderResultID = velvimexDRelFinderRslt.RelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGFuzzyRelFndrRslt;
GO
CREATE OR REPLACE FUNCTION velvimexGFuzzyRelFndrRslt(
    FuzzyRelFinderResultID integer DEFAULT NULL)
RETURNS TABLE ("FuzzyRelFinderResultID" integer, "JobID" integer, "DriverColumnID" integer, "DriverDatabaseName" text, "DriverSchemaName" text, "DriverTableName" text, "DriverColumnName" text, "DriverValue" text, "MatchColumnID" integer, "MatchDatabaseName" text, "MatchSchemaName" text, "MatchTableName" text, "MatchColumnName" text, "MatchValue" text, "NumberMatches" integer, "MatchingPercent" double precision, "TimeRun" timestamp, "DriverFilterComments" text, "MatchFilterComments" text, "UserComments" text)
LANGUAGE sql
AS $$
SELECT r.FuzzyRelFinderResultID, r.JobID, r.DriverColumnID, r.DriverDatabaseName, r.DriverSchemaName, r.DriverTableName, r.DriverColumnName, r.DriverValue, r.MatchColumnID, r.MatchDatabaseName, r.MatchSchemaName, r.MatchTableName, r.MatchColumnName, r.MatchValue, r.NumberMatches, r.MatchingPercent, r.TimeRun, r.DriverFilterComments, r.MatchFilterComments, r.UserComments FROM VelvimexFuzzyRelFinderResult r WHERE r.FuzzyRelFinderResultID = velvimexGFuzzyRelFndrRslt.FuzzyRelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGLstFzzyRelFndrRsltByColID;
GO
CREATE OR REPLACE FUNCTION velvimexGLstFzzyRelFndrRsltByColID(
    ColumnID integer DEFAULT NULL,
    MapID integer DEFAULT NULL)
RETURNS TABLE ("FuzzyRelFinderResultID" integer, "JobID" integer, "DriverColumnID" integer, "DriverDatabaseName" text, "DriverSchemaName" text, "DriverTableName" text, "DriverColumnName" text, "DriverValue" text, "MatchColumnID" integer, "MatchDatabaseName" text, "MatchSchemaName" text, "MatchTableName" text, "MatchColumnName" text, "MatchValue" text, "NumberMatches" integer, "MatchingPercent" double precision, "TimeRun" timestamp, "DriverFilterComments" text, "MatchFilterComments" text, "UserComments" text)
LANGUAGE sql
AS $$
-- The driver column's fuzzy matches from the latest job of map @MapID that found any, best first.
SELECT r.FuzzyRelFinderResultID, r.JobID, r.DriverColumnID, r.DriverDatabaseName, r.DriverSchemaName, r.DriverTableName, r.DriverColumnName, r.DriverValue, r.MatchColumnID, r.MatchDatabaseName, r.MatchSchemaName, r.MatchTableName, r.MatchColumnName, r.MatchValue, r.NumberMatches, r.MatchingPercent, r.TimeRun, r.DriverFilterComments, r.MatchFilterComments, r.UserComments FROM VelvimexFuzzyRelFinderResult r
    WHERE r.DriverColumnID = velvimexGLstFzzyRelFndrRsltByColID.ColumnID
      AND r.JobID = (SELECT max(x.JobID) FROM VelvimexFuzzyRelFinderResult x
                         JOIN VelvimexJob j ON j.JobID = x.JobID
                         WHERE x.DriverColumnID = velvimexGLstFzzyRelFndrRsltByColID.ColumnID AND j.MapID = velvimexGLstFzzyRelFndrRsltByColID.MapID)
    ORDER BY r.MatchingPercent DESC, r.NumberMatches DESC, r.FuzzyRelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIFuzzyRelFndrRslt;
GO
CREATE OR REPLACE FUNCTION velvimexIFuzzyRelFndrRslt(
    JobID integer DEFAULT NULL,
    DriverColumnID integer DEFAULT NULL,
    DriverDatabaseName text DEFAULT NULL,
    DriverSchemaName text DEFAULT NULL,
    DriverTableName text DEFAULT NULL,
    DriverColumnName text DEFAULT NULL,
    DriverValue text DEFAULT NULL,
    MatchColumnID integer DEFAULT NULL,
    MatchDatabaseName text DEFAULT NULL,
    MatchSchemaName text DEFAULT NULL,
    MatchTableName text DEFAULT NULL,
    MatchColumnName text DEFAULT NULL,
    MatchValue text DEFAULT NULL,
    NumberMatches integer DEFAULT NULL,
    MatchingPercent double precision DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    DriverFilterComments text DEFAULT NULL,
    MatchFilterComments text DEFAULT NULL,
    UserComments text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexFuzzyRelFinderResult (JobID, DriverColumnID, DriverDatabaseName, DriverSchemaName, DriverTableName, DriverColumnName, DriverValue, MatchColumnID, MatchDatabaseName, MatchSchemaName, MatchTableName, MatchColumnName, MatchValue, NumberMatches, MatchingPercent, TimeRun, DriverFilterComments, MatchFilterComments, UserComments)
    VALUES (velvimexIFuzzyRelFndrRslt.JobID, velvimexIFuzzyRelFndrRslt.DriverColumnID, velvimexIFuzzyRelFndrRslt.DriverDatabaseName, velvimexIFuzzyRelFndrRslt.DriverSchemaName, velvimexIFuzzyRelFndrRslt.DriverTableName, velvimexIFuzzyRelFndrRslt.DriverColumnName, velvimexIFuzzyRelFndrRslt.DriverValue, velvimexIFuzzyRelFndrRslt.MatchColumnID, velvimexIFuzzyRelFndrRslt.MatchDatabaseName, velvimexIFuzzyRelFndrRslt.MatchSchemaName, velvimexIFuzzyRelFndrRslt.MatchTableName, velvimexIFuzzyRelFndrRslt.MatchColumnName, velvimexIFuzzyRelFndrRslt.MatchValue, velvimexIFuzzyRelFndrRslt.NumberMatches, velvimexIFuzzyRelFndrRslt.MatchingPercent, velvimexIFuzzyRelFndrRslt.TimeRun, velvimexIFuzzyRelFndrRslt.DriverFilterComments, velvimexIFuzzyRelFndrRslt.MatchFilterComments, velvimexIFuzzyRelFndrRslt.UserComments)
    RETURNING FuzzyRelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUFuzzyRelFndrRslt;
GO
CREATE OR REPLACE FUNCTION velvimexUFuzzyRelFndrRslt(
    FuzzyRelFinderResultID integer DEFAULT NULL,
    JobID integer DEFAULT NULL,
    DriverColumnID integer DEFAULT NULL,
    DriverDatabaseName text DEFAULT NULL,
    DriverSchemaName text DEFAULT NULL,
    DriverTableName text DEFAULT NULL,
    DriverColumnName text DEFAULT NULL,
    DriverValue text DEFAULT NULL,
    MatchColumnID integer DEFAULT NULL,
    MatchDatabaseName text DEFAULT NULL,
    MatchSchemaName text DEFAULT NULL,
    MatchTableName text DEFAULT NULL,
    MatchColumnName text DEFAULT NULL,
    MatchValue text DEFAULT NULL,
    NumberMatches integer DEFAULT NULL,
    MatchingPercent double precision DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    DriverFilterComments text DEFAULT NULL,
    MatchFilterComments text DEFAULT NULL,
    UserComments text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexFuzzyRelFinderResult
    SET JobID = velvimexUFuzzyRelFndrRslt.JobID,
        DriverColumnID = velvimexUFuzzyRelFndrRslt.DriverColumnID,
        DriverDatabaseName = velvimexUFuzzyRelFndrRslt.DriverDatabaseName,
        DriverSchemaName = velvimexUFuzzyRelFndrRslt.DriverSchemaName,
        DriverTableName = velvimexUFuzzyRelFndrRslt.DriverTableName,
        DriverColumnName = velvimexUFuzzyRelFndrRslt.DriverColumnName,
        DriverValue = velvimexUFuzzyRelFndrRslt.DriverValue,
        MatchColumnID = velvimexUFuzzyRelFndrRslt.MatchColumnID,
        MatchDatabaseName = velvimexUFuzzyRelFndrRslt.MatchDatabaseName,
        MatchSchemaName = velvimexUFuzzyRelFndrRslt.MatchSchemaName,
        MatchTableName = velvimexUFuzzyRelFndrRslt.MatchTableName,
        MatchColumnName = velvimexUFuzzyRelFndrRslt.MatchColumnName,
        MatchValue = velvimexUFuzzyRelFndrRslt.MatchValue,
        NumberMatches = velvimexUFuzzyRelFndrRslt.NumberMatches,
        MatchingPercent = velvimexUFuzzyRelFndrRslt.MatchingPercent,
        TimeRun = velvimexUFuzzyRelFndrRslt.TimeRun,
        DriverFilterComments = velvimexUFuzzyRelFndrRslt.DriverFilterComments,
        MatchFilterComments = velvimexUFuzzyRelFndrRslt.MatchFilterComments,
        UserComments = velvimexUFuzzyRelFndrRslt.UserComments
    WHERE FuzzyRelFinderResultID = velvimexUFuzzyRelFndrRslt.FuzzyRelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDFuzzyRelFinderRslt;
GO
CREATE OR REPLACE FUNCTION velvimexDFuzzyRelFinderRslt(
    FuzzyRelFinderResultID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexFuzzyRelFinderResult WHERE FuzzyRelFinderResultID = velvimexDFuzzyRelFinderRslt.FuzzyRelFinderResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGFltrByFltrID;
GO
CREATE OR REPLACE FUNCTION velvimexGFltrByFltrID(
    FilterID integer DEFAULT NULL)
RETURNS TABLE ("FilterID" integer, "ColumnID" integer, "TableID" integer, "OperatorValue" text, "Value" text, "CheckColumnValue" text, "SqlStatement" text, "AndOr" text)
LANGUAGE sql
AS $$
SELECT f.FilterID, f.ColumnID, f.TableID, f.OperatorValue, f.Value, f.CheckColumnValue, f.SqlStatement, f.AndOr FROM VelvimexFilter f WHERE f.FilterID = velvimexGFltrByFltrID.FilterID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGFltrByTblID;
GO
CREATE OR REPLACE FUNCTION velvimexGFltrByTblID(
    TableID integer DEFAULT NULL)
RETURNS TABLE ("FilterID" integer, "ColumnID" integer, "TableID" integer, "OperatorValue" text, "Value" text, "CheckColumnValue" text, "SqlStatement" text, "AndOr" text)
LANGUAGE sql
AS $$
SELECT f.FilterID, f.ColumnID, f.TableID, f.OperatorValue, f.Value, f.CheckColumnValue, f.SqlStatement, f.AndOr FROM VelvimexFilter f WHERE f.TableID = velvimexGFltrByTblID.TableID ORDER BY f.FilterID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIFltr;
GO
CREATE OR REPLACE FUNCTION velvimexIFltr(
    ColumnID integer DEFAULT NULL,
    TableID integer DEFAULT NULL,
    OperatorValue text DEFAULT NULL,
    Value text DEFAULT NULL,
    CheckColumnValue text DEFAULT NULL,
    SqlStatement text DEFAULT NULL,
    AndOr text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexFilter (ColumnID, TableID, OperatorValue, Value, CheckColumnValue, SqlStatement, AndOr)
    VALUES (velvimexIFltr.ColumnID, velvimexIFltr.TableID, velvimexIFltr.OperatorValue, velvimexIFltr.Value, velvimexIFltr.CheckColumnValue, velvimexIFltr.SqlStatement, velvimexIFltr.AndOr)
    RETURNING FilterID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUFltr;
GO
CREATE OR REPLACE FUNCTION velvimexUFltr(
    FilterID integer DEFAULT NULL,
    ColumnID integer DEFAULT NULL,
    TableID integer DEFAULT NULL,
    OperatorValue text DEFAULT NULL,
    Value text DEFAULT NULL,
    CheckColumnValue text DEFAULT NULL,
    SqlStatement text DEFAULT NULL,
    AndOr text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexFilter
    SET ColumnID = velvimexUFltr.ColumnID,
        TableID = velvimexUFltr.TableID,
        OperatorValue = velvimexUFltr.OperatorValue,
        Value = velvimexUFltr.Value,
        CheckColumnValue = velvimexUFltr.CheckColumnValue,
        SqlStatement = velvimexUFltr.SqlStatement,
        AndOr = velvimexUFltr.AndOr
    WHERE FilterID = velvimexUFltr.FilterID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDFilter;
GO
CREATE OR REPLACE FUNCTION velvimexDFilter(
    FilterID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexFilter WHERE FilterID = velvimexDFilter.FilterID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGUsrStat;
GO
CREATE OR REPLACE FUNCTION velvimexGUsrStat(
    UserStatID integer DEFAULT NULL)
RETURNS TABLE ("UserStatID" integer, "Name" text, "SqlStatement" text, "OutputColumnName" text, "OutputColumnType" integer, "OutputColumnSize" integer, "Active" boolean)
LANGUAGE sql
AS $$
SELECT u.UserStatID, u.Name, u.SqlStatement, u.OutputColumnName, u.OutputColumnType, u.OutputColumnSize, u.Active FROM VelvimexUserStat u WHERE u.UserStatID = velvimexGUsrStat.UserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllUsrStat;
GO
CREATE OR REPLACE FUNCTION velvimexGAllUsrStat(
    ActiveOnly boolean DEFAULT NULL)
RETURNS TABLE ("UserStatID" integer, "Name" text, "SqlStatement" text, "OutputColumnName" text, "OutputColumnType" integer, "OutputColumnSize" integer, "Active" boolean)
LANGUAGE sql
AS $$
SELECT u.UserStatID, u.Name, u.SqlStatement, u.OutputColumnName, u.OutputColumnType, u.OutputColumnSize, u.Active FROM VelvimexUserStat u
    WHERE u.Active OR NOT coalesce(velvimexGAllUsrStat.ActiveOnly, false)
    ORDER BY u.UserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIUsrStat;
GO
CREATE OR REPLACE FUNCTION velvimexIUsrStat(
    Name text DEFAULT NULL,
    SqlStatement text DEFAULT NULL,
    OutputColumnName text DEFAULT NULL,
    OutputColumnSize integer DEFAULT NULL,
    OutputColumnType integer DEFAULT NULL,
    Active boolean DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexUserStat (Name, SqlStatement, OutputColumnName, OutputColumnType, OutputColumnSize, Active)
    VALUES (velvimexIUsrStat.Name, velvimexIUsrStat.SqlStatement, velvimexIUsrStat.OutputColumnName, velvimexIUsrStat.OutputColumnType, velvimexIUsrStat.OutputColumnSize, velvimexIUsrStat.Active)
    RETURNING UserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUUsrStat;
GO
CREATE OR REPLACE FUNCTION velvimexUUsrStat(
    UserStatID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    SqlStatement text DEFAULT NULL,
    OutputColumnName text DEFAULT NULL,
    OutputColumnSize integer DEFAULT NULL,
    OutputColumnType integer DEFAULT NULL,
    Active boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexUserStat
    SET Name = velvimexUUsrStat.Name,
        SqlStatement = velvimexUUsrStat.SqlStatement,
        OutputColumnName = velvimexUUsrStat.OutputColumnName,
        OutputColumnType = velvimexUUsrStat.OutputColumnType,
        OutputColumnSize = velvimexUUsrStat.OutputColumnSize,
        Active = velvimexUUsrStat.Active
    WHERE UserStatID = velvimexUUsrStat.UserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDUsrState;
GO
CREATE OR REPLACE FUNCTION velvimexDUsrState(
    UserStatID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
-- Only the definition; the code leaves its BrariTixesult column in place.
DELETE FROM VelvimexUserStat WHERE UserStatID = velvimexDUsrState.UserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGPrcsMapUsrStat;
GO
CREATE OR REPLACE FUNCTION velvimexGPrcsMapUsrStat(
    ProcessMapUserStatID integer DEFAULT NULL)
RETURNS TABLE ("ProcessMapUserStatID" integer, "Name" text, "SqlStatement" text, "OutputColumnName" text, "OutputColumnType" integer, "OutputColumnSize" integer, "Active" boolean)
LANGUAGE sql
AS $$
SELECT u.ProcessMapUserStatID, u.Name, u.SqlStatement, u.OutputColumnName, u.OutputColumnType, u.OutputColumnSize, u.Active FROM VelvimexProcessMapUserStat u WHERE u.ProcessMapUserStatID = velvimexGPrcsMapUsrStat.ProcessMapUserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllPrcsMapUsrStat;
GO
CREATE OR REPLACE FUNCTION velvimexGAllPrcsMapUsrStat(
    ActiveOnly boolean DEFAULT NULL)
RETURNS TABLE ("ProcessMapUserStatID" integer, "Name" text, "SqlStatement" text, "OutputColumnName" text, "OutputColumnType" integer, "OutputColumnSize" integer, "Active" boolean)
LANGUAGE sql
AS $$
SELECT u.ProcessMapUserStatID, u.Name, u.SqlStatement, u.OutputColumnName, u.OutputColumnType, u.OutputColumnSize, u.Active FROM VelvimexProcessMapUserStat u
    WHERE u.Active OR NOT coalesce(velvimexGAllPrcsMapUsrStat.ActiveOnly, false)
    ORDER BY u.ProcessMapUserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIPrcsMapUsrStat;
GO
CREATE OR REPLACE FUNCTION velvimexIPrcsMapUsrStat(
    Name text DEFAULT NULL,
    SqlStatement text DEFAULT NULL,
    OutputColumnName text DEFAULT NULL,
    OutputColumnSize integer DEFAULT NULL,
    OutputColumnType integer DEFAULT NULL,
    Active boolean DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexProcessMapUserStat (Name, SqlStatement, OutputColumnName, OutputColumnType, OutputColumnSize, Active)
    VALUES (velvimexIPrcsMapUsrStat.Name, velvimexIPrcsMapUsrStat.SqlStatement, velvimexIPrcsMapUsrStat.OutputColumnName, velvimexIPrcsMapUsrStat.OutputColumnType, velvimexIPrcsMapUsrStat.OutputColumnSize, velvimexIPrcsMapUsrStat.Active)
    RETURNING ProcessMapUserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUPrcsMapUsrStat;
GO
CREATE OR REPLACE FUNCTION velvimexUPrcsMapUsrStat(
    ProcessMapUserStatID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    SqlStatement text DEFAULT NULL,
    OutputColumnName text DEFAULT NULL,
    OutputColumnSize integer DEFAULT NULL,
    OutputColumnType integer DEFAULT NULL,
    Active boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexProcessMapUserStat
    SET Name = velvimexUPrcsMapUsrStat.Name,
        SqlStatement = velvimexUPrcsMapUsrStat.SqlStatement,
        OutputColumnName = velvimexUPrcsMapUsrStat.OutputColumnName,
        OutputColumnType = velvimexUPrcsMapUsrStat.OutputColumnType,
        OutputColumnSize = velvimexUPrcsMapUsrStat.OutputColumnSize,
        Active = velvimexUPrcsMapUsrStat.Active
    WHERE ProcessMapUserStatID = velvimexUPrcsMapUsrStat.ProcessMapUserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDPrcsMapUsrStat;
GO
CREATE OR REPLACE FUNCTION velvimexDPrcsMapUsrStat(
    ProcessMapUserStatID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexProcessMapUserStat WHERE ProcessMapUserStatID = velvimexDPrcsMapUsrStat.ProcessMapUserStatID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGRgx;
GO
CREATE OR REPLACE FUNCTION velvimexGRgx(
    RegexID integer DEFAULT NULL)
RETURNS TABLE ("RegexID" integer, "RegexTypeID" integer, "Name" text, "Value" text, "Description" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT r.RegexID, r.RegexTypeID, r.Name, r.Value, r.Description, r.Active FROM VelvimexRegex r WHERE r.RegexID = velvimexGRgx.RegexID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGRegExpsnByID;
GO
CREATE OR REPLACE FUNCTION velvimexGRegExpsnByID(
    RegexID integer DEFAULT NULL)
RETURNS SETOF text
LANGUAGE sql
AS $$
-- A set, so that an unknown id gives no row (ExecuteScalar then returns null, as the caller expects).
SELECT r.Value FROM VelvimexRegex r WHERE r.RegexID = velvimexGRegExpsnByID.RegexID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllRgxByTypID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllRgxByTypID(
    RegexTypeID integer DEFAULT NULL)
RETURNS TABLE ("RegexID" integer, "RegexTypeID" integer, "Name" text, "Value" text, "Description" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT r.RegexID, r.RegexTypeID, r.Name, r.Value, r.Description, r.Active FROM VelvimexRegex r WHERE r.RegexTypeID = velvimexGAllRgxByTypID.RegexTypeID ORDER BY r.RegexID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllRgxByGrpID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllRgxByGrpID(
    RegexGroupID integer DEFAULT NULL)
RETURNS TABLE ("RegexID" integer, "RegexTypeID" integer, "Name" text, "Value" text, "Description" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT r.RegexID, r.RegexTypeID, r.Name, r.Value, r.Description, r.Active FROM VelvimexRegex r
    JOIN VelvimexRegexGroupMap m ON m.RegexID = r.RegexID
    WHERE m.GroupID = velvimexGAllRgxByGrpID.RegexGroupID
    ORDER BY m.RegexGroupMapID;
$$;
GO

-- The caller binds no @Active; a new expression is active.
DROP FUNCTION IF EXISTS velvimexIRgx;
GO
CREATE OR REPLACE FUNCTION velvimexIRgx(
    REGEXTYPEID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    Value text DEFAULT NULL,
    DESCRIPTION text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexRegex (RegexTypeID, Name, Value, Description, Active)
    VALUES (velvimexIRgx.RegexTypeID, velvimexIRgx.Name, velvimexIRgx.Value, velvimexIRgx.Description, true)
    RETURNING RegexID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexURgx;
GO
CREATE OR REPLACE FUNCTION velvimexURgx(
    RegexID integer DEFAULT NULL,
    RegexTypeID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    Value text DEFAULT NULL,
    Description text DEFAULT NULL,
    Active boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexRegex
    SET RegexTypeID = velvimexURgx.RegexTypeID,
        Name = velvimexURgx.Name,
        Value = velvimexURgx.Value,
        Description = velvimexURgx.Description,
        Active = velvimexURgx.Active
    WHERE RegexID = velvimexURgx.RegexID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDRgx;
GO
CREATE OR REPLACE FUNCTION velvimexDRgx(
    RegexID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexRegexGroupMap WHERE RegexID = velvimexDRgx.RegexID;
DELETE FROM VelvimexRegex WHERE RegexID = velvimexDRgx.RegexID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGRgxGrp;
GO
CREATE OR REPLACE FUNCTION velvimexGRgxGrp(
    RegexGroupID integer DEFAULT NULL)
RETURNS TABLE ("RegexGroupID" integer, "GroupName" text, "Description" text)
LANGUAGE sql
AS $$
SELECT g.RegexGroupID, g.GroupName, g.Description FROM VelvimexRegexGroup g WHERE g.RegexGroupID = velvimexGRgxGrp.RegexGroupID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllRgxGrpS;
GO
CREATE OR REPLACE FUNCTION velvimexGAllRgxGrpS()
RETURNS TABLE ("RegexGroupID" integer, "GroupName" text, "Description" text)
LANGUAGE sql
AS $$
SELECT g.RegexGroupID, g.GroupName, g.Description FROM VelvimexRegexGroup g ORDER BY g.RegexGroupID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIRgxGrp;
GO
CREATE OR REPLACE FUNCTION velvimexIRgxGrp(
    GroupName text DEFAULT NULL,
    DESCRIPTION text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexRegexGroup (GroupName, Description)
    VALUES (velvimexIRgxGrp.GroupName, velvimexIRgxGrp.Description)
    RETURNING RegexGroupID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexURgxGrp;
GO
CREATE OR REPLACE FUNCTION velvimexURgxGrp(
    RegexGroupID integer DEFAULT NULL,
    GroupName text DEFAULT NULL,
    DESCRIPTION text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexRegexGroup
    SET GroupName = velvimexURgxGrp.GroupName,
        Description = velvimexURgxGrp.Description
    WHERE RegexGroupID = velvimexURgxGrp.RegexGroupID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDRgxGrp;
GO
CREATE OR REPLACE FUNCTION velvimexDRgxGrp(
    regexGroupID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexRegexGroupMap WHERE GroupID = velvimexDRgxGrp.regexGroupID;
DELETE FROM VelvimexRegexGroup WHERE RegexGroupID = velvimexDRgxGrp.regexGroupID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIRgxGrpMap;
GO
CREATE OR REPLACE FUNCTION velvimexIRgxGrpMap(
    RegexID integer DEFAULT NULL,
    GroupID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexRegexGroupMap (RegexID, GroupID)
    VALUES (velvimexIRgxGrpMap.RegexID, velvimexIRgxGrpMap.GroupID)
    RETURNING RegexGroupMapID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDRgxGrpMap;
GO
CREATE OR REPLACE FUNCTION velvimexDRgxGrpMap(
    RegexGroupMapID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexRegexGroupMap WHERE RegexGroupMapID = velvimexDRgxGrpMap.RegexGroupMapID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDRgxGrpMapByGrpID;
GO
CREATE OR REPLACE FUNCTION velvimexDRgxGrpMapByGrpID(
    GroupID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexRegexGroupMap WHERE GroupID = velvimexDRgxGrpMapByGrpID.GroupID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDRgxGrpMapByRgxIDAndGrpID;
GO
CREATE OR REPLACE FUNCTION velvimexDRgxGrpMapByRgxIDAndGrpID(
    RegexID integer DEFAULT NULL,
    GroupID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexRegexGroupMap WHERE RegexID = velvimexDRgxGrpMapByRgxIDAndGrpID.RegexID AND GroupID = velvimexDRgxGrpMapByRgxIDAndGrpID.GroupID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGRepTyp;
GO
CREATE OR REPLACE FUNCTION velvimexGRepTyp(
    TYPEID integer DEFAULT NULL)
RETURNS TABLE ("TypeID" integer, "Name" text, "Description" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT r.TypeID, r.Name, r.Description, r.Active FROM VelvimexReplacementType r WHERE r.TypeID = velvimexGRepTyp.TYPEID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllRepTyps;
GO
CREATE OR REPLACE FUNCTION velvimexGAllRepTyps()
RETURNS TABLE ("TypeID" integer, "Name" text, "Description" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT r.TypeID, r.Name, r.Description, r.Active FROM VelvimexReplacementType r ORDER BY r.TypeID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIRepTyp;
GO
CREATE OR REPLACE FUNCTION velvimexIRepTyp(
    Name text DEFAULT NULL,
    DESCRIPTION text DEFAULT NULL,
    ACTIVE boolean DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexReplacementType (Name, Description, Active)
    VALUES (velvimexIRepTyp.Name, velvimexIRepTyp.Description, velvimexIRepTyp.Active)
    RETURNING TypeID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexURepTyp;
GO
CREATE OR REPLACE FUNCTION velvimexURepTyp(
    TYPEID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    DESCRIPTION text DEFAULT NULL,
    ACTIVE boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexReplacementType
    SET Name = velvimexURepTyp.Name,
        Description = velvimexURepTyp.Description,
        Active = velvimexURepTyp.Active
    WHERE TypeID = velvimexURepTyp.TYPEID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDReplTyp;
GO
CREATE OR REPLACE FUNCTION velvimexDReplTyp(
    TYPEID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexReplacementTypeFromToLookup WHERE ReplacementTypeID = velvimexDReplTyp.TYPEID;
DELETE FROM VelvimexReplacementType WHERE TypeID = velvimexDReplTyp.TYPEID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGRepTypFrmToLkUp;
GO
CREATE OR REPLACE FUNCTION velvimexGRepTypFrmToLkUp(
    FromToID integer DEFAULT NULL)
RETURNS TABLE ("FromToID" integer, "ReplacementTypeID" integer, "ReplacementGroupID" integer, "FromValue" text, "ToValue" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT l.FromToID, l.ReplacementTypeID, l.ReplacementGroupID, l.FromValue, l.ToValue, l.Active FROM VelvimexReplacementTypeFromToLookup l WHERE l.FromToID = velvimexGRepTypFrmToLkUp.FROMTOID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllRepLkUpValuesByTypID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllRepLkUpValuesByTypID(
    ReplacementTypeID integer DEFAULT NULL)
RETURNS TABLE ("FromToID" integer, "ReplacementTypeID" integer, "ReplacementGroupID" integer, "FromValue" text, "ToValue" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT l.FromToID, l.ReplacementTypeID, l.ReplacementGroupID, l.FromValue, l.ToValue, l.Active FROM VelvimexReplacementTypeFromToLookup l WHERE l.ReplacementTypeID = velvimexGAllRepLkUpValuesByTypID.ReplacementTypeID
    ORDER BY l.FromToID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIRepTypFrmToLkUp;
GO
CREATE OR REPLACE FUNCTION velvimexIRepTypFrmToLkUp(
    REPLACEMENTTYPEID integer DEFAULT NULL,
    REPLACEMENTGROUPID integer DEFAULT NULL,
    FROMVALUE text DEFAULT NULL,
    TOVALUE text DEFAULT NULL,
    ACTIVE boolean DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexReplacementTypeFromToLookup (ReplacementTypeID, ReplacementGroupID, FromValue, ToValue, Active)
    VALUES (velvimexIRepTypFrmToLkUp.ReplacementTypeID, velvimexIRepTypFrmToLkUp.ReplacementGroupID, velvimexIRepTypFrmToLkUp.FromValue, velvimexIRepTypFrmToLkUp.ToValue, velvimexIRepTypFrmToLkUp.Active)
    RETURNING FromToID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexURepTypFrmToLkUp;
GO
CREATE OR REPLACE FUNCTION velvimexURepTypFrmToLkUp(
    FROMTOID integer DEFAULT NULL,
    REPLACEMENTTYPEID integer DEFAULT NULL,
    REPLACEMENTGROUPID integer DEFAULT NULL,
    FROMVALUE text DEFAULT NULL,
    TOVALUE text DEFAULT NULL,
    ACTIVE boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexReplacementTypeFromToLookup
    SET ReplacementTypeID = velvimexURepTypFrmToLkUp.ReplacementTypeID,
        ReplacementGroupID = velvimexURepTypFrmToLkUp.ReplacementGroupID,
        FromValue = velvimexURepTypFrmToLkUp.FromValue,
        ToValue = velvimexURepTypFrmToLkUp.ToValue,
        Active = velvimexURepTypFrmToLkUp.Active
    WHERE FromToID = velvimexURepTypFrmToLkUp.FromToID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDReplTypFrmToLkUp;
GO
CREATE OR REPLACE FUNCTION velvimexDReplTypFrmToLkUp(
    FROMTOID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexReplacementTypeFromToLookup WHERE FromToID = velvimexDReplTypFrmToLkUp.FROMTOID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDAllReplTypFrmToLkUpByTypID;
GO
CREATE OR REPLACE FUNCTION velvimexDAllReplTypFrmToLkUpByTypID(
    REPLACEMENTTYPEID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexReplacementTypeFromToLookup WHERE ReplacementTypeID = velvimexDAllReplTypFrmToLkUpByTypID.REPLACEMENTTYPEID;
$$;
GO

DROP FUNCTION IF EXISTS VelvimexGenReplacementGroupName;
GO
CREATE OR REPLACE FUNCTION VelvimexGenReplacementGroupName()
RETURNS void
LANGUAGE sql
AS $$
-- Run after rows were added without a group: the rows of one replacement type that share a
-- ToValue form one group, numbered 1, 2, ... per type in ToValue order; rows with no ToValue
-- yet are in group 0.
UPDATE VelvimexReplacementTypeFromToLookup l
    SET ReplacementGroupID = g.GroupID
    FROM (SELECT x.FromToID,
                 CASE WHEN coalesce(x.ToValue, '') = '' THEN 0
                      ELSE dense_rank() OVER (PARTITION BY x.ReplacementTypeID, coalesce(x.ToValue, '') = ''
                                              ORDER BY x.ToValue)::integer
                 END AS GroupID
          FROM VelvimexReplacementTypeFromToLookup x) g
    WHERE g.FromToID = l.FromToID
      AND l.ReplacementGroupID IS DISTINCT FROM g.GroupID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGDupingStandTyp;
GO
CREATE OR REPLACE FUNCTION velvimexGDupingStandTyp(
    TYPEID integer DEFAULT NULL)
RETURNS TABLE ("TypeID" integer, "Name" text, "Description" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT d.TypeID, d.Name, d.Description, d.Active FROM VelvimexDupingStandType d WHERE d.TypeID = velvimexGDupingStandTyp.TYPEID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllDupingStandTyps;
GO
CREATE OR REPLACE FUNCTION velvimexGAllDupingStandTyps()
RETURNS TABLE ("TypeID" integer, "Name" text, "Description" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT d.TypeID, d.Name, d.Description, d.Active FROM VelvimexDupingStandType d ORDER BY d.TypeID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIDupingStandTyp;
GO
CREATE OR REPLACE FUNCTION velvimexIDupingStandTyp(
    Name text DEFAULT NULL,
    DESCRIPTION text DEFAULT NULL,
    ACTIVE boolean DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexDupingStandType (Name, Description, Active)
    VALUES (velvimexIDupingStandTyp.Name, velvimexIDupingStandTyp.Description, velvimexIDupingStandTyp.Active)
    RETURNING TypeID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUDupingStandTyp;
GO
CREATE OR REPLACE FUNCTION velvimexUDupingStandTyp(
    TYPEID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    DESCRIPTION text DEFAULT NULL,
    ACTIVE boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexDupingStandType
    SET Name = velvimexUDupingStandTyp.Name,
        Description = velvimexUDupingStandTyp.Description,
        Active = velvimexUDupingStandTyp.Active
    WHERE TypeID = velvimexUDupingStandTyp.TYPEID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDDupingStandTyp;
GO
CREATE OR REPLACE FUNCTION velvimexDDupingStandTyp(
    TYPEID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexDupingStandFromToLookup WHERE DupingStandTypeID = velvimexDDupingStandTyp.TYPEID;
DELETE FROM VelvimexDupingStandType WHERE TypeID = velvimexDDupingStandTyp.TYPEID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGDupingStandFrmToLkUp;
GO
CREATE OR REPLACE FUNCTION velvimexGDupingStandFrmToLkUp(
    FromToID integer DEFAULT NULL)
RETURNS TABLE ("FromToID" integer, "DupingStandTypeID" integer, "DupingStandGroupID" integer, "FromValue" text, "ToValue" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT l.FromToID, l.DupingStandTypeID, l.DupingStandGroupID, l.FromValue, l.ToValue, l.Active FROM VelvimexDupingStandFromToLookup l WHERE l.FromToID = velvimexGDupingStandFrmToLkUp.FromToID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllDupStdLkUpValsByTypID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllDupStdLkUpValsByTypID(
    DupingStandTypeId integer DEFAULT NULL)
RETURNS TABLE ("FromToID" integer, "DupingStandTypeID" integer, "DupingStandGroupID" integer, "FromValue" text, "ToValue" text, "Active" boolean)
LANGUAGE sql
AS $$
SELECT l.FromToID, l.DupingStandTypeID, l.DupingStandGroupID, l.FromValue, l.ToValue, l.Active FROM VelvimexDupingStandFromToLookup l WHERE l.DupingStandTypeID = velvimexGAllDupStdLkUpValsByTypID.DupingStandTypeId
    ORDER BY l.FromToID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIDupingStandFrmToLkUp;
GO
CREATE OR REPLACE FUNCTION velvimexIDupingStandFrmToLkUp(
    DUPINGSTANDTYPEID integer DEFAULT NULL,
    DUPINGSTANDGROUPID integer DEFAULT NULL,
    FROMVALUE text DEFAULT NULL,
    TOVALUE text DEFAULT NULL,
    ACTIVE boolean DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexDupingStandFromToLookup (DupingStandTypeID, DupingStandGroupID, FromValue, ToValue, Active)
    VALUES (velvimexIDupingStandFrmToLkUp.DupingStandTypeID, velvimexIDupingStandFrmToLkUp.DupingStandGroupID, velvimexIDupingStandFrmToLkUp.FromValue, velvimexIDupingStandFrmToLkUp.ToValue, velvimexIDupingStandFrmToLkUp.Active)
    RETURNING FromToID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIDupingStandFrmToLkUpNew;
GO
CREATE OR REPLACE FUNCTION velvimexIDupingStandFrmToLkUpNew(
    ColumnID integer DEFAULT NULL,
    DupingStandTypeID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
-- Adds the values of session column @ColumnID (its latest domain) that type @DupingStandTypeID
-- does not list yet, with an empty ToValue as the other de-dup previews do; returns how many.
WITH added AS (
    INSERT INTO VelvimexDupingStandFromToLookup (DupingStandTypeID, DupingStandGroupID, FromValue, ToValue, Active)
    SELECT DISTINCT velvimexIDupingStandFrmToLkUpNew.DupingStandTypeID, 0, d.Value, '', true
        FROM VelvimexDomainResult d
        WHERE d.ColumnID = velvimexIDupingStandFrmToLkUpNew.ColumnID
          AND d.JobID = (SELECT max(x.JobID) FROM VelvimexDomainResult x WHERE x.ColumnID = velvimexIDupingStandFrmToLkUpNew.ColumnID)
          AND trim(coalesce(d.Value, '')) <> ''
          AND NOT EXISTS (SELECT 1 FROM VelvimexDupingStandFromToLookup l
                              WHERE l.DupingStandTypeID = velvimexIDupingStandFrmToLkUpNew.DupingStandTypeID AND l.FromValue = d.Value)
    RETURNING 1)
SELECT count(*)::integer FROM added;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUDupingStandFrmToLkUp;
GO
CREATE OR REPLACE FUNCTION velvimexUDupingStandFrmToLkUp(
    FROMTOID integer DEFAULT NULL,
    DUPINGSTANDTYPEID integer DEFAULT NULL,
    DUPINGSTANDGROUPID integer DEFAULT NULL,
    FROMVALUE text DEFAULT NULL,
    TOVALUE text DEFAULT NULL,
    ACTIVE boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexDupingStandFromToLookup
    SET DupingStandTypeID = velvimexUDupingStandFrmToLkUp.DupingStandTypeID,
        DupingStandGroupID = velvimexUDupingStandFrmToLkUp.DupingStandGroupID,
        FromValue = velvimexUDupingStandFrmToLkUp.FromValue,
        ToValue = velvimexUDupingStandFrmToLkUp.ToValue,
        Active = velvimexUDupingStandFrmToLkUp.Active
    WHERE FromToID = velvimexUDupingStandFrmToLkUp.FromToID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDDupingStandFrmToLkUp;
GO
CREATE OR REPLACE FUNCTION velvimexDDupingStandFrmToLkUp(
    FROMTOID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexDupingStandFromToLookup WHERE FromToID = velvimexDDupingStandFrmToLkUp.FROMTOID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDAllDupStdFrmToLkUpByTypID;
GO
CREATE OR REPLACE FUNCTION velvimexDAllDupStdFrmToLkUpByTypID(
    DUPINGSTANDTYPEID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexDupingStandFromToLookup WHERE DupingStandTypeID = velvimexDAllDupStdFrmToLkUpByTypID.DUPINGSTANDTYPEID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGDupColumnIDInDomain;
GO
CREATE OR REPLACE FUNCTION velvimexGDupColumnIDInDomain(
    ColumnID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
-- Non-zero when the column has domain results.
SELECT count(*)::integer FROM VelvimexDomainResult d WHERE d.ColumnID = velvimexGDupColumnIDInDomain.ColumnID;
$$;
GO

DROP FUNCTION IF EXISTS VelvimexGenDupingStandGroupName;
GO
CREATE OR REPLACE FUNCTION VelvimexGenDupingStandGroupName()
RETURNS void
LANGUAGE sql
AS $$
-- Run after rows were added without a group: the rows of one de-dup standardize type that share
-- a ToValue form one group, numbered 1, 2, ... per type in ToValue order; rows with no ToValue
-- yet are in group 0.
UPDATE VelvimexDupingStandFromToLookup l
    SET DupingStandGroupID = g.GroupID
    FROM (SELECT x.FromToID,
                 CASE WHEN coalesce(x.ToValue, '') = '' THEN 0
                      ELSE dense_rank() OVER (PARTITION BY x.DupingStandTypeID, coalesce(x.ToValue, '') = ''
                                              ORDER BY x.ToValue)::integer
                 END AS GroupID
          FROM VelvimexDupingStandFromToLookup x) g
    WHERE g.FromToID = l.FromToID
      AND l.DupingStandGroupID IS DISTINCT FROM g.GroupID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGStndRizPrview;
GO
CREATE OR REPLACE FUNCTION velvimexGStndRizPrview(
    PreviewID integer DEFAULT NULL)
RETURNS TABLE ("PreviewID" integer, "MapColumnActionID" integer, "TimeRun" timestamp, "RunStandardize" boolean)
LANGUAGE sql
AS $$
SELECT p.PreviewID, p.MapColumnActionID, p.TimeRun, p.RunStandardize FROM VelvimexStandardizePreview p WHERE p.PreviewID = velvimexGStndRizPrview.PreviewID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGStndRizPrviewByMcaID;
GO
CREATE OR REPLACE FUNCTION velvimexGStndRizPrviewByMcaID(
    MAPCOLUMNACTIONID integer DEFAULT NULL)
RETURNS TABLE ("PreviewID" integer, "MapColumnActionID" integer, "TimeRun" timestamp, "RunStandardize" boolean)
LANGUAGE sql
AS $$
-- The action's latest preview.
SELECT p.PreviewID, p.MapColumnActionID, p.TimeRun, p.RunStandardize FROM VelvimexStandardizePreview p WHERE p.MapColumnActionID = velvimexGStndRizPrviewByMcaID.MAPCOLUMNACTIONID
    ORDER BY p.PreviewID DESC LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIStndRizPrview;
GO
CREATE OR REPLACE FUNCTION velvimexIStndRizPrview(
    MapColumnActionID integer DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    RunStandardize boolean DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexStandardizePreview (MapColumnActionID, TimeRun, RunStandardize)
    VALUES (velvimexIStndRizPrview.MapColumnActionID, velvimexIStndRizPrview.TimeRun, velvimexIStndRizPrview.RunStandardize)
    RETURNING PreviewID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUStndRizPrview;
GO
CREATE OR REPLACE FUNCTION velvimexUStndRizPrview(
    PreviewID integer DEFAULT NULL,
    MapColumnActionID integer DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    RunStandardize boolean DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexStandardizePreview
    SET MapColumnActionID = velvimexUStndRizPrview.MapColumnActionID,
        TimeRun = velvimexUStndRizPrview.TimeRun,
        RunStandardize = velvimexUStndRizPrview.RunStandardize
    WHERE PreviewID = velvimexUStndRizPrview.PreviewID;
$$;
GO

-- Delete of a preview, with its results.
DROP FUNCTION IF EXISTS velvimexDStndRizPrview;
GO
CREATE OR REPLACE FUNCTION velvimexDStndRizPrview(
    PreviewID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexStandardizePreviewResult WHERE PreviewID = velvimexDStndRizPrview.PreviewID;
DELETE FROM VelvimexStandardizePreview WHERE PreviewID = velvimexDStndRizPrview.PreviewID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDStndRizPrviewRslt;
GO
CREATE OR REPLACE FUNCTION velvimexDStndRizPrviewRslt(
    PreviewResultSID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexStandardizePreviewResult WHERE PreviewResultID = velvimexDStndRizPrviewRslt.PreviewResultSID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDPrviewByMapColActID;
GO
CREATE OR REPLACE FUNCTION velvimexDPrviewByMapColActID(
    MAPCOLUMNACTIONID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexStandardizePreviewResult
    WHERE PreviewID IN (SELECT p.PreviewID FROM VelvimexStandardizePreview p WHERE p.MapColumnActionID = velvimexDPrviewByMapColActID.MAPCOLUMNACTIONID);
DELETE FROM VelvimexStandardizePreview WHERE MapColumnActionID = velvimexDPrviewByMapColActID.MAPCOLUMNACTIONID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIStndRizPrviewRslt;
GO
CREATE OR REPLACE FUNCTION velvimexIStndRizPrviewRslt(
    PreviewID integer DEFAULT NULL,
    PreviewValue text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexStandardizePreviewResult (PreviewID, PreviewValue)
    VALUES (velvimexIStndRizPrviewRslt.PreviewID, velvimexIStndRizPrviewRslt.PreviewValue)
    RETURNING PreviewResultID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUStndRizPrviewRslt;
GO
CREATE OR REPLACE FUNCTION velvimexUStndRizPrviewRslt(
    PreviewResultsID integer DEFAULT NULL,
    PreviewID integer DEFAULT NULL,
    PreviewValue text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexStandardizePreviewResult
    SET PreviewID = velvimexUStndRizPrviewRslt.PreviewID,
        PreviewValue = velvimexUStndRizPrviewRslt.PreviewValue
    WHERE PreviewResultID = velvimexUStndRizPrviewRslt.PreviewResultsID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGPrviewRsltCn;
GO
CREATE OR REPLACE FUNCTION velvimexGPrviewRsltCn(
    PreviewID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
SELECT count(*)::integer FROM VelvimexStandardizePreviewResult r WHERE r.PreviewID = velvimexGPrviewRsltCn.PreviewID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIStndRizPrviewRsltNew;
GO
CREATE OR REPLACE FUNCTION velvimexIStndRizPrviewRsltNew(
    ColumnID integer DEFAULT NULL,
    PreviewID integer DEFAULT NULL,
    ReplacementTypeID integer DEFAULT NULL,
    MapID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
-- Records, under preview @PreviewID, the values of session column @ColumnID (its latest domain
-- in map @MapID) that replacement type @ReplacementTypeID does not know yet; returns how many
-- (the caller treats a non-zero answer as "new entries exist").
WITH added AS (
    INSERT INTO VelvimexStandardizePreviewResult (PreviewID, PreviewValue)
    SELECT DISTINCT velvimexIStndRizPrviewRsltNew.PreviewID, d.Value
        FROM VelvimexDomainResult d
        WHERE d.ColumnID = velvimexIStndRizPrviewRsltNew.ColumnID
          AND d.JobID = (SELECT max(x.JobID) FROM VelvimexDomainResult x
                             JOIN VelvimexJob j ON j.JobID = x.JobID
                             WHERE x.ColumnID = velvimexIStndRizPrviewRsltNew.ColumnID AND j.MapID = velvimexIStndRizPrviewRsltNew.MapID)
          AND trim(coalesce(d.Value, '')) <> ''
          AND NOT EXISTS (SELECT 1 FROM VelvimexReplacementTypeFromToLookup l
                              WHERE l.ReplacementTypeID = velvimexIStndRizPrviewRsltNew.ReplacementTypeID AND l.FromValue = d.Value)
    RETURNING 1)
SELECT count(*)::integer FROM added;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGStdColumnIDInDomain;
GO
CREATE OR REPLACE FUNCTION velvimexGStdColumnIDInDomain(
    ColumnID integer DEFAULT NULL,
    MapID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
-- Non-zero when the column has domain results from a job of map @MapID.
SELECT count(*)::integer FROM VelvimexDomainResult d
    JOIN VelvimexJob j ON j.JobID = d.JobID
    WHERE d.ColumnID = velvimexGStdColumnIDInDomain.ColumnID AND j.MapID = velvimexGStdColumnIDInDomain.MapID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexMgrteStndRizPrviewRslt;
GO
CREATE OR REPLACE FUNCTION velvimexMgrteStndRizPrviewRslt(
    MAPCOLUMNACTIONID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
-- Moves the values of the action's latest preview into its replacement type's lookup as rows
-- still to be given a ToValue, then clears them from the preview.
INSERT INTO VelvimexReplacementTypeFromToLookup (ReplacementTypeID, ReplacementGroupID, FromValue, ToValue, Active)
SELECT DISTINCT a.ReplacementTypeID, 0, r.PreviewValue, NULL::text, true
    FROM VelvimexStandardizePreviewResult r
    JOIN VelvimexStandardizePreview p ON p.PreviewID = r.PreviewID
    JOIN VelvimexMapColumnAction a ON a.MapColumnActionID = p.MapColumnActionID
    WHERE p.PreviewID = (SELECT max(q.PreviewID) FROM VelvimexStandardizePreview q WHERE q.MapColumnActionID = velvimexMgrteStndRizPrviewRslt.MAPCOLUMNACTIONID)
      AND NOT EXISTS (SELECT 1 FROM VelvimexReplacementTypeFromToLookup l
                          WHERE l.ReplacementTypeID = a.ReplacementTypeID AND l.FromValue = r.PreviewValue);
DELETE FROM VelvimexStandardizePreviewResult
    WHERE PreviewID = (SELECT max(q.PreviewID) FROM VelvimexStandardizePreview q WHERE q.MapColumnActionID = velvimexMgrteStndRizPrviewRslt.MAPCOLUMNACTIONID);
$$;
GO

DROP FUNCTION IF EXISTS velvimexIUser;
GO
CREATE OR REPLACE FUNCTION velvimexIUser(
    UserID text DEFAULT NULL,
    Password text DEFAULT NULL,
    UserName text DEFAULT NULL,
    Email text DEFAULT NULL,
    SecurityQuestion text DEFAULT NULL,
    Answer text DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexAdminUser (UserID, Password, UserName, Email, SecurityQuestion, Answer, TimeRun)
    VALUES (velvimexIUser.UserID, velvimexIUser.Password, velvimexIUser.UserName, velvimexIUser.Email, velvimexIUser.SecurityQuestion, velvimexIUser.Answer, velvimexIUser.TimeRun)
    RETURNING SerialID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUUser;
GO
CREATE OR REPLACE FUNCTION velvimexUUser(
    UserID text DEFAULT NULL,
    Password text DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
-- Change of password: the user is found by the (encrypted) user id.
UPDATE VelvimexAdminUser SET Password = velvimexUUser.Password, TimeRun = velvimexUUser.TimeRun WHERE UserID = velvimexUUser.UserID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGUserRslt;
GO
CREATE OR REPLACE FUNCTION velvimexGUserRslt(
    UserID text DEFAULT NULL)
RETURNS TABLE ("SerialID" integer, "UserID" text, "Password" text, "UserName" text, "Email" text, "SecurityQuestion" text, "Answer" text, "TimeRun" timestamp)
LANGUAGE sql
AS $$
SELECT u.SerialID, u.UserID, u.Password, u.UserName, u.Email, u.SecurityQuestion, u.Answer, u.TimeRun FROM VelvimexAdminUser u WHERE u.UserID = velvimexGUserRslt.UserID ORDER BY u.SerialID LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGUserRsltByEmail;
GO
CREATE OR REPLACE FUNCTION velvimexGUserRsltByEmail(
    Email text DEFAULT NULL)
RETURNS TABLE ("SerialID" integer, "UserID" text, "Password" text, "UserName" text, "Email" text, "SecurityQuestion" text, "Answer" text, "TimeRun" timestamp)
LANGUAGE sql
AS $$
SELECT u.SerialID, u.UserID, u.Password, u.UserName, u.Email, u.SecurityQuestion, u.Answer, u.TimeRun FROM VelvimexAdminUser u WHERE lower(u.Email) = lower(velvimexGUserRsltByEmail.Email) ORDER BY u.SerialID LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGUsrPFile;
GO
CREATE OR REPLACE FUNCTION velvimexGUsrPFile(
    UserProfileID integer DEFAULT NULL)
RETURNS TABLE ("UserProfileID" integer, "Name" text, "Description" text)
LANGUAGE sql
AS $$
SELECT u.UserProfileID, u.Name, u.Description FROM VelvimexUserProfile u WHERE u.UserProfileID = velvimexGUsrPFile.UserProfileID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllUsrPfile;
GO
CREATE OR REPLACE FUNCTION velvimexGAllUsrPfile()
RETURNS TABLE ("UserProfileID" integer, "Name" text, "Description" text)
LANGUAGE sql
AS $$
SELECT u.UserProfileID, u.Name, u.Description FROM VelvimexUserProfile u ORDER BY u.UserProfileID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIUsrPFile;
GO
CREATE OR REPLACE FUNCTION velvimexIUsrPFile(
    Name text DEFAULT NULL,
    Description text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexUserProfile (Name, Description)
    VALUES (velvimexIUsrPFile.Name, velvimexIUsrPFile.Description)
    RETURNING UserProfileID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUUsrPFile;
GO
CREATE OR REPLACE FUNCTION velvimexUUsrPFile(
    UserProfileID integer DEFAULT NULL,
    Name text DEFAULT NULL,
    Description text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexUserProfile
    SET Name = velvimexUUsrPFile.Name,
        Description = velvimexUUsrPFile.Description
    WHERE UserProfileID = velvimexUUsrPFile.UserProfileID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDUsrPFile;
GO
CREATE OR REPLACE FUNCTION velvimexDUsrPFile(
    UserProfileID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexUserProfileSetting WHERE UserProfileID = velvimexDUsrPFile.UserProfileID;
DELETE FROM VelvimexUserProfile WHERE UserProfileID = velvimexDUsrPFile.UserProfileID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGUsrPFileSttng;
GO
CREATE OR REPLACE FUNCTION velvimexGUsrPFileSttng(
    UserProfileSettingID integer DEFAULT NULL)
RETURNS TABLE ("UserProfileSettingID" integer, "UserProfileID" integer, "LoggingDirectory" text, "UseLogging" boolean, "UIDebugMode" boolean, "DomainPatternUpperBound" integer, "UniquePercentUpperBound" integer, "UseFastDomainMethod" boolean, "UseFastRelationshipMethod" boolean, "StandardizeUpperBound" integer)
LANGUAGE sql
AS $$
SELECT s.UserProfileSettingID, s.UserProfileID, s.LoggingDirectory, s.UseLogging, s.UIDebugMode, s.DomainPatternUpperBound, s.UniquePercentUpperBound, s.UseFastDomainMethod, s.UseFastRelationshipMethod, s.StandardizeUpperBound FROM VelvimexUserProfileSetting s WHERE s.UserProfileSettingID = velvimexGUsrPFileSttng.UserProfileSettingID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGUsrPFileSttngByUsrPFileID;
GO
CREATE OR REPLACE FUNCTION velvimexGUsrPFileSttngByUsrPFileID(
    USERPROFILEID integer DEFAULT NULL)
RETURNS TABLE ("UserProfileSettingID" integer, "UserProfileID" integer, "LoggingDirectory" text, "UseLogging" boolean, "UIDebugMode" boolean, "DomainPatternUpperBound" integer, "UniquePercentUpperBound" integer, "UseFastDomainMethod" boolean, "UseFastRelationshipMethod" boolean, "StandardizeUpperBound" integer)
LANGUAGE sql
AS $$
SELECT s.UserProfileSettingID, s.UserProfileID, s.LoggingDirectory, s.UseLogging, s.UIDebugMode, s.DomainPatternUpperBound, s.UniquePercentUpperBound, s.UseFastDomainMethod, s.UseFastRelationshipMethod, s.StandardizeUpperBound FROM VelvimexUserProfileSetting s WHERE s.UserProfileID = velvimexGUsrPFileSttngByUsrPFileID.USERPROFILEID
    ORDER BY s.UserProfileSettingID DESC LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllUsrPFileSttng;
GO
CREATE OR REPLACE FUNCTION velvimexGAllUsrPFileSttng()
RETURNS TABLE ("UserProfileSettingID" integer, "UserProfileID" integer, "LoggingDirectory" text, "UseLogging" boolean, "UIDebugMode" boolean, "DomainPatternUpperBound" integer, "UniquePercentUpperBound" integer, "UseFastDomainMethod" boolean, "UseFastRelationshipMethod" boolean, "StandardizeUpperBound" integer)
LANGUAGE sql
AS $$
SELECT s.UserProfileSettingID, s.UserProfileID, s.LoggingDirectory, s.UseLogging, s.UIDebugMode, s.DomainPatternUpperBound, s.UniquePercentUpperBound, s.UseFastDomainMethod, s.UseFastRelationshipMethod, s.StandardizeUpperBound FROM VelvimexUserProfileSetting s ORDER BY s.UserProfileSettingID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIUsrPFileSttng;
GO
CREATE OR REPLACE FUNCTION velvimexIUsrPFileSttng(
    USERPROFILEID integer DEFAULT NULL,
    LOGGINGDIRECTORY text DEFAULT NULL,
    USELOGGING boolean DEFAULT NULL,
    UIDEBUGMODE boolean DEFAULT NULL,
    DOMAINPATTERNUPPERBOUND integer DEFAULT NULL,
    UNIQUEPERCENTUPPERBOUND integer DEFAULT NULL,
    USEFASTDOMAINMETHOD boolean DEFAULT NULL,
    USEFASTRELATIONSHIPMETHOD boolean DEFAULT NULL,
    STANDARDIZEUPPERBOUND integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexUserProfileSetting (UserProfileID, LoggingDirectory, UseLogging, UIDebugMode, DomainPatternUpperBound, UniquePercentUpperBound, UseFastDomainMethod, UseFastRelationshipMethod, StandardizeUpperBound)
    VALUES (velvimexIUsrPFileSttng.UserProfileID, velvimexIUsrPFileSttng.LoggingDirectory, velvimexIUsrPFileSttng.UseLogging, velvimexIUsrPFileSttng.UIDebugMode, velvimexIUsrPFileSttng.DomainPatternUpperBound, velvimexIUsrPFileSttng.UniquePercentUpperBound, velvimexIUsrPFileSttng.UseFastDomainMethod, velvimexIUsrPFileSttng.UseFastRelationshipMethod, velvimexIUsrPFileSttng.StandardizeUpperBound)
    RETURNING UserProfileSettingID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUUsrPFileSttng;
GO
CREATE OR REPLACE FUNCTION velvimexUUsrPFileSttng(
    USERPROFILESETTINGID integer DEFAULT NULL,
    USERPROFILEID integer DEFAULT NULL,
    LOGGINGDIRECTORY text DEFAULT NULL,
    USELOGGING boolean DEFAULT NULL,
    UIDEBUGMODE boolean DEFAULT NULL,
    DOMAINPATTERNUPPERBOUND integer DEFAULT NULL,
    UNIQUEPERCENTUPPERBOUND integer DEFAULT NULL,
    USEFASTDOMAINMETHOD boolean DEFAULT NULL,
    USEFASTRELATIONSHIPMETHOD boolean DEFAULT NULL,
    STANDARDIZEUPPERBOUND integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexUserProfileSetting
    SET UserProfileID = velvimexUUsrPFileSttng.UserProfileID,
        LoggingDirectory = velvimexUUsrPFileSttng.LoggingDirectory,
        UseLogging = velvimexUUsrPFileSttng.UseLogging,
        UIDebugMode = velvimexUUsrPFileSttng.UIDebugMode,
        DomainPatternUpperBound = velvimexUUsrPFileSttng.DomainPatternUpperBound,
        UniquePercentUpperBound = velvimexUUsrPFileSttng.UniquePercentUpperBound,
        UseFastDomainMethod = velvimexUUsrPFileSttng.UseFastDomainMethod,
        UseFastRelationshipMethod = velvimexUUsrPFileSttng.UseFastRelationshipMethod,
        StandardizeUpperBound = velvimexUUsrPFileSttng.StandardizeUpperBound
    WHERE UserProfileSettingID = velvimexUUsrPFileSttng.UserProfileSettingID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDUsrPFileSttng;
GO
CREATE OR REPLACE FUNCTION velvimexDUsrPFileSttng(
    UserProfileSettingID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexUserProfileSetting WHERE UserProfileSettingID = velvimexDUsrPFileSttng.UserProfileSettingID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGCycOpr;
GO
CREATE OR REPLACE FUNCTION velvimexGCycOpr(
    CYCLONEOPERATIONID integer DEFAULT NULL)
RETURNS TABLE ("CycloneOperationID" integer, "MapColumnActionID" integer, "SerializedCycloneOperation" text, "OverwriteOriginalValue" boolean, "TimeRun" timestamp, "ColumnID" integer)
LANGUAGE sql
AS $$
SELECT o.CycloneOperationID, o.MapColumnActionID, o.SerializedCycloneOperation, o.OverwriteOriginalValue, o.TimeRun, o.ColumnID FROM VelvimexCycloneOperation o WHERE o.CycloneOperationID = velvimexGCycOpr.CYCLONEOPERATIONID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllCycOprByMcaIDColID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllCycOprByMcaIDColID(
    MAPCOLUMNACTIONID integer DEFAULT NULL,
    COLUMNACTIONID integer DEFAULT NULL)
RETURNS TABLE ("CycloneOperationID" integer, "MapColumnActionID" integer, "SerializedCycloneOperation" text, "OverwriteOriginalValue" boolean, "TimeRun" timestamp, "ColumnID" integer)
LANGUAGE sql
AS $$
-- The operations of map column action @MAPCOLUMNACTIONID on column @COLUMNACTIONID.
SELECT o.CycloneOperationID, o.MapColumnActionID, o.SerializedCycloneOperation, o.OverwriteOriginalValue, o.TimeRun, o.ColumnID FROM VelvimexCycloneOperation o
    WHERE o.MapColumnActionID = velvimexGAllCycOprByMcaIDColID.MAPCOLUMNACTIONID AND o.ColumnID = velvimexGAllCycOprByMcaIDColID.COLUMNACTIONID
    ORDER BY o.CycloneOperationID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexICycOpr;
GO
CREATE OR REPLACE FUNCTION velvimexICycOpr(
    MAPCOLUMNACTIONID integer DEFAULT NULL,
    SERIALIZEDCYCLONEOPERATION text DEFAULT NULL,
    OVERWRITEORIGINALVALUE boolean DEFAULT NULL,
    TIMERUN timestamp DEFAULT NULL,
    COLUMNID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexCycloneOperation (MapColumnActionID, SerializedCycloneOperation, OverwriteOriginalValue, TimeRun, ColumnID)
    VALUES (velvimexICycOpr.MapColumnActionID, velvimexICycOpr.SerializedCycloneOperation, velvimexICycOpr.OverwriteOriginalValue, velvimexICycOpr.TimeRun, velvimexICycOpr.ColumnID)
    RETURNING CycloneOperationID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUCycOpr;
GO
CREATE OR REPLACE FUNCTION velvimexUCycOpr(
    CYCLONEOPERATIONID integer DEFAULT NULL,
    MAPCOLUMNACTIONID integer DEFAULT NULL,
    SERIALIZEDCYCLONEOPERATION text DEFAULT NULL,
    OVERWRITEORIGINALVALUE boolean DEFAULT NULL,
    TIMERUN timestamp DEFAULT NULL,
    ColumnID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexCycloneOperation
    SET MapColumnActionID = velvimexUCycOpr.MapColumnActionID,
        SerializedCycloneOperation = velvimexUCycOpr.SerializedCycloneOperation,
        OverwriteOriginalValue = velvimexUCycOpr.OverwriteOriginalValue,
        TimeRun = velvimexUCycOpr.TimeRun,
        ColumnID = velvimexUCycOpr.ColumnID
    WHERE CycloneOperationID = velvimexUCycOpr.CycloneOperationID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDCycOpr;
GO
CREATE OR REPLACE FUNCTION velvimexDCycOpr(
    CYCLONEOPERATIONID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexCycloneOperation WHERE CycloneOperationID = velvimexDCycOpr.CYCLONEOPERATIONID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDAllCycOprByMcaID;
GO
CREATE OR REPLACE FUNCTION velvimexDAllCycOprByMcaID(
    MAPCOLUMNACTIONID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexCycloneOperation WHERE MapColumnActionID = velvimexDAllCycOprByMcaID.MAPCOLUMNACTIONID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGDeDupConcatOpr;
GO
CREATE OR REPLACE FUNCTION velvimexGDeDupConcatOpr(
    DeDupConcatOprID integer DEFAULT NULL)
RETURNS TABLE ("DeDupConcatOprID" integer, "MapColumnActionID" integer, "SerializedDeDupConcatOperation" text, "OverwriteOriginalValue" boolean, "TimeRun" timestamp, "TableID" integer)
LANGUAGE sql
AS $$
SELECT o.DeDupConcatOprID, o.MapColumnActionID, o.SerializedDeDupConcatOperation, o.OverwriteOriginalValue, o.TimeRun, o.TableID FROM VelvimexDeDupConcatOperation o WHERE o.DeDupConcatOprID = velvimexGDeDupConcatOpr.DeDupConcatOprID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllDeDupConOprByMcaIDColID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllDeDupConOprByMcaIDColID(
    MapColumnActionID integer DEFAULT NULL,
    TableActionID integer DEFAULT NULL)
RETURNS TABLE ("DeDupConcatOprID" integer, "MapColumnActionID" integer, "SerializedDeDupConcatOperation" text, "OverwriteOriginalValue" boolean, "TimeRun" timestamp, "TableID" integer)
LANGUAGE sql
AS $$
-- The operations of map column action @MapColumnActionID on table @TableActionID.
SELECT o.DeDupConcatOprID, o.MapColumnActionID, o.SerializedDeDupConcatOperation, o.OverwriteOriginalValue, o.TimeRun, o.TableID FROM VelvimexDeDupConcatOperation o
    WHERE o.MapColumnActionID = velvimexGAllDeDupConOprByMcaIDColID.MapColumnActionID AND o.TableID = velvimexGAllDeDupConOprByMcaIDColID.TableActionID
    ORDER BY o.DeDupConcatOprID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIDeDupConcatOpr;
GO
CREATE OR REPLACE FUNCTION velvimexIDeDupConcatOpr(
    MapColumnActionID integer DEFAULT NULL,
    SerializedDeDupConcatOperation text DEFAULT NULL,
    OverwriteOriginalValue boolean DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    TableID integer DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexDeDupConcatOperation (MapColumnActionID, SerializedDeDupConcatOperation, OverwriteOriginalValue, TimeRun, TableID)
    VALUES (velvimexIDeDupConcatOpr.MapColumnActionID, velvimexIDeDupConcatOpr.SerializedDeDupConcatOperation, velvimexIDeDupConcatOpr.OverwriteOriginalValue, velvimexIDeDupConcatOpr.TimeRun, velvimexIDeDupConcatOpr.TableID)
    RETURNING DeDupConcatOprID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUDeDupConcatOpr;
GO
CREATE OR REPLACE FUNCTION velvimexUDeDupConcatOpr(
    DeDupConcatOprID integer DEFAULT NULL,
    MapColumnActionID integer DEFAULT NULL,
    SerializedDeDupConcatOperation text DEFAULT NULL,
    OverwriteOriginalValue boolean DEFAULT NULL,
    TimeRun timestamp DEFAULT NULL,
    TableID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexDeDupConcatOperation
    SET MapColumnActionID = velvimexUDeDupConcatOpr.MapColumnActionID,
        SerializedDeDupConcatOperation = velvimexUDeDupConcatOpr.SerializedDeDupConcatOperation,
        OverwriteOriginalValue = velvimexUDeDupConcatOpr.OverwriteOriginalValue,
        TimeRun = velvimexUDeDupConcatOpr.TimeRun,
        TableID = velvimexUDeDupConcatOpr.TableID
    WHERE DeDupConcatOprID = velvimexUDeDupConcatOpr.DeDupConcatOprID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDDeDupConcatOpr;
GO
CREATE OR REPLACE FUNCTION velvimexDDeDupConcatOpr(
    DeDupConcatOprID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexDeDupConcatOperation WHERE DeDupConcatOprID = velvimexDDeDupConcatOpr.DeDupConcatOprID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDAllDeDupConcatOprByMcaID;
GO
CREATE OR REPLACE FUNCTION velvimexDAllDeDupConcatOprByMcaID(
    MapColumnActionID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexDeDupConcatOperation WHERE MapColumnActionID = velvimexDAllDeDupConcatOprByMcaID.MapColumnActionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGMapTblWhrClse;
GO
CREATE OR REPLACE FUNCTION velvimexGMapTblWhrClse(
    MAPTABLEWHERECLAUSEID integer DEFAULT NULL)
RETURNS TABLE ("MapTableWhereClauseID" integer, "MapID" integer, "TableID" integer, "WhereClause" text)
LANGUAGE sql
AS $$
SELECT w.MapTableWhereClauseID, w.MapID, w.TableID, w.WhereClause FROM VelvimexMapTableWhereClause w WHERE w.MapTableWhereClauseID = velvimexGMapTblWhrClse.MAPTABLEWHERECLAUSEID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllMAPTblWhrClseSByID;
GO
CREATE OR REPLACE FUNCTION velvimexGAllMAPTblWhrClseSByID(
    MAPID integer DEFAULT NULL)
RETURNS TABLE ("MapTableWhereClauseID" integer, "MapID" integer, "TableID" integer, "WhereClause" text)
LANGUAGE sql
AS $$
SELECT w.MapTableWhereClauseID, w.MapID, w.TableID, w.WhereClause FROM VelvimexMapTableWhereClause w WHERE w.MapID = velvimexGAllMAPTblWhrClseSByID.MAPID ORDER BY w.MapTableWhereClauseID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexIMapTblWhrClse;
GO
CREATE OR REPLACE FUNCTION velvimexIMapTblWhrClse(
    MAPID integer DEFAULT NULL,
    TableID integer DEFAULT NULL,
    WHERECLAUSE text DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexMapTableWhereClause (MapID, TableID, WhereClause)
    VALUES (velvimexIMapTblWhrClse.MapID, velvimexIMapTblWhrClse.TableID, velvimexIMapTblWhrClse.WhereClause)
    RETURNING MapTableWhereClauseID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUMapTblWhrClse;
GO
CREATE OR REPLACE FUNCTION velvimexUMapTblWhrClse(
    MAPTABLEWHERECLAUSEID integer DEFAULT NULL,
    MAPID integer DEFAULT NULL,
    TableID integer DEFAULT NULL,
    WHERECLAUSE text DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexMapTableWhereClause
    SET MapID = velvimexUMapTblWhrClse.MapID,
        TableID = velvimexUMapTblWhrClse.TableID,
        WhereClause = velvimexUMapTblWhrClse.WhereClause
    WHERE MapTableWhereClauseID = velvimexUMapTblWhrClse.MapTableWhereClauseID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDMapTblWhereClse;
GO
CREATE OR REPLACE FUNCTION velvimexDMapTblWhereClse(
    MAPTABLEWHERECLAUSEID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexMapTableWhereClause WHERE MapTableWhereClauseID = velvimexDMapTblWhereClse.MAPTABLEWHERECLAUSEID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGCycOptTblCrtor;
GO
CREATE OR REPLACE FUNCTION velvimexGCycOptTblCrtor(
    CYCLONEOUTPUTTABLECREATORID integer DEFAULT NULL)
RETURNS TABLE ("CycloneOutputTableCreatorID" integer, "MapID" integer, "DropExistingTable" boolean, "TableName" text, "TimeRun" timestamp)
LANGUAGE sql
AS $$
SELECT c.CycloneOutputTableCreatorID, c.MapID, c.DropExistingTable, c.TableName, c.TimeRun FROM VelvimexCycloneOutputTableCreator c WHERE c.CycloneOutputTableCreatorID = velvimexGCycOptTblCrtor.CYCLONEOUTPUTTABLECREATORID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGCycOptTblCrtorByMapID;
GO
CREATE OR REPLACE FUNCTION velvimexGCycOptTblCrtorByMapID(
    MAPID integer DEFAULT NULL)
RETURNS TABLE ("CycloneOutputTableCreatorID" integer, "MapID" integer, "DropExistingTable" boolean, "TableName" text, "TimeRun" timestamp)
LANGUAGE sql
AS $$
-- The map's latest output table.
SELECT c.CycloneOutputTableCreatorID, c.MapID, c.DropExistingTable, c.TableName, c.TimeRun FROM VelvimexCycloneOutputTableCreator c WHERE c.MapID = velvimexGCycOptTblCrtorByMapID.MAPID
    ORDER BY c.CycloneOutputTableCreatorID DESC LIMIT 1;
$$;
GO

DROP FUNCTION IF EXISTS velvimexICycOptTblCrtor;
GO
CREATE OR REPLACE FUNCTION velvimexICycOptTblCrtor(
    MAPID integer DEFAULT NULL,
    DROPEXISTINGTABLE boolean DEFAULT NULL,
    TABLENAME text DEFAULT NULL,
    TIMERUN timestamp DEFAULT NULL)
RETURNS integer
LANGUAGE sql
AS $$
INSERT INTO VelvimexCycloneOutputTableCreator (MapID, DropExistingTable, TableName, TimeRun)
    VALUES (velvimexICycOptTblCrtor.MapID, velvimexICycOptTblCrtor.DropExistingTable, velvimexICycOptTblCrtor.TableName, velvimexICycOptTblCrtor.TimeRun)
    RETURNING CycloneOutputTableCreatorID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexUCycOptTblCrtor;
GO
CREATE OR REPLACE FUNCTION velvimexUCycOptTblCrtor(
    CYCLONEOUTPUTTABLECREATORID integer DEFAULT NULL,
    MAPID integer DEFAULT NULL,
    DROPEXISTINGTABLE boolean DEFAULT NULL,
    TABLENAME text DEFAULT NULL,
    TIMERUN timestamp DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
UPDATE VelvimexCycloneOutputTableCreator
    SET MapID = velvimexUCycOptTblCrtor.MapID,
        DropExistingTable = velvimexUCycOptTblCrtor.DropExistingTable,
        TableName = velvimexUCycOptTblCrtor.TableName,
        TimeRun = velvimexUCycOptTblCrtor.TimeRun
    WHERE CycloneOutputTableCreatorID = velvimexUCycOptTblCrtor.CycloneOutputTableCreatorID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDCycOptTblCreator;
GO
CREATE OR REPLACE FUNCTION velvimexDCycOptTblCreator(
    CYCLONEOUTPUTTABLECREATORID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexCycloneOutputTableCreator WHERE CycloneOutputTableCreatorID = velvimexDCycOptTblCreator.CYCLONEOUTPUTTABLECREATORID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexGAllCorAddErrCod;
GO
CREATE OR REPLACE FUNCTION velvimexGAllCorAddErrCod()
RETURNS TABLE ("ID" text, "Description" text)
LANGUAGE sql
AS $$
SELECT e.ID, e.Description FROM VelvimexCorrectAddressErrorCode e ORDER BY e.ID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDRiXref;
GO
CREATE OR REPLACE FUNCTION velvimexDRiXref(
    RiXRefID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexRiXref WHERE RiXRefID = velvimexDRiXref.RiXRefID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDColInfo;
GO
CREATE OR REPLACE FUNCTION velvimexDColInfo(
    ColumnInfoID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
DELETE FROM VelvimexRiXref WHERE ColumnInfoID = velvimexDColInfo.ColumnInfoID;
DELETE FROM VelvimexColumnInfo WHERE ColumnInfoID = velvimexDColInfo.ColumnInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDTblInfo;
GO
CREATE OR REPLACE FUNCTION velvimexDTblInfo(
    TableInfoID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
SELECT velvimexDColInfo(c.ColumnInfoID) FROM VelvimexColumnInfo c WHERE c.TableInfoID = velvimexDTblInfo.TableInfoID;
DELETE FROM VelvimexTableInfo WHERE TableInfoID = velvimexDTblInfo.TableInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDSchInfo;
GO
CREATE OR REPLACE FUNCTION velvimexDSchInfo(
    SchemaInfoID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
SELECT velvimexDTblInfo(t.TableInfoID) FROM VelvimexTableInfo t WHERE t.SchemaInfoID = velvimexDSchInfo.SchemaInfoID;
DELETE FROM VelvimexSchemaInfo WHERE SchemaInfoID = velvimexDSchInfo.SchemaInfoID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDSsionSurvey;
GO
CREATE OR REPLACE FUNCTION velvimexDSsionSurvey(
    SessionSurveyID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
SELECT velvimexDSchInfo(s.SchemaInfoID) FROM VelvimexSchemaInfo s WHERE s.SessionSurveyID = velvimexDSsionSurvey.SessionSurveyID;
DELETE FROM VelvimexSessionSurvey WHERE SessionSurveyID = velvimexDSsionSurvey.SessionSurveyID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDMapColAct;
GO
CREATE OR REPLACE FUNCTION velvimexDMapColAct(
    MapColumnActionID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
-- The action with its cyclone operations and standardize previews.
DELETE FROM VelvimexCycloneOperation WHERE MapColumnActionID = velvimexDMapColAct.MapColumnActionID;
DELETE FROM VelvimexDeDupConcatOperation WHERE MapColumnActionID = velvimexDMapColAct.MapColumnActionID;
SELECT velvimexDPrviewByMapColActID(velvimexDMapColAct.MapColumnActionID);
DELETE FROM VelvimexMapColumnAction WHERE MapColumnActionID = velvimexDMapColAct.MapColumnActionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDJob;
GO
CREATE OR REPLACE FUNCTION velvimexDJob(
    JobID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
-- The job with the results and timings it produced.
DELETE FROM VelvimexJobStat WHERE JobID = velvimexDJob.JobID;
DELETE FROM BrariTixesult WHERE JobID = velvimexDJob.JobID;
DELETE FROM VelvimexDomainResult WHERE JobID = velvimexDJob.JobID;
DELETE FROM VelvimexRelFinderResult WHERE JobID = velvimexDJob.JobID;
DELETE FROM VelvimexFuzzyRelFinderResult WHERE JobID = velvimexDJob.JobID;
DELETE FROM VelvimexJob WHERE JobID = velvimexDJob.JobID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDMap;
GO
CREATE OR REPLACE FUNCTION velvimexDMap(
    MapID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
-- The map with its column actions, jobs (and their results), where clauses and output bookkeeping.
SELECT velvimexDMapColAct(a.MapColumnActionID) FROM VelvimexMapColumnAction a WHERE a.MapID = velvimexDMap.MapID;
SELECT velvimexDJob(j.JobID) FROM VelvimexJob j WHERE j.MapID = velvimexDMap.MapID;
DELETE FROM VelvimexMapTableWhereClause WHERE MapID = velvimexDMap.MapID;
DELETE FROM VelvimexCycloneOutputTableCreator WHERE MapID = velvimexDMap.MapID;
DELETE FROM VelvimexMap WHERE MapID = velvimexDMap.MapID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDCol;
GO
CREATE OR REPLACE FUNCTION velvimexDCol(
    ColumnID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
-- The column with what is kept per column: results, filters and map actions on it.
SELECT velvimexDMapColAct(a.MapColumnActionID) FROM VelvimexMapColumnAction a WHERE a.ColumnID = velvimexDCol.ColumnID;
DELETE FROM VelvimexFilter WHERE ColumnID = velvimexDCol.ColumnID;
DELETE FROM BrariTixesult WHERE ColumnID = velvimexDCol.ColumnID;
DELETE FROM VelvimexDomainResult WHERE ColumnID = velvimexDCol.ColumnID;
DELETE FROM VelvimexRelFinderResult WHERE DriverColumnID = velvimexDCol.ColumnID OR MatchColumnID = velvimexDCol.ColumnID;
DELETE FROM VelvimexFuzzyRelFinderResult WHERE DriverColumnID = velvimexDCol.ColumnID OR MatchColumnID = velvimexDCol.ColumnID;
DELETE FROM VelvimexColumn WHERE ColumnID = velvimexDCol.ColumnID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDTbl;
GO
CREATE OR REPLACE FUNCTION velvimexDTbl(
    TableID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
SELECT velvimexDCol(c.ColumnID) FROM VelvimexColumn c WHERE c.TableID = velvimexDTbl.TableID;
DELETE FROM VelvimexFilter WHERE TableID = velvimexDTbl.TableID;
DELETE FROM VelvimexMapTableWhereClause WHERE TableID = velvimexDTbl.TableID;
DELETE FROM VelvimexTable WHERE TableID = velvimexDTbl.TableID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDSch;
GO
CREATE OR REPLACE FUNCTION velvimexDSch(
    SchemaID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
SELECT velvimexDTbl(t.TableID) FROM VelvimexTable t WHERE t.SchemaID = velvimexDSch.SchemaID;
DELETE FROM VelvimexSchema WHERE SchemaID = velvimexDSch.SchemaID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDSsionSrc;
GO
CREATE OR REPLACE FUNCTION velvimexDSsionSrc(
    SessionSourceID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
SELECT velvimexDSch(s.SchemaID) FROM VelvimexSchema s WHERE s.SessionSourceID = velvimexDSsionSrc.SessionSourceID;
DELETE FROM VelvimexSessionSource WHERE SessionSourceID = velvimexDSsionSrc.SessionSourceID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDSsion;
GO
CREATE OR REPLACE FUNCTION velvimexDSsion(
    SessionID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
-- The session with its sources (schemas, tables, columns), maps and surveys.
SELECT velvimexDMap(m.MapID) FROM VelvimexMap m WHERE m.SessionID = velvimexDSsion.SessionID;
SELECT velvimexDSsionSrc(s.SessionSourceID) FROM VelvimexSessionSource s WHERE s.SessionID = velvimexDSsion.SessionID;
SELECT velvimexDSsionSurvey(v.SessionSurveyID) FROM VelvimexSessionSurvey v WHERE v.SessionID = velvimexDSsion.SessionID;
DELETE FROM VelvimexSession WHERE SessionID = velvimexDSsion.SessionID;
$$;
GO

DROP FUNCTION IF EXISTS velvimexDProject;
GO
CREATE OR REPLACE FUNCTION velvimexDProject(
    ProjectID integer DEFAULT NULL)
RETURNS void
LANGUAGE sql
AS $$
-- The project with its sessions.
SELECT velvimexDSsion(s.SessionID) FROM VelvimexSession s WHERE s.ProjectID = velvimexDProject.ProjectID;
DELETE FROM VelvimexProject WHERE ProjectID = velvimexDProject.ProjectID;
$$;
GO
