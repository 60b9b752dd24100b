/*
 * Keeps an in-memory session's sources, schemas, tables, views and columns in step with a tree.
 * Nodes dragged in from another tree are turned into session objects by AddSourceObject and its
 * Add helpers, and LoadData then rebuilds the tree from the session. The session object and the
 * _isDirty flag are the shared state: a drop sets the flag, SaveSessionInfo saves each session
 * source and clears it, and EnableButtons reports both through events so a host can switch its
 * Save and Run buttons. The host calls SaveSessionInfo and RunSessionInfo itself and reacts to the
 * close, save and node-click events raised here. The factory is used only to create the survey in
 * RunSessionInfo.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Source.Business.Interfaces;

namespace VELVIMEX.Business.UI.Controls
{
    /// <summary>
    /// Session editor shown in a session tab: it lists the session's sources, schemas, tables,
    /// views and columns, takes schemas, tables and columns dragged from the Sources explorer,
    /// saves them to the repository and surveys the session on Run.
    /// </summary>
    public class SessionTabPagePanel : UserControl
    {
        #region Event Handlers
        /// <summary>
        /// Raised when the close picture is clicked and not cancelled; it passes the ProjectID and
        /// SessionID property values, not the session object's own ID.
        /// </summary>
        public delegate void SessionCloseEventHandler(Int32 projectID, Int32 sessionID);
        public event SessionCloseEventHandler OnSessionCloseEvent;

        /// <summary>
        /// Raised at the end of SaveSessionInfo with the rebuilt root node, which is the first node
        /// in the tree after LoadData.
        /// </summary>
        public delegate void SessionSaveEventHandler(IVelvimexSession session, TreeNode nodes);
        public event SessionSaveEventHandler OnSessionSaveEvent;

        /// <summary>
        /// Raised for left clicks on any node except the root.
        /// </summary>
        public delegate void SessionNodeClickEventHandler(object VelvimexObject, IVelvimexSession session, IVelvimexMap velvimexMap);
        public event SessionNodeClickEventHandler OnSessionNodeClickEvent;

        /// <summary>
        /// EnableRun and EnableSave are raised only by EnableButtons, Save first, each time their
        /// state may have changed.
        /// </summary>
        public delegate void EnableRunEventHandler(bool isEnable);
        public event EnableRunEventHandler OnEnableRunEvent;

        public delegate void EnableSaveEventHandler(bool isEnable);
        public event EnableSaveEventHandler OnEnableSaveEvent;
        #endregion

        #region Private Variables
        private System.ComponentModel.IContainer components = null;
        private Panel pnTopPage;
        private PictureBox pictureBoxClose;
        private Panel panelStatus;
        private Label lblStatus;
        private Panel pnlSessionSourcesExpHeader;
        private Label lblSessionSourcesHeader;
        private TreeView tvwSessionSources;

        /// <summary>
        /// _factory is read only by RunSessionInfo, while _velvimexSession is dereferenced by
        /// LoadData inside the constructor, so a null session makes construction throw.
        /// </summary>
        private IVelvimexFactory _factory;
        private IVelvimexSession _velvimexSession;
        /// <summary>
        /// These IDs are set only through the public properties and are never filled from the
        /// session, so they stay zero unless the host sets them.
        /// </summary>
        private int _projectID = 0;
        private int _sessionID = 0;
        /// <summary>
        /// Set by a successful drop and cleared by SaveSessionInfo; it decides both the Save and
        /// the Run state.
        /// </summary>
        private bool _isDirty = false;
        #endregion

        #region Public Properties
        public int ProjectID
        {
            get { return _projectID; }
            set { _projectID = value; }
        }

        public int SessionID
        {
            get { return _sessionID; }
            set { _sessionID = value; }
        }

        /// <summary>
        /// Write-only; AddNode uses index 0 for the root, 1 for a source, 2 for a schema, 3 for a
        /// table or view and 4 for a column, and those indexes refer into this list.
        /// </summary>
        public ImageList SetTreeViewImageList
        {
            set { tvwSessionSources.ImageList = value; }
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnTopPage = new System.Windows.Forms.Panel();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.pnlSessionSourcesExpHeader = new System.Windows.Forms.Panel();
            this.lblSessionSourcesHeader = new System.Windows.Forms.Label();
            this.tvwSessionSources = new System.Windows.Forms.TreeView();
            this.pnTopPage.SuspendLayout();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.pnlSessionSourcesExpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnTopPage
            // 
            this.pnTopPage.Controls.Add(this.panelStatus);
            this.pnTopPage.Controls.Add(this.pictureBoxClose);
            this.pnTopPage.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTopPage.Location = new System.Drawing.Point(0, 0);
            this.pnTopPage.Name = "pnTopPage";
            this.pnTopPage.Size = new System.Drawing.Size(448, 19);
            this.pnTopPage.TabIndex = 0;
            // 
            // panelStatus
            // 
            this.panelStatus.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.panelStatus.Controls.Add(this.lblStatus);
            this.panelStatus.Location = new System.Drawing.Point(0, -1);
            this.panelStatus.Name = "panelStatus";
            this.panelStatus.Padding = new System.Windows.Forms.Padding(0, 4, 5, 5);
            this.panelStatus.Size = new System.Drawing.Size(314, 19);
            this.panelStatus.TabIndex = 11;
            this.panelStatus.Visible = false;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblStatus.Location = new System.Drawing.Point(0, 4);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(46, 13);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "Status...";
            // 
            // pictureBoxClose
            // 
            this.pictureBoxClose.Dock = System.Windows.Forms.DockStyle.Right;
            this.pictureBoxClose.Image = global::VELVIMEX.Business.UI.Properties.Resources.close_comp;
            this.pictureBoxClose.Location = new System.Drawing.Point(425, 0);
            this.pictureBoxClose.Name = "pictureBoxClose";
            this.pictureBoxClose.Padding = new System.Windows.Forms.Padding(5, 2, 5, 5);
            this.pictureBoxClose.Size = new System.Drawing.Size(23, 19);
            this.pictureBoxClose.TabIndex = 9;
            this.pictureBoxClose.TabStop = false;
            // 
            // pnlSessionSourcesExpHeader
            // 
            this.pnlSessionSourcesExpHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlSessionSourcesExpHeader.Controls.Add(this.lblSessionSourcesHeader);
            this.pnlSessionSourcesExpHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSessionSourcesExpHeader.Location = new System.Drawing.Point(0, 19);
            this.pnlSessionSourcesExpHeader.Name = "pnlSessionSourcesExpHeader";
            this.pnlSessionSourcesExpHeader.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.pnlSessionSourcesExpHeader.Size = new System.Drawing.Size(448, 19);
            this.pnlSessionSourcesExpHeader.TabIndex = 1;
            // 
            // lblSessionSourcesHeader
            // 
            this.lblSessionSourcesHeader.AutoSize = true;
            this.lblSessionSourcesHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblSessionSourcesHeader.ForeColor = System.Drawing.SystemColors.Menu;
            this.lblSessionSourcesHeader.Location = new System.Drawing.Point(0, 2);
            this.lblSessionSourcesHeader.Name = "lblSessionSourcesHeader";
            this.lblSessionSourcesHeader.Size = new System.Drawing.Size(129, 13);
            this.lblSessionSourcesHeader.TabIndex = 0;
            this.lblSessionSourcesHeader.Text = "Session Sources Explorer";
            this.lblSessionSourcesHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvwSessionSources
            // 
            this.tvwSessionSources.AllowDrop = true;
            this.tvwSessionSources.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwSessionSources.Location = new System.Drawing.Point(0, 38);
            this.tvwSessionSources.Name = "tvwSessionSources";
            this.tvwSessionSources.Size = new System.Drawing.Size(448, 369);
            this.tvwSessionSources.TabIndex = 2;
            // 
            // SessionTabPagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.Controls.Add(this.tvwSessionSources);
            this.Controls.Add(this.pnlSessionSourcesExpHeader);
            this.Controls.Add(this.pnTopPage);
            this.Name = "SessionTabPagePanel";
            this.Size = new System.Drawing.Size(448, 407);
            this.pnTopPage.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.pnlSessionSourcesExpHeader.ResumeLayout(false);
            this.pnlSessionSourcesExpHeader.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Builds the tree from the sources already stored with the session.
        /// </summary>
        public SessionTabPagePanel(IVelvimexFactory factory, IVelvimexSession session)
        {
            InitializeComponent();
            // Load is subscribed here, and it is Load that wires the tree's drag and click
            // handlers, so drops are not handled until the control has loaded.
            Load += new EventHandler(SessionTabPagePanel_Load);
            Enter += new EventHandler(SessionTabPagePanel_Enter);

            _factory = factory;
            _velvimexSession = session;
            this.pictureBoxClose.Click += new EventHandler(Button_Click);
            // The tree is built here, before the handlers attached in Load exist.
            LoadData();
        }
        #endregion

        #region Container Event handlers
        private void SessionTabPagePanel_Load(object sender, EventArgs e)
        {
            // DragEnter decides the allowed effect and DragDrop does the work; both depend on
            // AllowDrop being true for this tree, which the designer sets.
            this.tvwSessionSources.DragEnter += new DragEventHandler(tvwSessionSources_DragEnter);
            this.tvwSessionSources.DragDrop += new DragEventHandler(tvwSessionSources_DragDrop);
            this.tvwSessionSources.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvwSessionSources_NodeMouseClick);
            // Sends the starting state: with no unsaved changes Save is off, and Run is on only if
            // the session already has sources.
            EnableButtons();
        }

        /// <summary>
        /// Re-sends this tab's Save and Run state whenever the panel gains focus, so the shared
        /// host buttons reflect the active session.
        /// </summary>
        private void SessionTabPagePanel_Enter(object sender, EventArgs e)
        {
            EnableButtons();
        }

        /// <summary>
        /// Save is enabled while there are unsaved changes; Run once the saved session has sources.
        /// </summary>
        private void EnableButtons()
        {
            if (OnEnableSaveEvent != null)
            {
                OnEnableSaveEvent(_isDirty);
            }

            if (OnEnableRunEvent != null)
            {
                // Example: after a drop _isDirty is true, so Save gets true and Run false; after
                // SaveSessionInfo on a session with two sources, Save gets false and Run true. A
                // new session with no sources gets false for both.
                OnEnableRunEvent(!_isDirty && _velvimexSession.Sources.Count > 0);
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Adds one tree branch per session source, with the same "source|schema|table|column"
        /// tags as the session branches of the repository explorer.
        /// </summary>
        private void LoadData()
        {
            // The whole tree is cleared and rebuilt on every call, so expanded nodes and the
            // selection are not kept; only the root is expanded again at the end.
            tvwSessionSources.Nodes.Clear();
            // The root tag is the literal "Root"; NodeMouseClick tells the root apart by its
            // missing parent, not by this tag.
            TreeNode root = AddNode(tvwSessionSources.Nodes, _velvimexSession.Name, "Root", 0);

            foreach (IVelvimexSessionSource source in _velvimexSession.Sources)
            {
                // Source nodes are tagged with the bare name, so two session sources with the same
                // name share one node, which AddNode returns for the second.
                TreeNode tnSource = AddNode(root.Nodes, source.Name, source.Name, 1);
                foreach (IVelvimexSessionSchema schema in source.Schemas)
                {
                    string schemaTag = source.Name + "|" + schema.Name;
                    TreeNode tnSchema = AddNode(tnSource.Nodes, schema.Name, schemaTag, 2);
                    foreach (IVelvimexSessionTable table in schema.Tables)
                    {
                        TreeNode tnTable = AddNode(tnSchema.Nodes, table.Name, schemaTag + "|" + table.Name, 3);
                        foreach (IVelvimexSessionColumn column in table.Columns)
                        {
                            AddNode(tnTable.Nodes, column.Name, schemaTag + "|" + table.Name + "|" + column.Name, 4);
                        }
                    }
                    foreach (IVelvimexSessionView view in schema.Views)
                    {
                        // A view gets the same tag form as a table, so a view named like a table
                        // in the same schema maps to that table's node and its columns are listed
                        // under it.
                        TreeNode tnView = AddNode(tnSchema.Nodes, view.Name, schemaTag + "|" + view.Name, 3);
                        foreach (IVelvimexSessionViewColumn column in view.Columns)
                        {
                            AddNode(tnView.Nodes, column.Name, schemaTag + "|" + view.Name + "|" + column.Name, 4);
                        }
                    }
                }
            }
            root.Expand();
        }

        /// <summary>
        /// Returns the node with the same tag when one exists, so a name is listed once.
        /// </summary>
        private TreeNode AddNode(TreeNodeCollection nodes, string nodeDesc, string nodeTag, int imageIndex)
        {
            // Only the given sibling collection is scanned, with case-sensitive string equality.
            // Tag is never null here because every node in this tree is made by this method. A
            // node that already exists keeps its text and image.
            foreach (TreeNode nd in nodes)
            {
                if (nd.Tag.Equals(nodeTag))
                {
                    return nd;
                }
            }
            TreeNode node = new TreeNode(nodeDesc);
            node.Tag = nodeTag;
            node.ImageIndex = imageIndex;
            node.SelectedImageIndex = imageIndex;
            nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Finds the ancestor of a Sources explorer node whose tag is of type T, or null.
        /// </summary>
        private static T FindParentTag<T>(TreeNode node) where T : class
        {
            // The search starts at the parent, so the node's own tag is never returned, and the
            // nearest matching ancestor wins.
            for (TreeNode parent = node.Parent; parent != null; parent = parent.Parent)
            {
                if (parent.Tag is T)
                {
                    return (T)parent.Tag;
                }
            }
            // Callers dereference the result, so a node with no matching ancestor ends in a
            // NullReferenceException, which the drop handler reports in a message box.
            return null;
        }

        /// <summary>
        /// Adds what a Sources explorer node stands for to the session: a whole source or schema,
        /// a table or view with its columns, or one column. Objects already in the session are
        /// reused, so only what is missing is added.
        /// </summary>
        private void AddSourceObject(TreeNode node)
        {
            // A source node is its own source; every other node takes its source from its
            // ancestors.
            IVelvimexSource source = (node.Tag is IVelvimexSource) ? (IVelvimexSource)node.Tag : FindParentTag<IVelvimexSource>(node);
            // The session source is found or created first, since every branch below adds to it.
            IVelvimexSessionSource sessionSource = GetSessionSource(source);

            if (node.Tag is IVelvimexSource)
            {
                foreach (IVelvimexSourceSchema schema in source.Schemas)
                {
                    AddSchema(sessionSource, schema, true);
                }
            }
            else if (node.Tag is IVelvimexSourceSchema)
            {
                AddSchema(sessionSource, (IVelvimexSourceSchema)node.Tag, true);
            }
            else if (node.Tag is IVelvimexSourceTable)
            {
                // Parent levels are added without children, so dropping a table adds only its
                // schema entry plus that table with all of its columns.
                IVelvimexSessionSchema sessionSchema = AddSchema(sessionSource, FindParentTag<IVelvimexSourceSchema>(node), false);
                AddTable(sessionSchema, (IVelvimexSourceTable)node.Tag, true);
            }
            else if (node.Tag is IVelvimexSourceView)
            {
                IVelvimexSessionSchema sessionSchema = AddSchema(sessionSource, FindParentTag<IVelvimexSourceSchema>(node), false);
                AddView(sessionSchema, (IVelvimexSourceView)node.Tag, true);
            }
            else if (node.Tag is IVelvimexSourceColumn)
            {
                // Example: dropping column Total of table Orders in schema Sales adds, where
                // missing, the session source, schema Sales with no other tables, table Orders
                // with no other columns, and then Total.
                IVelvimexSessionSchema sessionSchema = AddSchema(sessionSource, FindParentTag<IVelvimexSourceSchema>(node), false);
                IVelvimexSessionTable sessionTable = AddTable(sessionSchema, FindParentTag<IVelvimexSourceTable>(node), false);
                AddColumn(sessionTable, ((IVelvimexSourceColumn)node.Tag).Name);
            }
            else if (node.Tag is IVelvimexSourceViewColumn)
            {
                IVelvimexSessionSchema sessionSchema = AddSchema(sessionSource, FindParentTag<IVelvimexSourceSchema>(node), false);
                IVelvimexSessionView sessionView = AddView(sessionSchema, FindParentTag<IVelvimexSourceView>(node), false);
                AddViewColumn(sessionView, ((IVelvimexSourceViewColumn)node.Tag).Name);
            }
        }

        private IVelvimexSessionSource GetSessionSource(IVelvimexSource source)
        {
            foreach (IVelvimexSessionSource sessionSource in _velvimexSession.Sources)
            {
                // Sources are matched by SourceID, not by name.
                if (sessionSource.SourceID.Equals(source.SourceID))
                {
                    return sessionSource;
                }
            }
            // A new session source takes the session's current ID plus the source's ID and name,
            // and joins the session's list at once, before any save.
            IVelvimexSessionSource newSessionSource = _velvimexSession.CreateSessionSource();
            newSessionSource.SessionID = _velvimexSession.SessionID;
            newSessionSource.SourceID = source.SourceID;
            newSessionSource.Name = source.Name;
            _velvimexSession.Sources.Add(newSessionSource);
            return newSessionSource;
        }

        private IVelvimexSessionSchema AddSchema(IVelvimexSessionSource sessionSource, IVelvimexSourceSchema schema, bool withChildren)
        {
            // Schemas, tables and views are matched by name through the parser; a new entry is
            // created and added only when none is found.
            IVelvimexSessionSchema sessionSchema = VelvimexSessionSourceParser.getSessionSchema(schema.Name, sessionSource);
            if (sessionSchema == null)
            {
                sessionSchema = sessionSource.CreateSessionSchema();
                sessionSchema.Name = schema.Name;
                sessionSource.Schemas.Add(sessionSchema);
            }
            // withChildren adds every table and view of the schema, each with all its columns;
            // entries already present are reused, so dropping the same schema twice adds nothing
            // new.
            if (withChildren)
            {
                foreach (IVelvimexSourceTable table in schema.Tables)
                {
                    AddTable(sessionSchema, table, true);
                }
                foreach (IVelvimexSourceView view in schema.Views)
                {
                    AddView(sessionSchema, view, true);
                }
            }
            return sessionSchema;
        }

        private IVelvimexSessionTable AddTable(IVelvimexSessionSchema sessionSchema, IVelvimexSourceTable table, bool withChildren)
        {
            IVelvimexSessionTable sessionTable = VelvimexSessionSourceParser.getSessionTable(table.Name, sessionSchema);
            if (sessionTable == null)
            {
                sessionTable = sessionSchema.CreateSessionTable();
                sessionTable.Name = table.Name;
                sessionSchema.Tables.Add(sessionTable);
            }
            if (withChildren)
            {
                foreach (IVelvimexSourceColumn column in table.Columns)
                {
                    AddColumn(sessionTable, column.Name);
                }
            }
            return sessionTable;
        }

        private IVelvimexSessionView AddView(IVelvimexSessionSchema sessionSchema, IVelvimexSourceView view, bool withChildren)
        {
            // Views use NameView, not Name, both for the lookup and for the new entry's name.
            IVelvimexSessionView sessionView = VelvimexSessionSourceParser.getSessionView(view.NameView, sessionSchema);
            if (sessionView == null)
            {
                sessionView = sessionSchema.CreateSessionView();
                sessionView.Name = view.NameView;
                sessionSchema.Views.Add(sessionView);
            }
            if (withChildren)
            {
                foreach (IVelvimexSourceViewColumn column in view.Columns)
                {
                    AddViewColumn(sessionView, column.Name);
                }
            }
            return sessionView;
        }

        private void AddColumn(IVelvimexSessionTable sessionTable, string columnName)
        {
            // Only the column name is copied into the session; a name already present is skipped.
            if (VelvimexSessionSourceParser.getSessionColumn(columnName, sessionTable) == null)
            {
                IVelvimexSessionColumn sessionColumn = sessionTable.CreateSessionColumn();
                sessionColumn.Name = columnName;
                sessionTable.Columns.Add(sessionColumn);
            }
        }

        private void AddViewColumn(IVelvimexSessionView sessionView, string columnName)
        {
            if (VelvimexSessionSourceParser.getSessionViewColumn(columnName, sessionView) == null)
            {
                IVelvimexSessionViewColumn sessionColumn = sessionView.CreateSessionViewColumn();
                sessionColumn.Name = columnName;
                sessionView.Columns.Add(sessionColumn);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Saves every session source with its schemas, tables, views and columns, then hands the
        /// session and this tree to the host, which updates the repository explorer.
        /// </summary>
        public void SaveSessionInfo()
        {
            foreach (IVelvimexSessionSource sessionSource in _velvimexSession.Sources)
            {
                // Each source is stamped with the session's SessionID as it is at save time,
                // including sources that were created earlier.
                sessionSource.SessionID = _velvimexSession.SessionID;
                // If a save throws, sources saved before it stay saved, _isDirty stays true and
                // the exception goes to the caller.
                sessionSource.Save(true);
            }
            _isDirty = false;
            // The tree is rebuilt so the root node handed to the host reflects the session just
            // saved.
            LoadData();

            if (OnSessionSaveEvent != null)
            {
                OnSessionSaveEvent(_velvimexSession, tvwSessionSources.Nodes[0]);
            }
            EnableButtons();
        }

        /// <summary>
        /// Surveys the saved session (schemas, tables, views, columns and keys of its sources) and
        /// stores the survey in the repository.
        /// </summary>
        public void RunSessionInfo()
        {
            try
            {
                // The status panel fills the top bar and the close picture is hidden, so the tab
                // cannot be closed while the survey runs; DoEvents lets the status text paint
                // before the blocking call.
                this.Cursor = Cursors.WaitCursor;
                pictureBoxClose.Visible = false;
                panelStatus.Dock = DockStyle.Fill;
                panelStatus.Visible = true;
                lblStatus.Text = "Surveying Session...";
                Application.DoEvents();

                IVelvimexSessionSurvey sessionSurvey = _factory.CreateSessionSurvey();
                sessionSurvey.SessionID = _velvimexSession.SessionID;
                sessionSurvey.Name = _velvimexSession.Name;
                // ScheduledTime is the local time at which the survey starts.
                sessionSurvey.ScheduledTime = DateTime.Now;
                // The returned survey replaces the local one, and it is what gets saved and
                // attached to the session.
                sessionSurvey = VelvimexAnalysis.Survey(sessionSurvey);
                sessionSurvey.Save();
                _velvimexSession.Survey = sessionSurvey;

                MessageBox.Show("Survey Completed !!", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // There is no catch, so a survey error goes to the caller, but this block first
                // restores the status bar, the close picture and the cursor.
                panelStatus.Dock = DockStyle.None;
                panelStatus.Visible = false;
                pictureBoxClose.Visible = true;
                this.Cursor = Cursors.Default;
                EnableButtons();
            }
        }
        #endregion

        #region Private Button EventHandlers
        /// <summary>
        /// Unsaved changes are offered for saving first; "Cancel" keeps the tab open.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the close picture is handled; any other sender does nothing.
                if (sender.Equals(pictureBoxClose))
                {
                    if (_isDirty)
                    {
                        // Yes saves and then closes, No closes without saving, and Cancel returns
                        // with the tab left open.
                        DialogResult result = MessageBox.Show("Save the changes to session?", "ECartography",
                            MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                        if (result.Equals(DialogResult.Cancel))
                        {
                            return;
                        }
                        if (result.Equals(DialogResult.Yes))
                        {
                            // If the save throws, the catch below reports it and the close event
                            // is not raised, so the tab stays open.
                            SaveSessionInfo();
                        }
                    }
                    if (OnSessionCloseEvent != null)
                    {
                        OnSessionCloseEvent(_projectID, _sessionID);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion

        #region Private TreeView EventHandlers
        /// <summary>
        /// Accepts nodes of the Sources explorer below its "Sources" root.
        /// </summary>
        private void tvwSessionSources_DragEnter(object sender, DragEventArgs e)
        {
            TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
            // The node must come from another tree, so dragging within this tree is refused, and
            // any other tag type also gets None.
            if (node != null && node.TreeView != tvwSessionSources
                && (node.Tag is IVelvimexSource || node.Tag is IVelvimexSourceSchema || node.Tag is IVelvimexSourceTable
                || node.Tag is IVelvimexSourceView || node.Tag is IVelvimexSourceColumn || node.Tag is IVelvimexSourceViewColumn))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void tvwSessionSources_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The tag kinds were checked in DragEnter; here only a missing node is skipped.
                TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (node != null)
                {
                    AddSourceObject(node);
                    LoadData();
                    // _isDirty is set only after the session has changed and the tree has been
                    // rebuilt. If AddSourceObject throws partway, objects it already added stay in
                    // the session while the tree and the flag are left unchanged.
                    _isDirty = true;
                    EnableButtons();
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tvwSessionSources_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Only left clicks on nodes below the root are passed on, and only when a host
                // listens.
                if (e.Button.Equals(MouseButtons.Left) && e.Node != null && e.Node.Parent != null && OnSessionNodeClickEvent != null)
                {
                    // The parser turns the clicked node into its session object, and the map
                    // argument is always null from this control.
                    OnSessionNodeClickEvent(VelvimexSessionSourceParser.GetVelvimexSessionObject(e.Node, _velvimexSession), _velvimexSession, null);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
    }
}
