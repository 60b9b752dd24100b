using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using VELVIMEX.Business.UI;
using Xunit;

namespace Velvimex.Tests
{
    // The main program's jobs, each run as a user runs it: BrariTix's forms in an application domain that has the
    // program's own BrariTix.exe.config, with the files the program expects beside its exe put beside the test host
    // (Application.StartupPath); the menus, buttons and drops go through the program's own event handlers.
    [Collection("Repository")]
    public class MainProgramTests
    {
        private static readonly Lazy<BrariTix> Program = new Lazy<BrariTix>(BrariTix.Start);

        [Fact]
        public void LogonDefinesCreatesAndOpensTheRepositoryOrCancels() { Program.Value.Run("Logon"); }

        [Fact]
        public void MainWindowLoadsTogglesPanesAndExits() { Program.Value.Run("MainWindow"); }

        [Fact]
        public void RepositoryTreeAddsRenamesCopiesPastesAndDeletes() { Program.Value.Run("RepositoryTree"); }

        [Fact]
        public void SaveAndRunASessionAndAMapThenStop() { Program.Value.Run("SaveRunStop"); }

        [Fact]
        public void SourcesTreeAddsThroughTheDataLinkRenamesRefreshesAndDeletes() { Program.Value.Run("SourcesTree"); }

        [Fact]
        public void ClosingTheSelectedLastTabLeavesTheOthersWorkingAndARenamedMapRenamesItsTab() { Program.Value.Run("Tabs"); }
    }

    public class BrariTix : MarshalByRefObject
    {
        private const string Server = "Data Source=127.0.0.1;User ID=sa;Password=Velvimex2005;Initial Catalog=";
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        private static IVelvimexFactory Factory { get { return VelvimexRepository.Instance.Factory; } }

        public static BrariTix Start()
        {
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in new[] { "BrariTix.exe.config", "VelvimexRepository.sql", "XMLSqlQuery.xml", "../osql.exe", "../osql.exe.config" })
                File.Copy(Path.Combine(bin, file), Path.Combine(Application.StartupPath, Path.GetFileName(file)), true);
            AppDomain domain = AppDomain.CreateDomain("BrariTix", null, new AppDomainSetup
            {
                ApplicationBase = bin,
                ConfigurationFile = Path.Combine(Application.StartupPath, "BrariTix.exe.config")
            });
            return (BrariTix)domain.CreateInstanceAndUnwrap(typeof(BrariTix).Assembly.FullName, typeof(BrariTix).FullName);
        }

        // Runs a job in the program's domain; what fails there comes back as its text (xunit's exceptions do not cross).
        public void Run(string job)
        {
            try
            {
                GetType().GetMethod(job, Any).Invoke(this, null);
            }
            catch (TargetInvocationException e)
            {
                throw new Exception(e.InnerException.ToString());
            }
        }

        // New Connection through the Data Link stand-in stores the string, encrypted and without its password,
        // in BrariTix.exe.config; Create Repository runs osql with the script; Login refuses an empty password
        // (ValidateLogon) and a wrong one (the server) and takes the right one; Cancel ends the logon.
        private void Logon()
        {
            Form logon = (Form)Activator.CreateInstance(typeof(AMBeCartographyMain).Assembly.GetType("VELVIMEX.Business.UI.VELVIMEXLogon"), true);
            logon.Show();
            Assert.Empty(Answer(() => Field<Button>(logon, "NewButton").PerformClick(), false, Server.Replace("Initial Catalog=", "Provider=SQLOLEDB.1;Initial Catalog=MainProgramRepository")));
            string stored = File.ReadAllText(Path.Combine(Application.StartupPath, "BrariTix.exe.config"));
            string saved = VelvimexRepository.Decrypt(stored.Split(new[] { "key=\"VELVIMEXRepositoryDatabase\" value=\"" }, StringSplitOptions.None)[1].Split('"')[0]);
            Assert.Contains("initial catalog=MainProgramRepository", saved, StringComparison.OrdinalIgnoreCase);
            Assert.DoesNotContain("password", saved, StringComparison.OrdinalIgnoreCase);
            Assert.Equal("MainProgramRepository", Field<TextBox>(logon, "textBoxDataBaseName").Text);

            Field<TextBox>(logon, "textBoxPassword").Text = "Velvimex2005";
            Assert.Equal(new[] { "You are about to create a new VELVIMEX Repository." }, Answer(() => Field<Button>(logon, "newRepositoryButton").PerformClick()));
            using (SqlConnection connection = new SqlConnection(Server + "MainProgramRepository"))
            {
                connection.Open();
                new SqlCommand("velvimexGAllPrj", connection) { CommandType = CommandType.StoredProcedure }.ExecuteReader().Close();
            }

            foreach (string password in new[] { "", "wrong", "Velvimex2005" })
            {
                Field<TextBox>(logon, "textBoxPassword").Text = password;
                List<string> messages = Answer(() => Field<Button>(logon, "ConnectButton").PerformClick());
                Assert.Equal(password == "" ? "Please enter password. " : password == "wrong" ? "Login failed for user 'sa'." : "", string.Concat(messages).Split('\n')[0]);
                Assert.Equal(password == "Velvimex2005", Field<bool>(logon, "_isLogon"));
            }
            logon.Dispose();

            logon = (Form)Activator.CreateInstance(logon.GetType(), true);
            logon.Show();
            Assert.Equal("MainProgramRepository", Field<TextBox>(logon, "textBoxDataBaseName").Text); // the logon opened again
            Field<Button>(logon, "buttonCancel").PerformClick();
            Assert.True(Field<bool>(logon, "_isCancel") && logon.IsDisposed);
        }

