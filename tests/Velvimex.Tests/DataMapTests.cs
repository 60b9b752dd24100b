/*
 * Runs data map actions from start to finish on a source built once from three small tables. The
 * stored profile, domain, relationship, fuzzy relationship, standardize and user statistic results
 * are then read back through the factory. The constructor creates the source, a project, a session
 * with its schema and a survey, and records each session column's ID by name in the static Columns
 * dictionary; the lock and the _sourceID check mean this work is done once for the class. Run
 * builds a map with one column action for each action and column, sets the repository thresholds,
 * then saves and analyzes a job, so each test only picks actions and columns and queries the
 * results.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.Exceptions;
using Xunit;

namespace Velvimex.Tests
{
    // Data maps (Foundation actions and user statistics) over a SQL Server source on the stand-in: a customer table
    // with duplicates, blanks, nulls, leading spaces and numbers, an order table sharing its names and a lead table
    // with near-misses. Each map is built as DataMapTabPagePanel.SaveMapData builds it and run as
    // MapActionBackgroundWorker_DoWork runs it (VelvimexAnalysis.Analyze), with the settings the shipped config gives.
    [Collection("Repository")]
    public class DataMapTests
    {
        /// <summary>
        /// The factory is read from VelvimexRepository.Instance on every use, so it follows
        /// whatever repository is installed at the time.
        /// </summary>
        private static IVelvimexFactory Factory { get { return VelvimexRepository.Instance.Factory; } }
        /// <summary>
        /// Holds column IDs keyed by column name. The names given to AddSessionSource differ across
        /// the three tables, so one dictionary serves all of them.
        /// </summary>
        private static readonly Dictionary<string, int> Columns = new Dictionary<string, int>();
        /// <summary>
        /// These are static because xUnit builds a new class instance for each test; a nonzero
        /// _sourceID marks the setup as done.
        /// </summary>
        private static int _sourceID, _sessionID;

        public DataMapTests()
        {
            // Locking on the dictionary serializes setup, so two constructors cannot both build
            // the source.
            lock (Columns)
            {
                // _sourceID is assigned last, so if setup throws partway through, the next test
                // runs it again.
                if (_sourceID > 0)
                    return;
                // These rows drive the expected numbers. Customer has eight rows: two Smith, two
                // Brown, one blank and one NULL name, a city with a leading space and one NULL
                // Code. Orders repeats three of those names and adds one of its own. Leads holds a
                // near-miss spelling for four of the customer names.
                IVelvimexSource src = StandInRepositoryFixture.AddSource("datamapsource", "Data map source",
                    "DROP TABLE IF EXISTS Customer; CREATE TABLE Customer (ID INT, Name VARCHAR(50), City VARCHAR(50), Code INT);"
                        + "INSERT INTO Customer VALUES (1, 'Smith', 'Boston', 10), (2, 'Smith', 'Boston', 20), (3, 'Jones', ' Denver', 10), (4, '', 'Austin', NULL),"
                        + "(5, NULL, 'Boston', 30), (6, 'Brown', 'Chicago', 40), (7, 'Brown', 'Austin', 10), (8, 'Davis', NULL, 50);"
                        + "DROP TABLE IF EXISTS Orders; CREATE TABLE Orders (ID INT, CustomerName VARCHAR(50));"
                        + "INSERT INTO Orders VALUES (1, 'Smith'), (2, 'Smith'), (3, 'Jones'), (4, 'Brown'), (5, 'Miller');"
                        + "DROP TABLE IF EXISTS Leads; CREATE TABLE Leads (ID INT, LeadName VARCHAR(50), Source VARCHAR(10));"
                        + "INSERT INTO Leads VALUES (1, 'Smyth', 'web'), (2, 'Jonse', 'web'), (3, 'Browne', 'fair'), (4, 'Davies', 'fair')");
                VelvimexAnalysis.GetSourceStructure(src.SourceID); // the Sources tree, read at start (LoadSourcesExplorer)
                IVelvimexProject project = Factory.CreateProject();
                project.Name = "Data maps";
                project.Save();
                IVelvimexSession session = project.CreateSession();
                session.ProjectID = project.ProjectID;
                session.Name = "Customers";
                session.Save();
                IVelvimexSessionSchema schema = StandInRepositoryFixture.AddSessionSource(session, src,
                    new[] { "customer", "name", "city", "code" }, new[] { "orders", "customername" }, new[] { "leads", "leadname", "source" }).Schemas[0];
                // Run on the session tab (SessionTabPagePanel.RunSessionInfo): the survey gives the columns their types.
                IVelvimexSessionSurvey survey = Factory.CreateSessionSurvey();
                survey.SessionID = session.SessionID;
                survey.Name = session.Name;
                survey.ScheduledTime = DateTime.Now;
                // The column IDs are collected only after the survey has run and been saved.
                VelvimexAnalysis.Survey(survey).Save();
                foreach (IVelvimexSessionTable table in schema.Tables)
                    foreach (IVelvimexSessionColumn column in table.Columns)
                        Columns[column.Name] = column.ColumnID;
                _sessionID = session.SessionID;
                _sourceID = src.SourceID;
            }
        }

        // SaveMapData: one row per action and column (a user statistic's rows carry its UserStatID; a Standardize row the
        // replacement type that SetStandaridizeType, behind the upgrade message, would give it); then RunMapActions (a job
        // on the saved map) and MapActionBackgroundWorker_DoWork, after opening the map has copied the thresholds.
        private static IVelvimexMap Run(bool fast, int statOrTypeID, VelvimexMapAction[] actions, params string[] columns)
        {
            // Each call reads the session by its stored ID and creates a new map, so the latest
            // results for a column come from the most recent run.
            IVelvimexSession session = Factory.CreateSession();
            session.Read(_sessionID);
            IVelvimexMap map = session.CreateMap();
            map.SessionID = _sessionID;
            // The map name is the action names joined by spaces; for example, Profile and Domain
            // give "Profile Domain".
            map.Name = string.Join(" ", actions);
            map.MapType = VelvimexMapType.DataMap;
            map.Save();
            // This is a cross product: two actions over three columns give six column actions.
            // statOrTypeID goes to UserStatID only on UserStat rows and to ReplacementTypeID only
            // on StandardizeRecommendation rows, and is zero elsewhere.
            foreach (VelvimexMapAction action in actions)
                foreach (string column in columns)
                {
                    IVelvimexMapColumnAction mca = map.CreateMapColumnAction();
                    mca.MapID = map.MapID;
                    mca.ColumnID = Columns[column];
                    mca.SourceID = _sourceID;
                    mca.MapAction = action;
                    mca.UserStatID = action == VelvimexMapAction.UserStat ? statOrTypeID : 0;
                    mca.ReplacementTypeID = action == VelvimexMapAction.StandardizeRecommendation ? statOrTypeID : 0;
                    mca.Save();
                }
            // These settings live on the shared repository instance and are reset on every run, so
            // the order in which tests run does not change them.
            VelvimexRepository.Instance.iThreshHold = VelvimexRepository.Instance.iDmnThreshHold = 50;
            VelvimexRepository.Instance.iRelThreshHold = VelvimexRepository.Instance.iFRelThreshHold = 50;
            VelvimexRepository.Instance.MatchThesholdFuzzyRel = 0.85;
            VelvimexRepository.Instance.IgnoreCaseFuzzyRel = VelvimexRepository.Instance.IsRelationshipCheck = true;
            VelvimexRepository.Instance.IsDomainRelationShip = VelvimexRepository.Instance.IsDomainFuzzyRelationShip = false;
            // Re-reading the map gives the returned object the saved column actions that tests
            // query through MapColumnActions.
            map.Read(map.MapID);
            IVelvimexJob job = map.CreateJob();
            job.MapID = map.MapID;
            job.Save();
            // fast is passed to two parameters at once. false sends the relationship work down the
            // path that SlowRelationshipPathKeepsItsCountsWithTheRelationshipResults checks.
            VelvimexAnalysis.Analyze(job, 95, true, fast, fast, false);
            return map;
        }

        private static IBrariTixesult Profile(string column)
        {
            // Reads the latest profile result for the column, so a later run on the same column
            // replaces what the next test sees.
            return Factory.CreateProfileResult().GetLastProfileResultByColumnID(Columns[column]);
        }

        [Fact]
        public void MapProfilesDomainsAndRelatesColumns()
        {
            IVelvimexMap map = Run(true, 0, new[] { VelvimexMapAction.Profile, VelvimexMapAction.Domain, VelvimexMapAction.Relationship, VelvimexMapAction.FuzzyRelationship },
                "name", "city", "code", "customername", "leadname");

            IBrariTixesult name = Profile("name");
            // Worked from the eight Customer names: one NULL and one blank, five distinct values
            // ('', Smith, Jones, Brown, Davis), three of them appearing once and two repeated.
            // Three of eight rows is 37.5, expected as 38.0.
            Assert.Equal(new object[] { 8, 1, 1, 5, 3, 2, "", "Smith", 38.0 },
                new object[] { name.RowCnt, name.NullCount, name.BlankCount, name.DomainCount, name.UniqueCount, name.DuplicateCount, name.MinimumValue, name.MaximumValue, name.PercentUnique });
            // The Customer row ' Denver' has a leading space.
            Assert.True(Profile("city").TrimWhiteSpace);
            // Code holds 10, 20, 10, 30, 40, 10 and 50 plus one NULL. The sum of 170 over seven
            // values is about 24.3, expected as 24; sorted, the middle value is 20.
            Assert.Equal(new object[] { 24L, "10", "50", 20.0 }, new object[] { Profile("code").AverageValue, Profile("code").MinimumValue, Profile("code").MaximumValue, Profile("code").MedianValue });
            Assert.False(Profile("customername").ExceedsThreshold); // 60% unique: over the global 50, under the 95 the run is given

            List<IVelvimexDomainResult> domain = Factory.CreateDomainResult().GetLastDomainResultByColumnID(Columns["name"]);
            // Smith occurs in two Customer rows, so its frequency is 2.
            Assert.Equal(2.0, domain.Single(d => d.Value == "Smith").Frequency);
            Assert.Equal(2, Profile("name").UniqueDomainPatternCount);

            List<IVelvimexRelFinderResult> related = Factory.CreateRelFinderResult().GetLastRelFinderResultsByColumnID(Columns["name"], map.MapID);
            // Smith is in both Customer.Name and Orders.CustomerName, so an exact match is
            // recorded, while the fuzzy results link Smith to the Leads spelling Smyth.
            Assert.Contains(related, r => r.MatchColumnName == "customername" && r.DriverValue == "Smith");
            List<IVelvimexFuzzyRelFinderResult> fuzzy = Factory.CreateFuzzyRelFinderResult().GetLastFuzzyRelFinderResultsByColumnID(Columns["name"], map.MapID);
            Assert.Contains(fuzzy, r => r.MatchColumnName == "leadname" && r.DriverValue == "Smith" && r.MatchValue == "Smyth");
        }

        // A filter on the driver's table (city = 'Boston') leaves the other customers' names out of the fuzzy matches.
        [Fact]
        public void FuzzyRelationshipKeepsToTheDriverTablesFilter()
        {
            IVelvimexFilter filter = Factory.CreateFilter();
            filter.ColumnID = Columns["city"];
            IVelvimexSessionColumn city = Factory.CreateSessionColumn();
            city.Read(filter.ColumnID);
            // The filter's table comes from the city column's session record, so the filter
            // applies to Customer.
            filter.TableID = city.TableID;
            filter.SqlStatement = "city = 'Boston'";
            filter.Save();
            try
            {
                // Among the Boston rows (IDs 1, 2 and 5), Smith is the only name, since row 5's
                // name is NULL. Jonse, Browne and Davies correspond to customers outside Boston.
                IVelvimexMap map = Run(true, 0, new[] { VelvimexMapAction.Profile, VelvimexMapAction.FuzzyRelationship }, "name", "leadname");
                Assert.Equal(new[] { "Smith Smyth" }, Factory.CreateFuzzyRelFinderResult().GetLastFuzzyRelFinderResultsByColumnID(Columns["name"], map.MapID)
                    .Where(r => r.MatchColumnName == "leadname").Select(r => r.DriverValue + " " + r.MatchValue));
            }
            finally
            {
                // Deleting in finally stops the stored filter from carrying over to later runs on
                // this table.
                filter.Delete();
            }
        }

        [Fact]
        public void SlowRelationshipPathKeepsItsCountsWithTheRelationshipResults()
        {
            IVelvimexMap map = Run(false, 0, new[] { VelvimexMapAction.Profile, VelvimexMapAction.Relationship }, "customername", "name");

            List<IVelvimexRelFinderResult> related = Factory.CreateRelFinderResult().GetLastRelFinderResultsByColumnID(Columns["customername"], map.MapID);
            // Each driver value's count is the number of Customer rows with that name: Brown 2,
            // Smith 2, Jones 1. Miller, absent from Customer, gets no row.
            Assert.Equal(new[] { "Brown 2", "Smith 2", "Jones 1" }, related.Select(r => r.DriverValue + " " + r.NumberMatches));
            // Only Relationship was requested, so this map has no fuzzy results.
            Assert.Empty(Factory.CreateFuzzyRelFinderResult().GetLastFuzzyRelFinderResultsByColumnID(Columns["customername"], map.MapID));
        }

        [Fact]
        public void StandardizeRecommendsAndMaintenanceMovesTheUnmatchedValues()
        {
            IVelvimexReplacementType type = Factory.CreateReplacementType();
            type.Name = "Cities " + Guid.NewGuid();
            type.Save();
            DataTable lookup = new DataTable();
            // Column types follow the names: Active is bool, names ending in ID are int, and the
            // rest are strings.
            foreach (string column in new[] { "FromToID", "ReplacementTypeID", "Active", "FromValue", "ToValue" })
                lookup.Columns.Add(column, column == "Active" ? typeof(bool) : column.EndsWith("ID") ? typeof(int) : typeof(string));
            // The lookup holds a single row that maps ' Denver' to Denver.
            lookup.Rows.Add(0, type.TypeID, true, " Denver", "Denver");
            DataSet dataSet = new DataSet();
            dataSet.Tables.Add(lookup);
            Factory.CreateReplacementTypeFromTo().SaveSqlDataSet(dataSet);
            IVelvimexMap map = Run(true, type.TypeID, new[] { VelvimexMapAction.Profile, VelvimexMapAction.Domain, VelvimexMapAction.StandardizeRecommendation }, "city");
            IVelvimexMapColumnAction standardize = map.MapColumnActions.Single(a => a.MapAction == VelvimexMapAction.StandardizeRecommendation);

            Assert.True(Profile("city").RecommendStandardization);
            Assert.True(Profile("city").StandardizeMaintenance);
            // City has four distinct non-null values, and only ' Denver' is in the lookup, which
            // leaves Boston, Austin and Chicago as three new entries.
            Assert.Equal(3, Factory.CreateStandardizePreview().GetByMapColumnActionID(standardize.MapColumnActionID).NewEntryCount);

            // The Standardize Maintenance command of the column menu.
            Factory.CreateStandardizePreviewResult().InsertUnmatchedResults(standardize.MapColumnActionID);
            // Once the unmatched values are inserted for this column action, none are left as new,
            // and the profile no longer asks for maintenance.
            Assert.Equal(0, Factory.CreateStandardizePreview().GetByMapColumnActionID(standardize.MapColumnActionID).NewEntryCount);
            Assert.False(Profile("city").StandardizeMaintenance);

            // The source's own connection, as the standardize preview opens it for a DB2 or Oracle repository.
            using (IDbConnection native = VelvimexConnectionPool.GetNativeConnection(_sourceID))
                Assert.Equal("datamapsource", native.Database);
        }

        [Fact]
        public void UserStatisticOfAMapIsStoredWithTheProfile()
        {
            IVelvimexUserStat stat = Factory.CreateUserStat();
            stat.Name = "Starts with S";
            stat.SqlStatement = "SELECT COUNT(*) FROM $schemaname.$tablename WHERE $columnname LIKE 'S%'";
            // A GUID suffix gives each run its own output column name.
            stat.OutputColumnName = "StartsWithS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            stat.OutputColumnType = UserStatDataType.UserStatLong;
            stat.Save();

            Run(true, stat.UserStatID, new[] { VelvimexMapAction.Profile, VelvimexMapAction.UserStat }, "name");

            // With the placeholders naming Customer.Name, only the two Smith rows start with S, so
            // the stored result is 2.
            Assert.Equal("2", Profile("name").UserStatResults.Single(r => r.UserStat.UserStatID == stat.UserStatID).Result.ToString());
        }

        // The Delete command of a process-map user statistic button (UserStatActionProcessMapTSBContextMenu).
        [Fact]
        public void DeletedProcessMapUserStatisticLeavesTheList()
        {
            IVelvimexProcessMapUserStat stat = Factory.CreateProcessMapUserStat();
            stat.Name = "Rows";
            stat.SqlStatement = "SELECT COUNT(*) FROM $schemaname.$tablename";
            stat.OutputColumnName = "Rows";
            stat.Save();
            Assert.Contains(stat.GetAllProcessMapUserStats(true), s => s.ProcessMapUserStatID == stat.ProcessMapUserStatID);

            IVelvimexProcessMapUserStat deleted = Factory.CreateProcessMapUserStat();
            deleted.Read(stat.ProcessMapUserStatID);
            // The statistic is read again by ID, saved with Active false, and then left out of the
            // list queried with true.
            deleted.Active = false;
            deleted.Save();
            Assert.DoesNotContain(stat.GetAllProcessMapUserStats(true), s => s.ProcessMapUserStatID == stat.ProcessMapUserStatID);
        }

        [Fact]
        public void DomainNeedsAProfileAndStopEndsTheRunAfterAPhase()
        {
            // Domain without a Profile on the column throws before any analysis.
            Assert.Throws<VelvimexPrerequisiteOperationNotPerformedException>(() => Run(true, 0, new[] { VelvimexMapAction.Domain }, "source"));

            // The flag lives on the repository and is cleared in finally so later tests are not
            // stopped by it.
            VelvimexRepository.SetFlag(true);
            try
            {
                Run(true, 0, new[] { VelvimexMapAction.Profile, VelvimexMapAction.Domain }, "source");
            }
            finally
            {
                VelvimexRepository.SetFlag(false);
            }
            // Leads has four rows, so the Profile phase ran; having no domain result for source
            // shows the run ended before Domain.
            Assert.Equal(4, Profile("source").RowCnt);
            Assert.Empty(Factory.CreateDomainResult().GetLastDomainResultByColumnID(Columns["source"]));
        }
    }
}
