/*
 * Runs Cyclone maps end to end against a five-row Customer table built once for all tests. The
 * constructor seeds that table, a project, a session and its session table, and keeps the table's
 * column IDs by name. Run turns a flat list of column names and operation objects into map column
 * actions with stored operations, processes the map and returns its output table. Small helpers
 * save regex patterns, replacement types and de-dup types. DrillDown opens the output-result form
 * with a timer that closes any modal window the form shows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Cyclone;
using TelraVia.Data;
using VELVIMEX.Business;
using Xunit;

namespace Velvimex.Tests
{
    // Cyclone maps (process and de-dup) over a source table with near-duplicate names and addresses, set up as the
    // (gated) map panels would: map column actions whose operations are stored through the factory's persistence,
    // run by the factory's IVelvimexCycloneMapProcessor and read back through its output table reader.
    [Collection("Repository")]
    public class CycloneTests
    {
        private static IVelvimexFactory Factory { get { return VelvimexRepository.Instance.Factory; } }
        /// <summary>
        /// Column IDs of the shared session table, keyed by column name; also used as the lock
        /// object for the one-time setup.
        /// </summary>
        private static readonly Dictionary<string, int> Columns = new Dictionary<string, int>();
        /// <summary>
        /// Shared by every test instance; a nonzero _sourceID marks the setup as done.
        /// </summary>
        private static int _sourceID, _sessionID, _tableID;

        public CycloneTests()
        {
            // xUnit builds a new instance for each test, so the lock and the _sourceID check keep
            // the source, project and session from being created more than once in a process.
            lock (Columns)
            {
                if (_sourceID > 0)
                    return;
                // The rows are built to test matching: row 2 is row 1 with spaces, "John" and a
                // misspelt city; row 4 is row 3 upper-cased and misspelt; row 5 has a NULL street.
                // DROP TABLE IF EXISTS makes each process start from these five rows.
                IVelvimexSource src = StandInRepositoryFixture.AddSource("cyclonesource", "Cyclone source",
                    "DROP TABLE IF EXISTS Customer; CREATE TABLE Customer (ID INT, Name VARCHAR(50), Street VARCHAR(50), City VARCHAR(50));"
                        + "INSERT INTO Customer VALUES (1, 'Jon Smith', '12 Main St', 'Springfield'), (2, ' John Smith ', '12 Main Street', 'Springfeld'),"
                        + "(3, 'Jane Doe', '5 Oak Ave', 'Shelbyville'), (4, 'JANE DOE', '5 oak ave', 'Shelbyvile'), (5, 'Bob Stone', NULL, 'Springfield')");
                IVelvimexProject project = Factory.CreateProject();
                project.Name = "Cyclone";
                project.Save();
                IVelvimexSession session = project.CreateSession();
                session.ProjectID = project.ProjectID;
                session.Name = "Customers";
                session.Save();
                IVelvimexSessionTable table = StandInRepositoryFixture.AddSessionSource(session, src, new[] { "Customer", "Name", "Street", "City" }).Schemas[0].Tables[0];
                foreach (IVelvimexSessionColumn column in table.Columns)
                    Columns[column.Name] = column.ColumnID;
                _sessionID = session.SessionID;
                _tableID = table.TableID;
                // _sourceID is set last, so if any earlier step throws, the next constructor tries
                // the setup again.
                _sourceID = src.SourceID;
            }
        }

        // One map column action per column, each with its operations (in the order given), and the table's where
        // clause, then the run.
        private static DataTable Run(VelvimexMapType type, string where, params object[] columnsAndOperations)
        {
            // The session is read again for each run, so every call adds a new map to the same
            // shared session.
            IVelvimexSession session = Factory.CreateSession();
            session.Read(_sessionID);
            IVelvimexMap map = session.CreateMap();
            map.SessionID = _sessionID;
            map.Name = type + " run";
            map.MapType = type;
            map.Save();
            int actionID = 0, columnID = 0;
            if (where != null)
            {
                IVelvimexMapTableWhereClause clause = new VelvimexMapTableWhereClause();
                clause.MapID = map.MapID;
                clause.TableID = _tableID;
                clause.WhereClause = where;
                clause.Save();
            }
            // A string starts a new map column action for that column. Any other argument must be
            // a VelvimexCycloneOperation, or the cast throws, and it is stored under the most
            // recent action.
            for (int i = 0; i < columnsAndOperations.Length; i++)
            {
                if (columnsAndOperations[i] is string)
                {
                    IVelvimexMapColumnAction action = map.CreateMapColumnAction();
                    action.MapID = map.MapID;
                    action.ColumnID = columnID = Columns[(string)columnsAndOperations[i]];
                    action.SourceID = _sourceID;
                    action.MapAction = VelvimexMapAction.VelvimexCyclone;
                    action.Save();
                    actionID = action.MapColumnActionID;
                    continue;
                }
                IVelvimexCycloneOperationPersistence persistence = Factory.CreateCycloneOperationPersistence();
                persistence.MapColumnActionID = actionID;
                persistence.ColumnID = columnID;
                persistence.TimeRun = DateTime.Now;
                persistence.CycloneOperation = (VelvimexCycloneOperation)columnsAndOperations[i];
                // The argument index is used as the sequence number, so the operations keep their
                // argument order but are not numbered consecutively. For example, "Name", op, op,
                // "Street", op gives 1, 2 and 4.
                persistence.CycloneOperation.SequenceNumber = i;
                persistence.Save();
            }
            // Processing happens only after every action and operation has been saved, because the
            // processor works from the map ID alone.
            Factory.CreateCycloneMapProcessor().ProcessMap(map.MapID);
            return Factory.CreateCycloneOutputTableReader().ReadTable(map.MapID).Tables[0];
        }

        private static int Pattern(VelvimexRegexType type, string value)
        {
            IVelvimexRegex regex = Factory.CreateRegex();
            regex.Name = value;
            regex.RegexTypeID = type;
            regex.Value = value;
            regex.Save();
            return regex.RegexID;
        }

        /// <summary>
        /// Takes exactly two pairs (from, to, from, to), both active. Fewer than four strings
        /// throws IndexOutOfRangeException, and any strings after the fourth are ignored.
        /// </summary>
        private static int ReplacementType(params string[] fromTo)
        {
            IVelvimexReplacementType type = Factory.CreateReplacementType();
            type.Name = "Cyclone " + Guid.NewGuid();
            type.Save();
            Factory.CreateReplacementTypeFromTo().SaveSqlDataSet(AdminTests.Grid("ReplacementTypeID", type.TypeID, true, fromTo[0], fromTo[1], true, fromTo[2], fromTo[3]));
            return type.TypeID;
        }

        private static int DupingType(params string[] fromTo)
        {
            IVelvimexDeDupingStandardizeType type = Factory.CreateDeDupingStandType();
            type.Name = "Cyclone " + Guid.NewGuid();
            type.Save();
            // Saves the pairs one by one; an odd count throws on the last, unpaired value.
            for (int i = 0; i < fromTo.Length; i += 2)
            {
                IVelvimexDeDupingStandardizeTypeFromTo pair = Factory.CreateDeDupingStandTypeFromTo();
                pair.DupingStandTypeID = type.TypeID;
                pair.FromValue = fromTo[i];
                pair.ToValue = fromTo[i + 1];
                pair.Save();
            }
            return type.TypeID;
        }

        private static DataRow Row(DataTable output, string column, string value)
        {
            // Returns the first row whose cell equals the string, or null if there is none. A
            // DBNull cell never equals a string, so rows with NULL in that column are never found.
            return Array.Find(output.Select(), r => r[column].Equals(value));
        }

        [Fact]
        public void ProcessMapCleansStandardizesAndEncodesEachRow()
        {
            int cities = ReplacementType("Springfeld", "Springfield", "Shelbyvile", "Shelbyville");
            // Each name maps to itself, so the type serves as the list of known names that
            // Jaro-Winkler compares against.
            int names = ReplacementType("John Smith", "John Smith", "Jane Doe", "Jane Doe");
            DataTable output = Run(VelvimexMapType.ProcessMap, null,
                "Name", new VelvimexCycloneTrimWhiteSpaceOperation { OperationType = VelvimexCycloneOperationType.TrimWhiteSpace },
                    new VelvimexCycloneJaroWinklerOperation { OperationType = VelvimexCycloneOperationType.JaroWinkler, ReplacementTypeID = names, MatchThreshold = 0.9, IgnoreCase = true },
                    new VelvimexCycloneDoubleMetaphoneOperation { OperationType = VelvimexCycloneOperationType.DoubleMetaphone },
                "Street", new VelvimexCycloneFindReplaceOperation { OperationType = VelvimexCycloneOperationType.FindReplace, IgnoreCase = true,
                        FindPatternID = Pattern(VelvimexRegexType.Find_Pattern, @"\bSt\b"), ReplacePatternID = Pattern(VelvimexRegexType.Replace_Pattern, "Street") },
                "City", new VelvimexCycloneStandardizeOperation { OperationType = VelvimexCycloneOperationType.Standardize, ReplacementTypeID = cities,
                        ComparisonSource = VelvimexCycloneStandardizeComparisonSource.FromValue, MatchThreshold = 0.95 },
                    new VelvimexCycloneValidateOperation { OperationType = VelvimexCycloneOperationType.Validate,
                        ValidatePatternID = Pattern(VelvimexRegexType.Validation_Pattern, "^Spring"), InvalidOutcomeAction = VelvimexCycloneValidationInvalidOutcomeAction.WriteToStatus });

            Assert.Equal(5, output.Rows.Count);
            DataRow john = Row(output, "Name", " John Smith ");
            // After the trim, " John Smith " equals the known name exactly, which gives score 1.0
            // and status MODIFIED because the trim changed the value. Double Metaphone then
            // encodes it as JNSM and ANSM.
            Assert.Equal(new object[] { "John Smith", "MODIFIED", "John Smith", 1.0, "JNSM", "ANSM" },
                new[] { john["Name_clean"], john["Name_status"], john["Name_group_name"], john["Name_score"], john["Name_prim_metaph"], john["Name_sec_metaph"] });
            // With IgnoreCase, JANE DOE is matched to the known name Jane Doe.
            Assert.Equal("Jane Doe", Row(output, "Name", "JANE DOE")["Name_match_value"]);
            // Bob Stone matches no known name within 0.9, so the match leaves him without a group
            // ID.
            Assert.Equal(DBNull.Value, Row(output, "Name", "Bob Stone")["Name_group_id"]);

            Assert.Equal("12 Main Street", Row(output, "Street", "12 Main St")["Street_clean"]);
            // A NULL source street passes through as DBNull.
            Assert.Equal(DBNull.Value, Row(output, "Name", "Bob Stone")["Street"]);
            DataRow springfeld = Row(output, "City", "Springfeld");
            // Standardize runs first (lower sequence number), turning Springfeld into Springfield,
            // which then matches ^Spring. Shelbyvile becomes Shelbyville, fails the pattern and,
            // by the WriteToStatus action, is marked INVALID in the status column.
            Assert.Equal(new object[] { "Springfield", "VALID" }, new[] { springfeld["City_clean"], springfeld["City_status"] });
            Assert.Equal(new object[] { "Shelbyville", "INVALID" }, new[] { Row(output, "City", "Shelbyvile")["City_clean"], Row(output, "City", "Shelbyvile")["City_status"] });
        }

        // Single-column de-duping counts the rows that share a value (match) or a de-dup standardize group (fuzzy);
        // concatenated de-duping does the same for the columns joined in ColumnID order, whatever the order of the actions.
        [Fact]
        public void DeDupMapsCountNearDuplicateNamesAndAddresses()
        {
            int names = DupingType("Jon Smith", "John Smith", "Jane Doe", "Jane Doe");
            DataTable single = Run(VelvimexMapType.DupingSingleColumnMap, null,
                "Name", new VelvimexCycloneTrimWhiteSpaceOperation { OperationType = VelvimexCycloneOperationType.TrimWhiteSpace },
                    new VelvimexDupingSingleColFuzzyOperation { OperationType = VelvimexCycloneOperationType.SingleColumnFuzzy, DupingStandTypeID = names, MatchThreshold = 0.9, IgnoreCase = true },
                "Street", new VelvimexCycloneValidateOperation { OperationType = VelvimexCycloneOperationType.Validate, ValidatePatternID = Pattern(VelvimexRegexType.Validation_Pattern, "^[0-9]") },
                    new VelvimexDupingSingleColumnMatchOperation { OperationType = VelvimexCycloneOperationType.SingleColumnMatch, IgnoreCase = true });
            // Bob Stone has no street: the validation (Redirect) leaves his row out.
            Assert.Equal(new object[] { 2, 2, 2, 2 }, Array.ConvertAll(single.Select(), r => r["Name_DupCnt"]));
            DataRow jon = Row(single, "Name", "Jon Smith");
            // Jon Smith is mapped by the de-dup type onto John Smith, so the two names count as
            // duplicates. Their streets, "12 Main St" and "12 Main Street", differ even ignoring
            // case, so each gets a street count of 1.
            Assert.Equal(new object[] { "John Smith", 1 }, new[] { jon["Name_match_value"], jon["Street_DupCnt"] });
            // "5 oak ave" equals "5 Oak Ave" when case is ignored, so both Jane rows get a street
            // count of 2.
            Assert.Equal(2, Row(single, "Name", "JANE DOE")["Street_DupCnt"]);

            int addresses = DupingType("x", "John SmithSpringfield", "y", "Jane DoeShelbyville");
            // The where clause drops Bob Stone's row, leaving four. City is listed before Name,
            // yet the joined column is expected as NameCity.
            DataTable concatenated = Run(VelvimexMapType.DupingConcatenatedMap, "ID <> 5",
                "City", new VelvimexDupingConcatenatedFuzzyOperation { OperationType = VelvimexCycloneOperationType.ConcatenatedFuzzy, DupingStandTypeID = addresses, MatchThreshold = 0.9, IgnoreCase = true },
                "Name", new VelvimexDupingConcatenatedFuzzyOperation { OperationType = VelvimexCycloneOperationType.ConcatenatedFuzzy, DupingStandTypeID = addresses, MatchThreshold = 0.9, IgnoreCase = true });
            DataRow jane = Row(concatenated, "NameCity", "JANE DOEShelbyvile");
            // Row 4 joins to "JANE DOEShelbyvile", which is expected to match the ToValue "Jane
            // DoeShelbyville" within 0.9 ignoring case, giving a count of 2 with row 3.
            Assert.Equal(new object[] { 2, "Jane DoeShelbyville" }, new[] { jane["NameCity_DupCnt"], jane["NameCity_match_value"] });
            Assert.Equal(4, concatenated.Rows.Count);
        }

        // Stored operations come back through VelvimexSerializer (the persistence reads them so in each run above);
        // stored text that holds any other type is refused.
        [Fact]
        public void SerializerRefusesTypesThatAreNoOperations()
        {
            // An ArrayList of text serializes, but deserializing it must throw, since it holds no
            // Cyclone operation.
            Assert.Throws<SerializationException>(() => VelvimexSerializer.Deserialize(VelvimexSerializer.Serialize(new ArrayList { "text" })));
        }

        // Double-clicking an output cell (dgvCycloneOutput_DoubleClick) opens VELVIMEXCycloneOutputResult on the source
        // rows with that value: of the selected column, or of the table's marked columns joined (concatenated maps).
        [Fact]
        public void OutputDrillDownListsTheSourceRowsOfAValue()
        {
            IVelvimexSessionColumn name = Factory.CreateSessionColumn();
            name.Read(Columns["Name"]);
            // For a single column the marked table is empty, and only row 4 holds exactly "JANE
            // DOE".
            Assert.Equal(new object[] { 4 }, Array.ConvertAll(DrillDown(name, "JANE DOE", new Hashtable(), "name").Select(), r => r["ID"]));

            IVelvimexSessionTable table = Factory.CreateSessionTable();
            table.Read(_tableID);
            // The keys are the column IDs of Name and City; the values are not read by this test.
            // Joining those columns gives "Jane DoeShelbyville" only for row 3, because row 4
            // holds "JANE DOE" and "Shelbyvile".
            Hashtable marked = new Hashtable { { Columns["Name"], 0 }, { Columns["City"], 0 } };
            Assert.Equal(new object[] { 3 }, Array.ConvertAll(DrillDown(table, "Jane DoeShelbyville", marked, "NameCity").Select(), r => r["ID"]));
        }

        // The form reports a failure in a message box: a timer closes it, and its caption fails the test.
        private static DataTable DrillDown(object selected, string value, Hashtable marked, string header)
        {
            string shown = null;
            // A Windows Forms timer, which fires from the thread's message loop, such as the one a
            // modal window runs while the form's constructor waits on it.
            using (Timer closer = new Timer { Interval = 500 })
            {
                // The open forms are copied into a list first, because closing a form changes
                // Application.OpenForms during enumeration. The caption of every modal form it
                // closes is kept in shown.
                closer.Tick += delegate { foreach (Form box in new List<Form>(Application.OpenForms.OfType<Form>())) if (box.Modal) { shown = box.Text; box.Close(); } };
                closer.Start();
                using (VELVIMEXCycloneOutputResult result = new VELVIMEXCycloneOutputResult(Factory, new TabControl { Tag = selected }, value, marked, header))
                {
                    // A caption recorded while the form was being built means a failure was
                    // reported, so the test fails.
                    Assert.Null(shown);
                    // The form's first control is expected to be a grid bound to a DataView;
                    // ToTable copies the rows that view shows.
                    return ((DataView)((DataGridView)result.Controls[0]).DataSource).ToTable();
                }
            }
        }
    }
}