        // The window opens on the repository named by the logon, its panes fold and unfold, File > Exit
        // closes it.
        private void MainWindow()
        {
            AMBeCartographyMain main = Open();
            Assert.Equal("VelvimexStandInTests", Field<TreeView>(main, "tvwRepositoryExplorer").Nodes[0].Text, true);
            Assert.Equal("Sources", Field<TreeView>(main, "tvwSourcesExplorer").Nodes[0].Text);
            SplitContainer left = Field<SplitContainer>(main, "splitContainerSubMainLeft");
            Raise(Field<PictureBox>(main, "pbRepositoryMin"), "OnClick", EventArgs.Empty);
            Assert.True(left.Panel1Collapsed);
            Field<ToolStripButton>(main, "toolStripButtonRepository").PerformClick();
            Assert.False(left.Panel1Collapsed);
            Field<ToolStripMenuItem>(main, "ToolStripMenuItemExit").PerformClick();
            Assert.True(main.IsDisposed);
        }

        // Projects, sessions and data maps added, renamed, copied and pasted (with their maps), opened
        // and deleted from the tree's menus.
        private void RepositoryTree()
        {
            AMBeCartographyMain main = Open();
            TreeView tree = Field<TreeView>(main, "tvwRepositoryExplorer");
            string name = "Tree " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Menu(tree.Nodes[0], "Add Project");
            Rename(tree.SelectedNode, name);
            Menu(Find(tree, name), "Add Session");
            Rename(tree.SelectedNode, "Sales");
            Menu(Find(tree, name, "Sales", "Maps"), "Add Data Map");
            Rename(tree.SelectedNode, "Customers");
            Menu(Find(tree, name, "Sales", "Maps", "Customers"), "Copy Map");
            Menu(Find(tree, name, "Sales", "Maps"), "Paste Map");
            Menu(Find(tree, name, "Sales"), "Copy Session");
            Menu(Find(tree, name), "Paste Session");
            Menu(Find(tree, name, "Copy of Sales", "Maps", "Copy of Customers"), "Open Map");
            Assert.Equal("Data Map: Copy of Sales - Copy of Customers", Field<TabControl>(main, "tcActiveDesktop").SelectedTab.Text);
            Menu(Find(tree, name), "Copy Project");
            Menu(tree.Nodes[0], "Paste Project");

            IVelvimexProject copy = Factory.CreateProject().GetAllProjects().Single(p => p.Name == "Copy of " + name);
            Assert.Equal(new[] { "Sales: Customers, Copy of Customers", "Copy of Sales: Customers, Copy of Customers" },
                copy.Sessions.Select(s => s.Name + ": " + string.Join(", ", s.Maps.Select(m => m.Name))));

            Assert.Equal(new[] { "Are you sure you want to delete map Copy of Customers?" }, Answer(() => Menu(Find(tree, name, "Sales", "Maps", "Copy of Customers"), "Delete")));
            Answer(() => Menu(Find(tree, name, "Copy of Sales"), "Delete"));
            Answer(() => Menu(Find(tree, "Copy of " + name), "Delete"));
            IVelvimexProject project = Factory.CreateProject().GetAllProjects().Single(p => p.Name == name);
            Assert.Equal("Sales: Customers", string.Join("|", project.Sessions.Select(s => s.Name + ": " + string.Join(", ", s.Maps.Select(m => m.Name)))));
            Assert.DoesNotContain(Factory.CreateProject().GetAllProjects(), p => p.Name == "Copy of " + name);
            main.Dispose();
        }

