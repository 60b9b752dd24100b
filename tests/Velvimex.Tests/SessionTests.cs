/*
 * Tests of sessions over a real SQL Server source database. The first instance builds the shared
 * state under Lock: a source with customer and orders tables, and a session that holds both tables
 * and has been surveyed. xUnit creates an instance for every test, so the null check on _source
 * makes later constructors return at once. Forms are driven as a user would drive them: Member
 * reaches private controls and methods by reflection, Node turns a tree tag path into a session
 * object, and Answering clicks every message box that an action shows while collecting the box
 * texts, so a modal box never stalls a test.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using VELVIMEX.Business.UI;
using VELVIMEX.Business.UI.Controls;
using Xunit;

namespace Velvimex.Tests
{
    // Sessions over a SQL Server source on the stand-in (catalog sessionsource: customer and orders, with keys named and unnamed): the
    // session editor, its survey, table filters and user comments, joined as the main window joins them.
    [Collection("Repository")]
    public class SessionTests
    {
        private static IVelvimexFactory Factory { get { return VelvimexRepository.Instance.Factory; } }
        /// <summary>
        /// Serializes the one-time setup in the constructor across the test instances.
        /// </summary>
        private static readonly object Lock = new object();
        /// <summary>
        /// Static and set once: non-null means the source database and its table rows have been
        /// created.
        /// </summary>
        private static IVelvimexSource _source;
        /// <summary>
        /// Tests read this session again through Surveyed, so each test gets its own objects and
        /// not one shared object.
        /// </summary>
        private static int _surveyedSessionID;

        public SessionTests()
        {
            lock (Lock)
            {
                if (_source != null)
                    return;
                // The foreign key of Orders has no name, so the server names it; a later test
                // checks only the prefix of that name. The data gives 5 customers (3 in Oslo, 2 in
                // Bergen) and 4 orders.
                _source = StandInRepositoryFixture.AddSource("sessionsource", "Session source " + Guid.NewGuid().ToString("N"),
                    "DROP TABLE IF EXISTS Orders; DROP TABLE IF EXISTS Customer;"
                        + "CREATE TABLE Customer (CustomerID INT NOT NULL CONSTRAINT PK_Customer PRIMARY KEY, Name VARCHAR(40), City VARCHAR(30));"
                        + "CREATE TABLE Orders (OrderID INT NOT NULL PRIMARY KEY, CustomerID INT REFERENCES Customer (CustomerID), Amount DECIMAL(10,2));"
                        + "INSERT INTO Customer VALUES (1, 'Ann', 'Oslo'), (2, 'Bob', 'Bergen'), (3, 'Cid', 'Oslo'), (4, 'Dan', 'Oslo'), (5, 'Eve', 'Bergen');"
                        + "INSERT INTO Orders VALUES (10, 1, 5.50), (11, 1, 7.25), (12, 2, 12.00), (13, 3, 1.00)");
                // A session with both tables, saved and surveyed as Save and Run on its tab do it.
                IVelvimexSession session = NewSession("Surveyed");
                // Each array is a table name followed by its columns; the names are in lower case,
                // unlike the batch.
                StandInRepositoryFixture.AddSessionSource(session, _source,
                    new[] { "customer", "customerid", "name", "city" }, new[] { "orders", "orderid", "customerid", "amount" });
                IVelvimexSessionSurvey survey = Factory.CreateSessionSurvey();
                survey.SessionID = session.SessionID;
                survey.Name = session.Name;
                VelvimexAnalysis.Survey(survey).Save();
                // Set only after the survey has been saved, so a test that reads this ID finds a
                // surveyed session.
                _surveyedSessionID = session.SessionID;
            }
        }

        // "Add Project", then "Add Session" on it.
        private static IVelvimexSession NewSession(string name)
        {
            // Each session gets its own new project; all of these projects are named "Sessions",
            // and the argument names only the session.
            IVelvimexProject project = Factory.CreateProject();
            project.Name = "Sessions";
            project.Save();
            IVelvimexSession session = project.CreateSession();
            session.ProjectID = project.ProjectID;
            session.Parent = project;
            session.Name = name;
            session.Save();
            return session;
        }

        private static IVelvimexSession Surveyed()
        {
            IVelvimexSession session = Factory.CreateSession();
            // A new read on every call, so tests don't see each other's changes made in memory.
            session.Read(_surveyedSessionID);
            return session;
        }

        // The session object of a repository tree node, from its "source|schema|table|column" tag.
        private static T Node<T>(IVelvimexSession session, string path)
        {
            // The source name and dbo are put in front, so "customer|city" becomes the source
            // name, then "|dbo|customer|city".
            return (T)VelvimexSessionSourceParser.GetVelvimexSessionObject(_source.Name + "|dbo|" + path, session);
        }

        private static T Member<T>(object owner, string name)
        {
            // Tries a non-public instance field of that name first, then a non-public method with
            // no parameters; if neither exists, GetMethod returns null and the Invoke throws.
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            FieldInfo field = owner.GetType().GetField(name, flags);
            return field != null ? (T)field.GetValue(owner) : (T)owner.GetType().GetMethod(name, flags).Invoke(owner, null);
        }

        // Runs the action and answers each message box it shows (Mono's MessageBoxForm) with the given button, or its
        // first one when it has no such button (an error box), so that no box is left blocking.
        private static List<string> Answering(string button, Action action)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks through the UI thread's message loop, which keeps
            // running while a modal message box is open inside action.
            using (Timer answer = new Timer { Interval = 50 })
            {
                answer.Tick += delegate
                {
                    // ToList copies the open boxes first, because clicking a button closes its box
                    // and changes Application.OpenForms.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add(Member<string>(box, "msgbox_text"));
                        // Buttons whose text, with "&" removed, equals the wanted one sort first;
                        // the sort is stable, so without a match the first button is clicked.
                        box.Controls.OfType<Button>().OrderBy(b => b.Text.Replace("&", "") == button ? 0 : 1).First().PerformClick();
                    }
                };
                answer.Start();
                action();
            }
            // The texts are in the order the boxes were answered; an empty list means no box
            // appeared.
            return texts;
        }

        [Fact]
        public void DroppedSchemaIsSavedAndRunSurveysRowCountsColumnsAndKeys()
        {
            IVelvimexSession session = NewSession("Dropped");
            using (SessionTabPagePanel panel = new SessionTabPagePanel(Factory, session))
            {
                // A schema node of the Sources tree (LoadSourcesExplorer), dragged onto the session tab.
                _source.ReadSchemas();
                TreeNode sourceNode = new TreeNode(_source.Name) { Tag = _source };
                TreeNode schemaNode = sourceNode.Nodes.Add("dbo");
                schemaNode.Tag = _source.Schemas.Single(s => s.Name == "dbo");
                // The private drop handler is called with a null sender and a drop carrying the
                // schema node, as if the node were dropped on the session tree.
                typeof(SessionTabPagePanel).GetMethod("tvwSessionSources_DragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel,
                    new object[] { null, new DragEventArgs(new DataObject(schemaNode), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                TreeNode saved = null;
                // Subscribed before SaveSessionInfo, which passes the saved tree to this event.
                panel.OnSessionSaveEvent += (s, nodes) => saved = nodes;
                panel.SaveSessionInfo();
                // The saved tree has the source node first, then the schema node, and the tables
                // under that; they are sorted because their order is not checked.
                Assert.Equal(new[] { "customer", "orders" }, saved.Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).OrderBy(n => n));

                // A successful run shows one box, which is answered with OK.
                Assert.Equal(new[] { "Survey Completed !!" }, Answering("OK", panel.RunSessionInfo));
            }

            // Clicking a table of the session in the repository tree (ReadSessionObjectMetaData).
            IVelvimexSession read = Factory.CreateSession();
            read.Read(session.SessionID);
            Func<string, IVelvimexTableInfo> info = name =>
            {
                IVelvimexSessionTable table = Node<IVelvimexSessionTable>(read, name);
                // The table's schema is looked up in the session's survey first, then the table in
                // that schema.
                return VelvimexInfoFinder.FindTableInfo(table.TableID, VelvimexInfoFinder.FindSchemaInfo(table.Parent.SchemaID, read.Survey));
            };
            // 5 and 4 are the rows the setup inserted into customer and orders.
            Assert.Equal(new[] { 5L, 4L }, new[] { info("customer").Row_Count_Out, info("orders").Row_Count_Out });
            // The columns are listed in ordinal order; amount has no key, so its text ends in a
            // space, and decimal(10,2) shows a size of 10.
            Assert.Equal(new[] { "orderid int(10) Primary Key", "customerid int(10) Foreign Key", "amount decimal(10) " },
                info("orders").ColumnInfoList.OrderBy(c => c.OrdinalPosition).Select(c => c.ColumnName + " " + c.ColumnType + "(" + c.ColumnSize + ") " + c.KeyType));
            // The foreign key that references customer.customerid (sp_fkeys), an RI cross reference of that column.
            IVelvimexRiXref xref = info("customer").ColumnInfoList.Single(c => c.ColumnName == "customerid").RiXrefList.Single();
            Assert.Equal("orders.customerid -> customer.customerid", xref.FkTableName + "." + xref.FkColumnName + " -> " + xref.PkTableName + "." + xref.PkColumnName);
            // The server adds a generated suffix to the name, so only the prefix is compared, and
            // without regard to case.
            Assert.StartsWith("FK__orders__customerid__", xref.FkName, StringComparison.OrdinalIgnoreCase);
        }

        // A session table renamed: the rename makes its Save store its columns, now under the new table name and
        // still under their schema.
        [Fact]
        public void RenamedTableSavesItsColumnsUnderTheNewName()
        {
            // A new session whose one table, customer, has only the column city.
            IVelvimexSessionTable table = StandInRepositoryFixture.AddSessionSource(NewSession("Renamed"), _source, new[] { "customer", "city" }).Schemas[0].Tables[0];
            // The column's schema and table names are saved first, so the stored names are already
            // set when the rename changes them.
            table.Columns[0].SchemaName = "dbo";
            table.Columns[0].TableName = "customer";
            table.Columns[0].Save();
            table.Name = "clients";
            table.Save();
            IVelvimexSessionColumn read = Factory.CreateSessionColumn();
            read.Read(table.Columns[0].ColumnID);
            // The schema stays dbo; only the table part takes the new name.
            Assert.Equal("dbo.clients.city", read.SchemaName + "." + read.TableName + "." + read.Name);
        }

        [Fact]
        public void FilterAddedEditedAndClosedIsTheWhereClauseUntilCleared()
        {
            IVelvimexSessionTable orders = Node<IVelvimexSessionTable>(Surveyed(), "orders");
            Func<Form> open = () =>
            {
                // The filter form is found and created by reflection in the UI assembly, with the
                // factory and the orders table as arguments.
                Form dialog = (Form)Activator.CreateInstance(typeof(SessionTabPagePanel).Assembly.GetType("VELVIMEX.Business.UI.VELVIMEXSessionsFilter"), Factory, orders);
                // Shown modelessly, so the test can drive its controls directly.
                dialog.Show();
                return dialog;
            };
            Form filter = open();
            // An empty list means the close showed no message box.
            Assert.Empty(Answering("OK", delegate
            {
                Member<Button>(filter, "buttonAdd").PerformClick();
                DataGridViewRow row = Member<DataGridView>(filter, "dgvFilter").Rows[0];
                // The new first row filters on customerid equal to 1.
                row.Cells["ColumnID"].Value = orders.Columns.Single(c => c.Name == "customerid").ColumnID;
                row.Cells["Value"].Value = "1";
                Member<Button>(filter, "buttonClose").PerformClick();
            }));
            // A second filter given as a SQL statement (which empties its operator and value), in the dialog opened again.
            filter = open();
            Assert.Empty(Answering("OK", delegate
            {
                Member<Button>(filter, "buttonAdd").PerformClick();
                DataGridView grid = Member<DataGridView>(filter, "dgvFilter");
                grid.CurrentCell = grid.Rows[1].Cells["SQLStatement"];
                grid.CurrentCell.Value = "amount > 6";
                Member<Button>(filter, "buttonClose").PerformClick();
            }));

            // A run opens the source first (VelvimexConnectionPool.GetDbConnection), which sets the connection type
            // that the filter's names are quoted for.
            VelvimexRepository.BrConnectionString(_source.ConnectionString);
            string where = Factory.CreateFilter().BuildSqlStatementByTableID(orders.TableID);
            // The two stored filters are joined with And: the column filter gets brackets, the SQL
            // text is kept as typed, and the leading spaces come from the builder.
            Assert.Equal("  [customerid]  = 1  And amount > 6", where);
            using (SqlConnection connection = new SqlConnection(VelvimexCommonToSqlServer.ConvertConnectionString(StandInRepositoryFixture.SourceLogon("sessionsource"))))
            {
                connection.Open();
                // customerid = 1 keeps orders 10 and 11, and amount > 6 then keeps only 11 (7.25),
                // so the count is 1.
                Assert.Equal(1, Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM [dbo].[orders] Where " + where, connection).ExecuteScalar()));
            }

            filter = open();
            Assert.Empty(Answering("OK", delegate
            {
                // Every row is selected before Clear, so that all the filters are removed.
                foreach (DataGridViewRow row in Member<DataGridView>(filter, "dgvFilter").Rows)
                    row.Selected = true;
                Member<Button>(filter, "buttonClear").PerformClick();
                Member<Button>(filter, "buttonClose").PerformClick();
            }));
            // No filters are left stored for orders after the close.
            Assert.Empty(Factory.CreateFilter().GetFiltersByTableID(orders.TableID));
        }

        [Fact]
        public void ColumnCommentIsSavedToItsSurveyAndReadBack()
        {
            IVelvimexSession session = Surveyed();
            object city = Node<IVelvimexSessionColumn>(session, "customer|city");
            using (VELVIMEXUserComments comments = new VELVIMEXUserComments(Factory, null, city, session))
            {
                comments.Show();
                Member<TextBox>(comments, "txtUserComment1").Text = "Home town";
                // The Yes button answers the one save question; no other box appears.
                Assert.Equal(new[] { "Do You Want to Save UserComments ?" }, Answering("Yes", Member<Button>(comments, "buttonOK").PerformClick));
            }

            // The session is read again, so the comment shown next comes from storage.
            session = Surveyed();
            using (VELVIMEXUserComments comments = new VELVIMEXUserComments(Factory, null, Node<IVelvimexSessionColumn>(session, "customer|city"), session))
                Assert.Equal("Home town", Member<TextBox>(comments, "txtUserComment1").Text);

            // The key column's cross-reference (from Orders.CustomerID) is saved with it, updated and not added again.
            IVelvimexSessionColumn key = Node<IVelvimexSessionColumn>(session, "customer|customerid");
            using (VELVIMEXUserComments comments = new VELVIMEXUserComments(Factory, null, key, session))
            {
                comments.Show();
                Member<TextBox>(comments, "txtUserComment1").Text = "Customer number";
                Assert.Equal(new[] { "Do You Want to Save UserComments ?" }, Answering("Yes", Member<Button>(comments, "buttonOK").PerformClick));
            }
            IVelvimexColumnInfo keyInfo = Factory.CreateColumnInfo();
            keyInfo.GetByColumnID(key.ColumnID);
            // Exactly one cross reference, from orders, after the save; the name is lowered
            // because only the table is compared.
            Assert.Equal(new[] { "orders" }, keyInfo.RiXrefList.Select(x => x.FkTableName.ToLower()));
        }

        [Fact]
        public void DomainValueCommentIsSavedOnItsRow()
        {
            // A data map that profiles and domains the city column, run as MapActionBackgroundWorker_DoWork runs it.
            IVelvimexSession session = Surveyed();
            IVelvimexSessionColumn city = Node<IVelvimexSessionColumn>(session, "customer|city");
            IVelvimexMap map = session.CreateMap();
            map.SessionID = session.SessionID;
            map.Name = "Cities";
            map.MapType = VelvimexMapType.DataMap;
            map.Save();
            // Two actions on city, one Profile and one Domain.
            foreach (VelvimexMapAction action in new[] { VelvimexMapAction.Profile, VelvimexMapAction.Domain })
            {
                IVelvimexMapColumnAction mca = map.CreateMapColumnAction();
                mca.MapID = map.MapID;
                mca.ColumnID = city.ColumnID;
                mca.SourceID = _source.SourceID;
                mca.MapAction = action;
                mca.Save();
            }
            // Both thresholds are set on the shared repository instance, so they stay set for any
            // test that runs after this one.
            VelvimexRepository.Instance.iThreshHold = VelvimexRepository.Instance.iDmnThreshHold = 50;
            // The map is read again so that it holds the two stored actions before the job is
            // made.
            map.Read(map.MapID);
            IVelvimexJob job = map.CreateJob();
            job.MapID = map.MapID;
            job.Save();
            VelvimexAnalysis.Analyze(job, 95, true, true, true, false);

            // Double-click on the UserComment cell of the second row of the Domain tab (dgvDomain_DoubleClick).
            using (VELVIMEXDomainUserComments comment = new VELVIMEXDomainUserComments(Factory, city, 1, "UserComment"))
            {
                comment.Show();
                Member<TextBox>(comment, "txtUserComment").Text = "Second city";
                Assert.Equal(new[] { "Do You Want to Save UserComment?" }, Answering("Yes", Member<Button>(comment, "buttonOK").PerformClick));
            }
            // The assert expects Oslo (3 rows) and then Bergen (2 rows). Only the second row has a
            // comment; the first has an empty one, so its text ends in a space.
            Assert.Equal(new[] { "Oslo ", "Bergen Second city" },
                Factory.CreateDomainResult().GetLastDomainResultByColumnID(city.ColumnID).Select(d => d.Value + " " + d.UserComment));
        }
    }
}
