/*
 * Sets up the main window over a process-wide repository and wires its tree views, toolbars,
 * panes, tabs and menus. The constructor builds the designer controls and keeps the connection
 * string twice: in an instance field and in a static field shared by all instances. It then has
 * CreateFactory initialize the VelvimexRepository singleton and cache its Factory, and sets the
 * singleton's on-demand flag from the OnDemandLoad app setting. When the form's Load event fires,
 * a fixed series of Initialize steps runs and the SetupVersion app setting is appended to the
 * title. Failures in either phase are reported in a message box, but only a Load failure closes
 * the form.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Source.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using DataBaseEnumeration;
using System.Diagnostics.CodeAnalysis;


namespace VELVIMEX.Business.UI
{
    /// <summary>
    /// AMBeCartographyMain is the main Framework class which handles the UI interface for displaying 
    /// all repository objects and also to display all the analysis UI
    /// </summary>
    public partial class AMBeCartographyMain : Form
    {
        /// <summary>
        /// These four source references have no initializers, so each stays null until other form
        /// code assigns it.
        /// </summary>
        private TelraVia.Business.Interfaces.IVelvimexSource _source;
        private IVelvimexSourceSchema _schema;
        private IVelvimexSourceTable _table;
        private IVelvimexSourceView _view;
        /// <summary>
        /// This is the per-instance copy of the connection string passed to the constructor.
        /// CreateFactory hands it to VelvimexRepository.Initialize.
        /// </summary>
        private string _ConnectionString;
        /// <summary>
        /// Static, so it is shared across every instance. Each constructor call overwrites it, so
        /// after two forms are created it holds the second one's connection string.
        /// </summary>
        public static string _repositoryConnectionstring;

        /// <summary>
        /// Both fields are filled only by CreateFactory, from VelvimexRepository.Instance. They
        /// point at the process-wide singleton rather than an object owned by this form.
        /// </summary>
        VelvimexRepository _repository;
        IVelvimexFactory _factory;

        #region Context Menu Strips on Header and on Hierarchy Nodes
        /// <summary>
        /// None of these menus has an initializer, so each is null until assigned. Code that shows
        /// one must run after whatever step builds it.
        /// </summary>
        ContextMenuStrip _RepositoryContextMenu_Root;
        ContextMenuStrip _RepositoryContextMenu_Project;
        ContextMenuStrip _RepositoryContextMenu_Session;
        ContextMenuStrip _RepositoryContextMenu_SessionTableContextMenu;
        ContextMenuStrip _SourceContextMenu_Root;
        ContextMenuStrip _SourceContextMenu_Source;
        ContextMenuStrip _RepositorySessionMapContextMenu_Root;
        ContextMenuStrip _RepositorySessionMapContextMenu;
        ContextMenuStrip _UserActionHeaderContextMenu;
        ContextMenuStrip _UserActionTSBContextMenu;
        ContextMenuStrip _UserActionProcessMapHeaderContextMenu;
        ContextMenuStrip _UserActionProcessMapTSBContextMenu;
        #endregion

        #region Constructor Code

        /// <summary>
        /// Declared without an initializer, so it is null until created.
        /// </summary>
        private BackgroundWorker _JobBackgroundWorker;

        /// <summary>
        /// These map, session and project references, and the current map type, start at their
        /// default values. For the interface-typed ones that is null.
        /// </summary>
        IVelvimexProject _IAMBProjectCopy;
        IVelvimexSession _IAMBSessionCopy;
        IVelvimexMap _IAMBMapCopy;
        IVelvimexMap _velvimexMap;
        VelvimexMapType _curVELVIMEXMapType;

        IVelvimexMap _curVELVIMEXProcessMap;
        IVelvimexMap _curVELVIMEXAddressMap;
        IVelvimexMap _curVELVIMEXDupingMap;
        IVelvimexMap _curVELVIMEXDupingConcatenatedMap;

        /// <summary>
        /// Private string constants that are fixed at compile time and visible only inside this
        /// form.
        /// </summary>
        private const string VIRTUALSOURCE = "VIRT";
        private const string VIRTUALNODESCHEMA = "VIRTCSCHMA";
        private const string VIRTUALNODETABLE = "VIRTCTABLE";

        #endregion

        #region Controls
        /// <summary>
        /// These control fields have no initializers. Each is null until assigned, and
        /// InitializeComponent runs first in the constructor, before any other step that could use
        /// them.
        /// </summary>
        private ToolStripContainer toolStripContainerAMBeCart;
        private SplitContainer splitContainerMAIN;
        private SplitContainer splitContainerSubMainLeft;
        private Panel pnProjectExplorer;
        private ToolStrip tsRepositoryExplorer;
        private Panel pnRepositoryExplorerHeader;
        private Label lblRepositoryExplorerHeader;
        private Panel pnSourcesExplorer;
        private TreeView tvwSourcesExplorer;
        private ToolStrip tsSourcesExplorer;
        private Panel pnSourcesExplorerHeader;
        private Label lblSourcesExplorerHeader;
        private ImageList imageListRepExp;
        private ImageList imageListPatternDrill;
        private ImageList imageListSourcesExp;
        private ContextMenuStrip cmsRepositoryExplorer;
        private ContextMenuStrip ContextMenuStrip1;
        private ToolStripMenuItem Delete;
        private ToolStripMenuItem Rename;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem ToolStripMenuItemFile;
        private MenuStrip menuStripMain;
        private ToolStripMenuItem ToolStripMenuItemExit;
        private ImageList imageListRepositoryJobs;
        private TreeView tvwRepositoryExplorer;
        private ToolStripContainer toolStripContainerSubMainRight;
        private SplitContainer splitContainerSubMainRight;
        private TabPage tpBasic;
        private TabPage tpDomain;
        private Panel pnPropertiesHeader;
        private Label lblPropertiesHeader;
        private ToolStrip toolStripSubMainRightLower;
        private DataGridView dgvDomain;
        private ToolStripContainer toolStripContainerSubMainRightRight;
        private SplitContainer splitContainerSubMainRight_Top;
        private ToolStripContainer toolStripContainerMaps;
        private SplitContainer splitContainerMiddle;
        private TabControl tcActiveDesktop;
        private Panel pnActions;
        private Panel pnNoAction;
        private Label lblNoAction;
        private TabPage tpAdvanced;
        private DataGridView dgvAdvanced;
        private ImageList imageListAdvancedProps;
        private TabPage tpDataMap;
        private DataGridView dgvDataMap;
        private TabPage tpPatternDrill;
        private TreeView tvwPatternDrill;
        private Label lblNoDomainData;
        private Label lblNoPatternDrill;
        private TabPage tpRelationship;
        private Label lblNoRelFinder;
        private DataGridView dgvRelFinder;
        private TabPage tpRelationshipDrill;
        private Label lblNoRelDrillData;
        private TreeView tvwRelationshipDrill;
        private StatusStrip statusStripVELVIMEXMain;
        private ToolStripStatusLabel toolStripStatusLabel;
        private ToolStripProgressBar toolStripProgressBar;
        private PictureBox pbRepositoryMin;
        private ToolStripButton tsbRefresh;
        private ToolStripButton tsbAddSourceConnection;
        private ToolStripButton tsbRefreshSources;
        private PictureBox pbSourcesMin;
        private ToolStripButton toolStripButtonProperties;
        private PictureBox pbPropertiesMin;
        private TabPage tpDataActionsCyclone;
        private DataGridView dataGridViewDataAccessCyclone;
        private ToolStripMenuItem toolStripMenuItemAdmin;
        private ToolStripMenuItem ToolStripMenuItemReplaceTypes;
        private Panel panelDataMapActions;
        private SplitContainer splitContainerUserActionTools;
        private Panel panelUserStatsActionHeader;
        private Label lblUser;
        private PictureBox pictureBoxUserActionMin;
        private ToolStrip stackStripUserStats;
        private ToolStripButton stackStripUser1;
        private SplitContainer splitContainerFoundationFoundationActions;
        private Panel panelFoundationActionHeader;
        private Label lblFoundation;
        private PictureBox pictureBoxFoundationActionMin;
        private ToolStrip stackStripFoundation;
        private ToolStripButton actionStackProfile;
        private ToolStripButton actionStackDomain;
        private ToolStripButton actionStackDomainStat;
        private ToolStripButton actionStackRelationship;
        private ToolStripButton actionStackFuzzyRelationship;
        private ToolStripButton actionStackStandardize;
        private Panel panelProcessMapActions;
        private Panel panelAddressMapActions;
        private Panel panelCycloneMapActions;
        private Panel panelAddressCorrectionMapActions;
        private SplitContainer splitContainerCycloneOperations;
        private SplitContainer splitContainerCyclone;
        private ToolStrip stackStripCycloneProcesses;
        private SplitContainer splitContainerAddressOperations;
        private SplitContainer splitContainerAddress;
        private ToolStrip stackStripAddressProcesses;
        private ToolStripButton actionStackSatorieRegEx;
        private ToolStripButton actionStackVELVIMEXRegEx;
        private Panel panelCycloneProcessesHeader;
        private Panel panelAddressProcessesHeader;
        private Label lblCyloneProcesses;
        private Label lblAddressProcesses;
        private PictureBox pictureBoxAddressProcesses;
        private Label lblAddressOperations;
        private PictureBox pictureBoxAddressOperations;
        private Panel panelDupingSingleColumnMapActions;
        private Panel panelDupingSingleColumnProcessMapActions;
        private SplitContainer splitContainerDupingSingleColumnOperations;
        private SplitContainer splitContainerDupingSingleColumn;
        private ToolStrip stackStripDupingProcessesSingleColumn;
        private ToolStripButton actionStackDupingSingleColumnRegEx;
        private Panel panelDupingSingleColumnProcessesHeader;
        private Label lblDupingSingleColumnProcesses;
        private PictureBox pictureBoxDupingSingleColumnProcesses;
        private Label lblDupingSingleColumnOperations;
        private PictureBox pictureBoxDupingSingleColumnOperations;
        private ToolStrip stackStripDupingSingleColumnOperations;
        private ToolStripButton actionStackSingleColumnMatch;
        private ToolStripButton actionStackSingleColumnFuzzy;
        private ToolStripButton actionStackConcatenatedMatch;
        private ToolStripButton actionStackConcatenatedFuzzy;
        private Panel panelDupingConcatenateMapActions;
        private Panel panelDupingConcatenateProcessMapActions;
        private SplitContainer splitContainerDupingConcatenateOperations;
        private SplitContainer splitContainerDupingConcatenate;
        private ToolStrip stackStripDupingProcessesConcatenate;
        private ToolStripButton actionStackDupingConcatenateRegEx;
        private Panel panelDupingConcatenateProcessesHeader;
        private Label lblDupingConcatenateProcesses;
        private PictureBox pictureBoxDupingConcatenateProcesses;
        private Label lblDupingConcatenateOperations;
        private PictureBox pictureBoxDupingConcatenateOperations;
        private ToolStrip stackStripDupingConcatenateOperations;
        private PictureBox pictureBoxCycloneProcesses;
        private Label lblCycloneOperations;
        private PictureBox pictureBoxCycloneOperations;
        private Panel pnActionsHeader;
        private PictureBox pbDataActionsMin;
        private Label lblActions;
        private ToolStrip toolStripStandardMain;
        private ToolStripButton toolStripButtonSave;
        private ToolStripButton toolStripButtonRun;
        private ToolStrip toolStripActions;
        private ToolStripButton toolStripButtonActions;
        private ToolStrip toolStripLeft;
        private ToolStripButton toolStripButtonRepository;
        private ToolStripButton toolStripButtonSources;
        private TabPage tpCycloneOutput;
        private DataGridView dgvCycloneOutput;
        private Label lblNoCycOutPut;
        private ToolStripMenuItem ToolStripMenuItemFindReplaceAdmin;
        private ToolStrip stackStripCycloneOperations;
        private ToolStrip stackStripAddressOperations;
        private ToolStripButton actionStackAddress1;
        private ToolStripButton actionStackAddress2;
        private ToolStripButton actionStackCity;
        private ToolStripButton actionStackState;
        private ToolStripButton actionStackZipCode;
        private ToolStripButton actionStackNoAction;
        private ToolStripButton actionStackFindReplace;
        private ToolStripButton actionStackValidate;
        private ToolStripButton actionStackTrimWhitespace;
        private ToolStripButton actionStackCycloneNoAction;
        private ToolStripButton actionStackCycloneStandardize;
        private ToolStripButton actionStackCycloneJaroWinkler;
        private ToolStripButton actionStackCycloneDoubleMetaphone;
        private ToolStripButton toolStripButtonStop;
        private Label label1;
        private DataGridView dataGridView1;
        private TabControl tcAdvancedProperties;
        private PropertyGrid VELVIMEXPropertyGrid;
        private ToolStripMenuItem ToolStripMenuItemConfigSetting;
        private ToolStripMenuItem ToolStripMenuItemDeDupStandardize;
        private ToolStripMenuItem toolStripMenuItemHelp;
        private ToolStripMenuItem toolStripMenuItemAboutUS;
        private SplitContainer splitContainerCycloneUserStat;
        private Label labelCycloneUserStat;
        private PictureBox pictureBox1;
        private ToolStrip stackStripCycloneUserStatOperations;
        private ToolStripButton stackStripUserCyclone;
        private ToolStripMenuItem pDMContentsAndIndexesToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemAdminInfo;
        private ToolStripMenuItem toolStripMenuItemCreate;
        private ToolStripMenuItem toolStripMenuItemChngPwd;
        private ToolStripMenuItem toolStripMenuItemForgetUIDPWD;
        private TabPage tpFuzzyRelationship;
        private DataGridView dgvFuzzyRelFinder;
        private Label lblNoFuzzyRelFinder;
        #endregion

        #region Tab Pages and State
        /// <summary>
        /// Field initializers run before the constructor body, so these nine TabPage objects exist
        /// before InitializeComponent is called. They are separate objects from the underscore-free
        /// designer tab fields such as tpDomain, unless code later assigns one to the other.
        /// </summary>
        private TabPage _tpDataActionsCyclone = new TabPage();
        private TabPage _tpDomain = new TabPage();
        private TabPage _tpPatternDrill = new TabPage();
        private TabPage _tpAdvanced = new TabPage();
        private TabPage _tpDataMap = new TabPage();
        private TabPage _tpRelationship = new TabPage();
        private TabPage _tpFuzzyRelationship = new TabPage();
        private TabPage _tpRelationshipDrill = new TabPage();
        private TabPage _tpCycloneOutput = new TabPage();
        /// <summary>
        /// Pane state flags. Repository, sources and properties start true, while actions and every
        /// tab-load flag start false.
        /// </summary>
        private bool _isRepositoryMax = true;
        private bool _isSourcesMax = true;
        private bool _isPropertiesMax = true;
        private bool _isActionsMax = false;
        private bool _isColumnTableAfterHit = false;
        private bool _isLoadProcessMapTab = false;
        private bool _isLoadDupingMapTab = false;
        private bool _isLoadDupingConcatenatedMapTab = false;
        private bool _isLoadAddressMapTab = false;
        /// <summary>
        /// Both default heights start at 0, and the current column action id also starts at 0.
        /// </summary>
        private int _FoundationActionsDefaultHeight = 0;
        private int _UserActionsDefaultHeight = 0;
        private int _curMapColumnActionID = 0;
        /// <summary>
        /// A non-generic Hashtable, so keys and values are stored as object and readers must cast
        /// them. Add with an existing key throws, while the indexer replaces the value.
        /// </summary>
        private Hashtable _HashTableActionColumns = new Hashtable();
        private string strLabel = null;
        /// <summary>
        /// Public and writable from outside the form. It starts true for every new instance.
        /// </summary>
        public bool _newnode = true;
        /// <summary>
        /// Each map kind has a "new" counter, a "save" counter and a save flag. All counters start
        /// at 0 and all flags start false.
        /// </summary>
        private int countNewProcessMap = 0;
        private int countSaveProcessMap = 0;
        private bool saveProcessMap = false;
        private int countNewAddressMap = 0;
        private int countSaveAddressMap = 0;
        private bool saveAddressMap = false;
        private int countNewDupingMap = 0;
        private int countSaveDupingMap = 0;
        private bool saveDupingMap = false;
        private int _selectedMapID = 0;
        /// <summary>
        /// Starts null and is not assigned anywhere in the code shown here.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// Runs once, when the Load event fires, because the constructor subscribes it after
        /// CreateFactory has already populated the repository fields.
        /// </summary>
        private void AMBeCartographyMain_Load(System.Object sender, System.EventArgs e)
        {
            // The steps run in a fixed order. If any one throws, the remaining steps and the title
            // update are skipped and control jumps to the catch.
            try
            {
                InitializeTreeViewControls();
                InitializeToolBarControls();
                InitializePaneToggleControls();
                InitializePropetiesTabControls();
                InitializeSessionMapsTabControls();
                InitializeMainMenuAndToolBar();
                // AppSettings.Get returns null for a missing key, and concatenating null adds
                // nothing. So with no SetupVersion setting the title is unchanged, and with a
                // value of "2.1" that text is appended directly with no separator.
                this.Text += System.Configuration.ConfigurationManager.AppSettings.Get("SetupVersion");
            }
            catch (System.Exception ex)
            {
                // The message box is modal, so the form stays open until the user dismisses it.
                MessageBox.Show(ex.Message, "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Close is called first, then Dispose releases the form's resources. After this no
                // initialization step is retried.
                this.Close();
                this.Dispose();
            }
       }

        /// <summary>
        /// Method To Create the Business Factory
        /// </summary>
        private void CreateFactory()
        {
            // VelvimexRepository is used as a singleton. Initialize is given this form's
            // connection string, and Instance is read afterwards so that both fields point at the
            // shared object.
            try
            {
                // Initialize receives the instance copy of the connection string, which the
                // constructor sets just before calling this method.
                VelvimexRepository.Initialize(_ConnectionString);
                _repository = VelvimexRepository.Instance;
                _factory = _repository.Factory;
            }
            catch (Exception)
            {
                // The exception is discarded. The fields are still taken from Instance, so the
                // form carries on with whatever state the singleton already holds, for example
                // from an earlier successful Initialize. If reading Instance or Factory throws
                // here, that exception reaches the constructor's catch.
                _repository = VelvimexRepository.Instance;
                _factory = _repository.Factory;
            }   
        }
        
        #region Constructors
        /// <summary>
        /// Constructor1 to initialize the form with the repository connection string
        /// This Constructor is used to create the default connection
        /// </summary>
        /// <param name="connectionString">Default Repository Connection string</param>
        public AMBeCartographyMain(string connectionString)
        {
            // One handler covers every step. If an early step throws, the later ones are skipped,
            // including the Load subscription and the on-demand setting.
            try
            {
                // Must come first, because the Load handler's Initialize steps work on the
                // controls it builds.
                InitializeComponent();
                _ConnectionString = connectionString;
                // Both copies are written before CreateFactory, because CreateFactory reads the
                // instance field.
                _repositoryConnectionstring = connectionString;
                
                // CreateFactory runs before Load is hooked up and before the on-demand flag is
                // set. IsOnDemandCheck is then written through VelvimexRepository.Instance, the
                // same singleton CreateFactory just read into _repository.
                CreateFactory();

                // Subscribing here means the handler only runs if construction gets this far. If
                // CreateFactory lets an exception out, Load never triggers the initialization
                // steps.
                this.Load += new System.EventHandler(this.AMBeCartographyMain_Load);

                // The flag comes from the OnDemandLoad app setting. Convert.ToBoolean accepts
                // "true" or "false" in any letter case, so "False" yields false, and any other
                // text throws FormatException, which lands in the catch below. A missing or empty
                // setting falls to the else branch and the flag becomes true.
                if (!String.IsNullOrEmpty(System.Configuration.ConfigurationSettings.AppSettings.Get("OnDemandLoad")))
                    VelvimexRepository.Instance.IsOnDemandCheck = Convert.ToBoolean(System.Configuration.ConfigurationSettings.AppSettings.Get("OnDemandLoad"));
                else
                    VelvimexRepository.Instance.IsOnDemandCheck = true;
            }
            catch(Exception ex)
            {
                // Unlike the Load handler, this catch only reports the error and does not close
                // the form, so the caller still receives a constructed instance that may be only
                // partly set up.
                MessageBox.Show(ex.Message, "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion
    }
}