        // A source table dropped on a session tab and saved (after a Refresh of the tree, which the tree then shows),
        // a column of it, the Profile action and a user statistic dropped on a new data map and saved, the map run
        // (its profile stored), then Stop; actions and columns deleted ask to be saved on close; the map opened again
        // keeps a column dropped on it when Standardize follows.
        private void SaveRunStop()
        {
            VelvimexRepository.Initialize(StandInRepositoryFixture.Logon);
            IVelvimexSource source = SourceDatabase("Run source");
            IVelvimexProject project = Factory.CreateProject();
            project.Name = "Run " + Guid.NewGuid().ToString("N").Substring(0, 6);
            project.Save();
            IVelvimexSession session = project.CreateSession();
            session.ProjectID = project.ProjectID;
            session.Name = "Run";
            session.Save();
            AMBeCartographyMain main = Open();
            TreeView tree = Field<TreeView>(main, "tvwRepositoryExplorer");
            TabControl tabs = Field<TabControl>(main, "tcActiveDesktop");
            ToolStripButton save = Field<ToolStripButton>(main, "toolStripButtonSave"), run = Field<ToolStripButton>(main, "toolStripButtonRun");

            Menu(Find(tree, project.Name, "Run"), "Open Session");
            Field<ToolStripButton>(main, "tsbRefresh").PerformClick();
            Drop(Field<TreeView>(tabs.SelectedTab.Controls[0], "tvwSessionSources"), Find(Field<TreeView>(main, "tvwSourcesExplorer"), source.Name, "dbo", "customer"));
            Assert.True(save.Enabled, "session save");
            Assert.Empty(Answer(() => save.PerformClick()));
            Assert.NotNull(Find(tree, project.Name, "Run", source.Name, "dbo", "customer"));
            IVelvimexUserStat stat = Factory.CreateUserStat();
            stat.Name = "Rows " + project.Name;
            stat.SqlStatement = "SELECT COUNT(*) FROM $schemaname.$tablename";
            stat.OutputColumnName = "Rows" + project.Name.Substring(4);
            stat.Save();

            Menu(Find(tree, project.Name, "Run", "Maps"), "Add Data Map");
            Rename(tree.SelectedNode, "Run map");
            Menu(tree.SelectedNode, "Open Map");
            Control map = tabs.SelectedTab.Controls[0];
            Drop(Field<TreeView>(map, "tvwMapData"), Find(tree, project.Name, "Run", source.Name, "dbo", "customer", "name"));
            Drop(Field<ListView>(map, "lvwMapActions"), Field<ToolStripButton>(main, "actionStackProfile").Tag);
            Drop(Field<ListView>(map, "lvwMapActions"), Field<ToolStrip>(main, "stackStripUserStats").Items.Cast<ToolStripItem>().Single(i => i.Text == " " + stat.Name).Tag);
            Assert.Empty(Answer(() => save.PerformClick()));
            Assert.True(run.Enabled, "map saved");
            Assert.Equal(2, Field<IVelvimexMap>(map, "_velvimexMap").MapColumnActions.Count); // Profile and the statistic, once each

            Assert.Equal(new[] { "Process Completed !!" }, Answer(() => run.PerformClick(), true));
            session.Read(session.SessionID);
            IVelvimexSessionColumn name = session.Sources.Single().Schemas.Single().Tables.Single().Columns.Single(c => c.Name == "name");
            Assert.Equal(3, Factory.CreateProfileResult().GetLastProfileResultByColumnID(name.ColumnID).RowCnt);

            ToolStripButton stop = Field<ToolStripButton>(main, "toolStripButtonStop");
            for (DateTime end = DateTime.Now.AddSeconds(10); Field<Panel>(map, "panelStatus").Visible && DateTime.Now < end; )
                Application.DoEvents(); // as a user takes longer than the progress bar takes to stop
            Assert.Equal(new[] { "Process Completed !!" }, Answer(() => { run.PerformClick(); stop.PerformClick(); Assert.True(VelvimexRepository.GetFlag() && !stop.Enabled); }, true));
            // The statistic deleted (Delete key) and Domain dropped before a save: closing asks to save, and Yes saves.
            ListView actions = Field<ListView>(map, "lvwMapActions");
            actions.Items.Cast<ListViewItem>().Single(i => i.Text == stat.Name).Selected = true;
            Raise(actions, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Drop(actions, Field<ToolStripButton>(main, "actionStackDomain").Tag);
            Action close = () => Raise(Field<PictureBox>(map, "pictureBoxClose"), "OnClick", EventArgs.Empty);
            Assert.Equal(new[] { "Save the changes to session?" }, Answer(close));
            Assert.Equal(new[] { "Profile", "Domain" }, Field<IVelvimexMap>(map, "_velvimexMap").MapColumnActions.Select(a => a.MapAction.ToString()));
            close();
            Menu(Find(tree, project.Name, "Run", "Maps", "Run map"), "Open Map");
            map = tabs.SelectedTab.Controls[0];
            TreeView data = Field<TreeView>(map, "tvwMapData");
            Drop(data, Find(tree, project.Name, "Run", source.Name, "dbo", "customer", "city"));
            Drop(Field<ListView>(map, "lvwMapActions"), Field<ToolStripButton>(main, "actionStackStandardize").Tag);
            Assert.Equal(new[] { "name", "city" }, data.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

            // Column name deleted (Delete key, which saves first): closing asks to save, and Yes deletes its rows.
            data.SelectedNode = data.Nodes[0].Nodes[0].Nodes[0].Nodes[0].Nodes[0];
            Raise(data, "OnKeyDown", new KeyEventArgs(Keys.Delete));
            Assert.Equal(new[] { "Save the changes to session?" }, Answer(close));
            Assert.DoesNotContain(Field<IVelvimexMap>(map, "_velvimexMap").MapColumnActions, a => a.ColumnID == name.ColumnID);
            // Name dropped again, then its table deleted from the menu before a save: the save keeps no row of either.
            Drop(data, Find(tree, project.Name, "Run", source.Name, "dbo", "customer", "name"));
            Menu(data.Nodes[0].Nodes[0].Nodes[0].Nodes[0], "Delete");
            Assert.Empty(Answer(() => save.PerformClick()));
            Assert.Empty(Field<IVelvimexMap>(map, "_velvimexMap").MapColumnActions);
            main.Dispose();
        }

        // Three session tabs and a map tab; closing the selected last one (its close button) leaves the
        // others to select and paint; a map renamed in the tree renames its open tab; closing the rest down to none,
        // the focus inside the last, leaves the window up with the desktop hidden, and a session opens again.
        private void Tabs()
        {
            List<Exception> errors = new List<Exception>();
            Application.ThreadException += (sender, e) => errors.Add(e.Exception); // what painting throws
            AMBeCartographyMain main = Open();
            TreeView tree = Field<TreeView>(main, "tvwRepositoryExplorer");
            TabControl tabs = Field<TabControl>(main, "tcActiveDesktop");
            string name = "Tabs " + Guid.NewGuid().ToString("N").Substring(0, 6);
            Menu(tree.Nodes[0], "Add Project");
            Rename(tree.SelectedNode, name);
            foreach (string session in new[] { "S1", "S2", "S3" })
            {
                Menu(Find(tree, name), "Add Session");
                Rename(tree.SelectedNode, session);
                Menu(Find(tree, name, session), "Open Session");
            }
            Action close = () => Raise(Field<PictureBox>(tabs.SelectedTab.Controls[0], "pictureBoxClose"), "OnClick", EventArgs.Empty);
            Assert.Empty(Answer(close));
            tabs.Refresh();
            Assert.Equal(new[] { "S1", "S2" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text.Substring(name.Length + 3)));
            Menu(Find(tree, name, "S1", "Maps"), "Add Data Map");
            Rename(tree.SelectedNode, "Customers");
            Menu(tree.SelectedNode, "Open Map");
            Drop(Field<ListView>(tabs.SelectedTab.Controls[0], "lvwMapActions"), Field<ToolStripButton>(main, "actionStackStandardize").Tag); // on a map with no columns yet
            Rename(Find(tree, name, "S1", "Maps", "Customers"), "Orders");
            Assert.Equal("Map - S1 Orders", tabs.SelectedTab.Text);
            Assert.Empty(Answer(close));
            tabs.SelectedIndex = 1;
            tabs.Refresh();
            Assert.Equal(name + " - S2", tabs.SelectedTab.Text);
            Assert.Empty(Answer(close));
            Field<TreeView>(tabs.SelectedTab.Controls[0], "tvwSessionSources").Focus(); // the focus inside the last tab
            Assert.Empty(Answer(close));
            Application.DoEvents();
            Assert.True(main.Visible && !tabs.Visible && tabs.TabCount == 0);
            Menu(Find(tree, name, "S3"), "Open Session");
            Assert.True(tabs.Visible && tabs.TabCount == 1);

            // Tabs are told apart by their IDs: project 1 session 23 and project 12 session 3, each with a map 99999,
            // open four tabs; deleting the first session closes its two tabs and leaves the others.
            foreach (int[] ids in new[] { new[] { 1, 23 }, new[] { 12, 3 } })
            {
                IVelvimexSession session = Factory.CreateSession();
                session.ProjectID = ids[0];
                session.SessionID = ids[1];
                session.Name = "S" + ids[1];
                IVelvimexMap map = session.CreateMap();
                map.SessionID = ids[1];
                map.MapID = 99999;
                map.Name = "M";
                Call(main, "LoadSessionTab", ids[0], "P" + ids[0], ids[1], session.Name, Find(tree, name, "S3").Tag, tree.Nodes[0]);
                Call(main, "LoadDataMapTab", map, session, tree.Nodes[0]);
            }
            Call(main, "RemoveSessionTabs", 1, "P1", 23, "S23");
            Assert.Equal(new[] { name + " - S3", "P12 - S3", "Data Map: S3 - M" }, tabs.TabPages.Cast<TabPage>().Select(t => t.Text));
            Assert.Empty(errors);
            main.Dispose();
        }

        // Add Source through the Data Link stand-in (password kept, as "Allow saving password" keeps it) shows
        // the source's schemas, tables and columns; it is renamed, the tree refreshed and the source deleted.
        private void SourcesTree()
        {
            SourceDatabase(null);
            AMBeCartographyMain main = Open();
            TreeView tree = Field<TreeView>(main, "tvwSourcesExplorer");
            List<int> before = VelvimexRepository.Instance.Sources.Select(s => s.SourceID).ToList();
            string dataLink = "Provider=SQLOLEDB.1;" + Server + "mainprogramsource";
            ToolStripButton add = Field<ToolStripButton>(main, "tsbAddSourceConnection");
            Assert.Empty(Answer(() => add.PerformClick(), false, null, dataLink)); // Cancel ends it (else the dialog would come back)
            Assert.Equal(before, VelvimexRepository.Instance.Sources.Select(s => s.SourceID));
            Assert.Empty(Answer(() => add.PerformClick(), false, dataLink));
            Assert.Equal("", main.connectiontypeformicrosoft(dataLink, "Microsoft.Jet.OLEDB.4.0")); // no type left from the SQL source
            IVelvimexSource added = VelvimexRepository.Instance.Sources.Single(s => !before.Contains(s.SourceID));
            using (SqlConnection connection = new SqlConnection(Server + "VelvimexStandInTests"))
            {
                connection.Open();
                SqlCommand read = new SqlCommand("SELECT ConnectionString FROM VelvimexSource WHERE SourceID = @id", connection);
                read.Parameters.AddWithValue("@id", added.SourceID);
                string stored = (string)read.ExecuteScalar();
                Assert.True(stored.Contains("Password=") && !stored.Contains("Velvimex2005"), stored);
            }
            string name = "Src " + added.SourceID;
            Rename(Find(tree, added.Name), "");
            Assert.NotNull(Find(tree, added.Name)); // refused
            Rename(Find(tree, added.Name), name);
            Field<ToolStripButton>(main, "tsbRefreshSources").PerformClick();
            Assert.Equal(new[] { "customerid", "name", "city" }, Find(tree, name, "dbo", "customer").Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal(new[] { "Are you sure you want to delete source " + name + "?" }, Answer(() => Menu(Find(tree, name), "Delete")));
            Assert.Null(Find(tree, name));
            main.Dispose();
        }

        // The source database (made idempotently) and, given a name, its source in the repository.
        private static IVelvimexSource SourceDatabase(string name)
        {
            using (SqlConnection connection = new SqlConnection(Server + "mainprogramsource"))
            {
                connection.Open();
                new SqlCommand("DROP TABLE IF EXISTS Customer; CREATE TABLE Customer (CustomerID INT, Name VARCHAR(50), City VARCHAR(50));"
                    + "INSERT INTO Customer VALUES (1, 'Ann', 'Oslo'), (2, 'Bob', 'Bergen'), (3, 'Ann', NULL)", connection).ExecuteNonQuery();
            }
            if (name == null)
                return null;
            IVelvimexSource source = Factory.CreateSource();
            source.Name = name + " " + Guid.NewGuid().ToString("N").Substring(0, 6);
            source.ConnectionString = "factory=System.Data.OleDb;Provider=SQLOLEDB.1;" + Server + "mainprogramsource;%SQL";
            source.DatabaseName = "mainprogramsource";
            source.Save();
            return source;
        }

        private static AMBeCartographyMain Open()
        {
            // As the logon hands it on: its provider cleaned of the version (SQLOLEDB.1 becomes SQLOLEDB).
            AMBeCartographyMain main = new AMBeCartographyMain(StandInRepositoryFixture.Logon.Replace("SQLOLEDB.1", "SQLOLEDB"));
            // A window that fails to load says why and closes itself (AMBeCartographyMain_Load).
            Assert.Empty(Answer(() => { try { main.Show(); } catch (ObjectDisposedException) { } }));
            return main;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Any).GetValue(owner);
        }

        private static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, Any).Invoke(owner, args);
        }

