/*
 * Builds the main form's explorer trees, context menus, toolbars, pane toggles and background
 * worker, and handles the generic menu and toolbar clicks. InitializeTreeViewControls creates the
 * context menus first and then fills the Repository and Sources trees, because the tree loaders
 * attach those menus to the nodes they create. It then hooks every tree and stack-strip event and
 * stores a map action or operation type in each action item's Tag. Save and Run reach the session
 * and data-map panels on the desktop tab control. Run and Stop share a repository-wide flag, and
 * the collapse toggles keep their expanded heights in instance fields.
 */
namespace VELVIMEX.Business.UI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Configuration;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using VELVIMEX.Business.UI.Controls;
    using VELVIMEX.Business.UI.Properties;
    using TelraVia.Business.Common;
    using TelraVia.Business.Interfaces;
    using TelraVia.Business.Interfaces.Analysis;
    using TelraVia.Cyclone;

    /// <summary>
    /// AMBeCartogpraphyMain User Interface
    /// </summary>
    public partial class AMBeCartographyMain : Form
    {
        /// <summary>
        /// Initializes the tree view controls.
        /// </summary>
        private void InitializeTreeViewControls()
        {
            // These menus must exist before LoadRepositoryExplorer runs below, because it assigns
            // them to the nodes it creates; if the order were reversed, every repository node
            // would get a null ContextMenuStrip.
            this._RepositoryContextMenu_Root = this.RepositoryContextMenu("Root", false);
            this._RepositoryContextMenu_Project = this.RepositoryContextMenu("Project", false);
            this._RepositoryContextMenu_Session = this.RepositoryContextMenu("Session", false);
            // The sources tree gets two menus, one for its root and one for each source node.
            this._SourceContextMenu_Root = this.SourcesContextMenu("Sources");
            this._SourceContextMenu_Source = this.SourcesContextMenu("Source");
            // The "Maps" node under each session takes the Root menu from this pair, and the
            // individual map nodes take the other.
            this._RepositorySessionMapContextMenu_Root = this.RepositorySessionJobContextMenu("Maps", false);
            this._RepositorySessionMapContextMenu = this.RepositorySessionJobContextMenu("Map", false);
            this._RepositoryContextMenu_SessionTableContextMenu = this.SessionTableContextMenu();
            this._UserActionHeaderContextMenu = this.UserStatActionHeaderContextMenu();
            this._UserActionTSBContextMenu = this.UserStatActionTSBContextMenu();
            this._UserActionProcessMapHeaderContextMenu = this.UserStatActionProcessMapHeaderContextMenu();
            this._UserActionProcessMapTSBContextMenu = this.UserStatActionProcessMapTSBContextMenu();

            // Load TreeView Explorers
            this.LoadRepositoryExplorer();
            // A full load happens unless the setting is exactly "true". The comparison is an
            // ordinal string compare, so a missing key (null), "True" or "TRUE" all take the
            // full-load branch.
            if (ConfigurationManager.AppSettings.Get("OnDemandLoad") != "true")
            {
                this.LoadSourcesExplorer();
            }
            else
            {
                // AfterExpand is hooked only in this branch, so expanding a node runs the
                // on-demand handler only when the tree was loaded on demand.
                this.LoadSourcesExplorerOnDemand();
                this.tvwSourcesExplorer.AfterExpand += new TreeViewEventHandler(this.tvwSourcesExplorer_AfterExpand);
            }

            // This item's Click is hooked again in InitializeMainMenuAndToolBar to
            // ToolStripMenuItem_Click, so a click there raises both handlers.
            this.pDMContentsAndIndexesToolStripMenuItem.Click += new EventHandler(this.pDMContentsAndIndexesToolStripMenuItem_Click);
            // These three items send their clicks to the shared menu handler, which tells them
            // apart by reference comparison against each field.
            this.toolStripMenuItemCreate.Click += new EventHandler(this.ToolStripMenuItem_Click);
            this.toolStripMenuItemChngPwd.Click += new EventHandler(this.ToolStripMenuItem_Click);
            this.toolStripMenuItemForgetUIDPWD.Click += new EventHandler(this.ToolStripMenuItem_Click);
            // TreeView Events
            this.tvwRepositoryExplorer.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwRepositoryExplorer_NodeMouseDoubleClick);
            // MouseDown is hooked alongside NodeMouseClick. MouseDown fires on any press, even off
            // a node, while NodeMouseClick fires only for a click on a node.
            this.tvwRepositoryExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwRepositoryExplorer_MouseEventHandler);
            // The label-edit pair fires before and after an in-place rename. The Before handler
            // can cancel the edit, and the After handler gets the new label, or null if the user
            // cancels.
            this.tvwRepositoryExplorer.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvwRepositoryExplorer_BeforeLabelEdit);
            this.tvwRepositoryExplorer.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvwRepositoryExplorer_AfterLabelEdit);
            this.tvwRepositoryExplorer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvwRepositoryExplorer_KeyDownEventHandler);
            // ItemDrag starts a drag from a node, and DragEnter lets the tree decide whether it
            // will accept data dragged over it.
            this.tvwRepositoryExplorer.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvwRepositoryExplorer_ItemDrag);
            this.tvwRepositoryExplorer.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvwRepositoryExplorer_DragEnter);

            this.tvwRepositoryExplorer.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tvwRepositoryExplorer_KeyUpEventHandler);
            this.tvwRepositoryExplorer.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwRepositoryExplorer_NodeMouseClick);
            // The sources tree gets its own set of handlers, separate from the repository tree's.
            // Its double-click uses the plain DoubleClick event, so it receives no node argument.
            this.tvwSourcesExplorer.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwSourcesExplorer_NodeMouseClick);
            this.tvwSourcesExplorer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tvwSourcesExplorer_MouseEventHandler);
            this.tvwSourcesExplorer.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.tvwSourcesExplorer_ItemDrag);
            this.tvwSourcesExplorer.DragEnter += new System.Windows.Forms.DragEventHandler(this.tvwSourcesExplorer_DragEnter);
            this.tvwSourcesExplorer.DoubleClick += new System.EventHandler(this.tvwSourcesExplorer_DoubleClickEvent);
            this.tvwSourcesExplorer.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvwSourcesExplorer_BeforeLabelEdit);
            this.tvwSourcesExplorer.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.tvwSourcesExplorer_AfterLabelEdit);
            this.tvwSourcesExplorer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvwSourcesExplorer_KeyDownEventHandler);

            // Stack Strip Events
            this.stackStripFoundation.DragEnter += new DragEventHandler(this.stackStrips_DragEnter);
            this.actionStackProfile.MouseDown += new MouseEventHandler(this.stackStripFoundation_MouseEventHandler);
            this.actionStackDomain.MouseDown += new MouseEventHandler(this.stackStripFoundation_MouseEventHandler);
            this.actionStackDomainStat.MouseDown += new MouseEventHandler(this.stackStripFoundation_MouseEventHandler);
            this.actionStackRelationship.MouseDown += new MouseEventHandler(this.stackStripFoundation_MouseEventHandler);
            this.actionStackFuzzyRelationship.MouseDown += new MouseEventHandler(this.stackStripFoundation_MouseEventHandler);
            this.actionStackStandardize.MouseDown += new MouseEventHandler(this.stackStripFoundation_MouseEventHandler);

            this.stackStripUserStats.DragEnter += new DragEventHandler(this.stackStrips_DragEnter);

            // Each Cyclone, address and duping group has two strips with separate DragEnter
            // handlers. One strip holds a single process item and the other holds its operations,
            // each with its own MouseDown handler.
            this.stackStripCycloneUserStatOperations.DragEnter += new DragEventHandler(this.stackStripCycloneUserStatOperations_DragEnter);

            this.stackStripCycloneProcesses.DragEnter += new DragEventHandler(this.stackStripCycloneProcesses_DragEnter);
            this.actionStackVELVIMEXRegEx.MouseDown += new MouseEventHandler(this.stackStripCyclone_MouseEventHandler);
            this.stackStripCycloneOperations.DragEnter += new DragEventHandler(this.stackStripCycloneOperations_DragEnter);
            this.actionStackFindReplace.MouseDown += new MouseEventHandler(this.stackStripCycloneOperations_MouseEventHandler);
            this.actionStackValidate.MouseDown += new MouseEventHandler(this.stackStripCycloneOperations_MouseEventHandler);
            this.actionStackTrimWhitespace.MouseDown += new MouseEventHandler(this.stackStripCycloneOperations_MouseEventHandler);
            this.actionStackCycloneStandardize.MouseDown += new MouseEventHandler(this.stackStripCycloneOperations_MouseEventHandler);
            this.actionStackCycloneJaroWinkler.MouseDown += new MouseEventHandler(this.stackStripCycloneOperations_MouseEventHandler);
            this.actionStackCycloneDoubleMetaphone.MouseDown += new MouseEventHandler(this.stackStripCycloneOperations_MouseEventHandler);
            this.actionStackCycloneNoAction.MouseDown += new MouseEventHandler(this.stackStripCycloneOperations_MouseEventHandler);

            this.stackStripAddressProcesses.DragEnter += new DragEventHandler(this.stackStripAddressProcesses_DragEnter);
            this.actionStackSatorieRegEx.MouseDown += new MouseEventHandler(this.stackStripAddress_MouseEventHandler);
            this.stackStripAddressOperations.DragEnter += new DragEventHandler(this.stackStripAddressOperations_DragEnter);
            this.actionStackAddress1.MouseDown += new MouseEventHandler(this.stackStripAddressOperations_MouseEventHandler);
            this.actionStackAddress2.MouseDown += new MouseEventHandler(this.stackStripAddressOperations_MouseEventHandler);
            this.actionStackCity.MouseDown += new MouseEventHandler(this.stackStripAddressOperations_MouseEventHandler);
            this.actionStackState.MouseDown += new MouseEventHandler(this.stackStripAddressOperations_MouseEventHandler);
            this.actionStackZipCode.MouseDown += new MouseEventHandler(this.stackStripAddressOperations_MouseEventHandler);
            this.actionStackNoAction.MouseDown += new MouseEventHandler(this.stackStripAddressOperations_MouseEventHandler);

            this.stackStripDupingProcessesSingleColumn.DragEnter += new DragEventHandler(this.stackStripDupingProcesses_DragEnter);
            // The single-column and concatenated duping groups are wired the same way but to
            // different handlers, so their items never share a handler even where the operations
            // look alike.
            this.actionStackDupingSingleColumnRegEx.MouseDown += new MouseEventHandler(this.stackStripDuping_MouseEventHandler);
            this.stackStripDupingSingleColumnOperations.DragEnter += new DragEventHandler(this.stackStripDupingOperations_DragEnter);
            this.actionStackSingleColumnMatch.MouseDown += new MouseEventHandler(this.stackStripDupingOperations_MouseEventHandler);
            this.actionStackSingleColumnFuzzy.MouseDown += new MouseEventHandler(this.stackStripDupingOperations_MouseEventHandler);

            this.stackStripDupingProcessesConcatenate.DragEnter += new DragEventHandler(this.stackStripConcatenatedDupingProcesses_DragEnter);
            this.actionStackDupingConcatenateRegEx.MouseDown += new MouseEventHandler(this.stackStripConcatenatedDuping_MouseEventHandler);
            this.stackStripDupingConcatenateOperations.DragEnter += new DragEventHandler(this.stackStripConcatenatedDupingOperations_DragEnter);
            this.actionStackConcatenatedMatch.MouseDown += new MouseEventHandler(this.stackStripConcatenatedDupingOperations_MouseEventHandler);
            this.actionStackConcatenatedFuzzy.MouseDown += new MouseEventHandler(this.stackStripConcatenatedDupingOperations_MouseEventHandler);

            // Map Action Lookups
            // Domain signature list
            VELVIMEXCommon.velvimexMapActionsStruct velvimexMapActionsList = default(VELVIMEXCommon.velvimexMapActionsStruct);
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.Profile;
            this.actionStackProfile.Tag = velvimexMapActionsList;
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.Domain;
            this.actionStackDomain.Tag = velvimexMapActionsList;
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.DomainStat;
            this.actionStackDomainStat.Tag = velvimexMapActionsList;
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.Relationship;
            this.actionStackRelationship.Tag = velvimexMapActionsList;
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.FuzzyRelationship;
            this.actionStackFuzzyRelationship.Tag = velvimexMapActionsList;
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.StandardizeRecommendation;
            this.actionStackStandardize.Tag = velvimexMapActionsList;
            // The single process item of each of the four Cyclone, address and duping groups is
            // tagged with a map action struct, like the foundation items.
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.VelvimexCyclone;
            this.actionStackVELVIMEXRegEx.Tag = velvimexMapActionsList;
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.VELVIMEXAddressCorrection;
            this.actionStackSatorieRegEx.Tag = velvimexMapActionsList;
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.VelvimexDupingSingleColumn;
            this.actionStackDupingSingleColumnRegEx.Tag = velvimexMapActionsList;
            velvimexMapActionsList.velvimexMapAction = (VelvimexMapAction)VelvimexMapAction.VelvimexDupingConcatenated;
            this.actionStackDupingConcatenateRegEx.Tag = velvimexMapActionsList;

            // Operation items are tagged with a bare VelvimexCycloneOperationType value instead of
            // the struct, so code that reads the Tag has to expect either type.
            this.actionStackFindReplace.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.FindReplace;
            this.actionStackValidate.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.Validate;
            this.actionStackTrimWhitespace.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.TrimWhiteSpace;
            this.actionStackCycloneStandardize.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.Standardize;
            this.actionStackCycloneJaroWinkler.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.JaroWinkler;
            this.actionStackCycloneDoubleMetaphone.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.DoubleMetaphone;
            // NoAction is the Tag on both this Cyclone item and actionStackNoAction in the address
            // group, so the Tag alone cannot tell those two apart; only the MouseDown handler each
            // one is wired to differs.
            this.actionStackCycloneNoAction.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.NoAction;

            this.actionStackAddress1.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.Address1;
            this.actionStackAddress2.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.Address2;
            this.actionStackCity.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.City;
            this.actionStackState.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.State;
            this.actionStackZipCode.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.ZipCode;
            this.actionStackNoAction.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.NoAction;

            // Match and fuzzy operations have separate enum values for the single-column and
            // concatenated groups, so each Tag also records which group the item belongs to.
            this.actionStackSingleColumnMatch.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.SingleColumnMatch;
            this.actionStackSingleColumnFuzzy.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.SingleColumnFuzzy;
            this.actionStackConcatenatedMatch.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.ConcatenatedMatch;
            this.actionStackConcatenatedFuzzy.Tag = (VelvimexCycloneOperationType)VelvimexCycloneOperationType.ConcatenatedFuzzy;
        }

        /// <summary>
        /// Initialies the tool bar controls
        /// </summary>
        private void InitializeToolBarControls()
        {
            // The add-connection and refresh buttons of the sources toolbar and the repository's refresh button are wired here.
            this.tsbAddSourceConnection.Click += new System.EventHandler(this.tsbAddSourceConnection_ClickEvent);
            // tsbRefreshSources and tsbRefresh are wired to separate handlers.
            this.tsbRefreshSources.Click += new EventHandler(this.tsbRefreshSources_ClickEvent);
            this.tsbRefresh.Click += new EventHandler(this.tsbRefresh_ClickEvent);
        }

        #region BackgroundWorker Code
        /// <summary>
        /// Initialize the background worker.
        /// </summary>
        private void InitializeJobBackgoundWorker()
        {
            // Setup the Job Background Worker Process
            this._JobBackgroundWorker = new BackgroundWorker();
            // BackgroundWorker runs DoWork on a thread-pool thread and raises RunWorkerCompleted
            // on the thread that called RunWorkerAsync. The form's controls may be touched safely
            // only in the completed handler. This method only creates and wires the worker and
            // does not start it.
            this._JobBackgroundWorker.DoWork += new DoWorkEventHandler(this.JobBackgroundWorker_DoWork);
            this._JobBackgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.JobBackgroundWorker_RunWorkerCompleted);
        }
        #endregion

        /// <summary>
        /// Initialize the Pane Toggle Controls
        /// </summary>
        private void InitializePaneToggleControls()
        {
            // Left Panel Toggle Initialiter and Event Listeners
            this.toolStripButtonRepository.Click += new System.EventHandler(this.ExplorerSourcesWindowToggle_Click);
            // The toolbar button and the minimize picture box for each explorer share one toggle
            // handler. SetLeftToolBarWindowState runs only after the wiring, to apply the starting
            // layout.
            this.toolStripButtonSources.Click += new System.EventHandler(this.ExplorerSourcesWindowToggle_Click);
            this.pbRepositoryMin.Click += new System.EventHandler(this.ExplorerSourcesWindowToggle_Click);
            this.pbSourcesMin.Click += new System.EventHandler(this.ExplorerSourcesWindowToggle_Click);
            this.SetLeftToolBarWindowState();

            // Right Panel Toggle Initialiter and Event Listeners
            this.toolStripButtonActions.Click += new System.EventHandler(this.ActionsWindowToggle_Click);
            this.pbDataActionsMin.Click += new System.EventHandler(this.ActionsWindowToggle_Click);
            // The right panel starts in the DataMap layout with the validate actions turned off.
            this.SetRightToolBarWindowState(VelvimexMapType.DataMap);
            this.setValidateActions(false);
            // The foundation and user action sections have their own collapse handlers, and these
            // keep the last expanded height in a field.
            this.pictureBoxFoundationActionMin.Click += new System.EventHandler(this.pictureBoxFoundationActionMin_Click);            
            this.pictureBoxUserActionMin.Click += new System.EventHandler(this.pictureBoxUserActionMin_Click);
            // The user-action container's Resize event is handled separately, so any size change
            // reaches splitContainerUserActionTools_Resize, including the changes that
            // pictureBoxUserActionMin_Click makes.
            this.splitContainerUserActionTools.Resize += new System.EventHandler(this.splitContainerUserActionTools_Resize);            

            // Bottom Panel Toggle Initialiter and Event Listeners
            this.toolStripButtonProperties.Click += new System.EventHandler(this.PropertiesWindowToggle_Click);
            // The bottom properties pane uses the same pattern, with a button and a picture box
            // sharing one toggle, followed by the initial state.
            this.pbPropertiesMin.Click += new System.EventHandler(this.PropertiesWindowToggle_Click);
            this.SetBottomToolBarWindowState();
        }

        /// <summary>
        /// Picture Box Foundation Patterns Ming System
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxFoundationActionMin_Click(object sender, EventArgs e)
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AMBeCartographyMain));

            // The height is saved before Panel2 is collapsed so that expanding can restore it. For
            // example, a 320-pixel container stores 320, and the next click sets the height back
            // to 320 before showing Panel2 again.
            if (!this.splitContainerFoundationFoundationActions.Panel2Collapsed)
            {
                this._FoundationActionsDefaultHeight = this.splitContainerFoundationFoundationActions.Height;
                this.splitContainerFoundationFoundationActions.Panel2Collapsed = true;
                // The icon changes with each state, so it always shows whether the panel is
                // collapsed.
                this.pictureBoxFoundationActionMin.Image = (System.Drawing.Image)Properties.Resources.collapsed;
            }
            else
            {
                this.splitContainerFoundationFoundationActions.Height = this._FoundationActionsDefaultHeight;
                this.splitContainerFoundationFoundationActions.Panel2Collapsed = false;
                this.pictureBoxFoundationActionMin.Image = (System.Drawing.Image)Properties.Resources.expanded;
            }
        }

        /// <summary>
        /// Picture Box Data Patterns Ming System
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxDataActionMin_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Picture Box User Patterns Ming System
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxUserActionMin_Click(object sender, EventArgs e)
        {
            // Collapsing shrinks the container to the header panel's height, leaving only the
            // header strip visible. For example, with a 28-pixel header and a 300-pixel container,
            // 300 is saved and the height becomes 28.
            if (!this.splitContainerUserActionTools.Panel2Collapsed)
            {
                // The header height is read before collapsing because the header is used as the
                // height of the collapsed container.
                int splitterHeight = this.panelUserStatsActionHeader.Height;
                this._UserActionsDefaultHeight = this.splitContainerUserActionTools.Height;
                this.splitContainerUserActionTools.Panel2Collapsed = true;
                this.splitContainerUserActionTools.Height = splitterHeight;
                this.pictureBoxUserActionMin.Image = (System.Drawing.Image)Properties.Resources.collapsed;
            }
            else
            {
                // On expand, the saved height is restored before Panel2 is shown again, so the
                // panel reappears at its previous size instead of the 28-pixel collapsed height.
                this.splitContainerUserActionTools.Height = this._UserActionsDefaultHeight;
                this.splitContainerUserActionTools.Panel2Collapsed = false;
                this.pictureBoxUserActionMin.Image = (System.Drawing.Image)Properties.Resources.expanded;
            }
        }

        /// <summary>
        /// Initialize the Properties Tab controls
        /// </summary>
        private void InitializePropetiesTabControls()
        {
            // The properties tab starts with no mode. Selecting is a cancelable event that fires
            // before the tab changes, so its handler can block the switch.
            this.FormatPropertiesTab(PropertyWindowMode.none);
            this.tcAdvancedProperties.Selecting += new TabControlCancelEventHandler(this.tcAdvancedProperties_Selected);
        }

        /// <summary>
        /// Initialie the session maps table controls
        /// </summary>
        private void InitializeSessionMapsTabControls()
        {
            // Selecting fires before the active desktop tab changes, so its handler runs while the
            // old tab is still the selected one.
            this.tcActiveDesktop.Selecting += new TabControlCancelEventHandler(this.tcActiveDesktop_Selecting);
        }

        /// <summary>
        /// Initialize the Main Menu and Tool bar controls
        /// </summary>
        private void InitializeMainMenuAndToolBar()
        {
            // All five menu items go to ToolStripMenuItem_Click, which picks the branch by
            // comparing the sender's reference with each field.
            this.ToolStripMenuItemExit.Click += new EventHandler(this.ToolStripMenuItem_Click);
            this.ToolStripMenuItemReplaceTypes.Click += new EventHandler(this.ToolStripMenuItem_Click);
            this.ToolStripMenuItemFindReplaceAdmin.Click += new EventHandler(this.ToolStripMenuItem_Click);
            this.ToolStripMenuItemConfigSetting.Click += new EventHandler(this.ToolStripMenuItem_Click);
            this.ToolStripMenuItemDeDupStandardize.Click += new EventHandler(this.ToolStripMenuItem_Click);

            // Save, Run and Stop share toolStripButton_Click, which changes the cursor and handles
            // errors for all three.
            this.toolStripButtonSave.Click += new EventHandler(this.toolStripButton_Click);
            this.toolStripButtonRun.Click += new EventHandler(this.toolStripButton_Click);
            this.toolStripButtonStop.Click += new EventHandler(this.toolStripButton_Click);

            this.toolStripMenuItemAboutUS.Click += new EventHandler(this.ToolStripMenuItem_Click);
            this.pDMContentsAndIndexesToolStripMenuItem.Click += new EventHandler(this.ToolStripMenuItem_Click);
            // Save and Run start disabled, so they stay unusable until something calls these
            // methods with true.
            this.ActivateSaveButton(false);
            this.ActivateRunButton(false);
        }

        /// <summary>
        /// Generic Tool Strip Menu Item Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The cast throws InvalidCastException if the sender is not a ToolStripMenuItem.
                // The exception is caught below and rethrown to the event dispatcher.
                ToolStripMenuItem btn = (ToolStripMenuItem)sender;

                // Equals on these items compares references, so only the exact field instance
                // matches a branch. An item that matches no branch does nothing.
                if (btn.Equals(this.ToolStripMenuItemExit))
                {
                    // Closing the main form shuts down the application's main window, and the form
                    // is then disposed.
                    this.Close();
                    this.Dispose();
                }
                else if (btn.Equals(this.ToolStripMenuItemReplaceTypes))
                {
                    // These items show an upgrade information message instead of doing any work.
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (btn.Equals(this.ToolStripMenuItemFindReplaceAdmin))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (btn.Equals(this.ToolStripMenuItemConfigSetting))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (btn.Equals(this.ToolStripMenuItemDeDupStandardize))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (btn.Equals(this.toolStripMenuItemCreate))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (btn.Equals(this.toolStripMenuItemChngPwd))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (btn.Equals(this.toolStripMenuItemForgetUIDPWD))
                {
                    MessageBox.Show("GoTO www.vendor.example \n Email: community@vendor.example \n Call: 555-010-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (btn.Equals(this.toolStripMenuItemAboutUS))
                {
                    // The About form is opened modelessly with Show, so the main form stays usable
                    // and every click opens another instance.
                    VELVIMEXHelp frmAbout = new VELVIMEXHelp();
                    frmAbout.Show();
                }
                else if (btn.Equals(this.pDMContentsAndIndexesToolStripMenuItem))
                {
                    // The help file path is built from the directory of the executing assembly.
                    // For example, an assembly at C:\App\Main.exe gives C:\App\PDM
                    // Help\VELVIMEXPredictiveDataManagement.chm.
                    string helpFile = "VELVIMEXPredictiveDataManagement.chm";
                    string fileName = helpFile;    // name of the file, not including path
                    string helpFileFolder = "PDM Help";    // name of the desired folder
                    // Location returns the assembly location as a plain file-system path, not in
                    // URI form.
                    String exePath = Assembly.GetExecutingAssembly().Location;
                    string applicationPath = Path.GetDirectoryName(exePath);
                    string helpFilePath = System.IO.Path.Combine(applicationPath, helpFileFolder);
                    string desiredPath = System.IO.Path.Combine(helpFilePath, fileName);

                    // TableOfContents opens the compiled help file at its contents page, with the
                    // main form as the parent.
                    HelpNavigator hn = HelpNavigator.TableOfContents;
                    System.Windows.Forms.Help.ShowHelp(this, desiredPath, hn);
                }
            }
            catch (Exception ex)
            {
                // The exception goes back to the WinForms event dispatcher, which reports it
                // through the application's unhandled-exception handling.
                throw ex;
            }
        }

        /// <summary>
        /// Generic Tool Strip Buttonm Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The wait cursor is reset in both the try block and the catch block. An exception
                // skips the reset at the end of the try block, so the catch block must reset it as
                // well.
                this.Cursor = Cursors.WaitCursor;
                ToolStripButton btn = (ToolStripButton)sender;

                if (btn.Equals(this.toolStripButtonSave))
                {
                    this.SaveTabInfo(this.tcActiveDesktop);
                }
                else if (btn.Equals(this.toolStripButtonRun))
                {
                    // Run clears the shared repository flag before running and enables Stop. Stop
                    // sets the flag and disables itself, so the flag is false while a run is
                    // allowed and true once Stop is pressed.
                    VelvimexRepository.SetFlag(false);
                    this.toolStripButtonStop.Enabled = true;
                    this.RunTabInfo(this.tcActiveDesktop);
                }
                else if (btn.Equals(this.toolStripButtonStop))
                {
                    VelvimexRepository.SetFlag(true);
                    this.toolStripButtonStop.Enabled = false;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Two messages from the Cyclone output table creator are matched exactly and
                // replaced with short prompts. Any other text, including a message worded slightly
                // differently, is shown as it is.
                if (ex.Message == "IVelvimexCycloneOutputTableCreator::Missing TableName value")
                {
                    MessageBox.Show("Missing Table Name value", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (ex.Message == "IVelvimexCycloneOutputTableCreator::Invalid TableName value")
                {
                    MessageBox.Show("Invalid Value in TableName", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the tab information.
        /// </summary>
        /// <param name="tc"> Tab Control</param>
        private void SaveTabInfo(TabControl tc)
        {
            // In a WinForms TabControl only the selected page reports Visible as true, so the save
            // usually reaches only the active tab. Only the page's direct children are checked, so
            // a panel nested inside another control is not found.
            foreach (TabPage tp in this.tcActiveDesktop.TabPages)
            {
                if (tp.Visible.Equals(true))
                {
                    foreach (Control control in tp.Controls)
                    {
                        // A session panel is checked before a data-map panel. A page holding both
                        // saves each one in control order.
                        if (control is SessionTabPagePanel)
                        {
                            SessionTabPagePanel ucSessionPanel = (SessionTabPagePanel)control;
                            ucSessionPanel.SaveSessionInfo();
                        }
                        else if (control is DataMapTabPagePanel)
                        {
                            DataMapTabPagePanel ucDataMapPanel = (DataMapTabPagePanel)control;
                            ucDataMapPanel.SaveMapInfo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Run the tab information.
        /// </summary>
        /// <param name="tc"> Tab Control</param>
        private void RunTabInfo(TabControl tc)
        {
            // The run walks the pages in the same way as the save and calls the run method of each
            // session or data-map panel directly on the page.
            foreach (TabPage tp in this.tcActiveDesktop.TabPages)
            {
                if (tp.Visible.Equals(true))
                {
                    foreach (Control control in tp.Controls)
                    {
                        if (control is SessionTabPagePanel)
                        {
                            SessionTabPagePanel ucSessionPanel = (SessionTabPagePanel)control;
                            ucSessionPanel.RunSessionInfo();
                        }
                        else if (control is DataMapTabPagePanel)
                        {
                            DataMapTabPagePanel ucDataMapPanel = (DataMapTabPagePanel)control;
                            ucDataMapPanel.RunMapInfo();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Activates the save button.
        /// </summary>
        /// <param name="isSave">A value indicating whether to save.</param>
        private void ActivateSaveButton(bool isSave)
        {
            // The button is looked up by name, so renaming it in the designer makes the lookup
            // return null and this line throw.
            this.toolStripStandardMain.Items["toolStripButtonSave"].Enabled = isSave;
        }

        /// <summary>
        /// Activates the run button.
        /// </summary>
        /// <param name="isRun">A value indicating whether to run.</param>
        private void ActivateRunButton(bool isRun)
        {
            // Enabling Run also disables Stop, so Stop is available only after a run has been
            // started. Disabling Run leaves Stop unchanged.
            this.toolStripStandardMain.Items["toolStripButtonRun"].Enabled = isRun;  
            if (isRun)
            {
                this.toolStripStandardMain.Items["toolStripButtonStop"].Enabled = false;
            }
        }

        /// <summary>
        /// Load the specified nodes into the view.
        /// </summary>
        private void LoadRepositoryExplorer()
        {
            try
            {
                #region Load Project Root Node
                // Load the root node and its sessions
                TreeNode rootNode = this.AddNode(this.tvwRepositoryExplorer, (object)"Root", this._factory.Database.Name);
                rootNode.ContextMenuStrip = this._RepositoryContextMenu_Root;
                #endregion

                #region Load Projects and Sessions To Root Node
                TreeNode projectNode = new TreeNode();
                TreeNode sessionNode = new TreeNode();
                // CycOutputValue is set on the repository singleton before any project or session
                // node is built.
                VelvimexRepository.Instance.CycOutputValue = cycoutput();
                TreeNode sessionMapRootNode;

                // Each project node goes directly under the root, and each session node goes under
                // its project.
                foreach (IVelvimexProject project in this._repository.Projects)
                {
                    projectNode = this.AddNode(this.tvwRepositoryExplorer, rootNode, project, project.Name, 1);
                    projectNode.ContextMenuStrip = this._RepositoryContextMenu_Project;

                    foreach (IVelvimexSession session in project.Sessions)
                    {
                        // Every session gets a "Maps" child that carries the same session object,
                        // so code that handles the Maps node can reach the session from it.
                        sessionNode = this.AddNode(this.tvwRepositoryExplorer, projectNode, session, session.Name, 2);
                        sessionNode.ContextMenuStrip = this._RepositoryContextMenu_Session;

                        // Create Maps Node under each Session
                        sessionMapRootNode = this.AddNode(this.tvwRepositoryExplorer, sessionNode, session, "Maps", 7);
                        sessionMapRootNode.ContextMenuStrip = this._RepositorySessionMapContextMenu_Root;

                        // Add all the maps that were inside of the session
                        this.LoadRepositorySessionMaps(sessionMapRootNode);

                        // Loads Criteria/Sources
                        this.LoadRepositorySessionSources(sessionNode);
                    }
                }

                // Only the root is expanded, so projects are visible when the form opens while
                // their sessions stay collapsed.
                rootNode.Expand();
                #endregion
            }
            catch (Exception ex)
            {
                // Any failure while the tree is built goes to the caller, so the tree may be left
                // partly filled.
                throw ex;
            }
        }
    }
}
