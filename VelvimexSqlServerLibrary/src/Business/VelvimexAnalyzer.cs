/*
 * Runs a column-analysis job over the data sources behind a map. RunJob runs six stages in a fixed
 * order: profile, domain, relationship, fuzzy relationship, standardization preview and user
 * statistics. Each stage runs through a JobThread, and the remaining stages are skipped once the
 * repository flag reads true. Run picks the stage's column actions, calls its routine and records
 * the column count and times in a JobStat. Profiling fills per-column statistics from SQL
 * templates whose @Whereclause placeholder takes the table's filter. The domain, relationship and
 * user-statistic routines need the column's latest profile result and throw without one, so
 * Profile must run first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Odbc;

using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business.Interfaces.UserProfile;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using TelraVia;
using TelraVia.Utility;
using TelraVia.Base;
using TelraVia.Exceptions;
using TelraVia.StringComparisons;

namespace TelraVia.Business
{
    /// <summary>
    /// The VELVIMEX Analyzer
    /// </summary>
    public class VelvimexAnalyzer : IVelvimexAnalyzer
    {
        /// <summary>
        /// Chains to the full constructor with the repository's global profile threshold as the
        /// unique-percent threshold and every fast-method and domain-statistic option set to false.
        /// </summary>
        internal VelvimexAnalyzer(IVelvimexJob job)
            : this(job, VelvimexRepository.Instance.iThreshHold, //Global Unique Threshold
            false, false, false, false)
        { }

        private IVelvimexJob _job = null;
        private int _uniqueThreshold = VelvimexRepository.Instance.iThreshHold;  //profile global threshold
        private int _DmnuniqueThreshold = VelvimexRepository.Instance.iDmnThreshHold; //DomainPattern global threshhold
        private int _ReluniqueThreshold = VelvimexRepository.Instance.iRelThreshHold; //Exact Relationship global threshhold
        private int _FReluniqueThreshold = VelvimexRepository.Instance.iFRelThreshHold; //Fuzzy Relationship global threshhold
        private bool _useFastDomain = false;
        private bool _useFastRelationship = false;
        private bool _useFastFuzzyRelationship = false;
        private bool _useDomainStat = false;

        /// <summary>
        /// Keeps the job, the unique-percent threshold and the four option flags. The domain,
        /// relationship and fuzzy-relationship thresholds keep the repository values read when the
        /// instance was created, because this constructor does not touch them.
        /// </summary>
        internal VelvimexAnalyzer(IVelvimexJob job, int UniquePercentThreshold,
                                 bool useFastDomain, bool useFastRelationship,
                                 bool useFastFuzzyRelationship, bool useDomainStat)
        {
            _job = job;
            _uniqueThreshold = UniquePercentThreshold;
            _useFastDomain = useFastDomain;
            _useDomainStat = useDomainStat;
            _useFastRelationship = useFastRelationship;
            _useFastFuzzyRelationship = useFastFuzzyRelationship;
        }

        internal VelvimexAnalyzer() { }

        /// <summary>
        /// Runs the stages one after another, each on a new JobThread built from the same arguments
        /// and the same column action list. Run is called directly, so each stage finishes on the
        /// caller's thread before the next one starts. The stages share no JobThread state and pass
        /// data to each other only through what each one saves to the repository.
        /// </summary>
        public override void RunJob(IVelvimexJob job, List<IVelvimexMapColumnAction> mapColumnActions,
            int uniquePercentThreshold,
            bool useFastDomain,
            bool useFastRelationship,
            bool useFastFuzzyRelationship,
            bool useDomainStat)
        {
            // StartTime is stamped before the first stage. EndTime and Save at the end run however
            // many stages ran, as long as no stage throws.
            job.StartTime = DateTime.Now;
            IVelvimexMap map = job.Parent;

            JobThread thread = null;

            // Profile runs with no flag check before it. It writes each column's latest profile
            // result, which the Domain, Relationship, FuzzyRelationship and UserStat stages look
            // up, and they throw when none exists.
            thread = new JobThread(
                        job,
                        uniquePercentThreshold,
                        useFastDomain,
                        useFastRelationship,
                        useFastFuzzyRelationship,
                        useDomainStat,
                        VelvimexMapAction.Profile,
                        mapColumnActions);
            thread.Run();
            // GetFlag is read after every stage. Once it returns true, the remaining stages are
            // skipped and control falls through to EndTime and Save. Because the test is != true,
            // any other value lets the next stage run.
            if (VelvimexRepository.GetFlag() != true)
            {
                thread = new JobThread(
                                job,
                                uniquePercentThreshold,
                                useFastDomain,
                                useFastRelationship,
                                useFastFuzzyRelationship,
                                useDomainStat,
                                VelvimexMapAction.Domain,
                                mapColumnActions);
                thread.Run();

                if (VelvimexRepository.GetFlag() != true)
                {
                    // The Relationship stage compares each column's PercentUnique from the profile
                    // with the relationship threshold, so which columns it searches depends on the
                    // profile just written.
                    thread = new JobThread(
                                job,
                                uniquePercentThreshold,
                                useFastDomain,
                                useFastRelationship,
                                useFastFuzzyRelationship,
                                useDomainStat,
                                VelvimexMapAction.Relationship,
                                mapColumnActions);
                    thread.Run();

                    if (VelvimexRepository.GetFlag() != true)
                    {
                        thread = new JobThread(
                                    job,
                                    uniquePercentThreshold,
                                    useFastDomain,
                                    useFastRelationship,
                                    useFastFuzzyRelationship,
                                    useDomainStat,
                                    VelvimexMapAction.FuzzyRelationship,
                                    mapColumnActions);
                        thread.Run();

                        if (VelvimexRepository.GetFlag() != true)
                        {
                            // Previews run only for actions that carry a replacement type;
                            // RunStandardizePreview decides what column count this stage reports.
                            thread = new JobThread(
                                         job,
                                         uniquePercentThreshold,
                                         useFastDomain,
                                         useFastRelationship,
                                         useFastFuzzyRelationship,
                                         useDomainStat,
                                         VelvimexMapAction.StandardizeRecommendation,
                                         mapColumnActions);
                            thread.Run();

                            if (VelvimexRepository.GetFlag() != true)
                            {
                                // UserStat runs last, and only if the flag stayed unset through
                                // all five earlier stages.
                                thread = new JobThread(
                                             job,
                                             uniquePercentThreshold,
                                             useFastDomain,
                                             useFastRelationship,
                                             useFastFuzzyRelationship,
                                             useDomainStat,
                                             VelvimexMapAction.UserStat,
                                             mapColumnActions);
                                thread.Run();
                            }
                        }
                    }
                }
            }
            // Reached after the last stage or after an early stop by the flag. An exception from
            // any stage skips both lines, so this call never sets EndTime or saves the job in that
            // case.
            job.EndTime = DateTime.Now;
            job.Save();
        }

        /// <summary>
        /// Unpacks the user's profile settings into the first overload. UniquePercentUpperBound
        /// becomes the threshold that Profile compares PercentUnique against, and the fast-method
        /// flags choose between the two relationship and the two fuzzy-relationship routines.
        /// </summary>
        public override void RunJob(IVelvimexJob job, List<IVelvimexMapColumnAction> mapColumnActions,
            IVelvimexUserProfileSetting userProfileSetting)
        {
            RunJob(job, mapColumnActions,
                userProfileSetting.UniquePercentUpperBound,
                userProfileSetting.UseFastDomainMethod,
                userProfileSetting.UseFastRelationshipMethod,
                userProfileSetting.UseFastFuzzyRelationshipMethod,
                userProfileSetting.UseDomainStatMethod);
        }

        /// <summary>
        /// Holds one stage's run record: job ID, stage name, column count, and start and end times.
        /// Save writes it through a stored procedure. Run creates one per stage and saves it even
        /// when the stage did nothing.
        /// </summary>
        private class JobStat : TelraVia.Base.IVelvimexBase
        {
            int _jobID = 0;
            string _actionName = string.Empty;
            int _columnCount = 0;
            /// <summary>
            /// Both times default to the moment the object is built; Run overwrites them around the
            /// stage.
            /// </summary>
            DateTime _startTime = DateTime.Now;
            DateTime _endTime = DateTime.Now;

            public int JobID
            {
                get { return _jobID; }
                set { _jobID = value; }
            }
            public string ActionName
            {
                get { return _actionName; }
                set { _actionName = value; }
            }
            public int ColumnCount
            {
                get { return _columnCount; }
                set { _columnCount = value; }
            }
            public DateTime StartTime
            {
                get { return _startTime; }
                set { _startTime = value; }
            }
            public DateTime EndTime
            {
                get { return _endTime; }
                set { _endTime = value; }
            }

            /// <summary>
            /// Sends the five properties as typed input parameters to the velvimexIJobStat stored
            /// procedure, on a repository connection taken from the pool.
            /// </summary>
            public void Save()
            {
                IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;
                IDbCommand dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandText = "velvimexIJobStat";
                // A timeout of 0 lets the procedure run with no time limit.
                dbCommand.CommandTimeout = 0;

                IDbDataParameter dbParameter = null;

                dbParameter = dbCommand.CreateParameter();
                dbParameter.ParameterName = "@JobID";
                dbParameter.Value = JobID;
                dbParameter.DbType = DbType.Int32;
                dbParameter.Direction = ParameterDirection.Input;
                dbCommand.Parameters.Add(dbParameter);

                dbParameter = dbCommand.CreateParameter();
                dbParameter.ParameterName = "@ActionName";
                dbParameter.Value = ActionName;
                dbParameter.DbType = DbType.String;
                dbParameter.Direction = ParameterDirection.Input;
                dbCommand.Parameters.Add(dbParameter);

                dbParameter = dbCommand.CreateParameter();
                dbParameter.ParameterName = "@ColumnCount";
                dbParameter.Value = ColumnCount;
                dbParameter.DbType = DbType.Int32;
                dbParameter.Direction = ParameterDirection.Input;
                dbCommand.Parameters.Add(dbParameter);

                dbParameter = dbCommand.CreateParameter();
                dbParameter.ParameterName = "@StartTime";
                dbParameter.Value = StartTime;
                dbParameter.DbType = DbType.DateTime;
                dbParameter.Direction = ParameterDirection.Input;
                dbCommand.Parameters.Add(dbParameter);

                dbParameter = dbCommand.CreateParameter();
                dbParameter.ParameterName = "@EndTime";
                dbParameter.Value = EndTime;
                dbParameter.DbType = DbType.DateTime;
                dbParameter.Direction = ParameterDirection.Input;
                dbCommand.Parameters.Add(dbParameter);

                try
                {
                    // ExecuteScalar is used only to run the procedure, and any value it returns is
                    // dropped.
                    dbCommand.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    // The error is logged and rethrown, so a failed stat save leaves Run and
                    // RunJob. The finally block still hands the connection to DestroyConnection
                    // first.
                    VelvimexLogger.LogError(ex);
                    throw;
                }
                finally
                {
                    VelvimexConnectionPool.DestroyConnection(dbConnection);
                }
            }

            private string BuildJssSqlStatement(JobStat jss)
            {
                StringBuilder sqlClause = new StringBuilder();
                sqlClause.Append("velvimexIJobStat ");
                sqlClause.Append(jss.JobID.ToString() + " , ");
                sqlClause.Append("'" + SqlServerCommon.DelimitCharacterValues(jss.ActionName) + "' , ");
                sqlClause.Append(jss.ColumnCount.ToString() + " , ");
                sqlClause.Append("'" + jss.StartTime + "' , ");
                sqlClause.Append("'" + jss.EndTime + "'");
                return sqlClause.ToString();
            }
        }
        /// <summary>
        /// Runs one stage of a job. Run dispatches on _mapAction to the stage routine, which reads
        /// the column actions, uses the repository's session-column, profile, filter and
        /// column-info objects, queries the sources and saves results. The remaining members are
        /// helpers that build SQL, read scalars or tables, and compute medians, deviations, value
        /// patterns and sound codes.
        /// </summary>
        private class JobThread : TelraVia.Base.IVelvimexBase
        {
            /// <summary>
            /// The caller's full list of column actions; each routine picks out the actions tagged
            /// with its own stage by MapAction.
            /// </summary>
            private List<IVelvimexMapColumnAction> _mapColumnActions = null;


            private IVelvimexJob _job = null;
            /// <summary>
            /// These four thresholds start from the repository's global values. The constructor
            /// overwrites only _uniqueThreshold, so domain, relationship and fuzzy-relationship
            /// filtering always use the repository settings.
            /// </summary>
            private int _uniqueThreshold = VelvimexRepository.Instance.iThreshHold;
            private int _DmnuniqueThreshold = VelvimexRepository.Instance.iDmnThreshHold;
            private int _ReluniqueThreshold = VelvimexRepository.Instance.iRelThreshHold;
            private int _FReluniqueThreshold = VelvimexRepository.Instance.iFRelThreshHold;

            private bool _useFastDomain = false;
            private bool _useFastRelationship = false;
            private bool _useFastFuzzyRelationship = false;
            private bool _useDomainStat = false;

            /// <summary>
            /// Chooses the routine in Run. Inside GetAndSaveCounts it also decides whether counts
            /// are saved as relationship or as fuzzy-relationship results.
            /// </summary>
            private VelvimexMapAction _mapAction = VelvimexMapAction.None;


            //Assume all checks are in the same unit. So just tune one thread timestamp.
            private DateTime _useRelationshipTimeRun = DateTime.Now;
            /// <summary>
            /// RunFastRelFinder and RunFastFuzzyRelFinder stamp these at their start. Every insert
            /// call made during that run reads the same stamp, so all rows from one run share a
            /// TimeRun.
            /// </summary>
            private DateTime _useFuzzyRelationshipTimeRun = DateTime.Now;

            private JobThread() { }
            /// <summary>
            /// Copies the stage settings. The action list is kept by reference, so this thread sees
            /// the caller's list itself.
            /// </summary>
            public JobThread(IVelvimexJob Job,
                int UniqueThreshold,
                bool UseFastDomain,
                bool UseFastRelationship,
                bool UseFastFuzzyRelationship,
                bool UseDomainStat,
                VelvimexMapAction MapAction,
                List<IVelvimexMapColumnAction> mapColumnActions)
            {
                _job = Job;
                _uniqueThreshold = UniqueThreshold;
                _useFastDomain = UseFastDomain;
                _useFastRelationship = UseFastRelationship;
                _useFastFuzzyRelationship = UseFastFuzzyRelationship;
                _mapAction = MapAction;
                _mapColumnActions = mapColumnActions;
            }

            /// <summary>
            /// Wraps one stage: it raises a begin event, times the stage in a JobStat, runs the
            /// routine for _mapAction, saves the stat with the routine's column count, then raises
            /// info and end events. An exception from the routine, such as the no-profile
            /// exception, leaves Run before the stat is saved.
            /// </summary>
            internal void Run()
            {
                OnActionBegin(new VelvimexActionBeginEventArgs("Running " + _mapAction.ToString()));

                JobStat js = new JobStat();
                js.StartTime = DateTime.Now;
                js.JobID = _job.JobID;
                js.ActionName = _mapAction.ToString();
                int columnCount = 0;
                List<IVelvimexMapColumnAction> mcaList = null;
                // Each case filters the full list down to its own stage's actions. The exceptions
                // are Profile and StandardizeRecommendation, whose routines do that filtering
                // themselves.
                switch (_mapAction)
                {
                    case VelvimexMapAction.None:
                        break;
                    case VelvimexMapAction.Domain:
                        mcaList = GetMcaListByAction(_mapColumnActions, VelvimexMapAction.Domain);
                        if (mcaList.Count > 0)
                        {
                            if (_useFastDomain == true)
                            {
                                RunDomain(_job, mcaList);
                            }
                            else
                            {
                                RunDomain(_job, mcaList);
                            }
                        }
                        // The count is the number of Domain actions, whether or not RunDomain
                        // processed them, so columns skipped for a high PercentUnique are still
                        // counted.
                        columnCount = mcaList.Count;
                        break;
                    // None and DomainStat run nothing, so their JobStat is saved with a column
                    // count of 0.
                    case VelvimexMapAction.DomainStat:
                        break;
                    case VelvimexMapAction.Profile:
                        // RunProfile gets the whole list and the per-job threshold. It returns its
                        // own count, which also includes StandardizePreview actions.
                        columnCount = RunProfile(_job, _mapColumnActions, _uniqueThreshold);
                        break;
                    case VelvimexMapAction.Relationship:
                        mcaList = GetMcaListByAction(_mapColumnActions, VelvimexMapAction.Relationship);
                        if (mcaList.Count > 0)
                        {
                            // The fast path runs a SQL template for each ordered pair of columns.
                            // The other path streams each driver column's distinct values in
                            // batches into IN lists.
                            if (_useFastRelationship == true)
                            {
                                RunFastRelFinder(_job, mcaList);
                            }
                            else
                            {
                                RunRelFinder(_job, mcaList);
                            }
                            columnCount = mcaList.Count;
                        }
                        break;
                    case VelvimexMapAction.FuzzyRelationship:
                        mcaList = GetMcaListByAction(_mapColumnActions, VelvimexMapAction.FuzzyRelationship);
                        if (mcaList.Count > 0)
                        {
                            // As for Relationship, the flag chooses between in-code scoring of
                            // value pairs and the batched IN-list counts shared with RunRelFinder.
                            if (_useFastFuzzyRelationship == true)
                            {
                                RunFastFuzzyRelFinder(_job, mcaList);
                            }
                            else
                            {
                                RunFuzzyRelFinder(_job, mcaList);
                            }
                            columnCount = mcaList.Count;
                        }
                        break;
                    case VelvimexMapAction.StandardizeRecommendation:
                        // RunStandardizePreview always returns 0, so this stage's stat records no
                        // columns.
                        columnCount = RunStandardizePreview(_mapColumnActions);
                        break;
                    case VelvimexMapAction.UserStat:
                        // The count covers every UserStat action, including any whose query failed
                        // and was only reported.
                        columnCount = RunUserStat(GetMcaListByAction(_mapColumnActions, VelvimexMapAction.UserStat));
                        break;
                }
                js.ColumnCount = columnCount;
                js.EndTime = DateTime.Now;
                // Save rethrows on failure, so the info and end events below are raised only after
                // the stat is stored.
                js.Save();

                OnActionInfo(new VelvimexActionInfoEventArgs(js.ToString()));
                OnActionEnd(new VelvimexActionEndEventArgs(_mapAction.ToString() + " Complete!"));
            }

            /// <summary>
            /// Creates one standardizer and asks it for a preview of each StandardizeRecommendation
            /// action whose ReplacementTypeID is positive. Actions with an ID of 0 or below are
            /// passed over.
            /// </summary>
            private int RunStandardizePreview(List<IVelvimexMapColumnAction> mapColumnActions)
            {
                List<IVelvimexMapColumnAction> standardizeActions =
                    GetMcaListByAction(mapColumnActions, VelvimexMapAction.StandardizeRecommendation);

                // look for candidates       
                IVelvimexStandardizePreview sp;
                IVelvimexStandardize stand = VelvimexRepository.Instance.Factory.CreateStandardize();
                foreach (IVelvimexMapColumnAction mca in standardizeActions)
                {
                    if (mca.ReplacementTypeID > 0)
                    {
                        sp = stand.PreviewStandardization(mca);
                    }
                }
                // Returns 0 however many previews ran, and Run records that as this stage's column
                // count.
                return 0;
            }

            /// <summary>
            /// Runs each user statistic's statement on its column, with the placeholders and the
            /// @Whereclause filter of the profile statements, and stores the answer in the
            /// statistic's column of the column's last profile result.
            /// </summary>
            private int RunUserStat(List<IVelvimexMapColumnAction> mcaColumnList)
            {
                // Actions are handled in turn. An error inside the try is reported and the loop
                // moves on, but the no-profile check below sits outside the try and ends the whole
                // stage.
                foreach (IVelvimexMapColumnAction mca in mcaColumnList)
                {
                    IVelvimexSessionColumn sc = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                    sc.Read(mca.ColumnID);

                    // The column's latest profile result receives the statistic. A ProfileResultID
                    // of 0 is taken to mean the column has never been profiled.
                    IBrariTixesult prof = VelvimexRepository.Instance.Factory.CreateProfileResult().GetLastProfileResultByColumnID(sc.ColumnID);
                    if (prof.ProfileResultID == 0)
                    {
                        throw new VelvimexPrerequisiteOperationNotPerformedException("Profile must be run before User Statistics");
                    }
                    IVelvimexUserStat userStat = VelvimexRepository.Instance.Factory.CreateUserStat();
                    // UserStatID on the action picks the statistic definition, which supplies the
                    // SQL template.
                    userStat.Read(mca.UserStatID);

                    // A pooled connection for this action's source. It is closed in the finally
                    // block whether the statistic succeeds or fails.
                    DbConnection dbConnection = VelvimexConnectionPool.GetDbConnection(mca.SourceID);
                    try
                    {
                        // InitializeSourceProvider records the provider named in the connection
                        // string. GetSourceProvider takes no argument and returns what was last
                        // recorded, so the two calls must stay in this order.
                        VelvimexConnection.InitializeSourceProvider(dbConnection.ConnectionString.ToString());
                        string provider = VelvimexConnection.GetSourceProvider();
                        // The same text-driver substitution is made wherever a provider is read in
                        // this file, so the SQL builders always receive one spelling of the driver
                        // name.
                        if (provider == "{Microsoft Text Driver (*.txt")
                        {
                            provider = "Microsoft Text Driver (*.txt; *.csv)";
                        }
                        // BuildSQL fills the statistic's template with the schema, table and
                        // column names for the detected provider.
                        string sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(userStat.SqlStatement,
                                                sc.SchemaName, sc.TableName, sc.Name, provider);
                        string wherestatement = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(sc.TableID);
                        // With a table filter, the placeholder becomes "Where " plus the filter;
                        // without one it is removed. Unlike the profile queries, there is no
                        // non-null guard for TXT sources here.
                        sqlStatement = sqlStatement.Replace("@Whereclause", (wherestatement.Length > 0) ? "Where " + wherestatement : "");
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        // Only this statistic is written back; the other statistics keep their values.
                        prof.UserStatResults.Clear();
                        // GetValue returns the scalar, or 0 after reporting an error, so a failing
                        // statement stores 0 here instead of skipping the column.
                        prof.UserStatResults.Add(new VelvimexUserStatResult(userStat, GetValue(dbConnection, sqlStatement)));
                        prof.Save();
                    }
                    catch (Exception ex)
                    {
                        // Errors from provider detection, filter building or Save are reported,
                        // and the next action is processed.
                        OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    }
                    finally
                    {
                        dbConnection.Close();
                    }
                }
                // Returns the number of UserStat actions, counting those that failed.
                return mcaColumnList.Count;
            }

            /// <summary>
            /// Profiles each Profile action's column with a series of single-value statements built
            /// from the repository's templates. These cover unique, average, mean, blank, domain,
            /// duplicate, trim, min, max, max bytes, null, row count, deviation and median, zero,
            /// embedded spaces and mode. The new result copies the previous result's percentage,
            /// weightage and source-data settings and is saved under the job.
            /// </summary>
            private int RunProfile(IVelvimexJob Job, List<IVelvimexMapColumnAction> activeColumnList, int UniquePercentThreshold)
            {
                int columnCount = 0;
                // StandardizePreview actions are not profiled; they only raise the count this
                // method returns.
                List<IVelvimexMapColumnAction> mapColumnActions = GetMcaListByAction(activeColumnList, VelvimexMapAction.Profile);
                List<IVelvimexMapColumnAction> mapStandardizePreviewActions = GetMcaListByAction(activeColumnList, VelvimexMapAction.StandardizePreview);
                // connectiontype is one repository-wide setting and chooses template variants and
                // TXT handling. conProvidertoProfilesql, read below from each column's own source
                // connection, is used alongside it.
                string connectiontype = VelvimexRepository.Instance.ConnectionType;

                // One timestamp for the whole call, so every column profiled together gets the
                // same TimeRun.
                DateTime profileRun = DateTime.Now;

                foreach (IVelvimexMapColumnAction mca in mapColumnActions)
                {
                    IVelvimexSessionColumn sc = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                    sc.Read(mca.ColumnID);

                    // Connection to this column's source; it is closed at the end of each pass of
                    // the loop.
                    DbConnection dbConnection = VelvimexConnectionPool.GetDbConnection(mca.SourceID);

                    // Both providers are recorded before GetSourceProvider is read at the start of
                    // the measurements.
                    VelvimexConnection.InitializeSourceProvider(dbConnection.ConnectionString.ToString());
                    VelvimexConnection.InitializeRepProvider(VelvimexRepository.ReturnRepositoryConStr());

                    OnActionBegin(new VelvimexActionBeginEventArgs("Start column: "
                        + sc.DatabaseName + "."
                        + sc.SchemaName + "."
                        + sc.TableName + "."
                        + sc.Name));

                    // The declared type decides which numeric-only steps run (mean, standard
                    // deviation, median) and whether min, max and mode are formatted as dates.
                    IVelvimexColumnInfo colInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                    colInfo.GetByColumnID(sc.ColumnID);
                    string _columnType = colInfo.ColumnType;

                    String value = string.Empty;
                    // The column's previous result. Each step copies its Percentage, Weightage and
                    // SourceData settings into the new result, so those carry over while the
                    // measured value is recomputed.
                    IBrariTixesult lastResult = VelvimexRepository.Instance.Factory.CreateProfileResult().GetLastProfileResultByColumnID(sc.ColumnID);
                    IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                    // Every step inside this try shares one catch. The first step that throws, for
                    // example Convert.ToInt32 on a DBNull scalar, skips all later steps for this
                    // column, and the result is still saved below with the values gathered so far.
                    try
                    {
                        string sqlStatement = string.Empty;
                        profileResult.SchemaName = sc.SchemaName;
                        profileResult.ColumnName = sc.Name;
                        profileResult.TableName = sc.TableName;

                        IVelvimexProfileSQLProvider pp = VelvimexRepository.Instance.Factory.CreateProfileSQLProvider();
                        String conProvidertoProfilesql = VelvimexConnection.GetSourceProvider();
                        if (conProvidertoProfilesql == "{Microsoft Text Driver (*.txt")
                        {
                            conProvidertoProfilesql = "Microsoft Text Driver (*.txt; *.csv)";
                        }

                        //GetUniqueCount
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get Unique Count"));
                        // Each step builds its statement from a named template through BuildSQL,
                        // replaces @Whereclause, announces the text, and reads one value with
                        // GetValue.
                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                            VelvimexProfileSqlProvider.ProfileProp("UniqueCount"),
                                            profileResult.SchemaName, profileResult.TableName,
                                            profileResult.ColumnName, conProvidertoProfilesql);
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        // The table's filter is built once here and reused by every later step for
                        // this column.
                        string wherestatement = string.Empty;
                        wherestatement = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(sc.TableID);
                        // The inserted text starts with "Where", so templates for this form must
                        // not have a WHERE of their own at the placeholder. With no filter the
                        // placeholder is dropped, except for TXT connections, which get a guard on
                        // the column.
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                            {
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            }
                            else if (connectiontype == "TXT")
                                // Avoid errors on columns holding only NULL values
                                sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                        }

                        // Convert.ToInt32 turns the scalar into the unique count; a NULL scalar
                        // arrives as DBNull and makes the conversion throw.
                        profileResult.UniqueCount = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));

                        profileResult.UniqueCount = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                        // From here on, each measurement is followed by copies of the matching
                        // Percentage, Weightage and SourceData values from lastResult.
                        profileResult.UniqueCountPercentage = lastResult.UniqueCountPercentage;
                        profileResult.UniqueCountWeightage = lastResult.UniqueCountWeightage;
                        profileResult.UniqueCountSourceData = lastResult.UniqueCountSourceData;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get Unique Count"));

                        //Get Average Value & Mean Value
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get AverageValue & Mean Value"));
                        // Connection type POST has its own average template; every other type uses
                        // Average.
                        if (connectiontype != "POST")
                        {
                            sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                            VelvimexProfileSqlProvider.ProfileProp("Average"),
                                            profileResult.SchemaName, profileResult.TableName,
                                            profileResult.ColumnName, conProvidertoProfilesql);
                        }
                        else
                        {
                            sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                            VelvimexProfileSqlProvider.ProfileProp("AveragePOST"),
                                            profileResult.SchemaName, profileResult.TableName,
                                            profileResult.ColumnName, conProvidertoProfilesql);
                        }
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                            {
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            }
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                        }
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        // DBNull.ToString gives an empty string, so a NULL average stores 0.
                        // Otherwise Convert.ToInt64 rounds to the nearest whole number, with
                        // halves going to the even neighbour: 12.5 becomes 12 and 13.5 becomes 14.
                        if (GetValue(dbConnection, sqlStatement).ToString() != "")
                            profileResult.AverageValue = System.Convert.ToInt64(GetValue(dbConnection, sqlStatement));
                        else
                            profileResult.AverageValue = 0;
                        profileResult.AverageValuePercentage = lastResult.AverageValuePercentage;
                        profileResult.AverageValueWeightage = lastResult.AverageValueWeightage;

                        // Calculate the Mean
                        if (_columnType.ToUpper().Trim() == "INT" ||
                           _columnType.ToUpper().Trim() == "DECIMAL" ||
                           _columnType.ToUpper().Trim() == "BIGINT" ||
                           _columnType.ToUpper().Trim() == "SMALLINT" ||
                           _columnType.ToUpper().Trim() == "INTEGER" ||
                           _columnType.ToUpper().Trim() == "NUMERIC" ||
                           _columnType.ToUpper().Trim() == "DECFLOAT" ||
                           _columnType.ToUpper().Trim() == "REAL" ||
                           _columnType.ToUpper().Trim() == "DOUBLE" ||
                           _columnType.ToUpper().Trim() == "FLOAT" ||
                           _columnType.ToUpper().Trim() == "NUMBER" ||
                           _columnType.ToUpper().Trim() == "MONEY" ||
                           _columnType.ToUpper().Trim() == "SMALLMONEY" ||
                           _columnType.ToUpper().Trim() == "TINYINT" ||
                           _columnType.ToUpper().Trim() == "PLS_INTEGER" ||
                           _columnType.ToUpper().Trim() == "BINARY_INTEGER" ||
                           _columnType.ToUpper().Trim() == "DEC" ||
                           _columnType.ToUpper().Trim() == "DOUBLE PRECISION" ||
                           _columnType.ToUpper().Trim() == "BYTEINT"
                        )
                        {
                            // Only the declared types in the list above, compared after ToUpper
                            // and Trim, get a mean. For other columns MeanValue is not set here,
                            // and the deviation step later skips them too.
                            OnActionBegin(new VelvimexActionBeginEventArgs("Get Mean Value"));
                            // Each listed provider family uses the Mean template; BuildSQL
                            // receives the provider and can shape the text for it.
                            switch (conProvidertoProfilesql)
                            {
                                case "MSDAORA":
                                case "MSDAORA.1":
                                case "OraOLEDB.Oracle":
                                case "{Microsoft ODBC for Oracle}":
                                case "OraOLEDB.Oracle.1":
                                    sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                            VelvimexProfileSqlProvider.ProfileProp("Mean"),
                                            profileResult.SchemaName, profileResult.TableName,
                                            profileResult.ColumnName, conProvidertoProfilesql);
                                    break;
                                case "{SQL Native Client}":
                                case "SQLOLEDB.1":
                                case "SQLNCLI.1":
                                case "SQLNCLI":
                                case "SQLOLEDB":
                                case "SQLNCLI10.1":
                                case "":
                                    sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                          VelvimexProfileSqlProvider.ProfileProp("Mean"),
                                          profileResult.SchemaName, profileResult.TableName,
                                          profileResult.ColumnName, conProvidertoProfilesql);
                                    break;
                                case "IBMDADB2":
                                case "IBMDADB2.1":
                                case "IBMDADB2.DB2COPY1":
                                case "{IBM DB2 ODBC DRIVER}":
                                case "DB2OLEDB":
                                    sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                          VelvimexProfileSqlProvider.ProfileProp("Mean"),
                                          profileResult.SchemaName, profileResult.TableName,
                                          profileResult.ColumnName, conProvidertoProfilesql);
                                    break;
                            }
                            if (wherestatement.Length > 0)
                            {
                                sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                            }
                            else
                            {
                                if (connectiontype != "TXT")
                                {
                                    sqlStatement = sqlStatement.Replace("@Whereclause", "");
                                }
                                else if (connectiontype == "TXT")
                                    sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                            }
                            OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                            if (GetValue(dbConnection, sqlStatement).ToString() != "")
                                profileResult.MeanValue = System.Convert.ToDouble(GetValue(dbConnection, sqlStatement));
                            else
                                profileResult.MeanValue = 0;
                            OnActionEnd(new VelvimexActionEndEventArgs("End Mean"));

                            profileResult.MeanValuePercentage = lastResult.MeanValuePercentage;
                            profileResult.MeanValueWeightage = lastResult.MeanValueWeightage;
                        }
                        //Begin for the blankcount
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get BlankCount"));
                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                            VelvimexProfileSqlProvider.ProfileProp("BlankCount"),
                                            profileResult.SchemaName, profileResult.TableName,
                                            profileResult.ColumnName, conProvidertoProfilesql);
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        // The BlankCount template keeps its own WHERE, so the filter and the TXT
                        // guard are added with a leading AND. TrimWhiteSpace, NullCount, ZeroCount
                        // and EmbeddedSpaces use the same AND form.
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", " AND " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", " AND [" + sc.Name.ToString() + "] <> null ");
                        }
                        profileResult.BlankCount = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                        profileResult.BlankCountPercentage = lastResult.BlankCountPercentage;
                        profileResult.BlankCountWeightage = lastResult.BlankCountWeightage;
                        profileResult.BlankCountSourceData = lastResult.BlankCountSourceData;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get BlankCount"));

                        //Begin for the domaincount
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get DomainCount"));
                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                    VelvimexProfileSqlProvider.ProfileProp("DomainCount"),
                                    profileResult.SchemaName, profileResult.TableName,
                                    profileResult.ColumnName, conProvidertoProfilesql);
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");

                        }

                        profileResult.DomainCount = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                        profileResult.DomainCountPercentage = lastResult.DomainCountPercentage;
                        profileResult.DomainCountWeightage = lastResult.DomainCountWeightage;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get DomainCount"));

                        //Begin for the duplicatecount
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get DuplicateCount"));
                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("DuplicateCount"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                        }

                        profileResult.DuplicateCount = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                        profileResult.DuplicateCountPercentage = lastResult.DuplicateCountPercentage;
                        profileResult.DuplicateCountWeightage = lastResult.DuplicateCountWeightage;
                        profileResult.DuplicateCountSourceData = lastResult.DuplicateCountSourceData;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get DuplicateCount"));
                        //Begin for the trimwhitecount
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get TrimWhiteSpace"));
                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("TrimWhiteSpace"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", " AND " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", " AND [" + sc.Name.ToString() + "] <> null ");
                        }

                        // Any positive count sets the flag, so 3 rows with surrounding spaces give
                        // true and 0 gives false; the count itself is not kept.
                        int intTrimWhiteSpace = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                        profileResult.TrimWhiteSpace = (intTrimWhiteSpace > 0);
                        profileResult.TrimwhiteSpaceValue = lastResult.TrimwhiteSpaceValue;
                        profileResult.TrimwhiteSpaceWeightage = lastResult.TrimwhiteSpaceWeightage;
                        profileResult.TrimWhiteSpaceSourceData = lastResult.TrimWhiteSpaceSourceData;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get TrimWhiteSpace"));

                        //Begin for the minValue
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get MinimumValue"));
                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("Min"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                        }
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        // For a DATE column the scalar goes through Convert.ToDateTime and is
                        // stored as MM/dd/yyyy text. A NULL minimum, as on an all-NULL column,
                        // makes that conversion throw and ends this column's steps. Other types
                        // store the scalar's own text, which is empty for NULL.
                        profileResult.MinimumValue = (_columnType.ToUpper().Trim() == "DATE" ?
                            System.Convert.ToDateTime(GetValue(dbConnection, sqlStatement)).ToString("MM/dd/yyyy") : GetValue(dbConnection, sqlStatement).ToString());
                        OnActionEnd(new VelvimexActionEndEventArgs("Get MinimumValue"));

                        //Begin for the max
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get MaximumValue"));
                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("Max"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                        }
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        // Same conversion and NULL behaviour as the minimum.
                        profileResult.MaximumValue = (_columnType.ToUpper().Trim() == "DATE" ?
                            System.Convert.ToDateTime(GetValue(dbConnection, sqlStatement)).ToString("MM/dd/yyyy") : GetValue(dbConnection, sqlStatement).ToString());
                        OnActionEnd(new VelvimexActionEndEventArgs("Get MaximumValue"));
                        //Begin for the MaxBytesUsed
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get MaxBytesUsed"));
                        // Max bytes uses the Ora, Sql or DB2 template, picked from the source
                        // provider name. The empty provider name is grouped with the SQL Server
                        // names.
                        switch (conProvidertoProfilesql)
                        {
                            case "MSDAORA":
                            case "MSDAORA.1":
                            case "OraOLEDB.Oracle":
                            case "{Microsoft ODBC for Oracle}":
                            case "OraOLEDB.Oracle.1":
                                sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("MaxBytesUsedOra"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                                break;
                            case "{SQL Native Client}":
                            case "SQLOLEDB.1":
                            case "SQLNCLI.1":
                            case "SQLNCLI":
                            case "SQLOLEDB":
                            case "SQLNCLI10.1":
                            case "":
                                sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("MaxBytesUsedSql"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                                break;
                            case "IBMDADB2":
                            case "IBMDADB2.1":
                            case "IBMDADB2.DB2COPY1":
                            case "{IBM DB2 ODBC DRIVER}":
                            case "DB2OLEDB":
                                sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("MaxBytesUsedDB2"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                                break;
                        }
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                        }
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        // For DB2, AS400, DB2.1 and TERA the value goes through a string, with 0
                        // for NULL; other types convert the scalar directly. Both branches end
                        // with 0 for NULL.
                        if (connectiontype == "DB2" || connectiontype == "AS400" || connectiontype == "DB2.1" || connectiontype == "TERA")
                        {
                            string strMaxByte = string.Empty;
                            if (GetValue(dbConnection, sqlStatement).ToString() != "")
                                strMaxByte = System.Convert.ToString(GetValue(dbConnection, sqlStatement));
                            else
                                strMaxByte = "0";
                            if (strMaxByte != "")
                            {
                                profileResult.MaxBytesUsed = System.Convert.ToInt32(strMaxByte);
                            }
                            profileResult.MaxBytesUsedPercentage = lastResult.MaxBytesUsedPercentage;
                            profileResult.MaxBytesUsedWeightage = lastResult.MaxBytesUsedWeightage;
                        }
                        else
                        {
                            if (GetValue(dbConnection, sqlStatement).ToString() != "")
                                profileResult.MaxBytesUsed = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                            else
                                profileResult.MaxBytesUsed = 0;
                            profileResult.MaxBytesUsedPercentage = lastResult.MaxBytesUsedPercentage;
                            profileResult.MaxBytesUsedWeightage = lastResult.MaxBytesUsedWeightage;
                        }
                        OnActionEnd(new VelvimexActionEndEventArgs("Get MaxBytesUsed"));
                        //Begin for the NullCount
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get NullCount"));
                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("NullCount"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", " AND " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", " AND [" + sc.Name.ToString() + "] <> null ");
                        }
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        profileResult.NullCount = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                        profileResult.NullCountPercentage = lastResult.NullCountPercentage;
                        profileResult.NullCountWeightage = lastResult.NullCountWeightage;
                        profileResult.NullCountSourceData = lastResult.NullCountSourceData;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get NullCount"));
                        //Begin for the RowCnt
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get RowCount"));
                        // The row-count template is picked by connection type: RowCount for SQL,
                        // POST, DB2 and DB2.1, and RowCountOra for ORA.
                        if (connectiontype == "SQL" || connectiontype == "POST")
                            sqlStatement = VelvimexProfileSqlStatementBuilder
                                .BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowCount"),
                                profileResult.SchemaName, profileResult.TableName,
                                profileResult.ColumnName, conProvidertoProfilesql);
                        if (connectiontype == "ORA")
                            sqlStatement = VelvimexProfileSqlStatementBuilder
                                .BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowCountOra"),
                                profileResult.SchemaName, profileResult.TableName,
                                profileResult.ColumnName, conProvidertoProfilesql);
                        if (connectiontype == "DB2" || connectiontype == "DB2.1")
                            sqlStatement = VelvimexProfileSqlStatementBuilder
                                .BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowCount"),
                                profileResult.SchemaName, profileResult.TableName,
                                profileResult.ColumnName, conProvidertoProfilesql);
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                        }
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        // RowCnt feeds PercentUnique below and decides whether the deviation and
                        // median step runs.
                        profileResult.RowCnt = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                        profileResult.RowCountPercentage = lastResult.RowCountPercentage;
                        profileResult.RowCountWeightage = lastResult.RowCountWeightage;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get RowCount"));

                        // Standard deviation and median run only when the filtered table has rows
                        // and the declared type is one of the numeric types.
                        if (profileResult.RowCnt > 0)
                        {
                            OnActionBegin(new VelvimexActionBeginEventArgs("Get Standard Deviation & Median"));
                            // Standard deviation applies to numeric columns only
                            if (_columnType.ToUpper().Trim() == "INT" ||
                                _columnType.ToUpper().Trim() == "DECIMAL" ||
                                _columnType.ToUpper().Trim() == "BIGINT" ||
                                _columnType.ToUpper().Trim() == "SMALLINT" ||
                                _columnType.ToUpper().Trim() == "INTEGER" ||
                                _columnType.ToUpper().Trim() == "NUMERIC" ||
                                _columnType.ToUpper().Trim() == "DECFLOAT" ||
                                _columnType.ToUpper().Trim() == "REAL" ||
                                _columnType.ToUpper().Trim() == "DOUBLE" ||
                                _columnType.ToUpper().Trim() == "FLOAT" ||
                                _columnType.ToUpper().Trim() == "NUMBER" ||
                                _columnType.ToUpper().Trim() == "MONEY" ||
                                _columnType.ToUpper().Trim() == "SMALLMONEY" ||
                                _columnType.ToUpper().Trim() == "TINYINT" ||
                                _columnType.ToUpper().Trim() == "PLS_INTEGER" ||
                                _columnType.ToUpper().Trim() == "BINARY_INTEGER" ||
                                _columnType.ToUpper().Trim() == "DEC" ||
                                _columnType.ToUpper().Trim() == "DOUBLE PRECISION" ||
                                _columnType.ToUpper().Trim() == "BYTEINT"
                            )
                            {
                                //Stdev Oracle/Teradata; a provider not listed takes the StdevMedian statement below
                                sqlStatement = "";
                                // Oracle, SQL Server and the listed DB2 providers compute the
                                // deviation in the database. IBMDADB2.DB2COPY1, grouped with DB2
                                // elsewhere in this method, is not named in this switch.
                                switch (conProvidertoProfilesql)
                                {
                                    case "MSDAORA":
                                    case "MSDAORA.1":
                                    case "OraOLEDB.Oracle":
                                    case "{Microsoft ODBC for Oracle}":
                                    case "OraOLEDB.Oracle.1":
                                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                                        VelvimexProfileSqlProvider.ProfileProp("StdDevORCTERA"),
                                                        profileResult.SchemaName, profileResult.TableName,
                                                        profileResult.ColumnName, conProvidertoProfilesql);
                                        break;
                                    case "{SQL Native Client}":
                                    case "SQLOLEDB.1":
                                    case "SQLNCLI.1":
                                    case "SQLNCLI":
                                    case "SQLOLEDB":
                                    case "SQLNCLI10.1":
                                    case "":
                                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("StdDevSQL"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                                        break;
                                    case "IBMDADB2":
                                    case "IBMDADB2.1":
                                    case "{IBM DB2 ODBC DRIVER}":
                                    case "DB2OLEDB":
                                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                                     VelvimexProfileSqlProvider.ProfileProp("StdDevDB2"),
                                                      profileResult.SchemaName, profileResult.TableName,
                                                       profileResult.ColumnName, conProvidertoProfilesql);
                                        break;
                                }
                                if (sqlStatement == "")
                                {
                                    // In-code path: StdevMedian returns the column's values,
                                    // fetched whole into a DataTable. The deviation is measured
                                    // against MeanValue from the mean step, so that step must run
                                    // first. The median comes from the same rows.
                                    sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                                   VelvimexProfileSqlProvider.ProfileProp("StdevMedian"),
                                                   profileResult.SchemaName, profileResult.TableName,
                                                   profileResult.ColumnName, conProvidertoProfilesql);
                                    if (wherestatement.Length > 0)
                                    {
                                        // Here the placeholder is a prefix to the template's own
                                        // condition, so the filter is followed by AND instead of
                                        // preceded by Where; the TXT guard takes the same form.
                                        sqlStatement = sqlStatement.Replace("@Whereclause", wherestatement.ToString() + " AND ");
                                    }
                                    else
                                    {
                                        if (connectiontype != "TXT")
                                        {
                                            sqlStatement = sqlStatement.Replace("@Whereclause", "");
                                        }
                                        else if (connectiontype == "TXT")
                                            sqlStatement = sqlStatement.Replace("@Whereclause", " [" + sc.Name.ToString() + "] <> null AND ");
                                    }

                                    DataSet dataset = new DataSet();
                                    dataset = Getdataset(dbConnection, sqlStatement);
                                    // Getdataset returns null when its fill fails, so this access
                                    // then throws and ends the column's steps in the outer catch.
                                    DataTable dt = dataset.Tables[0];
                                    // Example: values 2, 4, 4, 4, 5, 5, 7, 9 with a mean of 5 give
                                    // squared differences summing to 32, a variance of 32 / 8 = 4
                                    // and a deviation of 2.
                                    profileResult.StandardDeviationValue = System.Math.Round(GetStdev(dt, profileResult.MeanValue), 4);
                                    profileResult.MedianValue = GetMedian(dt);
                                    profileResult.StandardDeviationvaluePercentage = lastResult.StandardDeviationvaluePercentage;
                                    profileResult.StandardDeviationvalueWeightage = lastResult.StandardDeviationvalueWeightage;
                                }
                                else
                                {
                                    // In-database path: the deviation template uses the usual
                                    // Where form.
                                    if (wherestatement.Length > 0)
                                    {
                                        sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                                    }
                                    else
                                    {
                                        if (connectiontype != "TXT")
                                        {
                                            sqlStatement = sqlStatement.Replace("@Whereclause", "");
                                        }
                                        else if (connectiontype == "TXT")
                                            sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                                    }
                                    double dblStandardDeviationValue;
                                    // A result that does not parse as a double, NULL included,
                                    // stores 0; otherwise the value is rounded to 4 places.
                                    if (double.TryParse(Convert.ToString(GetValue(dbConnection, sqlStatement)), out dblStandardDeviationValue))
                                    {
                                        profileResult.StandardDeviationValue = Math.Round(dblStandardDeviationValue, 4);
                                    }
                                    else
                                    {
                                        profileResult.StandardDeviationValue = 0;
                                    }
                                    // The median still comes from the values. This GetMedian
                                    // overload runs StdevMedian itself and takes the filter in its
                                    // prefix-with-AND form, or an empty string.
                                    profileResult.MedianValue = GetMedian(profileResult.ColumnName, profileResult.SchemaName, profileResult.TableName, conProvidertoProfilesql, dbConnection,
                                        wherestatement.Length > 0 ? wherestatement.ToString() + " AND " : "");
                                    profileResult.StandardDeviationvaluePercentage = lastResult.StandardDeviationvaluePercentage;
                                    profileResult.StandardDeviationvalueWeightage = lastResult.StandardDeviationvalueWeightage;
                                }
                            }
                            OnActionEnd(new VelvimexActionEndEventArgs("End  Standard Deviation  Median"));
                        }
                        //Begin for the ZeroCount
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get ZeroCount"));
                        // ZeroCount serves SQL and ORA, and ZeroCountDB2 serves DB2 and DB2.1,
                        // chosen by connection type.
                        if (connectiontype == "SQL")
                            sqlStatement = VelvimexProfileSqlStatementBuilder
                                .BuildSQL(VelvimexProfileSqlProvider.ProfileProp("ZeroCount"),
                                profileResult.SchemaName, profileResult.TableName,
                                profileResult.ColumnName, conProvidertoProfilesql);
                        if (connectiontype == "ORA")
                            sqlStatement = VelvimexProfileSqlStatementBuilder
                                .BuildSQL(VelvimexProfileSqlProvider.ProfileProp("ZeroCount"),
                                profileResult.SchemaName, profileResult.TableName,
                                profileResult.ColumnName, conProvidertoProfilesql);
                        if (connectiontype == "DB2" || connectiontype == "DB2.1")
                            sqlStatement = VelvimexProfileSqlStatementBuilder
                                .BuildSQL(VelvimexProfileSqlProvider.ProfileProp("ZeroCountDB2"),
                                profileResult.SchemaName, profileResult.TableName,
                                profileResult.ColumnName, conProvidertoProfilesql);
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", " AND " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", " AND [" + sc.Name.ToString() + "] <> null ");
                        }
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        profileResult.ZeroCount = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                        profileResult.ZeroCountPercentage = lastResult.ZeroCountPercentage;
                        profileResult.ZeroCountWeightage = lastResult.ZeroCountWeightage;
                        profileResult.ZeroCountSourceData = lastResult.ZeroCountSourceData;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get ZeroCount"));
                        //Begin for the PercentUnique
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get PercentUnique"));
                        // Example: 37 unique values in 150 rows give 24.67, stored as 25.
                        // Math.Round sends halves to the even number, so 12.5 gives 12. With
                        // RowCnt 0 this block is skipped and PercentUnique keeps the value it was
                        // created with.
                        if (profileResult.RowCnt > 0)
                        {
                            // Round the PercentUnique value to no decimal places
                            profileResult.PercentUnique = Math.Round(100.0 * (Convert.ToDouble(profileResult.UniqueCount) /
                                Convert.ToDouble(profileResult.RowCnt)), 0);
                            profileResult.PercentUniquePercentage = lastResult.PercentUniquePercentage;
                            profileResult.PercentUniqueWeightage = lastResult.PercentUniqueWeightage;
                        }
                        OnActionEnd(new VelvimexActionEndEventArgs("Get PercentUnique"));
                        //Begin for the ExceedsThreshold
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get ExceedsThreshold"));
                        // Strictly greater: with a threshold of 25, a PercentUnique of 25 is not
                        // flagged and 26 is. The threshold is the one passed to RunJob.
                        profileResult.ExceedsThreshold = (profileResult.PercentUnique > UniquePercentThreshold);
                        profileResult.ExceedsThresholdValue = lastResult.ExceedsThresholdValue;
                        profileResult.ExceedsThresholdWeightage = lastResult.ExceedsThresholdWeightage;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get ExceedsThreshold"));
                        //Begin for the EmbeddedSpaces
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get EmbeddedSpaces"));
                        sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                        VelvimexProfileSqlProvider.ProfileProp("EmbeddedSpaces"),
                                        profileResult.SchemaName, profileResult.TableName,
                                        profileResult.ColumnName, conProvidertoProfilesql);
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", " AND " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                        }
                        OnActionInfo(new VelvimexActionInfoEventArgs(sqlStatement));

                        // Any positive count sets the flag; the count is not kept.
                        int intEmbeddedSpaces = System.Convert.ToInt32(GetValue(dbConnection, sqlStatement));
                        profileResult.EmbeddedSpaces = (intEmbeddedSpaces > 0);
                        profileResult.EmbeddedSpacesValue = lastResult.EmbeddedSpacesValue;
                        profileResult.EmbeddedSpacesWeightage = lastResult.EmbeddedSpacesWeightage;
                        profileResult.EmbeddedSpacesSourceData = lastResult.EmbeddedSpacesSourceData;
                        OnActionEnd(new VelvimexActionEndEventArgs("Get EmbeddedSpaces"));

                        //Begin for the QueryValue

                        sqlStatement = VelvimexProfileSqlStatementBuilder
                            .BuildSQL(VelvimexProfileSqlProvider.ProfileProp("ModeCalculations"),
                            profileResult.SchemaName, profileResult.TableName,
                            profileResult.ColumnName, conProvidertoProfilesql);
                        if (wherestatement.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + wherestatement.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                        }

                        // The mode template must return a MODE_COUNT column and a column named
                        // exactly like the profiled column. Only the first row is read, and it
                        // gives the mode's count and value.
                        DbCommand ackcmd = dbConnection.CreateCommand();
                        ackcmd.CommandText = sqlStatement;
                        ackcmd.CommandType = CommandType.Text;
                        ackcmd.CommandTimeout = 0;
                        OnActionBegin(new VelvimexActionBeginEventArgs("Get Mode Values:" + sqlStatement));

                        DbDataReader ireader = null;
                        // Mode errors are reported here and do not reach the outer catch. A mode
                        // failure therefore leaves only ModeCount and ModeValue unset.
                        try
                        {
                            ireader = ackcmd.ExecuteReader();
                            if (ireader.Read())
                            {
                                profileResult.ModeCount = System.Convert.ToInt32(ireader.GetValue(ireader.GetOrdinal("MODE_COUNT")));
                                profileResult.ModeCountPercentage = lastResult.ModeCountPercentage;
                                profileResult.ModeCountWeightage = lastResult.ModeCountWeightage;
                                profileResult.ModeValue = (_columnType.ToUpper().Trim() == "DATE" ?
                                    System.Convert.ToDateTime(ireader.GetValue(ireader.GetOrdinal(profileResult.ColumnName))).ToString("MM/dd/yyyy") : ireader.GetValue(ireader.GetOrdinal(profileResult.ColumnName)).ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            OnError(new VelvimexErrorEventArgs(ex.ToString()));
                        }
                        finally
                        {
                            if (ireader != null)
                            {
                                ireader.Close();
                                ireader = null;
                            }
                        }
                        OnActionEnd(new VelvimexActionEndEventArgs("Get Mode Values"));


                        // The filter text used by every step is stored with the result, and
                        // UserComments starts empty on each new result.
                        profileResult.FilterComments = wherestatement;
                        profileResult.UserComments = "";

                    }
                    catch (Exception ex)
                    {
                        // Any failure in the block above lands here. The code below still fills
                        // names and carried-over settings and saves the partly filled result.
                        OnError(new VelvimexErrorEventArgs("Error in the big routine: " + ex.Message));
                    }

                    // For DB2 types, runs of four NUL characters are removed from the connection's
                    // database name, which is then upper-cased and trimmed. If the name comes out
                    // empty, the session column's database name is used, cleaned the same way for
                    // DB2.
                    if (connectiontype == "DB2" || connectiontype == "DB2.1")
                    {
                        profileResult.DatabaseName = dbConnection.Database.Replace("\0\0\0\0", "").ToUpper().Trim();
                    }
                    else
                    { profileResult.DatabaseName = dbConnection.Database; }
                    if (profileResult.DatabaseName == "")
                    {
                        if (connectiontype == "DB2" || connectiontype == "DB2.1")
                        {
                            profileResult.DatabaseName = sc.DatabaseName.Replace("\0\0\0\0", "").ToUpper().Trim();
                        }
                        else
                        { profileResult.DatabaseName = sc.DatabaseName; }
                    }

                    // Settings that belong to the domain and standardization stages are also
                    // copied from the previous result, so a new profile keeps them.
                    profileResult.UniqueDomainPatternCountPercentage = lastResult.UniqueDomainPatternCountPercentage;
                    profileResult.UniqueDomainPatternCountWeightage = lastResult.UniqueDomainPatternCountWeightage;
                    profileResult.HasSpecialCharactersValue = lastResult.HasSpecialCharactersValue;
                    profileResult.HasSpecialCharactersWeightage = lastResult.HasSpecialCharactersWeightage;
                    profileResult.HasSpecialCharSourceData = lastResult.HasSpecialCharSourceData;
                    profileResult.RecommendStandardizationValue = lastResult.RecommendStandardizationValue;
                    profileResult.RecommendStandardizationWeightage = lastResult.RecommendStandardizationWeightage;
                    profileResult.StandardizeMaintenanceValue = lastResult.StandardizeMaintenanceValue;
                    profileResult.StandardizeMaintenanceWeightage = lastResult.StandardizeMaintenanceWeightage;
                    profileResult.InStreamProfile = lastResult.InStreamProfile;
                    // The shared timestamp from the start of the call.
                    profileResult.TimeRun = profileRun;
                    profileResult.ColumnID = sc.ColumnID;

                    OnActionInfo(new VelvimexActionInfoEventArgs(profileResult.ToString()));
                    OnActionEnd(new VelvimexActionEndEventArgs("Finish column: " + DateTime.Now.ToString()));

                    profileResult.JobID = Job.JobID;
                    // Saved with the job's ID; each column's result is saved before the next
                    // column starts.
                    profileResult.Save();
                    // Set to the same total on every pass: 3 Profile and 2 StandardizePreview
                    // actions return 5. With no Profile actions the loop never runs and 0 is
                    // returned, whatever the StandardizePreview count.
                    columnCount = mapColumnActions.Count + mapStandardizePreviewActions.Count;

                    dbConnection.Close();
                    dbConnection = null;
                }

                return columnCount;
            }

            private int RunDomainStat(IVelvimexJob job, List<IVelvimexMapColumnAction> mcaColumnList)
            {
                int columnCount = 0;

                try
                {
                }
                catch (Exception ex)
                {
                    OnError(new VelvimexErrorEventArgs(ex.ToString()));
                }
                return columnCount;
            }

            /// <summary>
            /// Builds the value breakdown of each Domain action's column. It runs the provider's
            /// Domain query and turns every returned row into a saved domain result with frequency,
            /// percentages, sound code, value, length and character pattern. Columns whose profiled
            /// PercentUnique is above the domain threshold are skipped. After a column's rows are
            /// saved, the column's latest profile result gets the pattern count and the
            /// special-character flag.
            /// </summary>
            private void RunDomain(IVelvimexJob job, List<IVelvimexMapColumnAction> mcaColumnList)
            {
                StringBuilder sqlString = new StringBuilder();
                string connectiontype = VelvimexRepository.Instance.ConnectionType;
                // All domain results from this call share one TimeRun.
                DateTime dtTimeRun = DateTime.Now;
                string strCountFilter = string.Empty;

                foreach (IVelvimexMapColumnAction mca in mcaColumnList)
                {
                    sqlString = new StringBuilder();
                    IVelvimexSessionColumn sc = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                    sc.Read(mca.ColumnID);

                    // Connection to this action's source. It is closed on the skip path, in the
                    // finally block of the processing path, and before the no-profile exception.
                    DbConnection dbConnection = VelvimexConnectionPool.GetDbConnection(mca.SourceID);

                    VelvimexConnection.InitializeSourceProvider(dbConnection.ConnectionString.ToString());
                    string _sourceprovider = VelvimexConnection.GetSourceProvider();
                    if (_sourceprovider == "{Microsoft Text Driver (*.txt")
                    {
                        _sourceprovider = "Microsoft Text Driver (*.txt; *.csv)";
                    }

                    string sqlStatement = string.Empty;

                    // The stored query text must contain a '#', because the statement is
                    // everything before the first one. Without a '#', IndexOf returns -1,
                    // Substring throws, and the exception leaves RunDomain and Run.
                    string domainSql = VelvimexRepository.GetSqlQuery("Domain", _sourceprovider, true);
                    sqlStatement = domainSql.Substring(0, domainSql.IndexOf('#'));

                    domainSql = domainSql.Replace(sqlStatement, "");
                    if (domainSql.LastIndexOf('#') > 1)
                    {
                        domainSql = domainSql.Substring(1);
                    }

                    if (sqlStatement.Length > 0)
                    {
                        // DB2, Teradata and one AS400 provider get the column name in double
                        // quotes; all other providers get it bare.
                        if (_sourceprovider == "DB2OLEDB" ||
                            _sourceprovider == "IBMDADB2" ||
                            _sourceprovider == "{IBM DB2 ODBC DRIVER}" ||
                            _sourceprovider == "IBMDADB2.1" ||
                            _sourceprovider == "IBMDADB2.DB2COPY1" ||
                            _sourceprovider == "TDOLEDB.1" ||
                            _sourceprovider == "TDOLEDB" || _sourceprovider.ToUpper() == "TERADATA" ||
                            _sourceprovider == "IBMA400.DataSource.1")
                        {
                            sqlStatement = sqlStatement.Replace("@Name", "\"" + sc.Name.ToString() + "\"");
                        }
                        else
                        {
                            sqlStatement = sqlStatement.Replace("@Name", sc.Name.ToString());
                        }
                        // Database, schema and table names are double-quoted for DB2 and Teradata
                        // providers. This list does not include the AS400 provider named in the
                        // test above, so that provider gets these three names bare.
                        if (_sourceprovider == "DB2OLEDB" ||
                            _sourceprovider == "IBMDADB2" ||
                            _sourceprovider == "{IBM DB2 ODBC DRIVER}" ||
                            _sourceprovider == "IBMDADB2.1" ||
                            _sourceprovider == "IBMDADB2.DB2COPY1" ||
                            _sourceprovider == "TDOLEDB.1" ||
                            _sourceprovider == "TDOLEDB" || _sourceprovider.ToUpper() == "TERADATA")
                        {
                            sqlStatement = sqlStatement.Replace("@ColDbName", "\"" + sc.DatabaseName.ToString().Trim() + "\"");
                            sqlStatement = sqlStatement.Replace("@ColSchemaName", "\"" + sc.SchemaName.ToString().Trim() + "\"");
                            sqlStatement = sqlStatement.Replace("@ColTabName", "\"" + sc.TableName.ToString() + "\"");
                        }
                        else
                        {
                            sqlStatement = sqlStatement.Replace("@Name", sc.Name.ToString());
                            sqlStatement = sqlStatement.Replace("@ColDbName", sc.DatabaseName.ToString().Trim());
                            sqlStatement = sqlStatement.Replace("@ColSchemaName", sc.SchemaName.ToString().Trim());
                            sqlStatement = sqlStatement.Replace("@ColTabName", sc.TableName.ToString());
                        }
                        // The table filter is kept in strCountFilter and is also stored as
                        // FilterComments on every saved row.
                        strCountFilter = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(sc.TableID);
                        if (strCountFilter.Length > 0)
                        {
                            sqlStatement = sqlStatement.Replace("@Whereclause", "Where " + strCountFilter.ToString());
                        }
                        else
                        {
                            if (connectiontype != "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "");
                            else if (connectiontype == "TXT")
                                sqlStatement = sqlStatement.Replace("@Whereclause", "where [" + sc.Name.ToString() + "] <> null ");
                        }
                    }

                    // The command is prepared here but runs only inside the threshold branch
                    // below.
                    DbCommand dbCommand = dbConnection.CreateCommand();
                    dbCommand.CommandType = CommandType.Text;
                    dbCommand.CommandText = sqlStatement.ToString();
                    dbCommand.CommandTimeout = 0;

                    OnActionBegin(new VelvimexActionBeginEventArgs("Domain Processing"));
                    OnActionInfo(new VelvimexActionInfoEventArgs(sqlString.ToString()));

                    IBrariTixesult prof = VelvimexRepository.Instance.Factory.CreateProfileResult();
                    // A ProfileResultID of 0 means the column has no profile. The source
                    // connection is closed before the exception leaves RunDomain and ends the
                    // stage.
                    prof = prof.GetLastProfileResultByColumnID(sc.ColumnID);
                    if (prof.ProfileResultID == 0)
                    {
                        dbConnection.Close();
                        throw new VelvimexPrerequisiteOperationNotPerformedException("Profile must be run before Domain");
                    }

                    double stdev = 0;
                    double mean = 0;
                    IVelvimexColumnInfo colInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                    colInfo.GetByColumnID(mca.ColumnID);
                    string _columnType = colInfo.ColumnType;
                    // Calculate Column Sigma based on standard deviation
                    //-- standard deviation = the std of each column derived from the profile --)
                    //-- profile value = the actual value of each column derived from the domain --)
                    if (_columnType.ToUpper().Trim() == "INT" ||
                        _columnType.ToUpper().Trim() == "DECIMAL" ||
                        _columnType.ToUpper().Trim() == "BIGINT" ||
                        _columnType.ToUpper().Trim() == "SMALLINT" ||
                        _columnType.ToUpper().Trim() == "INTEGER" ||
                        _columnType.ToUpper().Trim() == "NUMERIC" ||
                        _columnType.ToUpper().Trim() == "DECFLOAT" ||
                        _columnType.ToUpper().Trim() == "REAL" ||
                        _columnType.ToUpper().Trim() == "DOUBLE" ||
                        _columnType.ToUpper().Trim() == "FLOAT" ||
                        _columnType.ToUpper().Trim() == "NUMBER" ||
                        _columnType.ToUpper().Trim() == "MONEY" ||
                        _columnType.ToUpper().Trim() == "SMALLMONEY" ||
                        _columnType.ToUpper().Trim() == "TINYINT" ||
                        _columnType.ToUpper().Trim() == "PLS_INTEGER" ||
                        _columnType.ToUpper().Trim() == "BINARY_INTEGER" ||
                        _columnType.ToUpper().Trim() == "DEC" ||
                        _columnType.ToUpper().Trim() == "DOUBLE PRECISION" ||
                        _columnType.ToUpper().Trim() == "BYTEINT"
                    )
                    {
                        stdev = prof.StandardDeviationValue;
                        mean = prof.MeanValue;
                    }

                    // Only columns at or below the repository's domain threshold are broken down.
                    // With a threshold of 20, a column at 15 percent unique is processed and one
                    // at 25 is skipped, with its connection closed.
                    if (prof.PercentUnique <= _DmnuniqueThreshold)
                    {
                        DbDataReader domaindataReader = null;
                        try
                        {
                            // Each row the query returns becomes one saved domain result. Rows are
                            // read by column name, except for TXT sources, where the layout is by
                            // position: 0 value, 1 frequency, 2 value length.
                            domaindataReader = dbCommand.ExecuteReader();

                            while (domaindataReader.Read())
                            {
                                OnActionBegin(new VelvimexActionBeginEventArgs("Begin Domain Processing on column: " +
                                    sc.Name));
                                IVelvimexDomainResult domresult = VelvimexRepository.Instance.Factory.CreateDomainResult();
                                domresult.ColumnID = sc.ColumnID;
                                domresult.ColumnName = sc.Name;
                                domresult.DatabaseName = sc.DatabaseName;
                                domresult.SchemaName = sc.SchemaName;
                                domresult.TableName = sc.TableName;

                                OnActionBegin(new VelvimexActionBeginEventArgs("Getting Frequency"));

                                // A NULL FREQUENCY leaves Frequency as created; otherwise the
                                // value is read as Int32 and stored as a double.
                                if (connectiontype == "TXT")
                                {
                                    domresult.Frequency = (Double)Convert.ToInt32(domaindataReader.GetValue(1));
                                }
                                else if (connectiontype != "TXT")
                                {
                                    if (!domaindataReader.IsDBNull(domaindataReader.GetOrdinal("FREQUENCY")))
                                    {
                                        domresult.Frequency = (Double)Convert.ToInt32(domaindataReader.GetValue(domaindataReader.GetOrdinal("FREQUENCY")));
                                    }
                                }
                                OnActionEnd(new VelvimexActionEndEventArgs("Getting Frequency"));


                                OnActionBegin(new VelvimexActionBeginEventArgs("Getting Percent Unique"));
                                if (prof.ProfileResultID > 0)
                                {
                                    if (connectiontype != "TXT")
                                    {
                                        if ((double)Convert.ToInt32(domaindataReader.GetOrdinal("FREQUENCY")) != 0)
                                        {
                                            if (prof.RowCnt != 0)
                                            {
                                                // DiscretePCT is the column's unique ratio from the
                                                // profile, the same on every row: 37 unique values
                                                // in 150 rows give 0.25 after rounding to 2 places.
                                                domresult.DiscretePCT = Math.Round((Convert.ToDouble(prof.UniqueCount) / prof.RowCnt), 2);
                                            }
                                        }
                                        if ((double)Convert.ToInt32(domaindataReader.GetOrdinal("FREQUENCY")) != 0)
                                        {
                                            if (prof.DomainCount != 0)
                                            {
                                                // DistributionPCT is this value's share of the
                                                // profiled rows: a FREQUENCY of 12 over 150 rows
                                                // gives 0.08. With RowCnt 0 the division gives NaN
                                                // or Infinity, which the next test turns into 0.
                                                domresult.DistributionPCT = Math.Round((Convert.ToDouble(domaindataReader["FREQUENCY"]) / Convert.ToDouble(prof.RowCnt)), 2);
                                            }
                                            if (domresult.DistributionPCT.ToString() == "NaN" || domresult.DistributionPCT.ToString() == "Infinity")
                                            {
                                                domresult.DistributionPCT = 0;
                                            }
                                        }
                                    }
                                }
                                OnActionEnd(new VelvimexActionEndEventArgs("Getting Percent Unique"));

                                domresult.JobID = job.JobID;

                                OnActionBegin(new VelvimexActionBeginEventArgs("Getting SoundEx"));
                                // Most connection types read a sound code computed by the query as
                                // SOUNDX. POST, NETE, TXT, TERA and DB2.1 compute one in code from
                                // the row's first column with ToSoundexCode.
                                if (connectiontype != "POST" && connectiontype != "NETE"
                                    && connectiontype != "TXT" && connectiontype != "TERA"
                                    && connectiontype != "AS400" && connectiontype != "DB2.1")
                                {
                                    if (!domaindataReader.IsDBNull(domaindataReader.GetOrdinal("SOUNDX")))
                                    {
                                        domresult.SoundEx = (string)domaindataReader.GetString(domaindataReader.GetOrdinal("SOUNDX"));
                                    }
                                }
                                else if (connectiontype == "POST" || connectiontype == "NETE"
                                    || connectiontype == "TXT" || connectiontype == "TERA"
                                    || connectiontype == "DB2.1")
                                {
                                    domresult.SoundEx = ToSoundexCode(domaindataReader.GetValue(0).ToString());

                                }
                                OnActionEnd(new VelvimexActionEndEventArgs("Getting SoundEx"));
                                domresult.TimeRun = dtTimeRun;

                                OnActionBegin(new VelvimexActionBeginEventArgs("Getting Value"));
                                if (connectiontype != "TXT" && connectiontype != "TERA")
                                {
                                    if (!domaindataReader.IsDBNull(domaindataReader.GetOrdinal("VALUE")))
                                    {
                                        // DATE values are stored as MM/dd/yyyy text, except for
                                        // AS400, whose value keeps the reader's own text form.
                                        if (_columnType.ToUpper().Trim() == "DATE" && connectiontype != "AS400")
                                        {
                                            domresult.Value = System.Convert.ToDateTime(domaindataReader.GetValue(domaindataReader.GetOrdinal("VALUE"))).ToString("MM/dd/yyyy");
                                        }
                                        else
                                        {
                                            domresult.Value = domaindataReader.GetValue(domaindataReader.GetOrdinal("VALUE")).ToString();
                                        }
                                    }
                                }
                                else if (connectiontype == "TXT" || connectiontype == "TERA")
                                {
                                    // TXT and TERA read the value by position 0, with the same
                                    // DATE formatting.
                                    domresult.Value = domaindataReader.GetValue(0).ToString();
                                    if (_columnType.ToUpper().Trim() == "DATE")
                                    {
                                        domresult.Value = System.Convert.ToDateTime(domaindataReader.GetValue(0)).ToString("MM/dd/yyyy");
                                    }
                                    else
                                    {
                                        domresult.Value = domaindataReader.GetValue(0).ToString();
                                    }

                                }
                                colInfo = null;
                                OnActionEnd(new VelvimexActionEndEventArgs("Getting Value"));

                                OnActionBegin(new VelvimexActionBeginEventArgs("Getting Column Sigma & Stand Dev Score"));
                                if (_columnType.ToUpper().Trim() == "INT" ||
                                    _columnType.ToUpper().Trim() == "DECIMAL" ||
                                    _columnType.ToUpper().Trim() == "BIGINT" ||
                                    _columnType.ToUpper().Trim() == "SMALLINT" ||
                                    _columnType.ToUpper().Trim() == "INTEGER" ||
                                    _columnType.ToUpper().Trim() == "NUMERIC" ||
                                    _columnType.ToUpper().Trim() == "DECFLOAT" ||
                                    _columnType.ToUpper().Trim() == "REAL" ||
                                    _columnType.ToUpper().Trim() == "DOUBLE" ||
                                    _columnType.ToUpper().Trim() == "FLOAT" ||
                                    _columnType.ToUpper().Trim() == "NUMBER" ||
                                    _columnType.ToUpper().Trim() == "MONEY" ||
                                    _columnType.ToUpper().Trim() == "SMALLMONEY" ||
                                    _columnType.ToUpper().Trim() == "TINYINT" ||
                                    _columnType.ToUpper().Trim() == "PLS_INTEGER" ||
                                    _columnType.ToUpper().Trim() == "BINARY_INTEGER" ||
                                    _columnType.ToUpper().Trim() == "DEC" ||
                                    _columnType.ToUpper().Trim() == "DOUBLE PRECISION" ||
                                    _columnType.ToUpper().Trim() == "BYTEINT"
                                )
                                {
                                    if (domresult.Value.Trim() == "")
                                        domresult.DomainSigma = 0;
                                    if (stdev == 0)
                                        domresult.DomainSigma = 0;
                                    else
                                        domresult.DomainSigma = 0;
                                }
                                OnActionEnd(new VelvimexActionEndEventArgs("Getting Column Sigma & Stand Dev Score"));

                                OnActionBegin(new VelvimexActionBeginEventArgs("Getting Value Length"));
                                // A NULL VALUELENGTH leaves ValueLength as created; TXT reads
                                // position 2.
                                if (connectiontype != "TXT")
                                {
                                    if (!domaindataReader.IsDBNull(domaindataReader.GetOrdinal("VALUELENGTH")))
                                    {
                                        domresult.ValueLength = (double)Convert.ToDouble(domaindataReader.GetValue(domaindataReader.GetOrdinal("VALUELENGTH")));
                                    }
                                }
                                else if (connectiontype == "TXT")
                                {
                                    domresult.ValueLength = Convert.ToDouble(domaindataReader.GetValue(2));
                                }
                                OnActionEnd(new VelvimexActionEndEventArgs("Getting Value Length"));

                                OnActionBegin(new VelvimexActionBeginEventArgs("Getting Pattern"));
                                // The pattern is derived in code from the stored value text, so
                                // DATE values are patterned in their MM/dd/yyyy form as
                                // "99/99/9999", and "AB-12 x" becomes "AA-99_a".
                                domresult.Pattern = BuildPatternTextStatement(domresult.Value);
                                OnActionInfo(new VelvimexActionInfoEventArgs(domresult.ToString()));
                                OnActionEnd(new VelvimexActionEndEventArgs("Getting Pattern"));
                                // DB2 types strip NUL runs from the connection's database name,
                                // TERA records the schema name as the database, and other types
                                // take the connection's name. An empty result falls back to the
                                // session column's database name.
                                if (connectiontype == "DB2" || connectiontype == "DB2.1")
                                {
                                    domresult.DatabaseName = dbConnection.Database.Replace("\0\0\0\0", "").ToUpper().Trim();
                                }
                                else if (connectiontype == "TERA")
                                {
                                    domresult.DatabaseName = sc.SchemaName.ToString().Trim();
                                }
                                else
                                {
                                    domresult.DatabaseName = dbConnection.Database;
                                }
                                if (domresult.DatabaseName == "")
                                {
                                    if (connectiontype == "DB2" || connectiontype == "DB2.1")
                                    {
                                        domresult.DatabaseName = sc.DatabaseName.Replace("\0\0\0\0", "").ToUpper().Trim();
                                    }
                                    else
                                    { domresult.DatabaseName = sc.DatabaseName; }
                                }
                                domresult.FilterComments = strCountFilter;
                                domresult.TimeRun = dtTimeRun;
                                domresult.ColumnID = sc.ColumnID;
                                OnActionInfo(new VelvimexActionInfoEventArgs(domresult.ToString()));
                                OnActionEnd(new VelvimexActionEndEventArgs("Finish column: " + DateTime.Now.ToString()));
                                domresult.JobID = job.JobID;
                                // One Save per returned row, so rows saved before a later failure
                                // stay saved.
                                domresult.Save();
                                OnActionEnd(new VelvimexActionEndEventArgs("Begin Domain Processing on column: " +
                                    sc.Name));

                            }
                            // These run once per column, after all its rows are saved.
                            // GetUniqueDomainPatternCounts rethrows its errors into the catch
                            // below, and CheckForSpecialCharacters is then skipped for that
                            // column.
                            GetUniqueDomainPatternCounts(mca.ColumnID);
                            CheckForSpecialCharacters(mca.ColumnID);
                        }
                        catch (Exception ex)
                        {
                            // A failure while reading or saving is reported, and the loop moves on
                            // to the next column.
                            OnError(new VelvimexErrorEventArgs(ex.ToString()));
                        }
                        finally
                        {
                            if (domaindataReader != null)
                            {
                                if (!domaindataReader.IsClosed)
                                {
                                    domaindataReader.Close();
                                }
                                domaindataReader = null;
                            }
                            // Reader and connection are released whether the column finished or
                            // failed.
                            dbConnection.Close();
                            dbConnection = null;
                        }
                    }
                    else
                    {
                        // Skipped columns still close their connection.
                        dbConnection.Close();
                    }
                }
            }

            /// <summary>
            /// Builds a four-character code: the first character upper-cased, then digit codes from
            /// Transform for later letters. Vowels, H, W, unknown characters, and any code equal to
            /// the last character written are skipped; the result is padded with zeros and cut to
            /// four. "Robert" gives R, O skipped, B→1, E skipped, R→6, T→3, so "R163". An empty
            /// string gives "0000".
            /// </summary>
            public static string ToSoundexCode(string aString)
            {
                StringBuilder retStr = new StringBuilder();
                if (aString != "")
                {
                    // Upper-casing first lets Transform's upper-case table match lower-case input.
                    string normalStr = aString.ToUpper();
                    int normalStrLnght = normalStr.Length;
                    retStr.Append(normalStr.Substring(0, 1));
                    for (int I = 1; I < normalStrLnght; I++)
                    {
                        string aKoadChar = Transform(normalStr.Substring(I, 1));
                        // The comparison is with the last character written, so a skipped vowel
                        // does not separate two letters of the same code. "Tymczak" gives T, Y
                        // skipped, M→5, C→2, then Z and K both repeat the written 2, for "T520".
                        if (!aKoadChar.Equals(retStr.ToString().Substring(retStr.Length - 1)))
                        {
                            if (!aKoadChar.Equals("A") && !aKoadChar.Equals("S"))
                            {
                                if (!aKoadChar.Equals(" "))
                                {
                                    retStr.Append(aKoadChar);
                                }
                            }
                        }
                    }
                    // Four zeros are always appended, so codes shorter than four characters are
                    // padded before the cut and longer ones are truncated.
                    retStr.Append("0000");
                }
                else
                {
                    retStr.Append("0000");
                }
                return retStr.ToString().Substring(0, 4);
            }

            /// <summary>
            /// Maps one upper-case letter to its sound group: vowels and Y to "A", H and W to "S",
            /// and the consonant groups to "1" through "6". Every other character, digits and
            /// punctuation included, maps to a space. ToSoundexCode never writes the "A", "S" or
            /// space markers.
            /// </summary>
            private static string Transform(string aString)
            {
                switch (aString)
                {
                    case "A":
                    case "E":
                    case "I":
                    case "O":
                    case "U":
                    case "Y":
                        return "A";
                    case "H":
                    case "W":
                        return "S";
                    case "B":
                    case "F":
                    case "P":
                    case "V":
                        return "1";
                    case "C":
                    case "G":
                    case "J":
                    case "K":
                    case "Q":
                    case "S":
                    case "X":
                    case "Z":
                        return "2";
                    case "D":
                    case "T":
                        return "3";
                    case "L":
                        return "4";
                    case "M":
                    case "N":
                        return "5";
                    case "R":
                        return "6";
                    default:
                        return " ";
                }
            }

            /// <summary>
            /// Asks the domain results whether the column has special characters, writes the answer
            /// into the column's latest profile result, and saves that result.
            /// </summary>
            private void CheckForSpecialCharacters(int columnID)
            {
                bool hasSpecialChar = VelvimexRepository.Instance.Factory.CreateDomainResult().HasSpecialCharacters(columnID);

                IBrariTixesult result = VelvimexRepository.Instance.Factory.CreateProfileResult();
                result = result.GetLastProfileResultByColumnID(columnID);
                result.HasSpecialCharacters = hasSpecialChar;
                result.Save();
            }

            /// <summary>
            /// Runs a repository stored procedure for the column and casts its single scalar to int
            /// as the unique domain pattern count, then saves it into the latest profile result. A
            /// NULL or non-int scalar makes the cast throw. Errors are reported and rethrown, and
            /// the repository connection is destroyed either way.
            /// </summary>
            private void GetUniqueDomainPatternCounts(int columnID)
            {
                IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;
                IDbCommand dbCommand = dbConnection.CreateCommand();
                dbCommand.CommandType = CommandType.StoredProcedure;
                dbCommand.CommandTimeout = 0;
                dbCommand.CommandText = "velvimexGDsPtCnForLstDmnRsltByColID";
                IDbDataParameter dbParameter = null;

                dbParameter = dbCommand.CreateParameter();
                dbParameter.ParameterName = "@ColumnID";
                dbParameter.DbType = DbType.Int32;
                dbParameter.Direction = ParameterDirection.Input;
                dbParameter.Value = columnID;
                dbCommand.Parameters.Add(dbParameter);

                try
                {
                    int result = (int)dbCommand.ExecuteScalar();

                    IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                    profileResult = profileResult.GetLastProfileResultByColumnID(columnID);
                    profileResult.UniqueDomainPatternCount = result;
                    profileResult.Save();
                }
                catch (Exception ex)
                {
                    OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    throw;
                }
                finally
                {
                    VelvimexConnectionPool.DestroyConnection(dbConnection);
                }
            }
            /// <summary>
            /// Row-based relationship search. For each Relationship action whose column has a
            /// profile and a PercentUnique at or above the relationship threshold, it reads the
            /// column's distinct values and passes them in batches to GetAndSaveCounts. The SQL
            /// uses bracket quoting and database.schema.table names and runs on a SqlConnection.
            /// </summary>
            private void RunRelFinder(IVelvimexJob job, List<IVelvimexMapColumnAction> mcaColumnList)
            {
                // All results from this call share one TimeRun.
                DateTime useTimeRun = DateTime.Now;
                foreach (IVelvimexMapColumnAction mca in mcaColumnList)
                {
                    IVelvimexSessionColumn sc = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                    sc.Read(mca.ColumnID);

                    IBrariTixesult prof = VelvimexRepository.Instance.Factory.CreateProfileResult();
                    prof = prof.GetLastProfileResultByColumnID(sc.ColumnID);
                    // The exception ends the stage; results for earlier columns are already saved.
                    if (prof.ProfileResultID == 0)
                    {
                        throw new VelvimexPrerequisiteOperationNotPerformedException("Profile must be run before Relationship");
                    }

                    // With a threshold of 90, a column at 95 percent unique is searched and one at
                    // 80 is passed over.
                    if (prof.PercentUnique >= _ReluniqueThreshold)
                    {
                        //Get the data type
                        String _columnType = string.Empty;
                        IVelvimexColumnInfo colInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                        colInfo.GetByColumnID(mca.ColumnID);
                        _columnType = colInfo.ColumnType;
                        OnActionInfo(new VelvimexActionInfoEventArgs(_columnType.ToString()));
                        OnActionEnd(new VelvimexActionEndEventArgs("Get the data type"));

                        StringBuilder outerSelect = new StringBuilder();
                        // The outer query lists each distinct value of the driver column once,
                        // limited by its table's filter.
                        outerSelect.Append("select distinct [" + sc.Name + "] from ");
                        outerSelect.Append("[" + sc.DatabaseName + "].");
                        outerSelect.Append("[" + sc.SchemaName + "].");
                        outerSelect.Append("[" + sc.TableName + "]");
                        string fStmt = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(sc.TableID);
                        if (fStmt.Length > 0)
                        {
                            outerSelect.Append(" WHERE " + fStmt.ToString());
                        }

                        OnActionInfo(new VelvimexActionInfoEventArgs("Outer select: " + outerSelect.ToString()));

                        // open row cursor from record set
                        SqlConnection connection = new SqlConnection();
                        IDataReader reader = null;

                        try
                        {
                            // The pool's connection string is converted for SqlConnection before
                            // opening; the connection is closed in the finally block.
                            String connectionString = VelvimexConnectionPool.GetConnectionString(mca.SourceID);
                            connection.ConnectionString = VelvimexCommonToSqlServer.ConvertConnectionString(connectionString);
                            connection.Open();

                            IDbCommand dbCommand = connection.CreateCommand();
                            dbCommand.CommandText = outerSelect.ToString();
                            dbCommand.CommandType = CommandType.Text;
                            dbCommand.CommandTimeout = 0;
                            reader = dbCommand.ExecuteReader();
                            int sqlStatementCount = 0;

                            StringBuilder sbWhereClause = new StringBuilder();
                            while (reader.Read())
                            {
                                // DelimitValue renders each value as a literal suited to the
                                // column's type, so it can sit in an IN list.
                                string delimitItem = SqlServerCommon.DelimitValue(_columnType, reader.GetValue(reader.GetOrdinal(sc.Name)).ToString());
                                if (sbWhereClause.Length > 0)
                                {
                                    sbWhereClause.Append(" , " + delimitItem);
                                }
                                else
                                {
                                    sbWhereClause.Append(delimitItem);
                                }
                                // A batch is sent when a value arrives while the counter is above
                                // 25, which is the 27th value, and the counter then restarts at 0.
                                // For example, 60 distinct values are sent as batches of 27, 27
                                // and 6.
                                if (sqlStatementCount > 25)
                                {
                                    GetAndSaveCounts(mcaColumnList, mca, sc, sbWhereClause.ToString(), job.JobID, useTimeRun);
                                    sqlStatementCount = 0;
                                    OnActionInfo(new VelvimexActionInfoEventArgs(sbWhereClause.ToString()));
                                    sbWhereClause = new StringBuilder();
                                }
                                else
                                {
                                    sqlStatementCount += 1;
                                }
                            }

                            // The last partial batch is sent here; a column with no values sends
                            // nothing.
                            if (!(sbWhereClause.ToString().Equals(string.Empty)))
                            {
                                GetAndSaveCounts(mcaColumnList, mca, sc, sbWhereClause.ToString(), job.JobID, useTimeRun);
                            }
                        }
                        catch (Exception ex)
                        {
                            // Errors are reported and the next action is processed; results
                            // already saved stay.
                            OnError(new VelvimexErrorEventArgs(ex.ToString()));
                        }
                        finally
                        {
                            if (reader != null)
                            {
                                if (!reader.IsClosed)
                                {
                                    reader.Close();
                                }
                                reader = null;
                            }
                            if (connection.State == ConnectionState.Open)
                            {
                                connection.Close();
                            }
                            connection = null;
                        }
                    }
                }
            }

            /// <summary>
            /// Same flow as RunRelFinder but with the fuzzy-relationship threshold.
            /// GetAndSaveCounts checks _mapAction, which is FuzzyRelationship on this path, so the
            /// counts are saved as fuzzy-relationship results.
            /// </summary>
            private void RunFuzzyRelFinder(IVelvimexJob job, List<IVelvimexMapColumnAction> mcaColumnList)
            {
                DateTime useFuzzyTimeRun = DateTime.Now;
                foreach (IVelvimexMapColumnAction mca in mcaColumnList)
                {
                    IVelvimexSessionColumn sc = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                    sc.Read(mca.ColumnID);

                    IBrariTixesult prof = VelvimexRepository.Instance.Factory.CreateProfileResult();
                    prof = prof.GetLastProfileResultByColumnID(sc.ColumnID);
                    if (prof.ProfileResultID == 0)
                    {
                        throw new VelvimexPrerequisiteOperationNotPerformedException("Profile must be run before Relationship");
                    }
                    // A column is searched only at or above the fuzzy-relationship threshold.
                    if (prof.PercentUnique >= _FReluniqueThreshold)
                    {
                        //Get the data type
                        string _columnType = string.Empty;
                        IVelvimexColumnInfo colInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                        colInfo.GetByColumnID(mca.ColumnID);
                        _columnType = colInfo.ColumnType;
                        OnActionInfo(new VelvimexActionInfoEventArgs(_columnType.ToString()));
                        OnActionEnd(new VelvimexActionEndEventArgs("Get the data type"));


                        StringBuilder outerSelect = new StringBuilder();
                        outerSelect.Append("select distinct [" + sc.Name + "] from ");
                        outerSelect.Append("[" + sc.DatabaseName + "].");
                        outerSelect.Append("[" + sc.SchemaName + "].");
                        outerSelect.Append("[" + sc.TableName + "]");

                        string fStmt = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(sc.TableID);
                        if (fStmt.Length > 0)
                        {
                            outerSelect.Append(" WHERE " + fStmt.ToString());
                        }

                        OnActionInfo(new VelvimexActionInfoEventArgs("Outer select: " + outerSelect.ToString()));

                        // open row cursor from record set
                        SqlConnection connection = new SqlConnection();
                        IDataReader reader = null;

                        try
                        {
                            String connectionString = VelvimexConnectionPool.GetConnectionString(mca.SourceID);
                            connection.ConnectionString = VelvimexCommonToSqlServer.ConvertConnectionString(connectionString);
                            connection.Open();

                            IDbCommand dbCommand = connection.CreateCommand();
                            dbCommand.CommandText = outerSelect.ToString();
                            dbCommand.CommandType = CommandType.Text;
                            dbCommand.CommandTimeout = 0;
                            reader = dbCommand.ExecuteReader();
                            int sqlStatementCount = 0;

                            StringBuilder sbWhereClause = new StringBuilder();
                            while (reader.Read())
                            {
                                string delimitItem = SqlServerCommon.DelimitValue(_columnType, reader.GetValue(reader.GetOrdinal(sc.Name)).ToString());
                                if (sbWhereClause.Length > 0)
                                {
                                    sbWhereClause.Append(" , " + delimitItem);
                                }
                                else
                                {
                                    sbWhereClause.Append(delimitItem);
                                }
                                if (sqlStatementCount > 25)
                                {
                                    GetAndSaveCounts(mcaColumnList, mca, sc, sbWhereClause.ToString(), job.JobID, useFuzzyTimeRun);
                                    sqlStatementCount = 0;
                                    OnActionInfo(new VelvimexActionInfoEventArgs(sbWhereClause.ToString()));
                                    sbWhereClause = new StringBuilder();
                                }
                                else
                                {
                                    sqlStatementCount += 1;
                                }
                            }

                            if (!(sbWhereClause.ToString().Equals(string.Empty)))
                            {
                                GetAndSaveCounts(mcaColumnList, mca, sc, sbWhereClause.ToString(), job.JobID, useFuzzyTimeRun);
                            }
                        }
                        catch (Exception ex)
                        {
                            OnError(new VelvimexErrorEventArgs(ex.ToString()));
                        }
                        finally
                        {
                            if (reader != null)
                            {
                                if (!reader.IsClosed)
                                {
                                    reader.Close();
                                }
                                reader = null;
                            }
                            if (connection.State == ConnectionState.Open)
                            {
                                connection.Close();
                            }
                            connection = null;
                        }
                    }
                }
            }

            /// <summary>
            /// Pairs columns for the template-based relationship search. Normally each unordered
            /// pair of actions with different column IDs is tried in both directions, so A, B, C
            /// give A→B, B→A, A→C, C→A, B→C, C→B. In domain-relationship mode, the pairs come from
            /// the column IDs that have domain results for this job.
            /// </summary>
            private void RunFastRelFinder(IVelvimexJob job, List<IVelvimexMapColumnAction> mcaColumnList)
            {
                OnActionBegin(new VelvimexActionBeginEventArgs("Running Fast RelFinder"));
                // The stamp read by every InsertFastRelFinder call of this run.
                _useRelationshipTimeRun = DateTime.Now;
                if (VelvimexRepository.Instance.IsDomainRelationShip == false)
                {
                    for (int i = 0; i < mcaColumnList.Count; i++)
                    {
                        IVelvimexMapColumnAction dmca = mcaColumnList[i];
                        for (int j = i + 1; j < mcaColumnList.Count; j++)
                        {
                            IVelvimexMapColumnAction mmca = mcaColumnList[j];

                            if (dmca.ColumnID != mmca.ColumnID)
                            {
                                InsertFastRelFinder(dmca, mmca, job);
                                InsertFastRelFinder(mmca, dmca, job);
                            }
                        }

                        // This end event is raised once per outer index, after that column's pairs
                        // are done.
                        OnActionEnd(new VelvimexActionEndEventArgs("Finished Fast RelFinder"));
                    }
                }
                else//Domain Relationship
                {
                    // When the counter differs from the source count, the call only adds one to
                    // the counter and pairs nothing. The pairing runs on the call that finds the
                    // two equal.
                    if (VelvimexRepository.Instance.iDomainRelationShipCount == VelvimexRepository.Instance.iSourceIDCount)
                    {
                        IVelvimexDomainResult FRModel = VelvimexRepository.Instance.Factory.CreateDomainResult();
                        // The Domain stage's saved results decide which columns are paired here.
                        List<int> ColumnIDs = FRModel.ReadColumnIDsinDomain(job.JobID);
                        for (int i = 0; i < ColumnIDs.Count; i++)
                        {
                            int dmca = ColumnIDs[i];
                            for (int j = i + 1; j < ColumnIDs.Count; j++)
                            {
                                int mmca = ColumnIDs[j];

                                if (ColumnIDs[i] != ColumnIDs[j])
                                {
                                    InsertFastRelFinder(dmca, mmca, job);
                                    InsertFastRelFinder(mmca, dmca, job);
                                }
                            }

                            OnActionEnd(new VelvimexActionEndEventArgs("Finished Fast RelFinder"));
                        }
                    }
                    else
                        VelvimexRepository.Instance.iDomainRelationShipCount += 1;
                }

            }

            /// <summary>
            /// Fuzzy counterpart of RunFastRelFinder, with its own mode flag, counter and
            /// timestamp. Each pair is scored by InsertFastFuzzyRelFinder in both directions.
            /// </summary>
            private void RunFastFuzzyRelFinder(IVelvimexJob job, List<IVelvimexMapColumnAction> mcaColumnList)
            {
                OnActionBegin(new VelvimexActionBeginEventArgs("Running Fast Fuzzy RelFinder"));
                _useFuzzyRelationshipTimeRun = DateTime.Now;

                if (VelvimexRepository.Instance.IsDomainFuzzyRelationShip == false)
                {
                    for (int i = 0; i < mcaColumnList.Count; i++)
                    {
                        IVelvimexMapColumnAction dmca = mcaColumnList[i];
                        for (int j = i + 1; j < mcaColumnList.Count; j++)
                        {
                            IVelvimexMapColumnAction mmca = mcaColumnList[j];

                            if (dmca.ColumnID != mmca.ColumnID)
                            {
                                InsertFastFuzzyRelFinder(dmca, mmca, job);
                                InsertFastFuzzyRelFinder(mmca, dmca, job);
                            }
                        }

                        OnActionEnd(new VelvimexActionEndEventArgs("Finished Fast Fuzzy RelFinder"));
                    }
                }
                else//Domain Relationship
                {
                    if (VelvimexRepository.Instance.iDomainFuzzyRelationShipCount == VelvimexRepository.Instance.iSourceIDCount)
                    {
                        IVelvimexDomainResult FRModel = VelvimexRepository.Instance.Factory.CreateDomainResult();
                        List<int> ColumnIDs = FRModel.ReadColumnIDsinDomain(job.JobID);
                        for (int i = 0; i < ColumnIDs.Count; i++)
                        {
                            int dmca = ColumnIDs[i];
                            for (int j = i + 1; j < ColumnIDs.Count; j++)
                            {
                                int mmca = ColumnIDs[j];

                                if (ColumnIDs[i] != ColumnIDs[j])
                                {
                                    InsertFastFuzzyRelFinder(dmca, mmca, job);
                                    InsertFastFuzzyRelFinder(mmca, dmca, job);
                                }
                            }

                            OnActionEnd(new VelvimexActionEndEventArgs("Finished Fast Fuzzy RelFinder"));
                        }
                    }
                    else
                        VelvimexRepository.Instance.iDomainFuzzyRelationShipCount += 1;
                }
            }

            /// <summary>
            /// For one batch of driver values, counts how often each value occurs in every other
            /// action's column and saves one result per value found. A batch 'A','B' against a
            /// column holding A three times and no B yields one row with MatchCount 3 and MatchName
            /// A. That row is saved with NumberMatches 3 and DriverValue A.
            /// </summary>
            private void GetAndSaveCounts(List<IVelvimexMapColumnAction> actions, IVelvimexMapColumnAction driverAction,
                IVelvimexSessionColumn driverColumn, string whereClause, int jobID, DateTime timeRun)
            {
                foreach (IVelvimexMapColumnAction mca in actions)
                {
                    // The driver's own column is skipped; every other action's column is queried
                    // once per batch.
                    if (driverAction.ColumnID != mca.ColumnID)
                    {
                        IVelvimexSessionColumn fuzzyMatch = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                        fuzzyMatch.Read(mca.ColumnID);

                        StringBuilder sqlStatement = new StringBuilder();
                        sqlStatement.Append("select count(*) as MatchCount,  [" + fuzzyMatch.Name + "] as MatchName from ");
                        sqlStatement.Append("[" + fuzzyMatch.DatabaseName + "].");
                        sqlStatement.Append("[" + fuzzyMatch.SchemaName + "].");
                        sqlStatement.Append("[" + fuzzyMatch.TableName + "]");
                        sqlStatement.Append(" where  [" + fuzzyMatch.Name + "] in (");
                        sqlStatement.Append(whereClause.ToString() + " ) ");

                        string fStmt = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(driverColumn.TableID);
                        if (fStmt.Length > 0)
                        {
                            sqlStatement.Append(" AND " + fStmt.ToString());
                        }
                        sqlStatement.Append("group by [" + fuzzyMatch.Name + "]");
                        OnActionInfo(new VelvimexActionInfoEventArgs("Nested select string:" + sqlStatement.ToString()));

                        // open row cursor from record set
                        String connectionString = VelvimexConnectionPool.GetConnectionString(mca.SourceID);
                        // Each match column gets its own SqlConnection, opened for this query and
                        // closed in finally, using the same connection-string conversion as the
                        // driver query.
                        SqlConnection connection = new SqlConnection();
                        connection.ConnectionString = VelvimexCommonToSqlServer.ConvertConnectionString(connectionString);

                        IDataReader reader = null;

                        try
                        {
                            connection.Open();

                            IDbCommand cmmand = connection.CreateCommand();
                            cmmand.CommandType = CommandType.Text;
                            cmmand.CommandText = sqlStatement.ToString();
                            cmmand.CommandTimeout = 0;
                            reader = cmmand.ExecuteReader();
                            IVelvimexFuzzyRelFinderResult fuzzyRelResult;
                            while (reader.Read())
                            {
                                // RunRelFinder's counts are relationship results, as RunFastRelFinder's are.
                                if (_mapAction == VelvimexMapAction.Relationship)
                                {
                                    // Each returned row is saved as soon as it is read.
                                    IVelvimexRelFinderResult relResult = VelvimexRepository.Instance.Factory.CreateRelFinderResult();
                                    relResult.DriverColumnID = driverColumn.ColumnID;
                                    relResult.DriverColumnName = driverColumn.Name;
                                    relResult.DriverDatabaseName = driverColumn.DatabaseName;
                                    relResult.DriverSchemaName = driverColumn.SchemaName;
                                    relResult.DriverTableName = driverColumn.TableName;
                                    relResult.DriverValue = reader.GetValue(reader.GetOrdinal("MatchName")).ToString();
                                    relResult.JobID = jobID;
                                    relResult.MatchColumnID = fuzzyMatch.ColumnID;
                                    relResult.MatchColumnName = fuzzyMatch.Name;
                                    relResult.MatchDatabaseName = fuzzyMatch.DatabaseName;
                                    relResult.MatchSchemaName = fuzzyMatch.SchemaName;
                                    relResult.MatchTableName = fuzzyMatch.TableName;
                                    relResult.NumberMatches = reader.GetInt32(reader.GetOrdinal("MatchCount"));
                                    relResult.TimeRun = timeRun;
                                    relResult.Save();
                                    OnActionInfo(new VelvimexActionInfoEventArgs("Relationship Result:" + relResult.ToString()));
                                    continue;
                                }
                                // On the fuzzy path the same names and counts are stored as a
                                // fuzzy-relationship result.
                                fuzzyRelResult = VelvimexRepository.Instance.Factory.CreateFuzzyRelFinderResult();
                                fuzzyRelResult.DriverColumnID = driverColumn.ColumnID;
                                fuzzyRelResult.DriverColumnName = driverColumn.Name;
                                fuzzyRelResult.DriverDatabaseName = driverColumn.DatabaseName;
                                fuzzyRelResult.DriverSchemaName = driverColumn.SchemaName;
                                fuzzyRelResult.DriverTableName = driverColumn.TableName;
                                fuzzyRelResult.DriverValue = reader.GetValue(reader.GetOrdinal("MatchName")).ToString();
                                fuzzyRelResult.JobID = jobID;
                                fuzzyRelResult.MatchColumnID = fuzzyMatch.ColumnID;
                                fuzzyRelResult.MatchColumnName = fuzzyMatch.Name;
                                fuzzyRelResult.MatchDatabaseName = fuzzyMatch.DatabaseName;
                                fuzzyRelResult.MatchSchemaName = fuzzyMatch.SchemaName;
                                fuzzyRelResult.MatchTableName = fuzzyMatch.TableName;
                                fuzzyRelResult.NumberMatches = reader.GetInt32(reader.GetOrdinal("MatchCount"));
                                fuzzyRelResult.Save();
                                OnActionInfo(new VelvimexActionInfoEventArgs("Fuzzy Relationship Result:" + fuzzyRelResult.ToString()));
                            }

                        }
                        catch (Exception ex)
                        {
                            // A failure for one match column is reported, and the loop goes on
                            // with the next.
                            OnError(new VelvimexErrorEventArgs(ex.ToString()));
                        }
                        finally
                        {
                            if (reader != null)
                            {
                                if (!reader.IsClosed)
                                {
                                    reader.Close();
                                }
                                reader = null;
                            }
                            if (connection.State == ConnectionState.Open)
                            {
                                connection.Close();
                            }
                            connection = null;
                        }
                    }
                }
            }

            /// <summary>
            /// Returns, in their original order, the actions whose MapAction equals the one asked
            /// for, as a new list. An empty input or no match gives an empty list.
            /// </summary>
            private List<IVelvimexMapColumnAction> GetMcaListByAction(List<IVelvimexMapColumnAction> activeColumnList,
                VelvimexMapAction action)
            {
                List<IVelvimexMapColumnAction> mcaList = new List<IVelvimexMapColumnAction>();
                foreach (IVelvimexMapColumnAction mca in activeColumnList)
                {
                    if (mca.MapAction == action)
                    {
                        mcaList.Add(mca);
                    }
                }
                return mcaList;
            }

            private List<IVelvimexMapColumnAction> GetMcaListByAction(IVelvimexMap map, VelvimexMapAction action)
            {
                List<IVelvimexMapColumnAction> mcaList = new List<IVelvimexMapColumnAction>();
                foreach (IVelvimexMapColumnAction mca in map.MapColumnActions)
                {
                    if (mca.MapAction == action)
                    {
                        mcaList.Add(mca);
                    }
                }
                return mcaList;
            }
            /// <summary>
            /// Runs the relationship template for one ordered pair of columns given by ID and
            /// inserts each returned row into the repository's VelvimexRelFinderResult table. The
            /// driver needs a profile and a PercentUnique at or below the relationship threshold,
            /// or nothing is done. IsRelationshipCheck picks the "Relationship" or
            /// "RelationshipNot" template, whose names are quoted for the match source's provider.
            /// </summary>
            private void InsertFastRelFinder(int idriverID, int imatchID, IVelvimexJob job)
            {
                Boolean seObjCheck = VelvimexRepository.Instance.IsRelationshipCheck;

                // The shared run stamp as text with a 12-hour clock and an AM/PM marker; it goes
                // into every inserted row's TimeRun.
                string useTimeRun = _useRelationshipTimeRun.ToString("MM/dd/yyyy hh:mm:ss tt");
                String _sourceprovider = VelvimexRepository.Instance.ConnectionType;
                IVelvimexSessionColumn driverColumn = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                driverColumn.Read(idriverID);

                IBrariTixesult prof = VelvimexRepository.Instance.Factory.CreateProfileResult();
                prof = prof.GetLastProfileResultByColumnID(driverColumn.ColumnID);
                if (prof.ProfileResultID == 0)
                {
                    throw new VelvimexPrerequisiteOperationNotPerformedException("Profile must be run before Relationship");
                }
                string _columnType = string.Empty;
                if (prof.PercentUnique <= _ReluniqueThreshold)
                {
                    IVelvimexSessionColumn matchColumn = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                    matchColumn.Read(imatchID);
                    // The match column's Parent chain leads to its SourceID. The connection serves
                    // only to read its connection string for provider detection and is closed at
                    // once.
                    DbConnection connection = VelvimexConnectionPool.GetDbConnection(matchColumn.Parent.Parent.Parent.SourceID);

                    VelvimexConnection.InitializeSourceProvider(connection.ConnectionString.ToString());
                    connection.Close();
                    string _sourceprovider1 = VelvimexConnection.GetSourceProvider();
                    if (_sourceprovider1 == "{Microsoft Text Driver (*.txt")
                    {
                        _sourceprovider1 = "Microsoft Text Driver (*.txt; *.csv)";
                    }
                    String _whereClause = string.Empty;

                    String sqlStatement = string.Empty;

                    if (seObjCheck)
                        sqlStatement = VelvimexRepository.GetSqlQuery("Relationship", _sourceprovider1, true);
                    else
                        sqlStatement = VelvimexRepository.GetSqlQuery("RelationshipNot", _sourceprovider1, true);

                    // Same '#' rule as the domain query: the statement is everything before the
                    // first '#'.
                    _whereClause = sqlStatement.Substring(0, sqlStatement.IndexOf('#'));

                    sqlStatement = sqlStatement.Replace(_whereClause, "");
                    if (sqlStatement.LastIndexOf('#') > 1)
                    {
                        sqlStatement = sqlStatement.Substring(1);
                    }



                    if (_whereClause.Length > 0)
                    {
                        // @JobID and @DriColID are filled first, whatever the provider.
                        _whereClause = _whereClause.Replace("@JobID", job.JobID.ToString());
                        _whereClause = _whereClause.Replace("@DriColID", driverColumn.ColumnID.ToString());
                        if (_sourceprovider1 != "IBMDADB2.1" || _sourceprovider1 != "IBMDA400.DataSource.1" ||
                            _sourceprovider1 == "IBMA400.DataSource.1" ||
                            _sourceprovider1.ToUpper() == "IBMDA400" || _sourceprovider1.ToUpper() == "IBMA400")
                        {
                            IVelvimexColumnInfo colInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                            colInfo.GetByColumnID(driverColumn.ColumnID);
                            String __columnType = colInfo.ColumnType;
                            colInfo.GetByColumnID(matchColumn.ColumnID);
                            String _columnType1 = colInfo.ColumnType;
                            _columnType = _columnType1;
                            if (_sourceprovider1 == "DB2OLEDB" ||
                                _sourceprovider1 == "IBMDADB2" ||
                                _sourceprovider1 == "{IBM DB2 ODBC DRIVER}" ||
                                _sourceprovider1 == "IBMDADB2.1" ||
                                _sourceprovider1 == "IBMDADB2.DB2COPY1")
                            {
                                // For DB2 numeric, date and time driver types, T1.@DriColName
                                // becomes an expression that casts to CHAR(254), trims, and drops
                                // leading zeros by swapping zeros and spaces around an LTRIM.
                                // "00420" becomes "  42 ", then "42 ", then "420". Only the
                                // T1.-prefixed spelling is replaced this way.
                                switch (__columnType.ToUpper().Trim())
                                {
                                    case "SMALLINT":
                                    case "INTEGER":
                                    case "BIGINT":
                                    case "DECIMAL":
                                    case "REAL":
                                    case "DOUBLE":
                                    case "DATE":
                                    case "TIME":
                                    case "TIMESTAMP":
                                        _whereClause = _whereClause.Replace("T1.@DriColName", "replace(ltrim(replace(rtrim(ltrim(Cast(T1.\"" + driverColumn.Name.ToString() + "\" as Char(254)))),'0',' ')),' ','0')");
                                        break;
                                    default:
                                        _whereClause = _whereClause.Replace("@DriColName", "\"" + driverColumn.Name.ToString() + "\"");
                                        break;
                                }
                                // The match side gets the same treatment through T2.@MthColName,
                                // judged by the match column's type.
                                switch (_columnType1.ToUpper().Trim())
                                {
                                    case "SMALLINT":
                                    case "INTEGER":
                                    case "BIGINT":
                                    case "DECIMAL":
                                    case "REAL":
                                    case "DOUBLE":
                                    case "DATE":
                                    case "TIME":
                                    case "TIMESTAMP":
                                        _whereClause = _whereClause.Replace("T2.@MthColName", "replace(ltrim(replace(rtrim(ltrim(Cast(T2.\"" + matchColumn.Name.ToString() + "\" as Char(254)))),'0',' ')),' ','0')");
                                        break;
                                    default:
                                        _whereClause = _whereClause.Replace("@MthColName", "\"" + matchColumn.Name.ToString() + "\"");
                                        break;
                                }
                                // Any placeholders the switches left are then filled with
                                // double-quoted names.
                                _whereClause = _whereClause.Replace("@DriColTabName", "\"" + driverColumn.TableName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@DriColName", "\"" + driverColumn.Name.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColTabName", "\"" + matchColumn.TableName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColName", "\"" + matchColumn.Name.ToString() + "\"");
                            }
                            else if (_sourceprovider1 == "TDOLEDB.1" ||
                                _sourceprovider1 == "TDOLEDB" || _sourceprovider1.ToUpper() == "TERADATA")
                            {
                                // Teradata providers get all four names double-quoted, with no
                                // casting.
                                _whereClause = _whereClause.Replace("@DriColTabName", "\"" + driverColumn.TableName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@DriColName", "\"" + driverColumn.Name.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColTabName", "\"" + matchColumn.TableName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColName", "\"" + matchColumn.Name.ToString() + "\"");
                            }
                            else
                            {
                                // All other providers get bare names.
                                _whereClause = _whereClause.Replace("@DriColTabName", driverColumn.TableName.ToString());
                                _whereClause = _whereClause.Replace("@DriColName", driverColumn.Name.ToString());
                                _whereClause = _whereClause.Replace("@MthColTabName", matchColumn.TableName.ToString());
                                _whereClause = _whereClause.Replace("@MthColName", matchColumn.Name.ToString());
                            }
                            if (_sourceprovider1 == "DB2OLEDB" ||
                                _sourceprovider1 == "IBMDADB2" ||
                                _sourceprovider1 == "{IBM DB2 ODBC DRIVER}" ||
                                _sourceprovider1 == "IBMDADB2.1" ||
                                _sourceprovider1 == "IBMDADB2.DB2COPY1" ||
                                _sourceprovider1 == "TDOLEDB.1" ||
                                _sourceprovider1 == "TDOLEDB" || _sourceprovider1.ToUpper() == "TERADATA")
                            {
                                _whereClause = _whereClause.Replace("@MthColID", matchColumn.ColumnID.ToString());
                                _whereClause = _whereClause.Replace("@MthColDbName", "\"" + matchColumn.DatabaseName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColSchemaName", "\"" + matchColumn.SchemaName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@DriColDbName", "\"" + driverColumn.DatabaseName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@DriColSchemaName", "\"" + driverColumn.SchemaName.ToString() + "\"");
                            }
                            else
                            {
                                _whereClause = _whereClause.Replace("@MthColID", matchColumn.ColumnID.ToString());
                                _whereClause = _whereClause.Replace("@MthColDbName", matchColumn.DatabaseName.ToString());
                                _whereClause = _whereClause.Replace("@MthColSchemaName", matchColumn.SchemaName.ToString());
                                _whereClause = _whereClause.Replace("@DriColDbName", driverColumn.DatabaseName.ToString());
                                _whereClause = _whereClause.Replace("@DriColSchemaName", driverColumn.SchemaName.ToString());
                            }
                        }
                        else
                        {
                            _whereClause = _whereClause.Replace("@DriColDbName", driverColumn.DatabaseName.ToString());
                            _whereClause = _whereClause.Replace("@DriColSchemaName", driverColumn.SchemaName.ToString());
                            _whereClause = _whereClause.Replace("@DriColTabName", driverColumn.TableName.ToString());
                            _whereClause = _whereClause.Replace("@DriColName", driverColumn.Name.ToString());

                            _whereClause = _whereClause.Replace("@MthColID", matchColumn.ColumnID.ToString());
                            _whereClause = _whereClause.Replace("@MthColDbName", matchColumn.DatabaseName.ToString());
                            _whereClause = _whereClause.Replace("@MthColSchemaName", matchColumn.SchemaName.ToString());
                            _whereClause = _whereClause.Replace("@MthColTabName", matchColumn.TableName.ToString());
                            _whereClause = _whereClause.Replace("@MthColName", matchColumn.Name.ToString());
                        }

                        // The match table's filter, built for alias T2, replaces @Whereclause1
                        // after WHERE. The driver table's filter for alias T1 replaces
                        // @Whereclause2 after AND. Each placeholder vanishes when its table has no
                        // filter.
                        string wherestatement2 = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(matchColumn.TableID, "T2");
                        if (wherestatement2.Length > 0)
                        {
                            _whereClause = _whereClause.Replace("@Whereclause1", "WHERE" + wherestatement2.ToString());
                        }
                        else
                        {
                            _whereClause = _whereClause.Replace("@Whereclause1", "");
                        }
                        string wherestatement = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(driverColumn.TableID, "T1");
                        if (wherestatement.Length > 0)
                        {
                            _whereClause = _whereClause.Replace("@Whereclause2", "AND" + wherestatement.ToString());
                        }
                        else
                        {
                            _whereClause = _whereClause.Replace("@Whereclause2", "");
                        }
                    }

                    OnActionInfo(new VelvimexActionInfoEventArgs("Running comparison"));

                    OnActionInfo(new VelvimexActionInfoEventArgs(_whereClause.ToString()));

                    // open row cursor from record set
                    IDbConnection connection1 = VelvimexConnectionPool.GetDbConnection(driverColumn.Parent.Parent.Parent.SourceID);

                    // The filled statement runs on the driver column's source.
                    IDbCommand cmd = connection1.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = _whereClause.ToString();

                    IDataReader reader = null;
                    IVelvimexRelFinderResult relResult = null;

                    try
                    {
                        reader = cmd.ExecuteReader();
                        int sqlStatementCount = 0;
                        // Each returned row becomes one insert. Rows are read by column name
                        // unless the repository's connection type is TXT; then columns 0 to 12 are
                        // taken by position in the same order as the names.
                        while (reader.Read())
                        {
                            relResult = new VelvimexRelFinderResult();
                            if (_sourceprovider != "TXT")
                            {
                                // The job ID column is named DJOBID in the template's output.
                                if (!reader.IsDBNull(reader.GetOrdinal("DJOBID")))
                                {
                                    relResult.JobID = Convert.ToInt32(reader["DJOBID"]);
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverColumnID")))
                                {
                                    relResult.DriverColumnID = Convert.ToInt32(reader["DriverColumnID"]);
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverDatabaseName")))
                                {
                                    relResult.DriverDatabaseName = reader["DriverDatabaseName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverSchemaName")))
                                {
                                    relResult.DriverSchemaName = reader["DriverSchemaName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverTableName")))
                                {
                                    relResult.DriverTableName = reader["DriverTableName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverColumnName")))
                                {
                                    relResult.DriverColumnName = reader["DriverColumnName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverValue")))
                                {
                                    // The DATE test uses the match column's type, which was copied
                                    // into _columnType above.
                                    if (_columnType.ToUpper() == "DATE")
                                        relResult.DriverValue = Convert.ToDateTime(reader["DriverValue"]).ToString("MM/dd/yyyy");
                                    else
                                        relResult.DriverValue = reader["DriverValue"].ToString();
                                }


                                if (!reader.IsDBNull(reader.GetOrdinal("MatchColumnID")))
                                {
                                    relResult.MatchColumnID = Convert.ToInt32(reader["MatchColumnID"]);
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("MatchDatabaseName")))
                                {
                                    relResult.MatchDatabaseName = reader["MatchDatabaseName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("MatchSchemaName")))
                                {
                                    relResult.MatchSchemaName = reader["MatchSchemaName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("MatchTableName")))
                                {
                                    relResult.MatchTableName = reader["MatchTableName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("MatchColumnName")))
                                {
                                    relResult.MatchColumnName = reader["MatchColumnName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("NumberMatches")))
                                {
                                    relResult.NumberMatches = Convert.ToInt32(reader["NumberMatches"]);
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
                                {
                                    // AS400 connection types pass TimeRun to
                                    // GetConvertDateTimeAS400 as text; the others read it as a
                                    // DateTime.
                                    if (_sourceprovider == "AS400")
                                    {
                                        relResult.TimeRun = GetConvertDateTimeAS400(reader["TimeRun"].ToString());
                                    }
                                    else
                                    {
                                        relResult.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
                                    }
                                }
                            }
                            else if (_sourceprovider == "TXT")
                            {
                                if (reader.GetValue(0) != null)
                                {
                                    relResult.JobID = Convert.ToInt32(reader.GetValue(0));
                                }
                                if (reader.GetValue(1) != null)
                                {
                                    relResult.DriverColumnID = Convert.ToInt32(reader.GetValue(1));
                                }
                                if (reader.GetValue(2) != null)
                                {
                                    relResult.DriverDatabaseName = reader.GetValue(2).ToString();
                                }
                                if (reader.GetValue(3) != null)
                                {
                                    relResult.DriverSchemaName = reader.GetValue(3).ToString();
                                }
                                if (reader.GetValue(4) != null)
                                {
                                    relResult.DriverTableName = reader.GetValue(4).ToString();
                                }
                                if (reader.GetValue(5) != null)
                                {
                                    relResult.DriverColumnName = reader.GetValue(5).ToString();
                                }
                                if (reader.GetValue(6) != null)
                                {
                                    relResult.DriverValue = reader.GetValue(6).ToString();
                                }
                                if (reader.GetValue(7) != null)
                                {
                                    relResult.MatchColumnID = Convert.ToInt32(reader.GetValue(7));
                                }
                                if (reader.GetValue(8) != null)
                                {
                                    relResult.MatchDatabaseName = reader.GetValue(8).ToString();
                                }
                                if (reader.GetValue(9) != null)
                                {
                                    relResult.MatchSchemaName = reader.GetValue(9).ToString();
                                }
                                if (reader.GetValue(10) != null)
                                {
                                    relResult.MatchTableName = reader.GetValue(10).ToString();
                                }
                                if (reader.GetValue(11) != null)
                                {
                                    relResult.MatchColumnName = reader.GetValue(11).ToString();
                                }
                                if (reader.GetValue(12) != null)
                                {
                                    relResult.NumberMatches = Convert.ToInt32(reader.GetValue(12));
                                }
                                relResult.TimeRun = DateTime.Now;
                            }

                            //Save
                            StringBuilder sbRelPath = new StringBuilder();
                            // The insert names its columns. Values are appended in the same order
                            // through AddRelParameter, whose "?" markers bind by position, so the
                            // two lists must stay aligned.
                            sbRelPath.Append("INSERT INTO [VelvimexRelFinderResult]");
                            sbRelPath.Append("( ");
                            sbRelPath.Append("[JobID], ");
                            sbRelPath.Append("[DriverColumnID], ");
                            sbRelPath.Append("[DriverDatabaseName], ");
                            sbRelPath.Append("[DriverSchemaName], ");
                            sbRelPath.Append("[DriverTableName], ");
                            sbRelPath.Append("[DriverColumnName], ");
                            sbRelPath.Append("[DriverValue], ");

                            sbRelPath.Append("[MatchColumnID], ");
                            sbRelPath.Append("[MatchDatabaseName], ");
                            sbRelPath.Append("[MatchSchemaName], ");
                            sbRelPath.Append("[MatchTableName], ");
                            sbRelPath.Append("[MatchColumnName], ");
                            sbRelPath.Append("[NumberMatches], ");

                            sbRelPath.Append("[TimeRun], ");
                            //added for define the filter info
                            sbRelPath.Append("[DriverFilterComments], ");
                            sbRelPath.Append("[MatchFilterComments] ");
                            sbRelPath.Append(" ) values ( ");

                            // A new command on a repository connection for each row; that
                            // connection is destroyed in the finally block after the insert.
                            IDbCommand dCommand = VelvimexConnectionPool.RepositoryConnection.CreateCommand();
                            if (_sourceprovider1 == "DB2OLEDB" ||
                                _sourceprovider1 == "IBMDADB2" ||
                                _sourceprovider1 == "{IBM DB2 ODBC DRIVER}" ||
                                _sourceprovider1 == "IBMDADB2.1" ||
                                _sourceprovider1 == "IBMDADB2.DB2COPY1" ||
                                _sourceprovider1 == "TDOLEDB" ||
                                _sourceprovider1 == "TDOLEDB.1" || _sourceprovider1.ToUpper() == "TERADATA")
                            {
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.JobID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverColumnID) + ", ");
                                // For DB2 and Teradata providers the name columns come back
                                // wrapped in one character at each end, which Substring(1, Length
                                // - 2) drops, so "\"ABC\"" becomes ABC. A value shorter than 2
                                // characters makes Substring throw.
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverDatabaseName.Substring(1, relResult.DriverDatabaseName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverSchemaName.Substring(1, relResult.DriverSchemaName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverTableName.Substring(1, relResult.DriverTableName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverColumnName.Substring(1, relResult.DriverColumnName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverValue) + ", ");

                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchColumnID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchDatabaseName.Substring(1, relResult.MatchDatabaseName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchSchemaName.Substring(1, relResult.MatchSchemaName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchTableName.Substring(1, relResult.MatchTableName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchColumnName.Substring(1, relResult.MatchColumnName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.NumberMatches) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, useTimeRun) + ", ");
                            }
                            else
                            {
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.JobID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverColumnID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverDatabaseName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverSchemaName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverTableName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverColumnName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverValue) + ", ");

                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchColumnID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchDatabaseName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchSchemaName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchTableName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchColumnName) + ", ");

                                sbRelPath.Append(AddRelParameter(dCommand, relResult.NumberMatches) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, useTimeRun) + ", ");

                            }
                            // The unaliased filters of both tables are stored with each row as
                            // DriverFilterComments and MatchFilterComments.
                            string driverFilter = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(driverColumn.TableID);
                            string matchFilter = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(matchColumn.TableID);

                            sbRelPath.Append(AddRelParameter(dCommand, driverFilter) + ", ");
                            sbRelPath.Append(AddRelParameter(dCommand, matchFilter) + ")");


                            try
                            {
                                dCommand.CommandType = CommandType.Text;
                                dCommand.CommandText = sbRelPath.ToString();
                                dCommand.CommandTimeout = 0;
                                dCommand.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                // An insert failure is reported and rethrown. The outer catch
                                // reports it again and stops reading further rows for this pair.
                                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                                throw;
                            }
                            finally
                            {
                                VelvimexConnectionPool.DestroyConnection(dCommand.Connection);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    }
                    finally
                    {
                        // The reader and the driver-source connection are released however the
                        // loop ended.
                        if (reader != null)
                        {
                            if (!reader.IsClosed)
                            {
                                reader.Close();
                            }
                            reader = null;
                        }
                        VelvimexConnectionPool.DestroyConnection(connection1);
                    }
                }
            }

            private string AddRelParameter(IDbCommand command, object value)
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@p" + command.Parameters.Count.ToString();
                parameter.Value = value ?? string.Empty;
                parameter.Direction = ParameterDirection.Input;
                command.Parameters.Add(parameter);
                return (command is SqlCommand) ? parameter.ParameterName : "?";
            }

            /// <summary>
            /// Doubles every single quote so the text can sit inside a quoted SQL literal: O'Neil
            /// becomes O''Neil. Null is returned unchanged.
            /// </summary>
            public string strRepSingleQuot(String strValue)
            {
                if (strValue != null)
                {
                    strValue = strValue.Replace("'", "''");
                    return strValue;
                }
                else
                    return strValue;
            }


            /// <summary>
            /// Turns TimeRun text whose parts are separated by '-' and whose time part is separated
            /// by '.' into a DateTime. The first three '-' parts become the date joined by '/', and
            /// the first three '.' parts of the fourth become hours, minutes and seconds. Parsing
            /// uses the en-GB culture. Any failure, including too few parts, is swallowed, and the
            /// time taken at entry is returned.
            /// </summary>
            private DateTime GetConvertDateTimeAS400(string datetime)
            {
                DateTime dtRelTimeRun = System.DateTime.Now;
                try
                {
                    char[] delimiterChars = { '-' };
                    char[] delimiterChars1 = { '.' };
                    string[] words = datetime.Split(delimiterChars);
                    string[] words1 = words[3].Split(delimiterChars1);

                    string str_date = words[0] + "/" + words[1] + "/" + words[2] + " " + words1[0] + ":" + words1[1] + ":" + words1[2];
                    System.Globalization.CultureInfo culture = new System.Globalization.CultureInfo("en-GB");
                    dtRelTimeRun = DateTime.Parse(str_date, culture, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
                }
                catch (Exception) { }
                finally { }
                return dtRelTimeRun;
            }


            /// <summary>
            /// Same steps as the column-ID overload. The only difference is that the match and
            /// driver sources come straight from the actions' SourceID and not from the columns'
            /// parents.
            /// </summary>
            private void InsertFastRelFinder(IVelvimexMapColumnAction driverAction, IVelvimexMapColumnAction matchAction, IVelvimexJob job)
            {
                Boolean seObjCheck = VelvimexRepository.Instance.IsRelationshipCheck;

                string useTimeRun = _useRelationshipTimeRun.ToString("MM/dd/yyyy hh:mm:ss tt");
                String _sourceprovider = VelvimexRepository.Instance.ConnectionType;
                IVelvimexSessionColumn driverColumn = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                driverColumn.Read(driverAction.ColumnID);

                IBrariTixesult prof = VelvimexRepository.Instance.Factory.CreateProfileResult();
                prof = prof.GetLastProfileResultByColumnID(driverColumn.ColumnID);
                if (prof.ProfileResultID == 0)
                {
                    throw new VelvimexPrerequisiteOperationNotPerformedException("Profile must be run before Relationship");
                }
                string _columnType = string.Empty;
                if (prof.PercentUnique <= _ReluniqueThreshold)
                {
                    IVelvimexSessionColumn matchColumn = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                    matchColumn.Read(matchAction.ColumnID);
                    // The match action's source decides the provider, and so the template and
                    // quoting.
                    DbConnection connection = VelvimexConnectionPool.GetDbConnection(matchAction.SourceID);

                    VelvimexConnection.InitializeSourceProvider(connection.ConnectionString.ToString());
                    connection.Close();
                    string _sourceprovider1 = VelvimexConnection.GetSourceProvider();
                    if (_sourceprovider1 == "{Microsoft Text Driver (*.txt")
                    {
                        _sourceprovider1 = "Microsoft Text Driver (*.txt; *.csv)";
                    }
                    String _whereClause = string.Empty;

                    String sqlStatement = string.Empty;

                    if (seObjCheck)
                        sqlStatement = VelvimexRepository.GetSqlQuery("Relationship", _sourceprovider1, true);
                    else
                        sqlStatement = VelvimexRepository.GetSqlQuery("RelationshipNot", _sourceprovider1, true);

                    _whereClause = sqlStatement.Substring(0, sqlStatement.IndexOf('#'));

                    sqlStatement = sqlStatement.Replace(_whereClause, "");
                    if (sqlStatement.LastIndexOf('#') > 1)
                    {
                        sqlStatement = sqlStatement.Substring(1);
                    }



                    if (_whereClause.Length > 0)
                    {
                        _whereClause = _whereClause.Replace("@JobID", job.JobID.ToString());
                        _whereClause = _whereClause.Replace("@DriColID", driverColumn.ColumnID.ToString());
                        if (_sourceprovider1 != "IBMDADB2.1" || _sourceprovider1 != "IBMDA400.DataSource.1" ||
                            _sourceprovider1 == "IBMA400.DataSource.1" ||
                            _sourceprovider1.ToUpper() == "IBMDA400" || _sourceprovider1.ToUpper() == "IBMA400")
                        {
                            IVelvimexColumnInfo colInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                            colInfo.GetByColumnID(driverColumn.ColumnID);
                            String __columnType = colInfo.ColumnType;
                            colInfo.GetByColumnID(matchColumn.ColumnID);
                            String _columnType1 = colInfo.ColumnType;
                            _columnType = _columnType1;
                            if (_sourceprovider1 == "DB2OLEDB" ||
                                _sourceprovider1 == "IBMDADB2" ||
                                _sourceprovider1 == "{IBM DB2 ODBC DRIVER}" ||
                                _sourceprovider1 == "IBMDADB2.1" ||
                                _sourceprovider1 == "IBMDADB2.DB2COPY1")
                            {
                                switch (__columnType.ToUpper().Trim())
                                {
                                    case "SMALLINT":
                                    case "INTEGER":
                                    case "BIGINT":
                                    case "DECIMAL":
                                    case "REAL":
                                    case "DOUBLE":
                                    case "DATE":
                                    case "TIME":
                                    case "TIMESTAMP":
                                        _whereClause = _whereClause.Replace("T1.@DriColName", "replace(ltrim(replace(rtrim(ltrim(Cast(T1.\"" + driverColumn.Name.ToString() + "\" as Char(254)))),'0',' ')),' ','0')");
                                        break;
                                    default:
                                        _whereClause = _whereClause.Replace("@DriColName", "\"" + driverColumn.Name.ToString() + "\"");
                                        break;
                                }
                                switch (_columnType1.ToUpper().Trim())
                                {
                                    case "SMALLINT":
                                    case "INTEGER":
                                    case "BIGINT":
                                    case "DECIMAL":
                                    case "REAL":
                                    case "DOUBLE":
                                    case "DATE":
                                    case "TIME":
                                    case "TIMESTAMP":
                                        _whereClause = _whereClause.Replace("T2.@MthColName", "replace(ltrim(replace(rtrim(ltrim(Cast(T2.\"" + matchColumn.Name.ToString() + "\" as Char(254)))),'0',' ')),' ','0')");
                                        break;
                                    default:
                                        _whereClause = _whereClause.Replace("@MthColName", "\"" + matchColumn.Name.ToString() + "\"");
                                        break;
                                }
                                _whereClause = _whereClause.Replace("@DriColTabName", "\"" + driverColumn.TableName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@DriColName", "\"" + driverColumn.Name.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColTabName", "\"" + matchColumn.TableName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColName", "\"" + matchColumn.Name.ToString() + "\"");
                            }
                            else if (_sourceprovider1 == "TDOLEDB.1" ||
                                _sourceprovider1 == "TDOLEDB" || _sourceprovider1.ToUpper() == "TERADATA")
                            {
                                _whereClause = _whereClause.Replace("@DriColTabName", "\"" + driverColumn.TableName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@DriColName", "\"" + driverColumn.Name.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColTabName", "\"" + matchColumn.TableName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColName", "\"" + matchColumn.Name.ToString() + "\"");
                            }
                            else
                            {
                                _whereClause = _whereClause.Replace("@DriColTabName", driverColumn.TableName.ToString());
                                _whereClause = _whereClause.Replace("@DriColName", driverColumn.Name.ToString());
                                _whereClause = _whereClause.Replace("@MthColTabName", matchColumn.TableName.ToString());
                                _whereClause = _whereClause.Replace("@MthColName", matchColumn.Name.ToString());
                            }
                            if (_sourceprovider1 == "DB2OLEDB" ||
                                _sourceprovider1 == "IBMDADB2" ||
                                _sourceprovider1 == "{IBM DB2 ODBC DRIVER}" ||
                                _sourceprovider1 == "IBMDADB2.1" ||
                                _sourceprovider1 == "IBMDADB2.DB2COPY1" ||
                                _sourceprovider1 == "TDOLEDB.1" ||
                                _sourceprovider1 == "TDOLEDB" || _sourceprovider1.ToUpper() == "TERADATA")
                            {
                                _whereClause = _whereClause.Replace("@MthColID", matchColumn.ColumnID.ToString());
                                _whereClause = _whereClause.Replace("@MthColDbName", "\"" + matchColumn.DatabaseName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@MthColSchemaName", "\"" + matchColumn.SchemaName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@DriColDbName", "\"" + driverColumn.DatabaseName.ToString() + "\"");
                                _whereClause = _whereClause.Replace("@DriColSchemaName", "\"" + driverColumn.SchemaName.ToString() + "\"");
                            }
                            else
                            {
                                _whereClause = _whereClause.Replace("@MthColID", matchColumn.ColumnID.ToString());
                                _whereClause = _whereClause.Replace("@MthColDbName", matchColumn.DatabaseName.ToString());
                                _whereClause = _whereClause.Replace("@MthColSchemaName", matchColumn.SchemaName.ToString());
                                _whereClause = _whereClause.Replace("@DriColDbName", driverColumn.DatabaseName.ToString());
                                _whereClause = _whereClause.Replace("@DriColSchemaName", driverColumn.SchemaName.ToString());
                            }
                        }
                        else
                        {
                            _whereClause = _whereClause.Replace("@DriColDbName", driverColumn.DatabaseName.ToString());
                            _whereClause = _whereClause.Replace("@DriColSchemaName", driverColumn.SchemaName.ToString());
                            _whereClause = _whereClause.Replace("@DriColTabName", driverColumn.TableName.ToString());
                            _whereClause = _whereClause.Replace("@DriColName", driverColumn.Name.ToString());

                            _whereClause = _whereClause.Replace("@MthColID", matchColumn.ColumnID.ToString());
                            _whereClause = _whereClause.Replace("@MthColDbName", matchColumn.DatabaseName.ToString());
                            _whereClause = _whereClause.Replace("@MthColSchemaName", matchColumn.SchemaName.ToString());
                            _whereClause = _whereClause.Replace("@MthColTabName", matchColumn.TableName.ToString());
                            _whereClause = _whereClause.Replace("@MthColName", matchColumn.Name.ToString());
                        }

                        string wherestatement2 = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(matchColumn.TableID, "T2");
                        if (wherestatement2.Length > 0)
                        {
                            _whereClause = _whereClause.Replace("@Whereclause1", "WHERE" + wherestatement2.ToString());
                        }
                        else
                        {
                            _whereClause = _whereClause.Replace("@Whereclause1", "");
                        }
                        string wherestatement = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(driverColumn.TableID, "T1");
                        if (wherestatement.Length > 0)
                        {
                            _whereClause = _whereClause.Replace("@Whereclause2", "AND" + wherestatement.ToString());
                        }
                        else
                        {
                            _whereClause = _whereClause.Replace("@Whereclause2", "");
                        }
                    }

                    OnActionInfo(new VelvimexActionInfoEventArgs("Running comparison"));

                    OnActionInfo(new VelvimexActionInfoEventArgs(_whereClause.ToString()));

                    // open row cursor from record set
                    IDbConnection connection1 = VelvimexConnectionPool.GetDbConnection(driverAction.SourceID);

                    // The statement runs on the driver action's source.
                    IDbCommand cmd = connection1.CreateCommand();
                    cmd.CommandType = CommandType.Text;
                    cmd.CommandTimeout = 0;
                    cmd.CommandText = _whereClause.ToString();

                    IDataReader reader = null;
                    IVelvimexRelFinderResult relResult = null;

                    try
                    {
                        reader = cmd.ExecuteReader();
                        int sqlStatementCount = 0;
                        while (reader.Read())
                        {
                            relResult = new VelvimexRelFinderResult();
                            if (_sourceprovider != "TXT")
                            {
                                if (!reader.IsDBNull(reader.GetOrdinal("DJOBID")))
                                {
                                    relResult.JobID = Convert.ToInt32(reader["DJOBID"]);
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverColumnID")))
                                {
                                    relResult.DriverColumnID = Convert.ToInt32(reader["DriverColumnID"]);
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverDatabaseName")))
                                {
                                    relResult.DriverDatabaseName = reader["DriverDatabaseName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverSchemaName")))
                                {
                                    relResult.DriverSchemaName = reader["DriverSchemaName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverTableName")))
                                {
                                    relResult.DriverTableName = reader["DriverTableName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverColumnName")))
                                {
                                    relResult.DriverColumnName = reader["DriverColumnName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("DriverValue")))
                                {
                                    if (_columnType.ToUpper() == "DATE")
                                        relResult.DriverValue = Convert.ToDateTime(reader["DriverValue"]).ToString("MM/dd/yyyy");
                                    else
                                        relResult.DriverValue = reader["DriverValue"].ToString();
                                }


                                if (!reader.IsDBNull(reader.GetOrdinal("MatchColumnID")))
                                {
                                    relResult.MatchColumnID = Convert.ToInt32(reader["MatchColumnID"]);
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("MatchDatabaseName")))
                                {
                                    relResult.MatchDatabaseName = reader["MatchDatabaseName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("MatchSchemaName")))
                                {
                                    relResult.MatchSchemaName = reader["MatchSchemaName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("MatchTableName")))
                                {
                                    relResult.MatchTableName = reader["MatchTableName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("MatchColumnName")))
                                {
                                    relResult.MatchColumnName = reader["MatchColumnName"].ToString();
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("NumberMatches")))
                                {
                                    relResult.NumberMatches = Convert.ToInt32(reader["NumberMatches"]);
                                }
                                if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
                                {
                                    if (_sourceprovider == "AS400")
                                    {
                                        relResult.TimeRun = GetConvertDateTimeAS400(reader["TimeRun"].ToString());
                                    }
                                    else
                                    {
                                        relResult.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
                                    }
                                }
                            }
                            else if (_sourceprovider == "TXT")
                            {
                                if (reader.GetValue(0) != null)
                                {
                                    relResult.JobID = Convert.ToInt32(reader.GetValue(0));
                                }
                                if (reader.GetValue(1) != null)
                                {
                                    relResult.DriverColumnID = Convert.ToInt32(reader.GetValue(1));
                                }
                                if (reader.GetValue(2) != null)
                                {
                                    relResult.DriverDatabaseName = reader.GetValue(2).ToString();
                                }
                                if (reader.GetValue(3) != null)
                                {
                                    relResult.DriverSchemaName = reader.GetValue(3).ToString();
                                }
                                if (reader.GetValue(4) != null)
                                {
                                    relResult.DriverTableName = reader.GetValue(4).ToString();
                                }
                                if (reader.GetValue(5) != null)
                                {
                                    relResult.DriverColumnName = reader.GetValue(5).ToString();
                                }
                                if (reader.GetValue(6) != null)
                                {
                                    relResult.DriverValue = reader.GetValue(6).ToString();
                                }
                                if (reader.GetValue(7) != null)
                                {
                                    relResult.MatchColumnID = Convert.ToInt32(reader.GetValue(7));
                                }
                                if (reader.GetValue(8) != null)
                                {
                                    relResult.MatchDatabaseName = reader.GetValue(8).ToString();
                                }
                                if (reader.GetValue(9) != null)
                                {
                                    relResult.MatchSchemaName = reader.GetValue(9).ToString();
                                }
                                if (reader.GetValue(10) != null)
                                {
                                    relResult.MatchTableName = reader.GetValue(10).ToString();
                                }
                                if (reader.GetValue(11) != null)
                                {
                                    relResult.MatchColumnName = reader.GetValue(11).ToString();
                                }
                                if (reader.GetValue(12) != null)
                                {
                                    relResult.NumberMatches = Convert.ToInt32(reader.GetValue(12));
                                }
                                relResult.TimeRun = DateTime.Now;
                            }

                            //Save
                            StringBuilder sbRelPath = new StringBuilder();
                            sbRelPath.Append("INSERT INTO [VelvimexRelFinderResult]");
                            sbRelPath.Append("( ");
                            sbRelPath.Append("[JobID], ");
                            sbRelPath.Append("[DriverColumnID], ");
                            sbRelPath.Append("[DriverDatabaseName], ");
                            sbRelPath.Append("[DriverSchemaName], ");
                            sbRelPath.Append("[DriverTableName], ");
                            sbRelPath.Append("[DriverColumnName], ");
                            sbRelPath.Append("[DriverValue], ");

                            sbRelPath.Append("[MatchColumnID], ");
                            sbRelPath.Append("[MatchDatabaseName], ");
                            sbRelPath.Append("[MatchSchemaName], ");
                            sbRelPath.Append("[MatchTableName], ");
                            sbRelPath.Append("[MatchColumnName], ");
                            sbRelPath.Append("[NumberMatches], ");

                            sbRelPath.Append("[TimeRun], ");
                            //added for define the filter info
                            sbRelPath.Append("[DriverFilterComments], ");
                            sbRelPath.Append("[MatchFilterComments] ");
                            sbRelPath.Append(" ) values ( ");

                            IDbCommand dCommand = VelvimexConnectionPool.RepositoryConnection.CreateCommand();
                            if (_sourceprovider1 == "DB2OLEDB" ||
                                _sourceprovider1 == "IBMDADB2" ||
                                _sourceprovider1 == "{IBM DB2 ODBC DRIVER}" ||
                                _sourceprovider1 == "IBMDADB2.1" ||
                                _sourceprovider1 == "IBMDADB2.DB2COPY1" ||
                                _sourceprovider1 == "TDOLEDB" ||
                                _sourceprovider1 == "TDOLEDB.1" || _sourceprovider1.ToUpper() == "TERADATA")
                            {
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.JobID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverColumnID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverDatabaseName.Substring(1, relResult.DriverDatabaseName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverSchemaName.Substring(1, relResult.DriverSchemaName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverTableName.Substring(1, relResult.DriverTableName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverColumnName.Substring(1, relResult.DriverColumnName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverValue) + ", ");

                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchColumnID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchDatabaseName.Substring(1, relResult.MatchDatabaseName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchSchemaName.Substring(1, relResult.MatchSchemaName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchTableName.Substring(1, relResult.MatchTableName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchColumnName.Substring(1, relResult.MatchColumnName.Length - 2)) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.NumberMatches) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, useTimeRun) + ", ");
                            }
                            else
                            {
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.JobID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverColumnID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverDatabaseName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverSchemaName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverTableName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverColumnName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.DriverValue) + ", ");

                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchColumnID) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchDatabaseName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchSchemaName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchTableName) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, relResult.MatchColumnName) + ", ");

                                sbRelPath.Append(AddRelParameter(dCommand, relResult.NumberMatches) + ", ");
                                sbRelPath.Append(AddRelParameter(dCommand, useTimeRun) + ", ");

                            }

                            string driverFilter = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(driverColumn.TableID);
                            string matchFilter = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(matchColumn.TableID);

                            sbRelPath.Append(AddRelParameter(dCommand, driverFilter) + ", ");
                            sbRelPath.Append(AddRelParameter(dCommand, matchFilter) + ")");


                            try
                            {
                                dCommand.CommandType = CommandType.Text;
                                dCommand.CommandText = sbRelPath.ToString();
                                dCommand.CommandTimeout = 0;
                                dCommand.ExecuteNonQuery();
                            }
                            catch (Exception ex)
                            {
                                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                                throw;
                            }
                            finally
                            {
                                VelvimexConnectionPool.DestroyConnection(dCommand.Connection);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    }
                    finally
                    {
                        if (reader != null)
                        {
                            if (!reader.IsClosed)
                            {
                                reader.Close();
                            }
                            reader = null;
                        }
                        VelvimexConnectionPool.DestroyConnection(connection1);
                    }
                }
            }

            /// <summary>
            /// Scores one ordered pair of columns in code. The driver query returns each distinct
            /// driver value with its row count, and the distinct match values are loaded into a
            /// DataTable. Each driver value is scored against each match value with jw.GetScore,
            /// and each pair at or above the repository's match threshold is saved with the driver
            /// value's count. 100 driver values against 400 match values take 40,000 scores.
            /// </summary>
            private void InsertFastFuzzyRelFinder(IVelvimexMapColumnAction driverAction, IVelvimexMapColumnAction matchAction, IVelvimexJob job)
            {
                // The stamp set by RunFastFuzzyRelFinder, shared by every result of that run.
                DateTime useFuzzyTimeRun = _useFuzzyRelationshipTimeRun;
                string _sourceprovider = VelvimexRepository.Instance.ConnectionType;
                IVelvimexSessionColumn driverColumn = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                driverColumn.Read(driverAction.ColumnID);

                IBrariTixesult prof = VelvimexRepository.Instance.Factory.CreateProfileResult();
                prof = prof.GetLastProfileResultByColumnID(driverColumn.ColumnID);

                String driverColumnType;
                IVelvimexColumnInfo driverColInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                driverColInfo.GetByColumnID(driverAction.ColumnID);
                driverColumnType = driverColInfo.ColumnType;

                String matchColumnType;
                IVelvimexColumnInfo matchColInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                matchColInfo.GetByColumnID(matchAction.ColumnID);
                matchColumnType = matchColInfo.ColumnType;

                // The column-info reads above happen before this check, which throws when the
                // driver has no profile.
                if (prof.ProfileResultID == 0)
                {
                    throw new VelvimexPrerequisiteOperationNotPerformedException("Profile must be run before Fuzzy Relationship");
                }
                // With a threshold of 30, a driver at 45 percent unique is skipped and one at 30
                // is scored.
                if (prof.PercentUnique <= _FReluniqueThreshold)
                {
                    IVelvimexSessionColumn matchColumn = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                    matchColumn.Read(matchAction.ColumnID);

                    StringBuilder sqlStr = new StringBuilder();
                    StringBuilder sqlStr1 = new StringBuilder();
                    sqlStr.Append("SELECT DISTINCT ");
                    sqlStr1.Append("SELECT DISTINCT ");
                    // Quoting follows the repository connection type: brackets for SQL and TXT,
                    // double quotes for DB2 and TERA, and bare names otherwise. TXT queries name
                    // only the table, with no schema and no separating dot.
                    if (_sourceprovider == "SQL")
                    {
                        sqlStr.Append("[" + driverColumn.Name.ToString() + "]");
                        sqlStr1.Append("[" + matchColumn.Name.ToString() + "]");
                    }
                    else if (_sourceprovider == "TXT")
                    {
                        sqlStr.Append("[" + driverColumn.Name.ToString() + "]");
                        sqlStr1.Append("[" + matchColumn.Name.ToString() + "]");
                    }
                    else if (_sourceprovider.ToString().ToUpper().Trim() == "DB2" ||
                             _sourceprovider.ToString().ToUpper().Trim() == "TERA")
                    {
                        sqlStr.Append("\"" + driverColumn.Name.ToString() + "\"");
                        sqlStr1.Append("\"" + matchColumn.Name.ToString() + "\"");
                    }
                    else
                    {
                        sqlStr.Append(driverColumn.Name.ToString());
                        sqlStr1.Append(matchColumn.Name.ToString());
                    }
                    // The driver query adds Count(*) per distinct value, grouped below; the match
                    // query only lists distinct values.
                    sqlStr.Append(" AS DRIVERCOLUMN, Count(*) As NUMBERMATCH From ");
                    sqlStr1.Append(" AS MATCHCOLUMN From ");
                    if (_sourceprovider == "SQL")
                    {
                        sqlStr.Append("[" + driverColumn.SchemaName.ToString() + "]");
                        sqlStr1.Append("[" + matchColumn.SchemaName.ToString() + "]");
                    }
                    else if (_sourceprovider.ToString().ToUpper().Trim() == "DB2" ||
                            _sourceprovider.ToString().ToUpper().Trim() == "TERA")
                    {
                        sqlStr.Append("\"" + driverColumn.SchemaName.ToString() + "\"");
                        sqlStr1.Append("\"" + matchColumn.SchemaName.ToString() + "\"");
                    }
                    else if (_sourceprovider == "TXT")
                    {
                        sqlStr.Append("");
                        sqlStr1.Append("");
                    }
                    else
                    {
                        sqlStr.Append(driverColumn.SchemaName.ToString());
                        sqlStr1.Append(matchColumn.SchemaName.ToString());
                    }
                    if (_sourceprovider == "SQL")
                    {
                        sqlStr.Append(".");
                        sqlStr1.Append(".");
                        sqlStr.Append("[" + driverColumn.TableName.ToString() + "]");
                        sqlStr1.Append("[" + matchColumn.TableName.ToString() + "]");
                    }
                    else if (_sourceprovider == "TXT")
                    {
                        sqlStr.Append("[" + driverColumn.TableName.ToString() + "]");
                        sqlStr1.Append("[" + matchColumn.TableName.ToString() + "]");
                    }
                    else if (_sourceprovider.ToString().ToUpper().Trim() == "DB2" ||
                             _sourceprovider.ToString().ToUpper().Trim() == "TERA")
                    {
                        sqlStr.Append(".");
                        sqlStr1.Append(".");
                        sqlStr.Append("\"" + driverColumn.TableName.ToString() + "\"");
                        sqlStr1.Append("\"" + matchColumn.TableName.ToString() + "\"");
                    }
                    else
                    {
                        sqlStr.Append(".");
                        sqlStr1.Append(".");
                        sqlStr.Append(driverColumn.TableName.ToString());
                        sqlStr1.Append(matchColumn.TableName.ToString());
                    }

                    // Filters are built without an alias and stored on every saved result as
                    // DriverFilterComments and MatchFilterComments.
                    string driverFilterSQLStatement = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(driverColumn.TableID);
                    string matchFilterSQLStatement = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(matchColumn.TableID);

                    //define the filter for query statement; the driver's goes before its Group By
                    if (driverFilterSQLStatement != "")
                    {
                        sqlStr.Append(" where ");
                        sqlStr.Append(driverFilterSQLStatement);
                    }

                    sqlStr.Append(" Group By ");
                    if (_sourceprovider == "SQL")
                    {
                        sqlStr.Append("[" + driverColumn.Name.ToString() + "]");
                    }
                    else if (_sourceprovider == "TXT")
                    {
                        sqlStr.Append("[" + driverColumn.Name.ToString() + "]");
                    }
                    else if (_sourceprovider.ToString().ToUpper().Trim() == "DB2" ||
                             _sourceprovider.ToString().ToUpper().Trim() == "TERA")
                    {
                        sqlStr.Append("\"" + driverColumn.Name.ToString() + "\"");
                    }
                    else
                    {
                        sqlStr.Append(driverColumn.Name.ToString());
                    }
                    if (matchFilterSQLStatement != "")
                    {
                        sqlStr1.Append(" where ");
                        sqlStr1.Append(matchFilterSQLStatement);
                    }

                    String driverValue = string.Empty;
                    double matchingPercent = 0.0;
                    String matchValue = string.Empty;
                    String driverColumnValue = string.Empty;
                    Int32 matchFoundTimes = 0;
                    IDataReader driverReader = null;
                    IDataReader matchReader = null;
                    // The driver and match queries run on their own sources' pooled connections,
                    // with both readers open at once.
                    IDbConnection driverConnection = VelvimexConnectionPool.GetDbConnection(driverAction.SourceID);
                    IDbConnection matchConnection = VelvimexConnectionPool.GetDbConnection(matchAction.SourceID);

                    try
                    {
                        VelvimexJaroWinkler jw = new VelvimexJaroWinkler();
                        // One result object is reused for every saved match, and
                        // FuzzyRelFinderResultID is set back to 0 before each Save.
                        IVelvimexFuzzyRelFinderResult fuzzyRelResult = VelvimexRepository.Instance.Factory.CreateFuzzyRelFinderResult();

                        IDbCommand driverCommand = driverConnection.CreateCommand();
                        driverCommand.CommandType = CommandType.Text;
                        driverCommand.CommandText = sqlStr.ToString();
                        driverCommand.CommandTimeout = 0;
                        // The match threshold and the case option are repository-wide settings.
                        double matchThreshold = VelvimexRepository.Instance.MatchThesholdFuzzyRel;
                        Boolean ignoreCase = VelvimexRepository.Instance.IgnoreCaseFuzzyRel;
                        driverReader = driverCommand.ExecuteReader();


                        IDbCommand matchCommand = matchConnection.CreateCommand();
                        matchCommand.CommandText = sqlStr1.ToString();
                        matchCommand.CommandType = CommandType.Text;
                        matchCommand.CommandTimeout = 0;
                        matchReader = matchCommand.ExecuteReader();
                        System.Data.DataTable matchTable = new System.Data.DataTable("dtMatchTable");
                        matchTable.Columns.Add("MatchColumn", Type.GetType("System.String"));
                        DataRow newMatchRecord;
                        // All match values are read into memory first. NULLs are skipped, and DATE
                        // values are stored as MM/dd/yyyy text so they compare in the same form as
                        // DATE driver values.
                        while (matchReader.Read())
                        {
                            newMatchRecord = matchTable.NewRow();
                            if (!matchReader.IsDBNull(matchReader.GetOrdinal("MATCHCOLUMN")))
                            {
                                newMatchRecord["MatchColumn"] = (matchColumnType.ToUpper() == "DATE" ?
                                    Convert.ToDateTime(matchReader.GetValue(matchReader.GetOrdinal("MATCHCOLUMN")).ToString()).ToString("MM/dd/yyyy")
                                    : matchReader.GetValue(matchReader.GetOrdinal("MATCHCOLUMN")).ToString());
                            }
                            else
                            {
                                continue;
                            }
                            matchTable.Rows.Add(newMatchRecord);
                        }

                        // NULL driver values are skipped; the NUMBERMATCH count is kept for every
                        // match of the value.
                        while (driverReader.Read())
                        {
                            if (!driverReader.IsDBNull(driverReader.GetOrdinal("DRIVERCOLUMN")))
                            {
                                driverColumnValue = (driverColumnType.ToUpper() == "DATE" ?
                                    Convert.ToDateTime(driverReader.GetValue(driverReader.GetOrdinal("DRIVERCOLUMN")).ToString()).ToString("MM/dd/yyyy") :
                                    driverReader.GetValue(driverReader.GetOrdinal("DRIVERCOLUMN")).ToString());
                            }
                            else
                            {
                                continue;
                            }
                            if (!driverReader.IsDBNull(driverReader.GetOrdinal("NUMBERMATCH")))
                            {
                                matchFoundTimes = Convert.ToInt32(driverReader.GetValue(driverReader.GetOrdinal("NUMBERMATCH")));
                            }
                            if (matchTable.Rows.Count > 0)
                            {
                                for (int rowCount = 0; rowCount < matchTable.Rows.Count; rowCount++)
                                {
                                    matchValue = matchTable.Rows[rowCount]["MatchColumn"].ToString();
                                    matchingPercent = jw.GetScore(driverColumnValue, matchValue, ignoreCase);
                                    // Inclusive: a score equal to the threshold is saved.
                                    if (matchingPercent >= matchThreshold)
                                    {
                                        fuzzyRelResult.FuzzyRelFinderResultID = 0;
                                        fuzzyRelResult.JobID = job.JobID;
                                        fuzzyRelResult.DriverColumnID = driverColumn.ColumnID;
                                        fuzzyRelResult.DriverDatabaseName = driverColumn.DatabaseName;
                                        fuzzyRelResult.DriverSchemaName = driverColumn.SchemaName;
                                        fuzzyRelResult.DriverTableName = driverColumn.TableName;
                                        fuzzyRelResult.DriverColumnName = driverColumn.Name;
                                        fuzzyRelResult.DriverValue = driverColumnValue;
                                        fuzzyRelResult.MatchColumnID = matchColumn.ColumnID;
                                        fuzzyRelResult.MatchDatabaseName = matchColumn.DatabaseName;
                                        fuzzyRelResult.MatchSchemaName = matchColumn.SchemaName;
                                        fuzzyRelResult.MatchTableName = matchColumn.TableName;
                                        fuzzyRelResult.MatchColumnName = matchColumn.Name;
                                        fuzzyRelResult.MatchValue = matchValue;
                                        fuzzyRelResult.NumberMatches = matchFoundTimes;
                                        fuzzyRelResult.MatchingPercent = matchingPercent;
                                        fuzzyRelResult.TimeRun = useFuzzyTimeRun;

                                        //define the filter for query statement
                                        fuzzyRelResult.DriverFilterComments = driverFilterSQLStatement;
                                        fuzzyRelResult.MatchFilterComments = matchFilterSQLStatement;
                                        fuzzyRelResult.UserComments = "";
                                        fuzzyRelResult.Save();
                                    }
                                    else
                                    {
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure is reported and ends this pair; results saved before it stay.
                        OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    }
                    finally
                    {
                        // Readers and connections are closed only when still open.
                        if (driverReader != null)
                        {
                            if (!driverReader.IsClosed)
                            {
                                driverReader.Close();
                                driverReader = null;
                            }
                        }
                        if (matchReader != null)
                        {
                            if (!matchReader.IsClosed)
                            {
                                matchReader.Close();
                                matchReader = null;
                            }
                        }
                        if (driverConnection.State == ConnectionState.Open)
                        {
                            driverConnection.Close();
                            driverConnection = null;
                        }
                        if (matchConnection.State == ConnectionState.Open)
                        {
                            matchConnection.Close();
                            matchConnection = null;
                        }
                    }
                }
            }

            /// <summary>
            /// Column-ID form of the fuzzy scorer. It works out each side's mode from the part of
            /// the source's connection string before the first '%', through GetProvider and
            /// connectiontypeformicrosoft. The pair is scored only when both modes are the same,
            /// and quoting then follows that mode. Scoring and saving work as in the action
            /// overload.
            /// </summary>
            private void InsertFastFuzzyRelFinder(int idriverID, int imatchID, IVelvimexJob job)
            {
                DateTime useFuzzyTimeRun = _useFuzzyRelationshipTimeRun;
                IVelvimexSessionColumn driverColumn = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                driverColumn.Read(idriverID);

                char[] delim;
                string[] driverConnectionArray;
                string driverDataSource;
                string driverSelectedMode;
                delim = "%".ToCharArray();
                // The driver column's Parent chain reaches the object whose ConnectionString is
                // split; only the part before the first '%' is used.
                driverConnectionArray = driverColumn.Parent.Parent.Parent.ConnectionString.Split(delim);
                driverDataSource = VelvimexRepository.Instance.GetProvider(driverConnectionArray[0].ToString());
                driverSelectedMode = VelvimexRepository.Instance.connectiontypeformicrosoft(driverConnectionArray[0].ToString(), driverDataSource);

                IBrariTixesult prof = VelvimexRepository.Instance.Factory.CreateProfileResult();
                prof = prof.GetLastProfileResultByColumnID(driverColumn.ColumnID);

                String driverColumnType;
                IVelvimexColumnInfo driverColInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                driverColInfo.GetByColumnID(idriverID);
                driverColumnType = driverColInfo.ColumnType;

                String matchColumnType;
                IVelvimexColumnInfo matchColInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                matchColInfo.GetByColumnID(imatchID);
                matchColumnType = matchColInfo.ColumnType;

                if (prof.ProfileResultID == 0)
                {
                    throw new VelvimexPrerequisiteOperationNotPerformedException("Profile must be run before Fuzzy Relationship");
                }
                if (prof.PercentUnique <= _FReluniqueThreshold)
                {
                    IVelvimexSessionColumn matchColumn = VelvimexRepository.Instance.Factory.CreateSessionColumn();
                    matchColumn.Read(imatchID);

                    string[] connectionArray;
                    string dataSource;
                    string selectedMode;
                    connectionArray = matchColumn.Parent.Parent.Parent.ConnectionString.Split(delim);
                    dataSource = VelvimexRepository.Instance.GetProvider(connectionArray[0].ToString());
                    selectedMode = VelvimexRepository.Instance.connectiontypeformicrosoft(connectionArray[0].ToString(), dataSource);

                    // Pairs whose modes differ are skipped with no message.
                    if (driverSelectedMode == selectedMode)
                    {
                        StringBuilder sqlStr = new StringBuilder();
                        StringBuilder sqlStr1 = new StringBuilder();
                        sqlStr.Append("SELECT DISTINCT ");
                        sqlStr1.Append("SELECT DISTINCT ");
                        if (driverSelectedMode == "SQL")
                            sqlStr.Append("[" + driverColumn.Name.ToString() + "]");
                        else if (driverSelectedMode == "TXT")
                            sqlStr.Append("[" + driverColumn.Name.ToString() + "]");
                        else if (driverSelectedMode.ToString().ToUpper().Trim() == "DB2" ||
                             driverSelectedMode.ToString().ToUpper().Trim() == "TERA")
                            sqlStr.Append("\"" + driverColumn.Name.ToString() + "\"");
                        if (selectedMode == "SQL")
                            sqlStr1.Append("[" + matchColumn.Name.ToString() + "]");
                        else if (selectedMode == "TXT")
                            sqlStr1.Append("[" + matchColumn.Name.ToString() + "]");
                        else if (selectedMode.ToString().ToUpper().Trim() == "DB2" ||
                             selectedMode.ToString().ToUpper().Trim() == "TERA")
                            sqlStr1.Append("\"" + matchColumn.Name.ToString() + "\"");
                        else
                        {
                            sqlStr.Append(driverColumn.Name.ToString());
                            sqlStr1.Append(matchColumn.Name.ToString());
                        }
                        sqlStr.Append(" AS DRIVERCOLUMN, Count(*) As NUMBERMATCH From ");
                        sqlStr1.Append(" AS MATCHCOLUMN From ");
                        if (driverSelectedMode == "SQL")
                            sqlStr.Append("[" + driverColumn.SchemaName.ToString() + "]");
                        else if (driverSelectedMode.ToString().ToUpper().Trim() == "DB2" ||
                             driverSelectedMode.ToString().ToUpper().Trim() == "TERA")
                            sqlStr.Append("\"" + driverColumn.SchemaName.ToString() + "\"");
                        else if (driverSelectedMode == "TXT")
                            sqlStr.Append("");
                        if (selectedMode == "SQL")
                            sqlStr1.Append("[" + matchColumn.SchemaName.ToString() + "]");
                        else if (selectedMode.ToString().ToUpper().Trim() == "DB2" ||
                             selectedMode.ToString().ToUpper().Trim() == "TERA")
                            sqlStr1.Append("\"" + matchColumn.SchemaName.ToString() + "\"");
                        else if (selectedMode == "TXT")
                            sqlStr1.Append("");
                        else
                        {
                            sqlStr.Append(driverColumn.SchemaName.ToString());
                            sqlStr1.Append(matchColumn.SchemaName.ToString());
                        }
                        if (driverSelectedMode == "SQL")
                            sqlStr.Append(".[" + driverColumn.TableName.ToString() + "]");
                        else if (driverSelectedMode == "TXT")
                            sqlStr.Append("[" + driverColumn.TableName.ToString() + "]");
                        else if (driverSelectedMode.ToString().ToUpper().Trim() == "DB2" ||
                             driverSelectedMode.ToString().ToUpper().Trim() == "TERA")
                            sqlStr.Append(".\"" + driverColumn.TableName.ToString() + "\"");
                        if (selectedMode == "SQL")
                            sqlStr1.Append(".[" + matchColumn.TableName.ToString() + "]");
                        else if (selectedMode == "TXT")
                            sqlStr1.Append("[" + matchColumn.TableName.ToString() + "]");
                        else if (selectedMode.ToString().ToUpper().Trim() == "DB2" ||
                             selectedMode.ToString().ToUpper().Trim() == "TERA")
                            sqlStr1.Append(".\"" + matchColumn.TableName.ToString() + "\"");
                        else
                        {
                            sqlStr.Append(".");
                            sqlStr1.Append(".");
                            sqlStr.Append(driverColumn.TableName.ToString());
                            sqlStr1.Append(matchColumn.TableName.ToString());
                        }
                        string driverFilterSQLStatement = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(driverColumn.TableID);
                        string matchFilterSQLStatement = VelvimexRepository.Instance.Factory.CreateFilter().BuildSqlStatementByTableID(matchColumn.TableID);

                        //define the filter for query statement; the driver's goes before its Group By
                        if (driverFilterSQLStatement != "")
                        {
                            sqlStr.Append(" where ");
                            sqlStr.Append(driverFilterSQLStatement);
                        }
                        sqlStr.Append(" Group By ");
                        if (driverSelectedMode == "SQL")
                            sqlStr.Append("[" + driverColumn.Name.ToString() + "]");
                        else if (driverSelectedMode == "TXT")
                            sqlStr.Append("[" + driverColumn.Name.ToString() + "]");
                        else if (driverSelectedMode.ToString().ToUpper().Trim() == "DB2" ||
                             driverSelectedMode.ToString().ToUpper().Trim() == "TERA")
                            sqlStr.Append("\"" + driverColumn.Name.ToString() + "\"");
                        else
                            sqlStr.Append(driverColumn.Name.ToString());
                        if (matchFilterSQLStatement != "")
                        {
                            sqlStr1.Append(" where ");
                            sqlStr1.Append(matchFilterSQLStatement);
                        }

                        String driverValue = string.Empty;
                        double matchingPercent = 0.0;
                        String matchValue = string.Empty;
                        String driverColumnValue = string.Empty;
                        Int32 matchFoundTimes = 0;
                        IDataReader driverReader = null;
                        IDataReader matchReader = null;
                        IDbConnection driverConnection = VelvimexConnectionPool.GetDbConnection(driverColumn.Parent.Parent.Parent.SourceID);
                        IDbConnection matchConnection = VelvimexConnectionPool.GetDbConnection(matchColumn.Parent.Parent.Parent.SourceID);

                        try
                        {
                            VelvimexJaroWinkler jw = new VelvimexJaroWinkler();
                            IVelvimexFuzzyRelFinderResult fuzzyRelResult = VelvimexRepository.Instance.Factory.CreateFuzzyRelFinderResult();

                            IDbCommand driverCommand = driverConnection.CreateCommand();
                            driverCommand.CommandType = CommandType.Text;
                            driverCommand.CommandText = sqlStr.ToString();
                            driverCommand.CommandTimeout = 0;
                            double matchThreshold = VelvimexRepository.Instance.MatchThesholdFuzzyRel;
                            Boolean ignoreCase = VelvimexRepository.Instance.IgnoreCaseFuzzyRel;
                            driverReader = driverCommand.ExecuteReader();


                            IDbCommand matchCommand = matchConnection.CreateCommand();
                            matchCommand.CommandText = sqlStr1.ToString();
                            matchCommand.CommandType = CommandType.Text;
                            matchCommand.CommandTimeout = 0;
                            matchReader = matchCommand.ExecuteReader();
                            System.Data.DataTable matchTable = new System.Data.DataTable("dtMatchTable");
                            matchTable.Columns.Add("MatchColumn", Type.GetType("System.String"));
                            DataRow newMatchRecord;
                            while (matchReader.Read())
                            {
                                newMatchRecord = matchTable.NewRow();
                                if (!matchReader.IsDBNull(matchReader.GetOrdinal("MATCHCOLUMN")))
                                {
                                    newMatchRecord["MatchColumn"] = (matchColumnType.ToUpper() == "DATE" ?
                                        Convert.ToDateTime(matchReader.GetValue(matchReader.GetOrdinal("MATCHCOLUMN")).ToString()).ToString("MM/dd/yyyy") :
                                        matchReader.GetValue(matchReader.GetOrdinal("MATCHCOLUMN")).ToString());
                                }
                                else
                                {
                                    continue;
                                }
                                matchTable.Rows.Add(newMatchRecord);
                            }

                            while (driverReader.Read())
                            {
                                if (!driverReader.IsDBNull(driverReader.GetOrdinal("DRIVERCOLUMN")))
                                {
                                    driverColumnValue = (driverColumnType.ToUpper() == "DATE" ?
                                        Convert.ToDateTime(driverReader.GetValue(driverReader.GetOrdinal("DRIVERCOLUMN")).ToString()).ToString("MM/dd/yyyy") :
                                        driverReader.GetValue(driverReader.GetOrdinal("DRIVERCOLUMN")).ToString());
                                }
                                else
                                {
                                    continue;
                                }
                                if (!driverReader.IsDBNull(driverReader.GetOrdinal("NUMBERMATCH")))
                                {
                                    matchFoundTimes = Convert.ToInt32(driverReader.GetValue(driverReader.GetOrdinal("NUMBERMATCH")));
                                }
                                if (matchTable.Rows.Count > 0)
                                {
                                    for (int rowCount = 0; rowCount < matchTable.Rows.Count; rowCount++)
                                    {
                                        matchValue = matchTable.Rows[rowCount]["MatchColumn"].ToString();
                                        matchingPercent = jw.GetScore(driverColumnValue, matchValue, ignoreCase);
                                        if (matchingPercent >= matchThreshold)
                                        {
                                            fuzzyRelResult.FuzzyRelFinderResultID = 0;
                                            fuzzyRelResult.JobID = job.JobID;
                                            fuzzyRelResult.DriverColumnID = driverColumn.ColumnID;
                                            fuzzyRelResult.DriverDatabaseName = driverColumn.DatabaseName;
                                            fuzzyRelResult.DriverSchemaName = driverColumn.SchemaName;
                                            fuzzyRelResult.DriverTableName = driverColumn.TableName;
                                            fuzzyRelResult.DriverColumnName = driverColumn.Name;
                                            fuzzyRelResult.DriverValue = driverColumnValue;
                                            fuzzyRelResult.MatchColumnID = matchColumn.ColumnID;
                                            fuzzyRelResult.MatchDatabaseName = matchColumn.DatabaseName;
                                            fuzzyRelResult.MatchSchemaName = matchColumn.SchemaName;
                                            fuzzyRelResult.MatchTableName = matchColumn.TableName;
                                            fuzzyRelResult.MatchColumnName = matchColumn.Name;
                                            fuzzyRelResult.MatchValue = matchValue;
                                            fuzzyRelResult.NumberMatches = matchFoundTimes;
                                            fuzzyRelResult.MatchingPercent = matchingPercent;
                                            fuzzyRelResult.TimeRun = useFuzzyTimeRun;

                                            //define the filter for query statement
                                            fuzzyRelResult.DriverFilterComments = driverFilterSQLStatement;
                                            fuzzyRelResult.MatchFilterComments = matchFilterSQLStatement;
                                            fuzzyRelResult.UserComments = "";
                                            fuzzyRelResult.Save();
                                        }
                                        else
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            OnError(new VelvimexErrorEventArgs(ex.ToString()));
                        }
                        finally
                        {
                            if (driverReader != null)
                            {
                                if (!driverReader.IsClosed)
                                {
                                    driverReader.Close();
                                    driverReader = null;
                                }
                            }
                            if (matchReader != null)
                            {
                                if (!matchReader.IsClosed)
                                {
                                    matchReader.Close();
                                    matchReader = null;
                                }
                            }
                            if (driverConnection.State == ConnectionState.Open)
                            {
                                driverConnection.Close();
                                driverConnection = null;
                            }
                            if (matchConnection.State == ConnectionState.Open)
                            {
                                matchConnection.Close();
                                matchConnection = null;
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Runs a statement and returns ExecuteScalar's result, the first column of the first
            /// row. If execution throws, the error is reported and 0 is returned in its place. A
            /// NULL column comes back as DBNull, whose ToString is empty; that is what the callers'
            /// empty-string tests detect.
            /// </summary>
            private object GetValue(IDbConnection connection, string sqlStatement)
            {
                object result = 0;
                IDbCommand dbCommand = connection.CreateCommand();
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = sqlStatement;
                dbCommand.CommandTimeout = 0;
                OnActionBegin(new VelvimexActionBeginEventArgs("GetBooleanValue:" + sqlStatement));
                try
                {
                    result = dbCommand.ExecuteScalar();
                }
                catch (Exception ex)
                {
                    OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    result = 0;
                }
                OnActionInfo(new VelvimexActionInfoEventArgs("Result:" + result.ToString()));
                OnActionEnd(new VelvimexActionEndEventArgs("GetValue"));
                return result;
            }

            /// <summary>
            /// Takes the median of dt's first column in the order the rows arrive, without sorting,
            /// so the query must return them ordered. An odd count takes the middle row, row 2 of
            /// 5. An even count averages the two middle rows: 1, 3, 5, 7 give (3 + 5) / 2 = 4. No
            /// rows give 0.
            /// </summary>
            public double GetMedian(System.Data.DataTable dt)
            {
                int median_index;
                double median_value = 0;
                if (dt.Rows.Count > 0)
                {
                    median_index = (dt.Rows.Count) / 2;

                    if (dt.Rows.Count % 2 == 0)
                        median_value = (Convert.ToDouble(dt.Rows[median_index - 1][0].ToString()) + Convert.ToDouble(dt.Rows[median_index][0].ToString())) / 2;
                    else
                    {
                        median_value = Convert.ToDouble(dt.Rows[median_index][0]);
                    }
                }
                return median_value;
            }




            public double GetMedian(String strcolname, String strschemaname, String strtablename, String _provider, DbConnection connection1, String whereclause)
            {
                String sqlStatement = string.Empty;

                sqlStatement = VelvimexProfileSqlStatementBuilder.BuildSQL(
                                            VelvimexProfileSqlProvider.ProfileProp("StdevMedian"),
                                            strschemaname, strtablename,
                                            strcolname, _provider).Replace("@Whereclause", whereclause);


                DataSet dataset = new DataSet();
                // A failed fill returns null, and the Tables access then throws to the caller.
                dataset = Getdataset(connection1, sqlStatement);
                DataTable dt = dataset.Tables[0];


                int median_index;

                double median_value = 0;

                if (dt.Rows.Count > 0)
                {
                    median_index = (dt.Rows.Count) / 2;

                    if (dt.Rows.Count % 2 == 0)
                        median_value = (Convert.ToDouble(dt.Rows[median_index - 1][0].ToString()) + Convert.ToDouble(dt.Rows[median_index][0].ToString())) / 2;
                    else
                        median_value = Convert.ToDouble(dt.Rows[median_index][0]);
                }
                return median_value;

            }
            /// <summary>
            /// Population variance: the mean of the squared differences from mean1, dividing by the
            /// row count. The values 1, 2, 3 with a mean of 2 give (1 + 0 + 1) / 3 ≈ 0.667. With no
            /// rows the division is 0.0 / 0 and gives NaN.
            /// </summary>
            public double GetVariance(DataTable dt1, Double mean1)
            {
                int total = dt1.Rows.Count;
                double avg = mean1;
                double Variance = 0;

                for (int i = 0; i < dt1.Rows.Count; i++)
                    Variance += Math.Pow((Convert.ToDouble(dt1.Rows[i][0].ToString()) - avg), 2);

                return (Variance / total);
            }

            /// <summary>
            /// Square root of GetVariance, rounded to 4 decimal places; RunProfile rounds again to
            /// 4, which changes nothing.
            /// </summary>
            public double GetStdev(DataTable dt, double dblmean)
            {
                return Math.Round(System.Math.Sqrt(GetVariance(dt, dblmean)), 4);
            }

            /// <summary>
            /// Fills a DataSet with one query's results through an adapter chosen by command type.
            /// Outside TXT it first treats the command as an OleDbCommand and, if that cast throws,
            /// as an OdbcCommand; TXT goes straight to ODBC. Any other command type makes the ODBC
            /// cast throw out of this method. A failed Fill is reported, and null is returned.
            /// </summary>
            private DataSet Getdataset(IDbConnection connection, string sqlStatement)
            {

                DataSet result = new DataSet();
                IDataAdapter dbAdapter = null;
                IDbCommand dbCommand = connection.CreateCommand();
                dbCommand.CommandType = CommandType.Text;
                dbCommand.CommandText = sqlStatement;
                dbCommand.CommandTimeout = 0;
                OnActionBegin(new VelvimexActionBeginEventArgs("Getdataset:" + sqlStatement));

                if (VelvimexRepository.Instance._connectiontype != "TXT")
                {
                    try
                    {
                        dbAdapter = new OleDbDataAdapter((OleDbCommand)dbCommand);
                    }
                    catch
                    {
                        dbAdapter = new OdbcDataAdapter((OdbcCommand)dbCommand);
                    }
                }
                else if (VelvimexRepository.Instance._connectiontype == "TXT")
                {
                    dbAdapter = new OdbcDataAdapter((OdbcCommand)dbCommand);
                }
                try
                {
                    dbAdapter.Fill(result);
                }
                catch (Exception ex)
                {
                    OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    result = null;
                }
                OnActionEnd(new VelvimexActionEndEventArgs("Getdataset"));
                return result;

            }

            private string BuildPatternSQLStatement(IVelvimexSessionColumn column)
            {
                StringBuilder sqlClause = new StringBuilder();
                //---This statement will convert:
                //--- A-Z to A
                //--- a-z to a
                // 0-9 to 9
                // 'spaces' to _
                sqlClause.Append("(select ");
                sqlClause.Append("REPLACE  ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE ");
                sqlClause.Append("(REPLACE  ");
                sqlClause.Append("(([" + column.Name + "]),'1','9') ");
                sqlClause.Append(",'2','9')  ");
                sqlClause.Append(",'3','9')  ");
                sqlClause.Append(",'4','9') ");
                sqlClause.Append(",'5','9') ");
                sqlClause.Append(",'6','9') ");
                sqlClause.Append(",'7','9') ");
                sqlClause.Append(",'8','9') ");
                sqlClause.Append(",'9','9') ");
                sqlClause.Append(",'0','9') ");
                sqlClause.Append(",'a','a')  ");
                sqlClause.Append(",'b','a') ");
                sqlClause.Append(",'c','a') ");
                sqlClause.Append(",'d','a') ");
                sqlClause.Append(",'e','a') ");
                sqlClause.Append(",'f','a') ");
                sqlClause.Append(",'g','a') ");
                sqlClause.Append(",'h','a') ");
                sqlClause.Append(",'i','a')  ");
                sqlClause.Append(",'j','a') ");
                sqlClause.Append(",'k','a') ");
                sqlClause.Append(",'l','a') ");
                sqlClause.Append(",'m','a') ");
                sqlClause.Append(",'n','a') ");
                sqlClause.Append(",'o','a') ");
                sqlClause.Append(",'p','a') ");
                sqlClause.Append(",'q','a') ");
                sqlClause.Append(",'r','a') ");
                sqlClause.Append(",'s','a') ");
                sqlClause.Append(",'t','a') ");
                sqlClause.Append(",'u','a') ");
                sqlClause.Append(",'v','a') ");
                sqlClause.Append(",'w','a') ");
                sqlClause.Append(",'x','a') ");
                sqlClause.Append(",'y','a') ");
                sqlClause.Append(",'z','a') ");
                sqlClause.Append(",'A','A') ");
                sqlClause.Append(",'B','A') ");
                sqlClause.Append(",'C','A') ");
                sqlClause.Append(",'D','A') ");
                sqlClause.Append(",'E','A') ");
                sqlClause.Append(",'F','A') ");
                sqlClause.Append(",'G','A') ");
                sqlClause.Append(",'H','A') ");
                sqlClause.Append(",'I','A') ");
                sqlClause.Append(",'J','A') ");
                sqlClause.Append(",'K','A') ");
                sqlClause.Append(",'L','A') ");
                sqlClause.Append(",'M','A') ");
                sqlClause.Append(",'N','A') ");
                sqlClause.Append(",'O','A') ");
                sqlClause.Append(",'P','A') ");
                sqlClause.Append(",'Q','A') ");
                sqlClause.Append(",'R','A') ");
                sqlClause.Append(",'S','A') ");
                sqlClause.Append(",'T','A') ");
                sqlClause.Append(",'U','A') ");
                sqlClause.Append(",'V','A') ");
                sqlClause.Append(",'W','A') ");
                sqlClause.Append(",'X','A') ");
                sqlClause.Append(",'Y','A') ");
                sqlClause.Append(",'Z','A') ");
                sqlClause.Append(",' ','_')) ");
                sqlClause.Append("AS PATTERN ");
                return sqlClause.ToString();
            }

            /// <summary>
            /// Reduces a value to its shape: each ASCII digit becomes 9, each lower-case ASCII
            /// letter a, each upper-case ASCII letter A, and each space _. All other characters are
            /// kept, so "AB-12 x" becomes "AA-99_a". RunDomain stores this as each domain value's
            /// pattern.
            /// </summary>
            private string BuildPatternTextStatement(string str)
            {
                str = str.Replace('1', '9');
                str = str.Replace('2', '9');
                str = str.Replace('3', '9');
                str = str.Replace('4', '9');
                str = str.Replace('5', '9');
                str = str.Replace('6', '9');
                str = str.Replace('7', '9');
                str = str.Replace('8', '9');
                str = str.Replace('9', '9');
                str = str.Replace('0', '9');
                str = str.Replace('a', 'a');
                str = str.Replace('b', 'a');
                str = str.Replace('c', 'a');
                str = str.Replace('d', 'a');
                str = str.Replace('e', 'a');
                str = str.Replace('f', 'a');
                str = str.Replace('g', 'a');
                str = str.Replace('h', 'a');
                str = str.Replace('i', 'a');
                str = str.Replace('j', 'a');
                str = str.Replace('k', 'a');
                str = str.Replace('l', 'a');
                str = str.Replace('m', 'a');
                str = str.Replace('n', 'a');
                str = str.Replace('o', 'a');
                str = str.Replace('p', 'a');
                str = str.Replace('q', 'a');
                str = str.Replace('r', 'a');
                str = str.Replace('s', 'a');
                str = str.Replace('t', 'a');
                str = str.Replace('u', 'a');
                str = str.Replace('v', 'a');
                str = str.Replace('w', 'a');
                str = str.Replace('x', 'a');
                str = str.Replace('y', 'a');
                str = str.Replace('z', 'a');
                str = str.Replace('A', 'A');
                str = str.Replace('B', 'A');
                str = str.Replace('C', 'A');
                str = str.Replace('D', 'A');
                str = str.Replace('E', 'A');
                str = str.Replace('F', 'A');
                str = str.Replace('G', 'A');
                str = str.Replace('H', 'A');
                str = str.Replace('I', 'A');
                str = str.Replace('J', 'A');
                str = str.Replace('K', 'A');
                str = str.Replace('L', 'A');
                str = str.Replace('M', 'A');
                str = str.Replace('N', 'A');
                str = str.Replace('O', 'A');
                str = str.Replace('P', 'A');
                str = str.Replace('Q', 'A');
                str = str.Replace('R', 'A');
                str = str.Replace('S', 'A');
                str = str.Replace('T', 'A');
                str = str.Replace('U', 'A');
                str = str.Replace('V', 'A');
                str = str.Replace('W', 'A');
                str = str.Replace('X', 'A');
                str = str.Replace('Y', 'A');
                str = str.Replace('Z', 'A');
                str = str.Replace(' ', '_');
                return str;
            }

            private string BuildPatternCrossDbStatement(IVelvimexSessionColumn column, string provider)
            {
                string retValue = string.Empty;
                string sacSql = VelvimexRepository.GetSqlQuery("Pattern", provider, true);
                retValue = sacSql.Substring(0, sacSql.IndexOf('#'));

                sacSql = sacSql.Replace(retValue, "");
                if (sacSql.LastIndexOf('#') > 1)
                {
                    sacSql = sacSql.Substring(1);
                }

                if (provider == "DB2OLEDB" ||
                    provider == "IBMDADB2" ||
                    provider == "{IBM DB2 ODBC DRIVER}" ||
                    provider == "IBMDADB2.1" ||
                    provider == "IBMDADB2.DB2COPY1")
                {
                    if (retValue.Length > 0)
                    {
                        string __columnType;
                        IVelvimexColumnInfo colInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
                        colInfo.GetByColumnID(column.ColumnID);
                        __columnType = colInfo.ColumnType;
                        switch (__columnType.ToUpper().Trim())
                        {
                            case "SMALLINT":
                            case "INTEGER":
                            case "BIGINT":
                            case "DECIMAL":
                            case "REAL":
                            case "DOUBLE":
                            case "DATE":
                            case "TIME":
                            case "TIMESTAMP":
                                retValue = retValue.Replace("@columnName", "replace(ltrim(replace(rtrim(ltrim(Cast(\"" + column.Name.ToString() + "\" as Char(254)))),'0',' ')),' ','0')");
                                break;
                            default:
                                retValue = retValue.Replace("@columnName", "\"" + column.Name.ToString() + "\"");
                                break;
                        }
                    }
                }
                else
                {
                    if (retValue.Length > 0)
                    {
                        retValue = retValue.Replace("@columnName", column.Name.ToString());
                    }
                }
                return retValue.ToString();
            }
        }
    }
}