        private static void Raise(object control, string method, EventArgs e)
        {
            control.GetType().GetMethod(method, Any, null, new[] { e.GetType() }, null).Invoke(control, new object[] { e });
        }

        // A click on a node's context menu item, as the menu raises it.
        private static void Menu(TreeNode node, string item)
        {
            node.TreeView.SelectedNode = node;
            Raise(node.ContextMenuStrip, "OnItemClicked", new ToolStripItemClickedEventArgs(node.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == item)));
        }

        // The label edit begun by Add or Rename, ended with a new label.
        private static void Rename(TreeNode node, string label)
        {
            node.EndEdit(true);
            NodeLabelEditEventArgs e = new NodeLabelEditEventArgs(node, label);
            Raise(node.TreeView, "OnAfterLabelEdit", e);
            if (!e.CancelEdit)
                node.Text = label;
        }

        // A drag from the trees or the Actions pane (their ItemDrag and MouseDown handlers drag these) dropped here.
        private static void Drop(Control target, object data)
        {
            DragEventArgs e = new DragEventArgs(new DataObject(data), 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None);
            Raise(target, "OnDragEnter", e);
            Raise(target, "OnDragDrop", e);
        }

        // A node by its texts below the tree's root (the repository, or "Sources").
        private static TreeNode Find(TreeView tree, params string[] path)
        {
            TreeNode node = tree.Nodes[0];
            foreach (string text in path)
                node = node == null ? null : node.Nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == text);
            return node;
        }

        // Runs act while a timer answers what it opens: each message box (its text kept) with Yes or OK, and the Data
        // Link stand-in with the next of the given strings, "Allow saving password" ticked (Cancel for null or none
        // left); if asked, waits for a message box.
        private static List<string> Answer(Action act, bool wait = false, params string[] dataLinks)
        {
            List<string> texts = new List<string>();
            Queue<string> links = new Queue<string>(dataLinks);
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (form.GetType().Name == "MessageBoxForm")
                            texts.Add(Field<string>(form, "msgbox_text"));
                        else if (form.Text == "Data Link Properties")
                        {
                            string link = links.Count > 0 ? links.Dequeue() : null;
                            if (link == null)
                            {
                                form.Controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick();
                                continue;
                            }
                            form.Controls.OfType<TextBox>().Single().Text = link;
                            form.Controls.OfType<CheckBox>().Single().Checked = true;
                        }
                        else
                            continue;
                        form.Controls.OfType<Button>().First(b => b.Text == "Yes" || b.Text == "OK").PerformClick();
                    }
                };
                timer.Start();
                act();
                for (DateTime end = DateTime.Now.AddSeconds(60); wait && texts.Count == 0 && DateTime.Now < end; )
                    Application.DoEvents();
            }
            return texts;
        }
    }
}
