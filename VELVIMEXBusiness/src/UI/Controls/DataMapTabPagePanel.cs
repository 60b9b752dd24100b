/*
 * Edits one analysis map inside a tab: the upper list holds the map's actions and the lower tree
 * holds the session columns they apply to. The constructor rebuilds both from the map's saved
 * column actions. Edits made by dragging and deleting only change the list, the tree, a
 * ColumnID-to-SourceID hashtable and two deletion queues. SaveMapData later deletes the queued
 * rows and writes one row for each missing (action, column) pair. RunMapActions re-reads the saved
 * map, creates a job and runs the analysis on one BackgroundWorker while a second one animates the
 * progress bar. Events report Save and Run availability and close requests to the host, which owns
 * the buttons and the tab.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Configuration;
using System.Windows.Forms;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Utility;
using TelraVia.Base;
using velvimexMapActionsStruct = VELVIMEX.Business.UI.VELVIMEXCommon.velvimexMapActionsStruct;

namespace VELVIMEX.Business.UI.Controls
{
    /// <summary>
    /// A UserControl that stores nothing itself. Every read and write goes through the IVelvimexMap
    /// passed to the constructor and the column-action objects it creates, so this class only
    /// decides which rows to create, delete or keep.
    /// </summary>
    public  class DataMapTabPagePanel : UserControl
    {
        #region Event Handlers
        /// <summary>
        /// Raised by Button_Click with the map's project, session and map IDs. The panel never
        /// removes itself; a subscriber has to act on this request for the tab to close.
        /// </summary>
        public delegate void MapCloseEventHandler(Int32 projectID, Int32 sessionID, Int32 mapID);
        public event MapCloseEventHandler OnMapCloseEvent;

        public delegate void SaveEventHandler(IVelvimexMap _velvimexMap);
        public event SaveEventHandler OnSaveEvent;

        /// <summary>
        /// The tree click and arrow-key handlers call this event without checking for a subscriber.
        /// A subscriber is expected before the tree is used; otherwise the call throws and the
        /// handler's catch shows the message.
        /// </summary>
        public delegate void SessionNodeClickEventHandler(object VelvimexObject, IVelvimexSession session, IVelvimexMap velvimexMap);
        public event SessionNodeClickEventHandler OnSessionNodeClickEvent;

        /// <summary>
        /// Carries the Save state to the host. It is raised on Enter and Load and after each edit,
        /// and the user-comment and menu handlers raise it with true directly.
        /// </summary>
        public delegate void EnableSaveEventHandler(bool isEnable);
        public event EnableSaveEventHandler OnEnableSaveEvent;

        /// <summary>
        /// Carries the Run state to the host. RunMapActions calls this event and OnEnableSaveEvent
        /// without a null check, so both need subscribers before a run is started.
        /// </summary>
        public delegate void EnableRunEventHandler(bool isEnable);
        public event EnableRunEventHandler OnEnableRunEvent;
        #endregion

    #region Private Variables
        /// <summary>
        /// Designer container that owns imageList. Dispose releases it together with everything
        /// else it holds.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Panel pnTopPage;
        private PictureBox pictureBoxClose;
        private ImageList imageList;
        private SplitContainer splitContainerMapPanel2;
        private Panel pnMapDesignSurface;
        private SplitContainer splitContainerMapPanel;
        private ListView lvwMapActions;
        private Panel pnMapActions;
        private Label lblMapActions;
        private TreeView tvwMapData;
        private Panel pnlSessionSourcesExpHeader;
        private Label lblMapDataHeader;
        private Panel pnStatus;
        private Panel panelStatusTop;
        private RichTextBox rtbNotify;
        private Panel panelStatus;
        private Label lblStatus;
        private ProgressBar progressBar;

        /// <summary>
        /// Factory used to load user statistics, to create standardize preview objects and results,
        /// and to open the user-comments dialog.
        /// </summary>
        private IVelvimexFactory _factory;
        /// <summary>
        /// The map being edited. Its MapColumnActions collection is the in-memory copy of the saved
        /// rows: RemoveAction and RemoveColumn take rows out of it, and SaveMapData adds the rows
        /// it writes.
        /// </summary>
        private IVelvimexMap _velvimexMap;
        /// <summary>
        /// Set by every edit and cleared only when SaveMapData reaches its end. Button_Click asks
        /// whether to save only while this is true.
        /// </summary>
        private bool _isDirty = false;
        /// <summary>
        /// ColumnID (boxed int) -&gt; SourceID for every column in the map. SaveMapData pairs each
        /// of these keys with every listed action.
        /// </summary>
        private Hashtable _HashTableActionColumns = new Hashtable();
        /// <summary>
        /// One entry for each saved column that BuildColumnSessionSources could still find in the
        /// session. It is filled by LoadData and replayed through ReadSessionSources to rebuild the
        /// tree. Columns dropped since the last save are not in it.
        /// </summary>
        private List<VELVIMEXMapSession> _MapSession = new List<VELVIMEXMapSession>();
        /// <summary>
        /// Saved rows waiting for Delete. They are applied and cleared by DeleteActions during
        /// save.
        /// </summary>
        private List<IVelvimexMapColumnAction> _MapActionsToDelete = new List<IVelvimexMapColumnAction>();
        /// <summary>
        /// Saved rows waiting for Delete. They are applied and cleared by DeleteColumns during
        /// save.
        /// </summary>
        private List<IVelvimexMapColumnAction> _MapColumnsToDelete = new List<IVelvimexMapColumnAction>();
        private List<velvimexMapActionsStruct> _MapActionsToDeleteStruct = new List<velvimexMapActionsStruct>();

        /// <summary>
        /// The only list-view menu, built once in the constructor and shown by
        /// lvwMapActions_MouseDown at the pointer.
        /// </summary>
        private ContextMenuStrip _MapActionsContextMenu;
        private ContextMenuStrip _MapColumnsContextMenu;
        private ContextMenuStrip _MapColumnParentContextMenu;

        /// <summary>
        /// Runs VelvimexAnalysis.Analyze off the UI thread. Its completion handler saves the map
        /// and then stops the progress worker.
        /// </summary>
        private BackgroundWorker _MapActionBackgroundWorker;
        /// <summary>
        /// Drives only the progress bar animation. It keeps running until CancelAsync is called
        /// from the analysis worker's completion handler.
        /// </summary>
        private BackgroundWorker _ProgressBackgroundWorker;

        /// <summary>
        /// Names of a column's source, schema, table or view, and column. They are used to rebuild
        /// its tree branch and its "a|b|c|d" node tags.
        /// </summary>
        private struct VELVIMEXMapSession
        {
            public string source;
            public string schema;
            public string table;
            public string column;
        }

        /// <summary>
        /// The last Save state sent to the host. MapTabPagePanel_Enter sends it again whenever the
        /// tab gains focus.
        /// </summary>
        private bool _isSaveState = false;
        /// <summary>
        /// The last computed Run state. Any edit sets it to false, and it becomes true only through
        /// isRunStateValid.
        /// </summary>
        private bool _isRunState = false;
        /// <summary>
        /// Controls whether column menus offer standardization items. LoadAction and SaveMapData
        /// set it when a Standardize action is present, and both delete handlers clear it.
        /// </summary>
        private bool _isActionStandardize = false;
        /// <summary>
        /// Output flag of the recursive isColumnsExist walk. isRunStateValid resets it to false
        /// before each walk and reads it afterwards.
        /// </summary>
        private bool _isColumnsExist = false;
        #endregion

    #region Public Properties
        /// <summary>
        /// Read-only access to the edited map. The reference cannot be replaced from outside.
        /// </summary>
        public IVelvimexMap VelvimexMap
        {
            get { return _velvimexMap; }
        }

    #endregion

        #region Component Designer generated code
        /// <summary>
        /// Standard designer disposal. Only the components container is disposed explicitly; the
        /// base class handles the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. panelStatus starts hidden and is shown only while a run is in progress.
        /// splitContainerMapPanel2.Panel2, which holds rtbNotify, starts collapsed.
        /// progressBar.Maximum is 300, the value RunMapActions passes to the progress worker. List
        /// items use imageList index 1, while the tree's image list is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataMapTabPagePanel));
            this.pnTopPage = new System.Windows.Forms.Panel();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.pictureBoxClose = new System.Windows.Forms.PictureBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.splitContainerMapPanel2 = new System.Windows.Forms.SplitContainer();
            this.pnMapDesignSurface = new System.Windows.Forms.Panel();
            this.splitContainerMapPanel = new System.Windows.Forms.SplitContainer();
            this.lvwMapActions = new System.Windows.Forms.ListView();
            this.pnMapActions = new System.Windows.Forms.Panel();
            this.lblMapActions = new System.Windows.Forms.Label();
            this.tvwMapData = new System.Windows.Forms.TreeView();
            this.pnlSessionSourcesExpHeader = new System.Windows.Forms.Panel();
            this.lblMapDataHeader = new System.Windows.Forms.Label();
            this.pnStatus = new System.Windows.Forms.Panel();
            this.panelStatusTop = new System.Windows.Forms.Panel();
            this.rtbNotify = new System.Windows.Forms.RichTextBox();
            this.pnTopPage.SuspendLayout();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).BeginInit();
            this.splitContainerMapPanel2.Panel1.SuspendLayout();
            this.splitContainerMapPanel2.Panel2.SuspendLayout();
            this.splitContainerMapPanel2.SuspendLayout();
            this.pnMapDesignSurface.SuspendLayout();
            this.splitContainerMapPanel.Panel1.SuspendLayout();
            this.splitContainerMapPanel.Panel2.SuspendLayout();
            this.splitContainerMapPanel.SuspendLayout();
            this.pnMapActions.SuspendLayout();
            this.pnlSessionSourcesExpHeader.SuspendLayout();
            this.pnStatus.SuspendLayout();
            this.panelStatusTop.SuspendLayout();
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
            this.panelStatus.Controls.Add(this.progressBar);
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
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.progressBar.ForeColor = System.Drawing.Color.Lime;
            this.progressBar.Location = new System.Drawing.Point(109, 4);
            this.progressBar.Maximum = 300;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(200, 10);
            this.progressBar.TabIndex = 0;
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
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "app_data.gif");
            this.imageList.Images.SetKeyName(1, "Search.gif");
            // 
            // splitContainerMapPanel2
            // 
            this.splitContainerMapPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMapPanel2.Location = new System.Drawing.Point(0, 19);
            this.splitContainerMapPanel2.Name = "splitContainerMapPanel2";
            this.splitContainerMapPanel2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMapPanel2.Panel1.Controls.Add(this.pnMapDesignSurface);
            this.splitContainerMapPanel2.Panel2.Controls.Add(this.pnStatus);
            this.splitContainerMapPanel2.Panel2Collapsed = true;
            this.splitContainerMapPanel2.Size = new System.Drawing.Size(448, 388);
            this.splitContainerMapPanel2.SplitterDistance = 273;
            this.splitContainerMapPanel2.TabIndex = 11;
            this.splitContainerMapPanel2.Text = "splitContainer1";
            // 
            // pnMapDesignSurface
            // 
            this.pnMapDesignSurface.AllowDrop = true;
            this.pnMapDesignSurface.Controls.Add(this.splitContainerMapPanel);
            this.pnMapDesignSurface.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMapDesignSurface.Location = new System.Drawing.Point(0, 0);
            this.pnMapDesignSurface.Name = "pnMapDesignSurface";
            this.pnMapDesignSurface.Size = new System.Drawing.Size(448, 388);
            this.pnMapDesignSurface.TabIndex = 10;
            // 
            // splitContainerMapPanel
            // 
            this.splitContainerMapPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMapPanel.Location = new System.Drawing.Point(0, 0);
            this.splitContainerMapPanel.Name = "splitContainerMapPanel";
            this.splitContainerMapPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainerMapPanel.Panel1.Controls.Add(this.lvwMapActions);
            this.splitContainerMapPanel.Panel1.Controls.Add(this.pnMapActions);
            this.splitContainerMapPanel.Panel2.Controls.Add(this.tvwMapData);
            this.splitContainerMapPanel.Panel2.Controls.Add(this.pnlSessionSourcesExpHeader);
            this.splitContainerMapPanel.Size = new System.Drawing.Size(448, 388);
            this.splitContainerMapPanel.SplitterDistance = 119;
            this.splitContainerMapPanel.TabIndex = 0;
            this.splitContainerMapPanel.Text = "splitContainer1";
            // 
            // lvwMapActions
            // 
            this.lvwMapActions.AllowColumnReorder = true;
            this.lvwMapActions.AllowDrop = true;
            this.lvwMapActions.AutoArrange = false;
            this.lvwMapActions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwMapActions.LargeImageList = this.imageList;
            this.lvwMapActions.Location = new System.Drawing.Point(0, 19);
            this.lvwMapActions.MultiSelect = false;
            this.lvwMapActions.Name = "lvwMapActions";
            this.lvwMapActions.Size = new System.Drawing.Size(448, 100);
            this.lvwMapActions.SmallImageList = this.imageList;
            this.lvwMapActions.TabIndex = 2;
            this.lvwMapActions.UseCompatibleStateImageBehavior = false;
            this.lvwMapActions.View = System.Windows.Forms.View.List;
            // 
            // pnMapActions
            // 
            this.pnMapActions.BackColor = System.Drawing.Color.SteelBlue;
            this.pnMapActions.Controls.Add(this.lblMapActions);
            this.pnMapActions.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnMapActions.Location = new System.Drawing.Point(0, 0);
            this.pnMapActions.Name = "pnMapActions";
            this.pnMapActions.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.pnMapActions.Size = new System.Drawing.Size(448, 19);
            this.pnMapActions.TabIndex = 1;
            // 
            // lblMapActions
            // 
            this.lblMapActions.AutoSize = true;
            this.lblMapActions.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMapActions.ForeColor = System.Drawing.SystemColors.Menu;
            this.lblMapActions.Location = new System.Drawing.Point(0, 2);
            this.lblMapActions.Name = "lblMapActions";
            this.lblMapActions.Size = new System.Drawing.Size(66, 13);
            this.lblMapActions.TabIndex = 0;
            this.lblMapActions.Text = "Map Actions";
            this.lblMapActions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tvwMapData
            // 
            this.tvwMapData.AllowDrop = true;
            this.tvwMapData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvwMapData.ImageIndex = 0;
            this.tvwMapData.ImageList = this.imageList;
            this.tvwMapData.Location = new System.Drawing.Point(0, 19);
            this.tvwMapData.Name = "tvwMapData";
            this.tvwMapData.SelectedImageIndex = 0;
            this.tvwMapData.Size = new System.Drawing.Size(448, 246);
            this.tvwMapData.TabIndex = 4;
            // 
            // pnlSessionSourcesExpHeader
            // 
            this.pnlSessionSourcesExpHeader.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlSessionSourcesExpHeader.Controls.Add(this.lblMapDataHeader);
            this.pnlSessionSourcesExpHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlSessionSourcesExpHeader.Location = new System.Drawing.Point(0, 0);
            this.pnlSessionSourcesExpHeader.Name = "pnlSessionSourcesExpHeader";
            this.pnlSessionSourcesExpHeader.Padding = new System.Windows.Forms.Padding(0, 2, 3, 0);
            this.pnlSessionSourcesExpHeader.Size = new System.Drawing.Size(448, 19);
            this.pnlSessionSourcesExpHeader.TabIndex = 3;
            // 
            // lblMapDataHeader
            // 
            this.lblMapDataHeader.AutoSize = true;
            this.lblMapDataHeader.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMapDataHeader.ForeColor = System.Drawing.SystemColors.Menu;
            this.lblMapDataHeader.Location = new System.Drawing.Point(0, 2);
            this.lblMapDataHeader.Name = "lblMapDataHeader";
            this.lblMapDataHeader.Size = new System.Drawing.Size(95, 13);
            this.lblMapDataHeader.TabIndex = 0;
            this.lblMapDataHeader.Text = "Map Data Explorer";
            this.lblMapDataHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pnStatus
            // 
            this.pnStatus.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.pnStatus.Controls.Add(this.panelStatusTop);
            this.pnStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnStatus.Location = new System.Drawing.Point(0, 0);
            this.pnStatus.Name = "pnStatus";
            this.pnStatus.Padding = new System.Windows.Forms.Padding(5, 5, 5, 3);
            this.pnStatus.Size = new System.Drawing.Size(150, 46);
            this.pnStatus.TabIndex = 10;
            // 
            // panelStatusTop
            // 
            this.panelStatusTop.Controls.Add(this.rtbNotify);
            this.panelStatusTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStatusTop.Location = new System.Drawing.Point(5, 5);
            this.panelStatusTop.Name = "panelStatusTop";
            this.panelStatusTop.Size = new System.Drawing.Size(140, 38);
            this.panelStatusTop.TabIndex = 9;
            // 
            // rtbNotify
            // 
            this.rtbNotify.BackColor = System.Drawing.SystemColors.Info;
            this.rtbNotify.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbNotify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbNotify.Location = new System.Drawing.Point(0, 0);
            this.rtbNotify.Name = "rtbNotify";
            this.rtbNotify.ReadOnly = true;
            this.rtbNotify.Size = new System.Drawing.Size(140, 38);
            this.rtbNotify.TabIndex = 0;
            this.rtbNotify.Text = "";
            // 
            // DataMapTabPagePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.CausesValidation = false;
            this.Controls.Add(this.splitContainerMapPanel2);
            this.Controls.Add(this.pnTopPage);
            this.Name = "DataMapTabPagePanel";
            this.Size = new System.Drawing.Size(448, 407);
            this.pnTopPage.ResumeLayout(false);
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxClose)).EndInit();
            this.splitContainerMapPanel2.Panel1.ResumeLayout(false);
            this.splitContainerMapPanel2.Panel2.ResumeLayout(false);
            this.splitContainerMapPanel2.ResumeLayout(false);
            this.pnMapDesignSurface.ResumeLayout(false);
            this.splitContainerMapPanel.Panel1.ResumeLayout(false);
            this.splitContainerMapPanel.Panel2.ResumeLayout(false);
            this.splitContainerMapPanel.ResumeLayout(false);
            this.pnMapActions.ResumeLayout(false);
            this.pnMapActions.PerformLayout();
            this.pnlSessionSourcesExpHeader.ResumeLayout(false);
            this.pnlSessionSourcesExpHeader.PerformLayout();
            this.pnStatus.ResumeLayout(false);
            this.panelStatusTop.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

    #region Constructors
        /// <summary>
        /// Builds the action list and the column rows from the map's saved actions, then recreates
        /// one tree branch per saved column. Run is enabled only when saved actions exist and the
        /// tree passes isRunStateValid.
        /// </summary>
        public DataMapTabPagePanel(IVelvimexFactory factory, IVelvimexMap map, ImageList treeViewImageList)
        {
            try
            {
                // Creates the controls before anything else, because every later step attaches
                // handlers to them or fills them.
                InitializeComponent();
                // Load attaches the tree handlers later. Enter re-sends the button states each
                // time this tab gains focus.
                Load += new EventHandler(MapTabPagePanel_Load);
                Enter += new EventHandler(MapTabPagePanel_Enter);

                // Both fields must be set before LoadData and the context-menu builders run,
                // because LoadData reads the map and uses the factory for user statistics.
                _factory = factory;
                _velvimexMap = map;
                InitializeButtonControls();
                InitializeBackgoundWorkers();
                IntializeContextMenuControls();
                // Replaces the designer image list with the caller's. The image indexes 1 to 4
                // that AddNode gives to source, schema, table and column nodes refer to this list.
                tvwMapData.ImageList = treeViewImageList;
                IntializeListViewControl();
                // LoadData runs LoadAction for each saved action, which sets _isActionStandardize
                // when a Standardize action is saved. So the column menus that ReadSessionSources
                // builds next already include the standardization items.
                LoadData();

                // Builds one tree branch per saved column. Columns that share a source, schema or
                // table merge into a common branch because AddNode reuses nodes with equal tags.
                foreach (VELVIMEXMapSession mapSession in _MapSession)
                {
                    ReadSessionSources(mapSession);
                }

                // A map with no saved rows keeps _isRunState false, so Run stays disabled until
                // the first save.
                if (_velvimexMap.MapColumnActions.Count > 0)
                {
                    _isRunState = isRunStateValid();
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    #endregion

        #region Container Even handlers
        /// <summary>
        /// Re-sends this tab's Save and Run state whenever the panel gains focus, so the shared
        /// host buttons reflect the active map.
        /// </summary>
        private void MapTabPagePanel_Enter(object sender, EventArgs e)
        {
            if (OnEnableRunEvent != null)
            {
                OnEnableRunEvent(_isRunState);
            }

            if (OnEnableSaveEvent != null)
            {
                OnEnableSaveEvent(_isSaveState);
            }
        }

        /// <summary>
        /// Tree handlers are attached on Load, not in the constructor. Nodes the constructor adds
        /// raise no tree events.
        /// </summary>
        private void MapTabPagePanel_Load(object sender, EventArgs e)
        {
            try
            {
                // Load fires once, when the control is first shown. The tree handlers are
                // therefore attached only after the constructor has built the saved branches.
                InitializeTreeViewControls();

                if (OnEnableRunEvent != null)
                {
                    OnEnableRunEvent(_isRunState);
                }

                if (OnEnableSaveEvent != null)
                {
                    OnEnableSaveEvent(_isSaveState);
                }

              
            }
            catch (Exception ex) { throw ex; }
        }
        #endregion
        #region Initialize Controls
        /// <summary>
        /// The close picture box uses Button_Click, which checks that the sender is pictureBoxClose
        /// before acting.
        /// </summary>
        private void InitializeButtonControls()
        {
            this.pictureBoxClose.Click += new EventHandler(Button_Click);
        }

        /// <summary>
        /// Right-click selection, drop of session nodes, keyboard delete and arrow navigation, and
        /// left-click notification all hang off these handlers.
        /// </summary>
        private void InitializeTreeViewControls()
        {
            this.tvwMapData.MouseDown += new MouseEventHandler(tvwMapData_MouseEventHandler);
            this.tvwMapData.DragEnter += new DragEventHandler(tvwMapData_DragEnter);
            this.tvwMapData.DragDrop += new DragEventHandler(tvwMapData_DragDrop);
            this.tvwMapData.KeyDown += new KeyEventHandler(tvwMapData_KeyDownEventHandler);
            this.tvwMapData.KeyUp += new KeyEventHandler(tvwMapData_KeyUpEventHandler);
            this.tvwMapData.NodeMouseClick += new TreeNodeMouseClickEventHandler(tvwMapData_NodeMouseClick);
            this.tvwMapData.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(tvwMapData_NodeMouseDoubleClick);
        }

        /// <summary>
        /// List handlers are attached in the constructor, before LoadData. Adding items in code
        /// raises none of these mouse or drag events.
        /// </summary>
        private void IntializeListViewControl()
        {
            this.lvwMapActions.DragEnter += new DragEventHandler(lvwMapActions_DragEnter);
            this.lvwMapActions.DragDrop += new DragEventHandler(lvwMapActions_DragDrop);
            this.lvwMapActions.MouseDown += new MouseEventHandler(lvwMapActions_MouseDown);
            this.lvwMapActions.KeyDown += new KeyEventHandler(lvwMapActions_KeyDownEventHandler);
            this.lvwMapActions.ItemDrag += new ItemDragEventHandler(lvwMapActions_ItemDrag);
            this.lvwMapActions.DragOver += new DragEventHandler(lvwMapActions_DragOver);
            this.lvwMapActions.DragLeave += new EventHandler(lvwMapActions_DragLeave);
        }
     
        /// <summary>
        /// The analysis worker reports no progress. Only the progress worker has a ProgressChanged
        /// handler, and RunMapActions turns on its reporting and cancellation.
        /// </summary>
        private void InitializeBackgoundWorkers()
        {
            _MapActionBackgroundWorker = new BackgroundWorker();
            _MapActionBackgroundWorker.DoWork += new DoWorkEventHandler(MapActionBackgroundWorker_DoWork);
            _MapActionBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(MapActionBackgroundWorker_RunWorkerCompleted);

            _ProgressBackgroundWorker = new BackgroundWorker();
            _ProgressBackgroundWorker.DoWork += new DoWorkEventHandler(ProgressBackgroundWorker_DoWork);
            _ProgressBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ProgressBackgroundWorker_RunWorkerCompleted);
            _ProgressBackgroundWorker.ProgressChanged += new ProgressChangedEventHandler(ProgressBackgroundWorker_ProgressChanged);
        }

        /// <summary>
        /// Only the action-list menu is kept in a field. Tree menus are built fresh each time nodes
        /// are added, one set per call.
        /// </summary>
        private void IntializeContextMenuControls()
        {
            _MapActionsContextMenu = MapActionsContextMenu();
        }
     #endregion
        #region Private Methods
        /// <summary>
        /// Rebuilds the in-memory view of the map from its saved column actions. Each distinct
        /// action becomes one list item. Each distinct column is recorded once in
        /// _HashTableActionColumns (ColumnID -&gt; SourceID). Columns that resolve to session names
        /// are queued in _MapSession for tree rebuilding.
        /// </summary>
        private void LoadData()
        {
            try
            {
                // LoadData is also called after saves and Standardize drops. Clearing the
                // hashtable and session list first keeps Hashtable.Add from meeting keys from the
                // previous load.
                _HashTableActionColumns.Clear();
                _MapSession.Clear();

                // Each saved row is one (action, column) pair. For example, 2 actions on 3 columns
                // is 6 rows, which become 2 list items, 3 hashtable entries and up to 3
                // _MapSession entries.
                foreach (IVelvimexMapColumnAction map in _velvimexMap.MapColumnActions)
                {
                    velvimexMapActionsStruct velvimexMapActionStruct = new velvimexMapActionsStruct();
                    // The row's MapAction is cast so the struct can be compared against enum
                    // values in the checks below.
                    velvimexMapActionStruct.velvimexMapAction = (VelvimexMapAction)map.MapAction;
                    // User-statistic actions need their statistic record loaded, because the list
                    // item's name and text and the duplicate checks all use its Name and
                    // UserStatID.
                    if ((VelvimexMapAction)map.MapAction == VelvimexMapAction.UserStat)
                    {
                        IVelvimexUserStat userStat = _factory.CreateUserStat();
                        userStat.Read(map.UserStatID);
                        velvimexMapActionStruct.velvimexUserStat = userStat;
                    }

                    // The list view is not cleared here. On a reload this duplicate test is what
                    // keeps actions that are already listed from appearing twice.
                    if (!isActionExist(velvimexMapActionStruct))
                    {
                        LoadAction(velvimexMapActionStruct);
                    }

                    if (!isColumnExist(map.ColumnID))
                    {
                        // The first row seen for a column fixes its SourceID. Later rows for the
                        // same column only add actions and leave the entry unchanged.
                        _HashTableActionColumns.Add(map.ColumnID, map.SourceID);

                        VELVIMEXMapSession s = BuildColumnSessionSources(map.ColumnID);
                        // BuildColumnSessionSources leaves every field null when the column is no
                        // longer in the session. Such columns are kept in the hashtable but get no
                        // tree node.
                        if (s.source != null || s.schema != null || s.table != null || s.column != null)
                        {
                            _MapSession.Add(s);
                        }
                    }
                }
              
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Adds one action to the list view. The item Tag holds the struct, which the duplicate
        /// checks, drag and drop, and removal all read back.
        /// </summary>
        private void LoadAction(velvimexMapActionsStruct velvimexMapActionStruct)
        {
            try
            {
                // The item is filled and added to the list before the pending-deletion scan below
                // runs.
                ListViewItem lvItem = new ListViewItem();

                if ((VelvimexMapAction)velvimexMapActionStruct.velvimexMapAction == VelvimexMapAction.UserStat)
                {
                    // User statistics are named by name plus ID, so two statistics with the same
                    // name still get distinct item keys.
                    lvItem.Name = "li" + velvimexMapActionStruct.velvimexUserStat.Name + velvimexMapActionStruct.velvimexUserStat.UserStatID.ToString();
                    lvItem.Text = velvimexMapActionStruct.velvimexUserStat.Name;
                }
                else
                {
                    // The enum name becomes the item's text. SaveMapData and FindItemWithText look
                    // actions up by that text.
                    lvItem.Name = "li" + velvimexMapActionStruct.velvimexMapAction.ToString();
                    lvItem.Text = velvimexMapActionStruct.velvimexMapAction.ToString();
                }

                //Additional To enable and disable standardization menu items
                if ((VelvimexMapAction)velvimexMapActionStruct.velvimexMapAction == VelvimexMapAction.StandardizeRecommendation)
                {
                    _isActionStandardize = true;
                }
                if ((VelvimexMapAction)velvimexMapActionStruct.velvimexMapAction == VelvimexMapAction.Profile)
                {
                    // Marks a Profile action as present. SaveMapData reads this flag for its
                    // profile check.
                    _ActionProfile = true;
                }
                // The struct is copied into the Tag. Later value comparisons, such as in
                // RemoveAction, compare field by field.
                lvItem.Tag = velvimexMapActionStruct;
                // Index 1 of the designer imageList, which the list view uses for both its large
                // and small images.
                lvItem.ImageIndex = 1;
               
                lvwMapActions.Items.Add(lvItem);

                // If an action that was removed earlier is added again, its pending removals are
                // deleted from storage at once. SaveMapData can then create fresh rows for it
                // without clashing with the old ones.
                foreach (IVelvimexMapColumnAction mapColumnAction in _MapActionsToDelete)
                {
                    if ((VelvimexMapAction)mapColumnAction.MapAction == VelvimexMapAction.UserStat)
                    {
                        if (velvimexMapActionStruct.velvimexUserStat != null && (mapColumnAction.UserStatID).Equals(velvimexMapActionStruct.velvimexUserStat.UserStatID))
                        {
                            mapColumnAction.Delete();
                        }
                    }
                    else
                    {
                        if (mapColumnAction.MapAction == velvimexMapActionStruct.velvimexMapAction)
                        {
                            mapColumnAction.Delete();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Duplicate test for the list view. User statistics match on UserStatID, and every other
        /// action matches on its action kind alone. So only one Profile, Domain and so on can
        /// exist, but several distinct user statistics can.
        /// </summary>
        private bool isActionExist(velvimexMapActionsStruct velvimexMapActionStruct)
        {
            // Each item's Tag is read back as the struct LoadAction stored. A list item without
            // such a tag would fail the cast below.
            velvimexMapActionsStruct structAction;
            foreach (ListViewItem lvItem in lvwMapActions.Items)
            {
                structAction = (velvimexMapActionsStruct)lvItem.Tag;
                if ((VelvimexMapAction)structAction.velvimexMapAction == VelvimexMapAction.UserStat)
                {
                    // When the incoming action is not a user statistic, its velvimexUserStat is
                    // null and this test is skipped. So a user-statistic item never counts as a
                    // duplicate of another action kind.
                    if (velvimexMapActionStruct.velvimexUserStat != null)
                    {
                        // Two user statistics with the same name but different IDs are not
                        // duplicates here, which is why LoadAction appends the ID to the item
                        // name.
                        if (velvimexMapActionStruct.velvimexUserStat.UserStatID.Equals(structAction.velvimexUserStat.UserStatID))
                        {
                            return true;
                        }
                    }
                }
                else
                {
                    if (velvimexMapActionStruct.velvimexMapAction == structAction.velvimexMapAction)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns how many new, unmatched standardization entries exist for a map column action.
        /// It returns 0 when there is no preview or the count is not positive, so callers only need
        /// to test for &gt; 0.
        /// </summary>
        private long isUnmatchedResultsExist(int mcaID)
        {
            try
            {
                // The preview is located through GetByMapColumnActionID. The object whose result
                // is used is the one returned by that call.
                IVelvimexStandardizePreview StdPreview = _factory.CreateStandardizePreview();
                IVelvimexStandardizePreview stdPreview = _factory.CreateStandardizePreview();

                stdPreview = StdPreview.GetByMapColumnActionID(mcaID);
                if (stdPreview != null)
                {
                    // NewEntryCount is passed through when positive. For example, 5 returns 5,
                    // while 0 or a negative count returns 0.
                    long rowCount = stdPreview.NewEntryCount;
                    if (rowCount > 0)
                    {
                        return rowCount;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the MapColumnActionID of the Standardize action on this column, or 0 when the
        /// column has none.
        /// </summary>
        private int getColumnMCAID(int columnID)
        {
            try
            {
                // Scans the saved rows in collection order and returns the first Standardize row
                // for the column. Other actions on the same column are ignored.
                foreach (IVelvimexMapColumnAction map in _velvimexMap.MapColumnActions)
                {

                    if ((VelvimexMapAction)map.MapAction == VelvimexMapAction.StandardizeRecommendation)
                    {
                        if (map.ColumnID.Equals(columnID))
                        {
                            // ReadSessionSources passes this ID to isUnmatchedResultsExist and
                            // stores it in the column menu's Tag.
                            return map.MapColumnActionID;
                        }
                    }

                }
                return 0;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Searches tables before views in every source and schema, and the first column with a
        /// matching ID wins. If nothing matches, it returns a struct with all four names null,
        /// which LoadData treats as "not found".
        /// </summary>
        private VELVIMEXMapSession BuildColumnSessionSources(int columnID)
        {
            try
            {
                VELVIMEXMapSession mapSession;
                mapSession = new VELVIMEXMapSession();

                // Walks the map's parent session: for each source and each schema, tables are
                // searched first, then views, before moving to the next schema.
                foreach (IVelvimexSessionSource source in _velvimexMap.Parent.Sources)
                {
                    foreach (IVelvimexSessionSchema schema in source.Schemas)
                    {
                        foreach (IVelvimexSessionTable table in schema.Tables)
                        {
                            foreach (IVelvimexSessionColumn column in table.Columns)
                            {
                                if (column.ColumnID.Equals(columnID))
                                {
                                    mapSession.source = source.Name;
                                    mapSession.schema = schema.Name;
                                    mapSession.table = table.Name;
                                    mapSession.column = column.Name;

                                    return mapSession;
                                }
                            }
                        }
                        // A view column is reported with the view's name in the table field.
                        // ReadSessionSources then rebuilds it under a level-3 node named after the
                        // view.
                        foreach (IVelvimexSessionView view in schema.Views)
                        {
                            foreach (IVelvimexSessionViewColumn viewcolumn in view.Columns)
                            {
                                if (viewcolumn.ColumnID.Equals(columnID))
                                {
                                    mapSession.source = source.Name;
                                    mapSession.schema = schema.Name;
                                    mapSession.table = view.Name;
                                    mapSession.column = viewcolumn.Name;

                                    return mapSession;
                                }
                            }

                        }

                    }
                }
                // This default struct with four null names is what LoadData's null test detects as
                // "not found".
                return mapSession;
            }
            catch (Exception exp)
            {
                throw exp;
            }

        }

        /// <summary>
        /// Adds the dragged session node to the map tree. The node's Tag is a
        /// "source|schema|table|column" path, and the number of parts (1 to 4) sets how deep the
        /// dragged item was and so how much is copied. Each column added is also recorded in
        /// _HashTableActionColumns.
        /// </summary>
        private void LoadMapSourcesInfo(TreeNode ndNode)
        {
            try
            {
                // SchemaType is refreshed from the shared ViewType before the tag is parsed. Other
                // code reads this repository state to tell tables from views.
                if (VelvimexRepository.Instance.ViewType == "view")
                {
                    VelvimexRepository.Instance.SchemaType = "view";
                }
                else
                {
                    VelvimexRepository.Instance.SchemaType = "tlb";
                }

                string[] velvimexArray;
                // Splits the dragged node's tag on its separator. For example, "src|sch|tbl|col"
                // gives 4 parts and only that column is copied, while "src" gives 1 part and the
                // whole source is copied.
                velvimexArray = VelvimexSessionSourceParser.GetVelvimexArray(ndNode.Tag.ToString());

                // AddNode returns the node that already has the same tag, if any. So dropping
                // several items from one source merges them under one shared branch instead of
                // creating duplicates.
                TreeNode sources = AddNode("Map Session Sources", "Root");
                // These placeholders are replaced by the nodes that AddNode returns. Each one is
                // either a newly added node or the existing one with the same tag.
                TreeNode source = new TreeNode();
                TreeNode schema = new TreeNode();
                TreeNode table = new TreeNode();
                TreeNode column = new TreeNode();
                TreeNode tableview = new TreeNode();

                // One set of menus is created per drop and shared by all new nodes from it. Nodes
                // that already existed keep the menus they were given first, because AddNode
                // returns them unchanged.
                ContextMenuStrip cmSchema = MapColumnParentContextMenu();
                ContextMenuStrip cmSource = MapSessionSourceContextMenu();
                ContextMenuStrip cmTables = MapColumnsTableContextMenu();
                ContextMenuStrip cmColumn = MapColumnsContextMenu(false);

                IVelvimexSessionSource objSource;
                IVelvimexSessionSchema objSchema;
                IVelvimexSessionTable objTable;
                IVelvimexSessionColumn objColumn;
                IVelvimexSessionView objView;
                IVelvimexSessionViewColumn objViewColumn;
                IVelvimexSessionView objTableView;

                // One part: every schema, table, view and column of the source is copied.
                if (velvimexArray.Length.Equals(1))
                {
                    objSource = VelvimexSessionSourceParser.getSessionSource(velvimexArray[0], _velvimexMap.Parent);

                    if (objSource != null)
                    {
                        // Image indexes 1 to 4 mark the source, schema, table or view, and column
                        // levels in the caller's image list.
                        source = AddNode(sources, objSource.Name, 1, objSource.Name, cmSource);
                        foreach (IVelvimexSessionSchema iSchema in objSource.Schemas)
                        {
                            objSchema = iSchema;
                            schema = AddNode(source, objSchema.Name, 2, objSource.Name + "|" + objSchema.Name, cmSchema);
                            foreach (IVelvimexSessionTable iTable in objSchema.Tables)
                            {
                                objTable = iTable;
                                table = AddNode(schema, objTable.Name, 3, objSource.Name + "|" + objSchema.Name + "|" + objTable.Name, cmTables);

                                foreach (IVelvimexSessionColumn iColumn in objTable.Columns)
                                {
                                    objColumn = iColumn;
                                    column = AddNode(table, objColumn.Name, 4, objSource.Name + "|" + objSchema.Name + "|" + objTable.Name + "|" + objColumn.Name, cmColumn);
                                    if (!isColumnExist(objColumn.ColumnID))
                                    {
                                        // Hashtable.Add throws on a duplicate key, so each add is
                                        // guarded by isColumnExist.
                                        _HashTableActionColumns.Add(objColumn.ColumnID, objSource.SourceID);
                                    }
                                }
                            }

                            foreach (IVelvimexSessionView iView in objSchema.Views)
                            {
                                objView = iView;
                                // Once any view is copied, the shared ViewType stays "view" after
                                // this loop. isColumnsExist and the SetStandaridizeType handler
                                // then treat only view columns as columns.
                                VelvimexRepository.Instance.ViewType = "view";
                                table = AddNode(schema, objView.Name, 3, objSource.Name + "|" + objSchema.Name + "|" + objView.Name, cmTables);

                                foreach (IVelvimexSessionViewColumn iViewColumn in objView.Columns)
                                {
                                    objViewColumn = iViewColumn;
                                    column = AddNode(table, objViewColumn.Name, 4, objSource.Name + "|" + objSchema.Name + "|" + objView.Name + "|" + objViewColumn.Name, cmColumn);
                                    if (!isColumnExist(objViewColumn.ColumnID))
                                    {
                                        _HashTableActionColumns.Add(objViewColumn.ColumnID, objSource.SourceID);
                                    }
                                }
                            }
                        }
                    }
                }
                else if (velvimexArray.Length.Equals(2))
                {
                    objSource = VelvimexSessionSourceParser.getSessionSource(velvimexArray[0], _velvimexMap.Parent);
                    objSchema = VelvimexSessionSourceParser.getSessionSchema(velvimexArray[1], objSource);
                    source = AddNode(sources, objSource.Name, 1, objSource.Name, cmSource);
                    schema = AddNode(source, objSchema.Name, 2, objSource.Name + "|" + objSchema.Name, cmSchema);
                    // The schema and source nodes are added first. Only the walk over tables and
                    // views depends on this check.
                    if (objSchema != null)
                    {
                        foreach (IVelvimexSessionTable iTable in objSchema.Tables)
                        {
                            objTable = iTable;
                            table = AddNode(schema, objTable.Name, 3, objSource.Name + "|" + objSchema.Name + "|" + objTable.Name, cmTables);
                            foreach (IVelvimexSessionColumn iColumn in objTable.Columns)
                            {
                                objColumn = iColumn;
                                column = AddNode(table, objColumn.Name, 4, objSource.Name + "|" + objSchema.Name + "|" + objTable.Name + "|" + objColumn.Name, cmColumn);
                                if (!isColumnExist(objColumn.ColumnID))
                                {
                                    _HashTableActionColumns.Add(objColumn.ColumnID, objSource.SourceID);
                                }
                            }
                        }
                        foreach (IVelvimexSessionView iView in objSchema.Views)
                        {
                            objView = iView;
                            VelvimexRepository.Instance.ViewType = "view";
                            table = AddNode(schema, objView.Name, 3, objSource.Name + "|" + objSchema.Name + "|" + objView.Name, cmTables);
                            foreach (IVelvimexSessionViewColumn iViewColumn in objView.Columns)
                            {
                                objViewColumn = iViewColumn;
                                column = AddNode(table, objViewColumn.Name, 4, objSource.Name + "|" + objSchema.Name + "|" + objView.Name + "|" + objViewColumn.Name, cmColumn);
                                if (!isColumnExist(objViewColumn.ColumnID))
                                {
                                    _HashTableActionColumns.Add(objViewColumn.ColumnID, objSource.SourceID);
                                }
                            }
                        }
                    }
                }
                else if (velvimexArray.Length.Equals(3))
                {
                    objSource = VelvimexSessionSourceParser.getSessionSource(velvimexArray[0], _velvimexMap.Parent);
                    objSchema = VelvimexSessionSourceParser.getSessionSchema(velvimexArray[1], objSource);
                    objTable = VelvimexSessionSourceParser.getSessionTable(velvimexArray[2], objSchema);
                    objTableView = VelvimexSessionSourceParser.getSessionView(velvimexArray[2], objSchema);
                    source = AddNode(sources, objSource.Name, 1, objSource.Name, cmSource);
                    schema = AddNode(source, objSchema.Name, 2, objSource.Name + "|" + objSchema.Name, cmSchema);

                    // For a table-level drop the same name may be a table or a view. The view type
                    // worked out from the tag decides which of the two branches is built.
                    VelvimexRepository.Instance.ViewType = VelvimexRepository.viewschematype(ndNode.Tag.ToString());

                    if (VelvimexRepository.Instance.ViewType != "view")
                    {
                        table = AddNode(schema, objTable.Name, 3, objSource.Name + "|" + objSchema.Name + "|" + objTable.Name, cmTables);
                    }
                    else
                    {
                        VelvimexRepository.Instance._schematype = null;
                        tableview = AddNode(schema, objTableView.Name, 3, objSource.Name + "|" + objSchema.Name + "|" + objTableView.Name, cmTables);
                    }
                    // Columns are added under whichever of the table or view objects was found,
                    // each guarded against duplicate hashtable keys.
                    if (objTable != null)
                    {
                        foreach (IVelvimexSessionColumn iColumn in objTable.Columns)
                        {
                            objColumn = iColumn;
                            column = AddNode(table, objColumn.Name, 4, objSource.Name + "|" + objSchema.Name + "|" + objTable.Name + "|" + objColumn.Name, cmColumn);
                            if (!isColumnExist(objColumn.ColumnID))
                            {
                                _HashTableActionColumns.Add(objColumn.ColumnID, objSource.SourceID);
                            }
                        }
                    }
                    if (objTableView != null)
                    {
                        foreach (IVelvimexSessionViewColumn iViewColumn in objTableView.Columns)
                        {
                            objViewColumn = iViewColumn;
                            column = AddNode(tableview, objViewColumn.Name, 4, objSource.Name + "|" + objSchema.Name + "|" + objTableView.Name + "|" + objViewColumn.Name, cmColumn);
                            if (!isColumnExist(objViewColumn.ColumnID))
                            {
                                _HashTableActionColumns.Add(objViewColumn.ColumnID, objSource.SourceID);
                            }
                        }
                    }
                }
                else if (velvimexArray.Length.Equals(4))
                {
                    VelvimexRepository.Instance.ViewType = VelvimexRepository.viewschematype(ndNode.Tag.ToString());
                    if (VelvimexRepository.Instance.ViewType != "view")
                    {
                        objSource = VelvimexSessionSourceParser.getSessionSource(velvimexArray[0], _velvimexMap.Parent);
                        objSchema = VelvimexSessionSourceParser.getSessionSchema(velvimexArray[1], objSource);
                        objTable = VelvimexSessionSourceParser.getSessionTable(velvimexArray[2], objSchema);
                        objColumn = VelvimexSessionSourceParser.getSessionColumn(velvimexArray[3], objTable);
                        source = AddNode(sources, objSource.Name, 1, objSource.Name, cmSource);
                        schema = AddNode(source, objSchema.Name, 2, objSource.Name + "|" + objSchema.Name, cmSchema);
                        table = AddNode(schema, objTable.Name, 3, objSource.Name + "|" + objSchema.Name + "|" + objTable.Name, cmTables);
                        if (objColumn != null)
                        {
                            column = AddNode(table, objColumn.Name, 4, objSource.Name + "|" + objSchema.Name + "|" + objTable.Name + "|" + objColumn.Name, cmColumn);
                            if (!isColumnExist(objColumn.ColumnID))
                            {
                                _HashTableActionColumns.Add(objColumn.ColumnID, objSource.SourceID);
                            }
                        }
                    }
                    else
                    {
                        objSource = VelvimexSessionSourceParser.getSessionSource(velvimexArray[0], _velvimexMap.Parent);
                        objSchema = VelvimexSessionSourceParser.getSessionSchema(velvimexArray[1], objSource);
                        objTableView = VelvimexSessionSourceParser.getSessionView(velvimexArray[2], objSchema);
                        objViewColumn = VelvimexSessionSourceParser.getSessionViewColumn(velvimexArray[3], objTableView);
                        source = AddNode(sources, objSource.Name, 1, objSource.Name, cmSource);
                        schema = AddNode(source, objSchema.Name, 2, objSource.Name + "|" + objSchema.Name, cmSchema);
                        tableview = AddNode(schema, objTableView.Name, 3, objSource.Name + "|" + objSchema.Name + "|" + objTableView.Name, cmTables);
                        if (objViewColumn != null)
                        {
                            column = AddNode(tableview, objViewColumn.Name, 4, objSource.Name + "|" + objSchema.Name + "|" + objTableView.Name + "|" + objViewColumn.Name, cmColumn);
                            if (!isColumnExist(objViewColumn.ColumnID))
                            {
                                _HashTableActionColumns.Add(objViewColumn.ColumnID, objSource.SourceID);
                            }
                        }
                    }
                }
                // Expands the shared root so the newly merged branch is visible.
                sources.Expand();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Recreates the four-level branch for one saved column. If that column has a Standardize
        /// action with unmatched results, it gets a menu that includes Standardize Maintenance. The
        /// menu's Tag carries the MapColumnActionID that the handler later reads.
        /// </summary>
        private void ReadSessionSources(VELVIMEXMapSession mapSession)
        {
            try
            {
                // Fresh menus for this branch. MapColumnsContextMenu reads _isActionStandardize
                // now, so the column menu reflects the list as it is at this moment.
                ContextMenuStrip cmSchema = MapColumnParentContextMenu();
                ContextMenuStrip cmSource = MapSessionSourceContextMenu();
                ContextMenuStrip cmTables = MapColumnsTableContextMenu();
                ContextMenuStrip cmColumn = MapColumnsContextMenu(false);

                // Returns the existing root whose tag is "Root" when there is one, so every branch
                // ends up under the same single root.
                TreeNode sources = AddNode("Map Session Sources", "Root");
                TreeNode source = new TreeNode();
                TreeNode table = new TreeNode();
                TreeNode column = new TreeNode();
                TreeNode columns = new TreeNode();

                // The names come from BuildColumnSessionSources. The tags rebuilt here use the
                // same "a|b|c|d" form that LoadMapSourcesInfo creates, so later lookups by tag
                // behave the same for saved and dropped nodes.
                source = AddNode(sources, mapSession.source, 1, mapSession.source, cmSource);
                table = AddNode(source, mapSession.schema, 2, mapSession.source + "|" + mapSession.schema, cmSchema);
                columns = AddNode(table, mapSession.table, 3, mapSession.source + "|" + mapSession.schema + "|" + mapSession.table, cmTables);
                column = AddNode(columns, mapSession.column, 4, mapSession.source + "|" + mapSession.schema + "|" + mapSession.table + "|" + mapSession.column, cmColumn);
                VelvimexRepository.Instance._schematype = "View";
                // Resolves the new column node back to its session object. Only a table column or
                // a view column reaches one of the two branches below.
                Object objVelvimexObject = VelvimexSessionSourceParser.GetVelvimexSessionObject(column, this._velvimexMap.Parent);
                if (objVelvimexObject is IVelvimexSessionColumn)
                {
                    IVelvimexSessionColumn objColumn = (IVelvimexSessionColumn)objVelvimexObject;
                    // getColumnMCAID gives 0 when the column has no Standardize row. The preview
                    // lookup below is still made with that 0.
                    int mcaID = getColumnMCAID(objColumn.ColumnID);
                    long rowCount = isUnmatchedResultsExist(mcaID);
                    if (rowCount > 0)
                    {
                        ContextMenuStrip cms = new ContextMenuStrip();
                        cms = MapColumnsContextMenu(true);
                        // Unlike the menus above, this assignment replaces the menu even when
                        // AddNode returned an existing column node.
                        cms.Tag = mcaID;
                        column.ContextMenuStrip = cms;
                    }
                }

                if (objVelvimexObject is IVelvimexSessionViewColumn)
                {
                    // Finding a saved view column switches the shared ViewType to "view" for later
                    // checks.
                    VelvimexRepository.Instance.ViewType = "view";
                    IVelvimexSessionViewColumn objViewColumn = (IVelvimexSessionViewColumn)objVelvimexObject;
                    int mcaID = getColumnMCAID(objViewColumn.ColumnID);
                    long rowCount = isUnmatchedResultsExist(mcaID);
                    if (rowCount > 0)
                    {
                        ContextMenuStrip cms = new ContextMenuStrip();
                        cms = MapColumnsContextMenu(true);
                        cms.Tag = mcaID;
                        column.ContextMenuStrip = cms;
                    }
                 
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        /// <summary>
        /// The hashtable keys are boxed ints, and object.Equals compares their values, so a plain
        /// int ColumnID matches.
        /// </summary>
        private bool isColumnExist(int columnID)
        {
            // A linear scan over the keys, so the cost grows with the number of columns in the
            // map.
            foreach (object columnKey in _HashTableActionColumns.Keys)
            {
                if (columnKey.Equals(columnID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pending deletions are written first, so removed actions and columns are gone before new
        /// rows are created. Then every (action, column) pair with no saved row is created. For 2
        /// actions and 3 columns, up to 6 rows can be saved.
        /// </summary>
        private void SaveMapData()
        {
            try
            {
                // Both queues are flushed before the Domain checks below. An early return
                // therefore still leaves the queued rows deleted from storage.
                DeleteActions();
                DeleteColumns();
               
                // isDomainFound is shared by both checks. A list holding Relationship,
                // FuzzyRelationship and Domain passes whichever of the two flags is on.
                bool isDomainFound = false;
                bool isRelationShipFound = false;
                bool isFuzzyRelationShipFound = false;
                // If the repository flag is on, a Relationship or FuzzyRelationship action needs a
                // Domain action in the same map. Otherwise the save stops before any new row is
                // written. The deletions above have already been applied by then.
                if (VelvimexRepository.Instance.IsDomainRelationShip == true)
                {
                    // For example, with the flag on, a list of Relationship and Domain sets both
                    // found flags and passes. A list with Relationship alone leaves isDomainFound
                    // false and stops with a warning.
                    foreach (ListViewItem lvItem in lvwMapActions.Items)
                    {
                        if (lvItem.Text.Equals("Relationship"))
                        {
                            isRelationShipFound = true;
                        }
                    }
                    foreach (ListViewItem lvItem in lvwMapActions.Items)
                    {
                        if (lvItem.Text.Equals("Domain"))
                        {
                            if (isRelationShipFound == true)
                                isDomainFound = true;
                        }
                    }
           
                }
                // The same check for FuzzyRelationship, controlled by its own repository flag.
                if (VelvimexRepository.Instance.IsDomainFuzzyRelationShip == true)
                {
                    foreach (ListViewItem lvItem in lvwMapActions.Items)
                    {
                        if (lvItem.Text.Equals("FuzzyRelationship"))
                        {
                            isFuzzyRelationShipFound = true;
                        }
                    }
                    foreach (ListViewItem lvItem in lvwMapActions.Items)
                    {
                        if (lvItem.Text.Equals("Domain"))
                        {
                            if (isFuzzyRelationShipFound == true)
                                isDomainFound = true;
                        }
                    }
                }

                if (VelvimexRepository.Instance.IsDomainRelationShip == true)
                {
                    if (isDomainFound == false)
                    {
                        if (isRelationShipFound == true)
                        {
                            System.Windows.Forms.MessageBox.Show("Select Domain Action to run the Relationship.", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // Returning here leaves _isDirty true and writes no new rows.
                            return;
                        }
                    }
                }
                if (VelvimexRepository.Instance.IsDomainFuzzyRelationShip == true)
                {
                    if (isDomainFound == false)
                    {
                        if (isFuzzyRelationShipFound == true)
                        {
                            System.Windows.Forms.MessageBox.Show("Select Domain Action to run the Fuzzy Relationship.", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    }
                }

    
                // Items are matched by display text ("Relationship", "Domain", "Profile"). So
                // these checks rely on list item text being the enum name, as LoadAction sets it.
                foreach (ListViewItem lvItem in lvwMapActions.Items)
                {
                    // The outer loop is actions and the inner loop is columns. Every pair is
                    // considered, and the hashtable supplies each column's SourceID.
                    foreach (DictionaryEntry entry in _HashTableActionColumns)
                    {
                        // A new column action object is made for every pair. It is saved only when
                        // the pair has no saved row yet.
                        IVelvimexMapColumnAction mapColumnAction = _velvimexMap.CreateMapColumnAction();
                        mapColumnAction.ColumnID = (int)entry.Key;
                        mapColumnAction.SourceID = (int)entry.Value;
                        // The column's most recent profile result. Its ColumnID is compared with
                        // the column's ID below to see whether the column was already profiled.
                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult().GetLastProfileResultByColumnID(mapColumnAction.ColumnID);
                        velvimexMapActionsStruct velvimexMapActionsStruct = (velvimexMapActionsStruct)lvItem.Tag;
                
                        // An existing row for the same pair is skipped, so saving twice creates no
                        // duplicate rows.
                        if (!(IsMapColActionExist((int)entry.Key, velvimexMapActionsStruct)))
                        {
                            mapColumnAction.MapAction = velvimexMapActionsStruct.velvimexMapAction;
                            mapColumnAction.MapID = _velvimexMap.MapID;
                            if ((VelvimexMapAction)mapColumnAction.MapAction == VelvimexMapAction.UserStat)
                            {
                            
                                // User-statistic rows are saved here without the profile check
                                // that other actions go through below.
                                mapColumnAction.UserStatID = velvimexMapActionsStruct.velvimexUserStat.UserStatID;
                             
                                mapColumnAction.Save();
                                // Adding the row to MapColumnActions keeps IsMapColActionExist and
                                // RemoveAction in step with storage without re-reading the map.
                                _velvimexMap.MapColumnActions.Add(mapColumnAction);
                                // Skips the profile logic below, so user-statistic rows are
                                // written for every column.
                                continue;
                            }

                            if ((VelvimexMapAction)mapColumnAction.MapAction == VelvimexMapAction.StandardizeRecommendation)
                            {
                               
                                // Setting the flag here lets SaveMapInfo and the completion
                                // handlers refresh the tree after the save.
                                _isActionStandardize = true;
                            }
                            if ((VelvimexMapAction)mapColumnAction.MapAction == VelvimexMapAction.Profile)
                            {
                               
                                _ActionProfile = true;
                                Pfresult = true;
                            }
                            // A non-user-stat row is saved only when the column already has a
                            // profile result or a Profile action is in the list. Otherwise the
                            // inner loop stops and the column is remembered in _checkColumn.
                            if(profileResult.ColumnID == mapColumnAction.ColumnID)
                            {
                                _ActionProfile = true;
                                Pfresult = true;
                            }
                            else
                            {
                                // FindItemWithText matches the start of an item's text, so any
                                // item whose text begins with "Profile" counts. IndexOf gives -1
                                // when none is found.
                                if (lvwMapActions.Items.IndexOf(lvwMapActions.FindItemWithText("Profile")) >= 0)
                                {
                                    _ActionProfile = true;
                                    Pfresult = true;
                                }
                                else
                                {
                                    Pfresult = false;
                                    _ActionProfile = false;
                                    // Leaves only this action's column loop. The next action
                                    // starts again at the first column with its own check, and
                                    // rows already saved in this pass stay saved.
                                    break;
                                }
                             
                                
                            }
                            if (_ActionProfile == true && Pfresult == true)
                            {
                                
                                mapColumnAction.Save();
                                _velvimexMap.MapColumnActions.Add(mapColumnAction);
                            }
                            else
                            {
                                _ActionProfile = false;
                                // The last column that failed the check is kept in the public
                                // _checkColumn field.
                                _checkColumn = mapColumnAction.ColumnID;
                            }
                        }
                    }
                 
                }
                // Reached only when neither Domain warning returned early, so a blocked save keeps
                // the map marked as changed.
                _isDirty = false;

                //Additional To Set run state after saving
              
                if (_HashTableActionColumns.Count > 0)
                {
                    // A failed profile check shows a warning, and the Run button is not updated.
                    // _ActionProfile is then reset to true for the next attempt.
                    if (_ActionProfile == false && Pfresult == false)
                    {
                        System.Windows.Forms.MessageBox.Show("Select Profile Action.", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        Pfresult = false;
                        _ActionProfile = true;
                    }
                    else
                    {
                        // The recomputed Run state is sent to the host at once, so its Run button
                        // follows the save.
                        _isRunState = isRunStateValid();
                        if (OnEnableRunEvent != null)
                        {
                            OnEnableRunEvent(_isRunState);
                        }
                    }
                }
            }

            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Run is allowed only when the list has at least one action and the tree holds at least
        /// one column or view column under its first root. A tree with no root holds no column.
        /// </summary>
        private bool isRunStateValid()
        {
            try
            {
                // The flag is reset before every walk, because isColumnsExist only ever sets it to
                // true.
                _isColumnsExist = false;
                if (tvwMapData.Nodes.Count > 0)
                {
                    // AddNode always merges under the root tagged "Root", so searching the first
                    // root node covers the whole map tree.
                    isColumnsExist(tvwMapData.Nodes[0]);
                }
                if (isMapColActionExist() && _isColumnsExist == true)
                {
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Walks the whole subtree and sets _isColumnsExist to true on the first column it finds.
        /// The caller must reset the flag before calling. The current view type decides whether
        /// table columns or view columns count.
        /// </summary>
        private void isColumnsExist(TreeNode parentNode)
        {
            try
            {
                Object objVelvimexObject;
                foreach (TreeNode childNode in parentNode.Nodes)
                {
                    // Each child's Tag is converted with ToString and resolved against the
                    // session. The walk visits every node and does not stop at the first column
                    // found.
                    objVelvimexObject = VelvimexSessionSourceParser.GetVelvimexSessionObject(childNode.Tag.ToString(), _velvimexMap.Parent);

                    // The shared ViewType decides which kind of column counts. After any view is
                    // added, table columns no longer make the tree count as having columns.
                    if (VelvimexRepository.Instance.ViewType != "view")
                    {
                        if (objVelvimexObject is IVelvimexSessionColumn)
                        {
                            _isColumnsExist = true;
                        }
                        isColumnsExist(childNode);
                    }
                    else
                    {
                        if (objVelvimexObject is IVelvimexSessionViewColumn)
                        {
                            _isColumnsExist = true;
                        }
                        isColumnsExist(childNode);
                    }
                    
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

 
        /// <summary>
        /// True when the list holds at least one action. The name differs only in case from the
        /// per-column check below.
        /// </summary>
        private bool isMapColActionExist()
        {
            if ((lvwMapActions.Items.Count > 0))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Tells whether a saved row already exists for this column and action. For user
        /// statistics, the UserStatID must match too.
        /// </summary>
        private bool IsMapColActionExist(int colID, velvimexMapActionsStruct velvimexMapActionsStruct)
        {
            try
            {
                foreach (IVelvimexMapColumnAction mca in _velvimexMap.MapColumnActions)
                {
                    if ((VelvimexMapAction)velvimexMapActionsStruct.velvimexMapAction == VelvimexMapAction.UserStat)
                    {
                        // A user-statistic row must match the column, the action kind and the
                        // UserStatID. Other kinds ignore UserStatID.
                        if ((mca.ColumnID).Equals(colID) && mca.MapAction == velvimexMapActionsStruct.velvimexMapAction && (mca.UserStatID == velvimexMapActionsStruct.velvimexUserStat.UserStatID))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if ((mca.ColumnID).Equals(colID) && mca.MapAction == velvimexMapActionsStruct.velvimexMapAction)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Removing an action only queues its saved rows in _MapActionsToDelete. Storage is changed
        /// later by DeleteActions during save. Matches are collected first and removed in a second
        /// loop, so the collection being iterated is never changed during that loop.
        /// </summary>
        private void RemoveAction(velvimexMapActionsStruct mapAction)
        {
            try
            {
                // For example, removing Domain from a map where it is saved on 3 columns queues 3
                // rows.
                foreach (IVelvimexMapColumnAction mca in _velvimexMap.MapColumnActions)
                {
                    if ((VelvimexMapAction)mapAction.velvimexMapAction == VelvimexMapAction.UserStat)
                    {
                        // User-statistic rows match on UserStatID alone, without also comparing
                        // the action kind.
                        if ((mapAction.velvimexUserStat.UserStatID).Equals(mca.UserStatID))
                        {
                            _MapActionsToDelete.Add(mca);
                        }
                    }
                    else
                    {
                        if (mapAction.velvimexMapAction == mca.MapAction)
                        {
                            _MapActionsToDelete.Add(mca);
                        }
                    }
                }

                // The whole queue is removed from the in-memory collection, including rows queued
                // by earlier removals.
                foreach (IVelvimexMapColumnAction mca in _MapActionsToDelete)
                {
                    _velvimexMap.MapColumnActions.Remove(mca);
                }

                // The struct tags are compared by value, so the item whose tag equals the given
                // action is removed.
                foreach (ListViewItem lvItem in lvwMapActions.Items)
                {
                    if (lvItem.Tag.Equals(mapAction))
                    {
                        lvItem.Remove();
                    }
                }

                // The list changed, so Save is enabled and Run is disabled until the next save
                // recomputes it.
                _isDirty = true;
                _isSaveState = true;
                if (OnEnableSaveEvent != null)
                {
                    OnEnableSaveEvent(_isSaveState);
                }

                _isRunState = false;
                if (OnEnableRunEvent != null)
                {
                    OnEnableRunEvent(_isRunState);
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// Calls Delete on each queued row and then empties the queue. If a Delete throws, the
        /// queue is not cleared and the exception goes up to the caller.
        /// </summary>
        private void DeleteActions()
        {
            try
            {
                foreach (IVelvimexMapColumnAction mca in _MapActionsToDelete)
                {
                    mca.Delete();
                }
                _MapActionsToDelete.Clear();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// The selected tree node can be a source, schema, table, view or column. Each table or view
        /// column below it has its saved rows queued for deletion before the node itself leaves the
        /// tree.
        /// </summary>
        private void RemoveColumns(TreeNode node)
        {
            try
            {
                // Resolves the node to its session object. The type found decides how much of the
                // session is walked below.
                Object objVelvimexObject = VelvimexSessionSourceParser.GetVelvimexSessionObject(node, this._velvimexMap.Parent);

                IVelvimexSessionSource objSource;
                IVelvimexSessionSchema objSchema;
                IVelvimexSessionTable objTable;
                IVelvimexSessionColumn objColumn;

                // A source node queues every table column and view column in all its schemas.
                if (objVelvimexObject is IVelvimexSessionSource)
                {
                    objSource = (IVelvimexSessionSource)objVelvimexObject;
                    foreach (IVelvimexSessionSchema iSchema in objSource.Schemas)
                    {
                        objSchema = iSchema;
                        foreach (IVelvimexSessionTable iTable in objSchema.Tables)
                        {
                            objTable = iTable;
                            foreach (IVelvimexSessionColumn iColumn in objTable.Columns)
                            {
                                objColumn = iColumn;
                                RemoveColumn(objColumn.ColumnID);
                            }
                        }
                        foreach (IVelvimexSessionView iView in objSchema.Views)
                        {
                            foreach (IVelvimexSessionViewColumn iViewColumn in iView.Columns)
                            {
                                RemoveColumn(iViewColumn.ColumnID);
                            }
                        }
                    }
                }
                else if (objVelvimexObject is IVelvimexSessionSchema)
                {
                    objSchema = (IVelvimexSessionSchema)objVelvimexObject;
                    foreach (IVelvimexSessionTable iTable in objSchema.Tables)
                    {
                        objTable = iTable;
                        foreach (IVelvimexSessionColumn iColumn in objTable.Columns)
                        {
                            objColumn = iColumn;
                            RemoveColumn(objColumn.ColumnID);
                        }
                    }
                    foreach (IVelvimexSessionView iView in objSchema.Views)
                    {
                        foreach (IVelvimexSessionViewColumn iViewColumn in iView.Columns)
                        {
                            RemoveColumn(iViewColumn.ColumnID);
                        }
                    }
                }
                else if (objVelvimexObject is IVelvimexSessionTable)
                {
                    objTable = (IVelvimexSessionTable)objVelvimexObject;
                    foreach (IVelvimexSessionColumn iColumn in objTable.Columns)
                    {
                        objColumn = iColumn;
                        RemoveColumn(objColumn.ColumnID);
                    }
                }
                else if (objVelvimexObject is IVelvimexSessionView)
                {
                    foreach (IVelvimexSessionViewColumn iViewColumn in ((IVelvimexSessionView)objVelvimexObject).Columns)
                    {
                        RemoveColumn(iViewColumn.ColumnID);
                    }
                }
                else if (objVelvimexObject is IVelvimexSessionColumn)
                {
                    objColumn = (IVelvimexSessionColumn)objVelvimexObject;
                    RemoveColumn(objColumn.ColumnID);
                }
                else if (objVelvimexObject is IVelvimexSessionViewColumn)
                {
                    RemoveColumn(((IVelvimexSessionViewColumn)objVelvimexObject).ColumnID);
                }

                // The node leaves the tree even when it resolved to none of the types above, in
                // which case nothing was queued.
                node.Remove();

                // The same flag updates as RemoveAction: Save is enabled and Run is disabled.
                _isDirty = true;
                _isSaveState = true;
                if (OnEnableSaveEvent != null)
                {
                    OnEnableSaveEvent(_isSaveState);
                }
                _isRunState = false;
                if (OnEnableRunEvent != null)
                {
                    OnEnableRunEvent(_isRunState);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Queues this column's saved rows for deletion and drops the column from the hashtable,
        /// whether or not it has saved rows yet. _MapColumnsToDelete keeps growing until
        /// DeleteColumns clears it on save, so rows from earlier removals are removed again here.
        /// </summary>
        private void RemoveColumn(int columnID)
        {
            try
            {
                // The key is a boxed int and matches by value. Hashtable.Remove does nothing when
                // the key is absent, so a column that was never recorded causes no error.
                _HashTableActionColumns.Remove(columnID);
                foreach (IVelvimexMapColumnAction map in _velvimexMap.MapColumnActions)
                {
                    if (columnID.Equals(map.ColumnID))
                    {
                        // Every saved row on this column is queued, whatever its action.
                        _MapColumnsToDelete.Add(map);
                    }
                }

                foreach (IVelvimexMapColumnAction map in _MapColumnsToDelete)
                {
                    _velvimexMap.MapColumnActions.Remove(map);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Runs second in SaveMapData, after DeleteActions. Each queued row is deleted, then the
        /// queue is emptied, and a failing Delete leaves the queue as it is.
        /// </summary>
        private void DeleteColumns()
        {
            try
            {
                foreach (IVelvimexMapColumnAction map in _MapColumnsToDelete)
                {
                    map.Delete();
                }
                _MapColumnsToDelete.Clear();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion
        #region Treeview EventHandlers
        /// <summary>
        /// Only nodes whose Name is this map's SessionID are accepted, and only when their path
        /// does not start with "Sources".
        /// </summary>
        private void tvwMapData_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // GetData returns null when the drag does not carry a TreeNode. Such drags leave
                // the effect unchanged.
                TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));

                if (node != null)
                {
                    // The dragged node's Name must equal the map's SessionID as text. For example,
                    // session 7 needs the Name "7", and nodes from other sessions get None.
                    if (node.Name.Equals(_velvimexMap.SessionID.ToString()))
                    {
                        if (!node.FullPath.StartsWith("Sources"))
                        {
                            e.Effect = DragDropEffects.Copy;
                        }
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        private void tvwMapData_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // The TreeNode itself is read again here and passed to LoadMapSourcesInfo, which
                // uses only its Tag.
                TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (node != null)
                {
                    // A node already in this tree at the same full path is not added twice.
                    if (isNodeExist(node) == false)
                    {
                        // Adds the branch and records its columns in the hashtable. Saved rows for
                        // them are created only by the next SaveMapData.
                        LoadMapSourcesInfo(node);
                        _isDirty = true;
                        _isSaveState = true;
                        if (OnEnableSaveEvent != null)
                        {
                            OnEnableSaveEvent(_isSaveState);
                        }

                        _isRunState = false;
                        if (OnEnableRunEvent != null)
                        {
                            OnEnableRunEvent(_isRunState);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

      
        #endregion
        #region ListView EventHandlers
        /// <summary>
        /// The action list accepts any drag that does not carry a TreeNode, so tree items cannot be
        /// dropped onto the action list.
        /// </summary>
        private void lvwMapActions_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Tree nodes are refused only by leaving the effect unchanged. Every other payload
                // gets Copy, even before its type is checked in DragDrop.
                TreeNode node = (TreeNode)e.Data.GetData(typeof(TreeNode));
                if (node == null)
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        private void lvwMapActions_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Only drops carrying a velvimexMapActionsStruct do anything. Other payloads come
                // back as null and are ignored.
                Object dataOject = e.Data.GetData(typeof(velvimexMapActionsStruct));
              
                if (dataOject != null)
                {
                    velvimexMapActionsStruct mapActionInfo = (velvimexMapActionsStruct)dataOject;
                    // A duplicate action is ignored without any message. For example, dragging a
                    // list item back onto its own list adds nothing.
                    if (isActionExist(mapActionInfo) == false)
                    {
                        LoadAction(mapActionInfo);
                        // Save and Run state only change when the map already has columns. An
                        // action alone gives nothing to save.
                        if (_HashTableActionColumns.Count > 0)
                        {
                            _isDirty = true;
                            _isSaveState = true;
                            if (OnEnableSaveEvent != null)
                            {
                                OnEnableSaveEvent(_isSaveState);
                            }

                            _isRunState = false;
                            if (OnEnableRunEvent != null)
                            {
                                OnEnableRunEvent(_isRunState);
                            }
                        }

                        // Adding Standardize changes which items the column menus hold, so the
                        // tree is rebuilt from saved data to attach the new menus, unless columns
                        // added since the last save would be lost by it.
                        if ((VelvimexMapAction)mapActionInfo.velvimexMapAction == VelvimexMapAction.StandardizeRecommendation)
                        {
                                if (_MapSession.Count > 0 && _MapSession.Count == _HashTableActionColumns.Count)
                                {                                  
                                    tvwMapData.Nodes.Clear();
                                    LoadData();
                                    foreach (VELVIMEXMapSession mapSession in _MapSession)
                                    {
                                        ReadSessionSources(mapSession);
                                    }
                                }
                            // The Run state is recomputed here but not sent to the host. Run stays
                            // as the earlier event left it until Enter or a later event re-sends
                            // it.
                            _isRunState = isRunStateValid();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        private void lvwMapActions_DragOver(object sender, DragEventArgs e)
        {
        }

        private void lvwMapActions_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                if (e.Button.Equals(MouseButtons.Left))
                {
                    if (e.Item is ListViewItem)
                    {
                        ListViewItem lvItem = (ListViewItem)e.Item;
                        // Drags the struct from the item's Tag, not the ListViewItem, so
                        // lvwMapActions_DragDrop can read it by its struct type.
                        lvwMapActions.DoDragDrop((velvimexMapActionsStruct)(lvItem).Tag, DragDropEffects.Copy |
                            DragDropEffects.Move);
                    }
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        private void lvwMapActions_DragLeave(object sender, EventArgs e)
        {
            // Index -1 removes any insertion mark when the drag leaves the list.
            lvwMapActions.InsertionMark.Index = -1;
        }
        #endregion
        #region Public Methods
        /// <summary>
        /// Adds a root node, or returns the existing root with the same tag.
        /// </summary>
        public TreeNode AddNode(string nodeDesc, string nodeTag)
        {
            try
            {
                TreeNode node = new TreeNode(nodeDesc);
                node.Tag = nodeTag;
                return NodeTagExist(node);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// The menu, tag and image are set on a new node. If a sibling already has the same tag,
        /// that sibling is returned and the new node, with its menu and image, is discarded.
        /// </summary>
        public TreeNode AddNode(TreeNode parentNode, string nodeDesc, int imageIndex, string nodeTag, ContextMenuStrip cms)
        {
            try
            {
                TreeNode node = new TreeNode(nodeDesc);
                node.ContextMenuStrip = cms;
                node.Tag = nodeTag;
                node.ImageIndex = imageIndex;
                node.SelectedImageIndex = imageIndex;

                return NodeTagExist(parentNode, node);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Compares full paths only against the root nodes of this tree, and only for a dragged
        /// node that belongs to some TreeView.
        /// </summary>
        private bool isNodeExist(TreeNode node)
        {
            foreach (TreeNode nd in tvwMapData.Nodes)
            {
                if (node.TreeView != null)
                {
                    if (nd.FullPath.ToString().Equals(node.FullPath.ToString()))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tags are compared as strings. Every node must have a non-null Tag, because ToString is
        /// called on it.
        /// </summary>
        private TreeNode NodeTagExist(TreeNode node)
        {
            // Sibling tags stay unique. For example, dropping "src|sch" twice returns the same
            // schema node the second time instead of adding a copy.
            foreach (TreeNode nd in tvwMapData.Nodes)
            {
                if (nd.Tag.ToString().Equals(node.Tag.ToString()))
                {
                    return nd;
                }
            }
            tvwMapData.Nodes.Add(node);
            return node;
        }

        private TreeNode NodeTagExist(TreeNode parentNode, TreeNode node)
        {
            foreach (TreeNode nd in parentNode.Nodes)
            {
                if (nd.Tag.ToString().Equals(node.Tag.ToString()))
                {
                    return nd;
                }
            }
            parentNode.Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// After a save with Standardize and a passed profile check, the session branches are read
        /// again so the column menus match the saved state.
        /// </summary>
        public void SaveMapInfo()
        {
            try
            {
                SaveMapData();

                // Uses the flags as SaveMapData left them. The tree is not cleared first, so
                // ReadSessionSources merges into the existing nodes.
                if (_isActionStandardize == true && _ActionProfile == true && Pfresult == true)
                {
                    LoadData();
                    foreach (VELVIMEXMapSession mapSession in _MapSession)
                    {
                        ReadSessionSources(mapSession);
                    }
                }
               

            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Entry point for the host's Run command. It delegates directly to RunMapActions.
        /// </summary>
        public void RunMapInfo()
        {
            try
            {
                RunMapActions();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion
        #region Private Button EventHandlers
        /// <summary>
        /// Only "No", or a map with no changes, raises the close event. "Yes" saves and refreshes
        /// but leaves the tab open, and "Cancel" does nothing.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(pictureBoxClose))
                {
                    if (_isDirty)
                    {
                        switch (System.Windows.Forms.MessageBox.Show("Save the changes to session?", "ECartography",
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button1))
                        {
                            case DialogResult.Yes:
                                // SaveMapData can stop on a Domain warning, and the tab stays open
                                // either way.
                                SaveMapData();
                                if (_isActionStandardize == true)
                                {
                                    // Unlike SaveMapInfo, this path clears the tree before
                                    // rebuilding it from saved data. Columns dropped but not saved
                                    // leave the tree.
                                    tvwMapData.Nodes.Clear();
                                    LoadData();
                                    foreach (VELVIMEXMapSession mapSession in _MapSession)
                                    {
                                        ReadSessionSources(mapSession);
                                    }
                                }

                                break;
                            case DialogResult.No:
                                if (OnMapCloseEvent != null)
                                {
                                    OnMapCloseEvent(_velvimexMap.Parent.ProjectID, _velvimexMap.SessionID, _velvimexMap.MapID);
                                }
                                break;
                            case DialogResult.Cancel:
                                break;
                        }
                    }
                    else
                    {
                        if (OnMapCloseEvent != null)
                        {
                            OnMapCloseEvent(_velvimexMap.Parent.ProjectID, _velvimexMap.SessionID, _velvimexMap.MapID);
                        }
                    }
                }
              
            }
            catch (Exception exp)
            {
                // Errors here are shown to the user and not rethrown, so a failing save leaves the
                // tab open.
                MessageBox.Show(exp.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        #endregion
        #region Private TreeView EventHandlers
        private void tvwMapData_KeyUpEventHandler(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyUp fires after the selection has moved, so the newly selected node is
                // reported.
                if (e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Left) || e.KeyCode.Equals(Keys.Right))
                {
                    OnSessionNodeClickEvent(VelvimexSessionSourceParser.GetVelvimexSessionObject(tvwMapData.SelectedNode, _velvimexMap.Parent), _velvimexMap.Parent, _velvimexMap);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The cursor is reset even though this handler never sets a wait cursor.
                this.Cursor = Cursors.Default;
            }
        }

        private void tvwMapData_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Only left clicks notify the host. Right clicks are handled by
                // tvwMapData_MouseEventHandler.
                if (e.Button.Equals(MouseButtons.Left))
                {
                    if (e.Node != null)
                    {
                        OnSessionNodeClickEvent(VelvimexSessionSourceParser.GetVelvimexSessionObject(e.Node, _velvimexMap.Parent), _velvimexMap.Parent, _velvimexMap);
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void tvwMapData_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
        }

        private void tvwMapData_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // A right click selects the node under the pointer. The menu handlers act on
            // tvwMapData.SelectedNode, so without this they would act on the previous selection.
            if (e.Button.Equals(MouseButtons.Right))
            {
                TreeNode node = tvwMapData.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    tvwMapData.SelectedNode = node;
                }
            }
        }
        #endregion
        #region Run Map Actions and BackgroundWorker
        private void RunMapActions()
        {
            try
            {
                //Additional to Set Domain/ Relationship Count
                VelvimexRepository.Instance.iDomainRelationShipCount = 1;
                VelvimexRepository.Instance.iDomainFuzzyRelationShipCount = 1;
                this.Cursor = Cursors.WaitCursor;
                // Save and Run are disabled for the whole run.
                // ProgressBackgroundWorker_RunWorkerCompleted sends Run again, and Save stays
                // disabled until another edit.
                OnEnableSaveEvent(false);
                OnEnableRunEvent(false);

                // The close button is hidden while a run is in progress, and the design panels are
                // disabled. ProgressBackgroundWorker_RunWorkerCompleted reverses each of these
                // steps.
                pictureBoxClose.Dock = DockStyle.None;
                pictureBoxClose.Visible = false;
                panelStatus.Dock = DockStyle.Fill;
                panelStatus.Visible = true;
                lblStatus.Text = "Running Map Actions...";
                progressBar.Value = 0;
                splitContainerMapPanel.Enabled = false;
                splitContainerMapPanel2.Enabled = false;

                // Re-reads the map from storage before the job is created, so the job is built
                // against the persisted actions and not unsaved edits.
                _velvimexMap.Read(_velvimexMap.MapID);
                // The job is created from the freshly read map and saved before it is handed to
                // the analysis worker.
                IVelvimexJob velvimexJob = _velvimexMap.CreateJob();
                velvimexJob.MapID = _velvimexMap.MapID;
                velvimexJob.Save();

                _ProgressBackgroundWorker.WorkerSupportsCancellation = true;
                _ProgressBackgroundWorker.WorkerReportsProgress = true;
                // The argument 300 must equal progressBar.Maximum, which the designer sets to 300.
                // The progress loop uses it as its wrap-around ceiling.
                _ProgressBackgroundWorker.RunWorkerAsync(300);

                // The analysis runs on a second worker. Its completion handler saves the map and
                // then cancels the progress worker, which is what ends the animation and restores
                // the UI.
                _MapActionBackgroundWorker.RunWorkerAsync(velvimexJob);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
        #endregion
        #region ContextMenu controls
        /// <summary>
        /// The action-list menu has a single Delete item, handled by
        /// MapActionsContextMenu_ItemClicked.
        /// </summary>
        private ContextMenuStrip MapActionsContextMenu()
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.ItemClicked += new ToolStripItemClickedEventHandler(MapActionsContextMenu_ItemClicked);
            ToolStripMenuItem tsmiDelete = new ToolStripMenuItem("Delete");
           
            cms.Items.AddRange(new ToolStripItem[] {
        tsmiDelete});

            return cms;
        }

        /// <summary>
        /// Source nodes offer only Delete, which removes every column of the source.
        /// </summary>
        private ContextMenuStrip MapSessionSourceContextMenu()
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.ItemClicked += new ToolStripItemClickedEventHandler(MapColumnsContextMenu_ItemClicked);
            ToolStripMenuItem tsmiDelete = new ToolStripMenuItem("Delete");
            
            cms.Items.AddRange(new ToolStripItem[] {
        tsmiDelete});

            return cms;
        }

        /// <summary>
        /// Schema nodes add UserComments, which opens the comments dialog for the resolved schema
        /// object.
        /// </summary>
        private ContextMenuStrip MapColumnParentContextMenu()
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.ItemClicked += new ToolStripItemClickedEventHandler(MapColumnsContextMenu_ItemClicked);
            ToolStripMenuItem tsmiDelete = new ToolStripMenuItem("Delete");
            ToolStripSeparator tsSeperators = new ToolStripSeparator();
            ToolStripMenuItem tsUserComments = new ToolStripMenuItem("UserComments");
            
            cms.Items.AddRange(new ToolStripItem[] {
        			tsmiDelete,tsSeperators,tsUserComments
        });

            return cms;
        }

        /// <summary>
        /// Table and view nodes also offer InstreamProfile, which needs a map with saved rows.
        /// </summary>
        private ContextMenuStrip MapColumnsTableContextMenu()
        {
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.ItemClicked += new ToolStripItemClickedEventHandler(MapColumnsContextMenu_ItemClicked);
            ToolStripMenuItem tsmiDelete = new ToolStripMenuItem("Delete");
            ToolStripSeparator tsSeperators = new ToolStripSeparator();
            ToolStripMenuItem tsUserComments = new ToolStripMenuItem("UserComments");
            ToolStripSeparator tsSeparators2 = new ToolStripSeparator();
            ToolStripMenuItem tsInstreamProfile = new ToolStripMenuItem("InstreamProfile");
            cms.Items.AddRange(new ToolStripItem[] {
        tsmiDelete,
		tsSeperators,tsUserComments,tsSeparators2,tsInstreamProfile
        });

            return cms;
        }

        /// <summary>
        /// Builds the menu for a column. Standardization items appear only when the map has a
        /// Standardize action. Standardize Maintenance is added only when unmatched results exist.
        /// </summary>
        private ContextMenuStrip MapColumnsContextMenu(Boolean isSurveyResults)
        {
            // Every item is created, but only those added below appear. The item texts are what
            // MapColumnsContextMenu_ItemClicked matches on.
            ContextMenuStrip cms = new ContextMenuStrip();
            cms.ItemClicked += new ToolStripItemClickedEventHandler(MapColumnsContextMenu_ItemClicked);
            ToolStripMenuItem tsmiDelete = new ToolStripMenuItem("Delete");
            ToolStripSeparator tsSeperators = new ToolStripSeparator();
            ToolStripMenuItem tsUserComments = new ToolStripMenuItem("UserComments");
            ToolStripSeparator tsSeparators2 = new ToolStripSeparator();
            ToolStripMenuItem tsInstreamProfile = new ToolStripMenuItem("InstreamProfile");
            ToolStripSeparator tsSeparators3 = new ToolStripSeparator();
            ToolStripMenuItem tsSetStandardizeType = new ToolStripMenuItem("SetStandaridizeType");
            ToolStripSeparator tsSeparators4 = new ToolStripSeparator();
            ToolStripMenuItem tsStandardizeMaintenance = new ToolStripMenuItem("Standardize Maintenance");

            // The menus are built when the tree is built, so changing _isActionStandardize later
            // has no effect until the tree is rebuilt.
            if (!_isActionStandardize)
            {
                cms.Items.AddRange(new ToolStripItem[] {
        tsmiDelete,tsSeperators,tsUserComments,tsSeparators3,
		tsInstreamProfile});
            }
            else
            {
                if (!isSurveyResults)
                {
                    cms.Items.AddRange(new ToolStripItem[] {
        tsmiDelete,tsSeperators,tsUserComments,tsSeparators2,
		tsInstreamProfile,tsSeparators3,tsSetStandardizeType});
                }
                else
                {
                    cms.Items.AddRange(new ToolStripItem[] {
        tsmiDelete,tsSeperators,tsUserComments,tsSeparators2,
		tsInstreamProfile,tsSeparators3,tsSetStandardizeType,tsSeparators4,tsStandardizeMaintenance});
                }
            }
            return cms;
        }
        #endregion
        #region ContextMenu EventHandlers
        /// <summary>
        /// Deleting Standardize clears its flag and rebuilds the session branches. RemoveAction
        /// then queues the saved rows and removes the list item.
        /// </summary>
        private void MapActionsContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ContextMenuStrip cms = (ContextMenuStrip)sender;
                // The menu is closed before the work starts.
                cms.Close();

                if (e.ClickedItem.Text.Equals("Delete"))
                {
                    // The designer sets MultiSelect to false, so at most one item is selected and
                    // removed.
                    foreach (ListViewItem lvItem in lvwMapActions.Items)
                    {
                        if (lvItem.Selected)
                        {
                            if (lvItem.Tag != null && lvItem.Tag is velvimexMapActionsStruct)
                            {
                                velvimexMapActionsStruct velvimexStruct = (velvimexMapActionsStruct)lvItem.Tag;
                                if ((VelvimexMapAction)velvimexStruct.velvimexMapAction == VelvimexMapAction.StandardizeRecommendation)
                                {
                                    // Cleared before ReadSessionSources, so any menu rebuilt there
                                    // is built without the standardization items.
                                    _isActionStandardize = false;
                                    foreach (VELVIMEXMapSession mapSession in _MapSession)
                                    {
                                        ReadSessionSources(mapSession);
                                    }
                                }
                                if ((VelvimexMapAction)velvimexStruct.velvimexMapAction == VelvimexMapAction.Profile)
                                {
                                    _ActionProfile = false;
                                }
                                RemoveAction((velvimexMapActionsStruct)lvItem.Tag);
                                // Hides the shared menu, which is shown again on the next right
                                // click.
                                _MapActionsContextMenu.Hide();
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "VELVIMEX eCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void lvwMapActions_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button.Equals(MouseButtons.Right))
                {
                    // Only a right click on an item selects it and shows the menu. A right click
                    // on empty space shows nothing.
                    ListViewItem item = lvwMapActions.GetItemAt(e.X, e.Y);
                    if (item != null)
                    {
                        item.Selected = true;
                        _MapActionsContextMenu.Show(lvwMapActions, new Point(e.X, e.Y));
                    }
                }
                else if (e.Button.Equals(MouseButtons.Left))
                {
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Shared handler for every tree node menu, with the action picked by item text. The texts
        /// must match those built in the menu factories, including "SetStandaridizeType".
        /// </summary>
        private void MapColumnsContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                // Nothing in this handler sets isEnabled to true. So a SetStandaridizeType click
                // that finds no saved Standardize row always ends with the final save warning.
                bool isEnabled=false;
                this.Cursor = Cursors.WaitCursor;
                // The sender is the clicked node's menu. Its Tag holds the MapColumnActionID only
                // for menus built by ReadSessionSources with unmatched results.
                ContextMenuStrip cms = (ContextMenuStrip)sender;
                cms.Close();

                if (e.ClickedItem.Text.Equals("Delete"))
                {
                    // RemoveColumns drops each column below the node from the hashtable and
                    // queues its saved rows for deletion.
                    RemoveColumns(tvwMapData.SelectedNode);
                }
                else if (e.ClickedItem.Text.Equals("UserComments"))
                {
                    Object objVelvimexObject = VelvimexSessionSourceParser.GetVelvimexSessionObject(tvwMapData.SelectedNode, _velvimexMap.Parent);
                  
                    // The dialog is modal, and Save is enabled after it closes whatever the user
                    // did in it.
                    VELVIMEXUserComments frmUserComments = new VELVIMEXUserComments(_factory, this._velvimexMap, objVelvimexObject, this._velvimexMap.Parent);
              
                    frmUserComments.ShowDialog();
                    if (OnEnableSaveEvent != null)
                    {
                        OnEnableSaveEvent(true);
                    }
                    return;

                }
                else if (e.ClickedItem.Text.Equals("InstreamProfile"))
                {
                    Object objVelvimexObject = VelvimexSessionSourceParser.GetVelvimexSessionObject(tvwMapData.SelectedNode, _velvimexMap.Parent);
                
                    ////Additional for Instream Profile issue
                    if (_velvimexMap.MapColumnActions.Count.Equals(0))
                    {
                        System.Windows.Forms.MessageBox.Show("This new map must be saved before the instreamprofile option can be set.", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                    
                    if (OnEnableSaveEvent != null)
                    {
                        OnEnableSaveEvent(true);
                    }
                    return;

                }
                else if (e.ClickedItem.Text.Equals("SetStandaridizeType"))
                {
                    Object objVelvimexObject = VelvimexSessionSourceParser.GetVelvimexSessionObject(tvwMapData.SelectedNode, _velvimexMap.Parent);

                    // The shared ViewType decides whether a table column or a view column is
                    // accepted. A node of any other type falls through to the final warning.
                    if (VelvimexRepository.Instance.ViewType != "view")
                    {
                        if (objVelvimexObject is IVelvimexSessionColumn)
                        {
                            ////Additional for Standardization issue
                            if (_velvimexMap.MapColumnActions.Count.Equals(0))
                            {
                                System.Windows.Forms.MessageBox.Show("This new map must be saved before the standardization types can be set.", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            IVelvimexSessionColumn objColumn = (IVelvimexSessionColumn)objVelvimexObject;
                            foreach (IVelvimexMapColumnAction mca in _velvimexMap.MapColumnActions)
                            {
                                // When the column already has a saved Standardize row, an
                                // information box is shown and Save is enabled.
                                if (mca.ColumnID.Equals(objColumn.ColumnID) && mca.MapAction == VelvimexMapAction.StandardizeRecommendation)
                                {
                                    System.Windows.Forms.MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "ALNORIA Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    if (OnEnableSaveEvent != null)
                                    {
                                        OnEnableSaveEvent(true);
                                    }
                                    return;
                                }
                            }
                        }
                    }
                    else
                    {
                        if (objVelvimexObject is IVelvimexSessionViewColumn)
                        {
                            ////Additional for Standardization issue
                            if (_velvimexMap.MapColumnActions.Count.Equals(0))
                            {
                                System.Windows.Forms.MessageBox.Show("This new map must be saved before the standardization types can be set.", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                return;
                            }
                            IVelvimexSessionViewColumn objColumn = (IVelvimexSessionViewColumn)objVelvimexObject;
                            foreach (IVelvimexMapColumnAction mca in _velvimexMap.MapColumnActions)
                            {
                                if (mca.ColumnID.Equals(objColumn.ColumnID) && mca.MapAction == VelvimexMapAction.StandardizeRecommendation)
                                {
                                    System.Windows.Forms.MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "ALNORIA Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                    if (OnEnableSaveEvent != null)
                                    {
                                        OnEnableSaveEvent(true);
                                    }
                                    return;
                                }

                            }

                        }
                    }

                    if (isEnabled.Equals(false))
                    {
                        System.Windows.Forms.MessageBox.Show("This map must be saved before the standardization type can be set for new columns.", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                else if (e.ClickedItem.Text.Equals("Standardize Maintenance"))
                {
                    // Inserts the unmatched standardize results for the MapColumnActionID taken
                    // from the menu's Tag.
                    IVelvimexStandardizePreviewResult std = _factory.CreateStandardizePreviewResult();
                    int mcaID = 0;
                    // The menu's Tag was set to the MapColumnActionID in ReadSessionSources.
                    mcaID = Convert.ToInt32(cms.Tag);
                    std.InsertUnmatchedResults(mcaID);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "VELVIMEX eCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region ListView EventHandlers
        private void lvwMapActions_KeyDownEventHandler(object sender, KeyEventArgs e)
        {
            try
            {
                // Same removal as the menu's Delete, except that removing Standardize here clears
                // the flag without rebuilding any tree menus.
                if (e.KeyCode.Equals(Keys.Delete))
                {
                    this.Cursor = Cursors.WaitCursor;

                    foreach (ListViewItem lvItem in lvwMapActions.Items)
                    {
                        if (lvItem.Selected)
                        {
                            velvimexMapActionsStruct velvimexStruct = (velvimexMapActionsStruct)lvItem.Tag;
                            if ((VelvimexMapAction)velvimexStruct.velvimexMapAction == VelvimexMapAction.StandardizeRecommendation)
                            {
                                _isActionStandardize = false;
                            }
                            if ((VelvimexMapAction)velvimexStruct.velvimexMapAction == VelvimexMapAction.Profile)
                            {
                                _ActionProfile = false;
                            }
                            RemoveAction((velvimexMapActionsStruct)lvItem.Tag);
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region TreeView EventHandlers
        private void tvwMapData_KeyDownEventHandler(object sender, KeyEventArgs e)
        {
            try
            {
                // Saves pending changes first, then removes the selected branch, if one is
                // selected. The removal is only queued and is written on the next save. Every
                // error is shown.
                if (e.KeyCode.Equals(Keys.Delete))
                {
                    this.Cursor = Cursors.WaitCursor;
                    // A warning return inside SaveMapData does not stop the removal that follows.
                    SaveMapData();
                    if (tvwMapData.SelectedNode != null)
                        RemoveColumns(tvwMapData.SelectedNode);
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        #endregion
        #region BackgroundWorkers
        /// <summary>
        /// Runs off the UI thread, so it must not touch controls. Settings are read from the app
        /// config on each run. Only the exact lowercase string "true" switches a fast method on;
        /// any other value means false.
        /// </summary>
        private void MapActionBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Any other argument type makes this worker finish without doing anything.
            if (e.Argument is IVelvimexJob)
            {
                IVelvimexJob job = (IVelvimexJob)e.Argument;

                string uniquePctUpperBoundStr = ConfigurationManager.AppSettings.Get("UniquePercentUpperBound");
                string useFastDomainStr = ConfigurationManager.AppSettings.Get("UseFastDomainMethod");
                bool useFastDomain = (useFastDomainStr.Equals("true") ? true : false);
                string useFastRelationshipStr = ConfigurationManager.AppSettings.Get("UseFastRelationshipMethod");
                bool useFastRelationship = (useFastRelationshipStr.Equals("true") ? true : false);
                string useFastFuzzyRelationshipStr = ConfigurationManager.AppSettings.Get("UseFastFuzzyRelationshipMethod");
                bool useFastFuzzyRelationship = (useFastFuzzyRelationshipStr.Equals("true") ? true : false);
                string useDomainStatMethodStr = ConfigurationManager.AppSettings.Get("UseDomainStatMethod");
                bool useDomainStatMethod = (useDomainStatMethodStr.Equals("true") ? true : false);
                // Convert.ToInt32 returns 0 for a null string, and throws for text that is not a
                // number.
                VelvimexAnalysis.Analyze(job, Convert.ToInt32(uniquePctUpperBoundStr), useFastDomain, useFastRelationship, useFastFuzzyRelationship, useDomainStatMethod);
            }
        }

        /// <summary>
        /// Each of these four handlers passes its event's Message to VelvimexLogger.Log unchanged.
        /// </summary>
        private void analyzer_ActionInfo(object sender, VelvimexActionInfoEventArgs e)
        {
            VelvimexLogger.Log(e.Message);
        }

        private void analyzer_Notify(object sender, VelvimexNotifyEventArgs e)
        {
            VelvimexLogger.Log(e.Message);
        }

        private void analyzer_ActionEnd(object sender, VelvimexActionEndEventArgs e)
        {
            VelvimexLogger.Log(e.Message);
        }

        private void analyzer_ActionBegin(object sender, VelvimexActionBeginEventArgs e)
        {
            VelvimexLogger.Log(e.Message);
        }

        /// <summary>
        /// Any exception thrown in DoWork arrives here as e.Error and is shown, not rethrown.
        /// </summary>
        private void MapActionBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Error != null)
                {
                    // The full exception text is shown. The save after a successful run is
                    // skipped.
                    System.Windows.Forms.MessageBox.Show(e.Error.ToString());
                }
                else if (e.Cancelled)
                {
                    // The return still runs the finally block, which stops the progress worker.
                    return;
                }
                else
                {
                    //Save column actions after running.
                    SaveMapData();
                    //Additional to Set Tree view refreshed while runing second time issue                   
                        if (_isActionStandardize == true)
                        {
                            tvwMapData.Nodes.Clear();
                            LoadData();
                            foreach (VELVIMEXMapSession mapSession in _MapSession)
                            {
                                ReadSessionSources(mapSession);
                            }
                        }
                  
                    
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Cancelling here is the only thing that stops the progress loop. It runs on every
                // path (error, cancel or success), so the status panel is always put back.
                _ProgressBackgroundWorker.CancelAsync();
                bool pending = _ProgressBackgroundWorker.CancellationPending;
                // This message is shown on every path, including after an error.
                MessageBox.Show("Process Completed !!", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Information);
                _ProgressBackgroundWorker.Dispose();
            }
        }

        private void ProgressBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Cosmetic progress loop that does not track real work. With the argument 300 it adds
            // 300/10 = 30 every 100 ms, so the values run 30, 60, ... 300, then wrap to 30. They
            // stay inside the bar's 0..300 range and never exceed Maximum. The loop runs until
            // CancelAsync is called when the analysis worker completes.
            int jump = (int)e.Argument;
            // The loop produces no result. The completion handler only uses this worker's
            // finishing to restore the UI.
            e.Result = null;
            int percentage = 0;
            while (_ProgressBackgroundWorker.CancellationPending.Equals(false))
            {
                System.Threading.Thread.Sleep(100);
                // The wrap check needs exact equality with jump, so jump must be a multiple of 10
                // (jump/10 steps must land on jump). Otherwise percentage passes jump and
                // ProgressBar.Value would throw once it exceeds Maximum.
                if (percentage.Equals(jump))
                {
                    percentage = 0;
                }
                percentage += jump / 10;
                // ReportProgress raises ProgressChanged on the thread that started the worker,
                // here the UI thread, so the handler can set the bar directly.
                _ProgressBackgroundWorker.ReportProgress(percentage);
            }
            // Marking the result cancelled lets the completed handler run with Cancelled set. That
            // handler restores the close button and re-enables the panels.
            e.Cancel = true;
        }

        private void ProgressBackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Receives 30 to 300 with the argument 300, always within the bar's 0 to Maximum
            // range.
            progressBar.Value = e.ProgressPercentage;
        }

        /// <summary>
        /// Runs on the UI thread after the progress loop stops. It undoes every UI change made in
        /// RunMapActions and recomputes whether Run may be enabled.
        /// </summary>
        private void ProgressBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            panelStatus.Dock = DockStyle.None;
            panelStatus.Visible = false;
            pictureBoxClose.Dock = DockStyle.Right;
            pictureBoxClose.Visible = true;
            progressBar.Value = 0;
            _isRunState = isRunStateValid();
            if (OnEnableRunEvent != null)
            {
                OnEnableRunEvent(_isRunState);
            }
            splitContainerMapPanel.Enabled = true;
            splitContainerMapPanel2.Enabled = true;
            this.Cursor = Cursors.Default;
        }
        #endregion
        /// <summary>
        /// Profile check state shared between the list handlers and SaveMapData. Both must be true
        /// for rows to be saved and for the Standardize refresh.
        /// </summary>
        public Boolean _ActionProfile = false;

        /// <summary>
        /// The ColumnID of the last column that failed SaveMapData's profile check. It stays 0
        /// until a check fails.
        /// </summary>
        public int _checkColumn =0;

        //Additional to check if Profile Action is Present for all columns
        public Boolean Pfresult = true;
    }
}
