/*
 * Runs the main form's right-click menus for the repository and sources trees, and sets which side
 * panes are shown or collapsed. Each menu handler picks a branch by the clicked item's Text or
 * Tag. It reads the selected tree node's Tag to get the session, map or source object, acts on it,
 * and then reloads or reselects tree nodes. Copy and Paste share the _IAMBMapCopy field: Copy
 * fills it and swaps the map-node menus to a paste-enabled variant, and Paste uses it, clears it
 * and swaps the menus back. Toggle handlers set boolean pane flags, and a matching
 * SetXToolBarWindowState method turns those flags into panel and toolbar-button states.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;

using TelraVia;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business.Common;

using VELVIMEX.Business.UI;
using System.Diagnostics;
using DataBaseEnumeration;
using VELVIMEX.Business;
using DataProvider;


namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : Form
    {
        /// <summary>
        /// Handles all item events for the repository explorer context menu,
        /// including map Copy/Paste
        /// </summary>
        private void RepositorySessionJobContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // One try/catch/finally covers every branch, so any exception becomes a message box
            // and the finally block restores the cursor that a branch may have set to WaitCursor.
            try
            {
                // The menu is closed before any work starts, so it does not stay painted over the
                // tree while a save, reload or message box runs.
                ContextMenuStrip contextMenu = ((ContextMenuStrip)sender);
                contextMenu.Close();

                IVelvimexSession velvimexSession;
                IVelvimexMap velvimexMap;

                // Items are matched on Text first; an item whose Text matches none of these
                // branches falls through to the Tag comparisons for Copy, Paste and Open further
                // down.
                if (e.ClickedItem.Text.Equals("Add Data Map"))
                {

                    this.Cursor = Cursors.WaitCursor;

                    // A new data map is created only under a session node; on any other node
                    // nothing happens, and the cursor is still reset in finally.
                    if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexSession)
                    {
                        velvimexSession = (IVelvimexSession)tvwRepositoryExplorer.SelectedNode.Tag;
                        // The new map gets its session's ID, a default name and the DataMap type,
                        // and is saved before it is added to the session's Maps collection.
                        velvimexMap = velvimexSession.CreateMap();
                        velvimexMap.SessionID = velvimexSession.SessionID;
                        velvimexMap.Name = "New Data Map";
                        velvimexMap.MapType = VelvimexMapType.DataMap;
                        velvimexMap.Save();
                        // The Rename branch sets this flag to false before making the same
                        // SelectMapNode(map, true) call, so the flag is what tells a freshly added
                        // map apart from a rename.
                        _newnode = true;
                        velvimexSession.Maps.Add(velvimexMap);
                        // The whole explorer is reloaded so the new map has a node, then the
                        // selected node is expanded and the new map's node is selected.
                        LoadRepositoryExplorer();
                        tvwRepositoryExplorer.SelectedNode.Expand();
                        SelectMapNode(velvimexMap, true);

                    }
                }
                else if (e.ClickedItem.Text.Equals("Add Process Map"))
                {
                    // This branch and the next three Add branches create nothing; each one only
                    // shows the same upgrade information box.
                    MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (e.ClickedItem.Text.Equals("Add Address Map"))
                {
                    MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else if (e.ClickedItem.Text.Equals("Add De-Duping Single Column Map"))
                {
                    MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (e.ClickedItem.Text.Equals("Add De-Duping Concatenated Map"))
                {
                    MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (e.ClickedItem.Text.Equals("Rename"))
                {
                    // Rename acts only when the selected node carries a map; on other nodes the
                    // click does nothing.
                    if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexMap)
                    {
                        _newnode = false;
                        velvimexMap = (IVelvimexMap)tvwRepositoryExplorer.SelectedNode.Tag;
                        SelectMapNode(velvimexMap, true);
                    }
                }
                else if (e.ClickedItem.Text.Equals("Delete"))
                {
                    this.Cursor = Cursors.WaitCursor;

                    // Once the node is deleted, each new-map counter is reduced by one whenever
                    // its matching save flag is false. For example, countNewProcessMap of 3 with
                    // saveProcessMap false becomes 2. The Open branch compares countNewProcessMap
                    // against countSaveProcessMap.
                    DeleteMapNode(tvwRepositoryExplorer.SelectedNode);
                    if (!saveProcessMap)
                    {
                        countNewProcessMap = countNewProcessMap - 1;
                    }
                    if (!saveAddressMap)
                    {
                        countNewAddressMap = countNewAddressMap - 1;
                    }
                }
                else if (e.ClickedItem.Text.Equals(""))
                {
                    return;
                }
                else if (e.ClickedItem.Tag.Equals("Copy"))
                {
                    // DoEvents lets pending window messages, such as the repaint after the menu
                    // closes, run before the cursor changes and the clone is made.
                    System.Windows.Forms.Application.DoEvents();
                    this.Cursor = Cursors.WaitCursor;

                    if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexMap)
                    {
                        velvimexMap = (IVelvimexMap)tvwRepositoryExplorer.SelectedNode.Tag;
                        // The clone is what Paste later saves, so the original map object is not
                        // changed by the rename and re-parenting done at paste time.
                        _IAMBMapCopy = velvimexMap.Clone();

                        // Walks the tree root, then sources, then session, then map nodes. Only
                        // the session whose ID equals the copied map's parent session gets its map
                        // nodes' menus rebuilt with the paste flag set to true. The cast assumes
                        // every node at the session depth carries an IVelvimexSession tag.
                        foreach (TreeNode rootNode in tvwRepositoryExplorer.Nodes)
                        {
                            foreach (TreeNode sourcesNode in rootNode.Nodes)
                            {
                                foreach (TreeNode sessionNode in sourcesNode.Nodes)
                                {
                                    velvimexSession = (IVelvimexSession)sessionNode.Tag;
                                    if (velvimexSession.SessionID.Equals(velvimexMap.Parent.SessionID))
                                    {
                                      
                                        foreach (TreeNode mapNode in sessionNode.Nodes)
                                        {
                                            // A fresh menu is built for each map node, so the
                                            // field ends up holding only the last menu created.
                                            _RepositorySessionMapContextMenu_Root = RepositorySessionJobContextMenu("Maps", true);
                                            mapNode.ContextMenuStrip = _RepositorySessionMapContextMenu_Root;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else if (e.ClickedItem.Tag.Equals("Paste"))
                {
                    // Paste acts only on a session node; the copied map is attached to that
                    // session, which need not be the one it was copied from.
                    if (tvwRepositoryExplorer.SelectedNode.Tag is IVelvimexSession)
                    {
                        velvimexSession = (IVelvimexSession)tvwRepositoryExplorer.SelectedNode.Tag;
                        // The current map type is cleared because no map is open after a paste;
                        // the Actions toggle passes this value on.
                        _curVELVIMEXMapType = VelvimexMapType.None;

                        // When nothing was copied, the paste itself is skipped, but the menu reset
                        // below still runs.
                        if (_IAMBMapCopy != null)
                        {
                            // The clone is moved to the target session by taking its SessionID and
                            // its Sources, and is renamed with a prefix, so "Customer Map" becomes
                            // "Copy of Customer Map". It is then saved as its own map.
                            _IAMBMapCopy.SessionID = velvimexSession.SessionID;
                            _IAMBMapCopy.Parent.Sources = velvimexSession.Sources;
                            _IAMBMapCopy.Name = "Copy of " + _IAMBMapCopy.Name;
                            _IAMBMapCopy.Save();

                            // Only the selected session node's map children are reloaded, not the
                            // whole explorer as in Add Data Map.
                            velvimexSession.Maps.Add(_IAMBMapCopy);
                            LoadRepositorySessionMaps(tvwRepositoryExplorer.SelectedNode);

                            // Passes false here, while Add Data Map and Rename pass true.
                            SelectMapNode(_IAMBMapCopy, false);

                            // Clearing the field means a second Paste without a new Copy only
                            // resets the menus.
                            _IAMBMapCopy = null;
                        }
                        //Reset Right Click menu again
                        foreach (TreeNode rootNode in tvwRepositoryExplorer.Nodes)
                        {
                            foreach (TreeNode sourcesNode in rootNode.Nodes)
                            {
                                foreach (TreeNode sessionNode in sourcesNode.Nodes)
                                {
                                    foreach (TreeNode mapNode in sessionNode.Nodes)
                                    {
                                        _RepositorySessionMapContextMenu_Root = RepositorySessionJobContextMenu("Maps", false);
                                        mapNode.ContextMenuStrip = _RepositorySessionMapContextMenu_Root;
                                    }
                                }
                            }
                        }
                        
                    }
                }
                else if (e.ClickedItem.Tag.Equals("Open"))
                {
                    TreeNode mapNode = tvwRepositoryExplorer.SelectedNode;

                    // Open needs a map node whose parent node is a session; any other selection is
                    // ignored.
                    if ((mapNode.Tag is IVelvimexMap) && (mapNode.Parent.Tag is IVelvimexSession))
                    {
                        velvimexSession = (IVelvimexSession)mapNode.Parent.Tag;
                        velvimexMap = (IVelvimexMap)mapNode.Tag;

                        // The opened map's ID is kept in _selectedMapID for code outside this
                        // handler.
                        _selectedMapID = velvimexMap.MapID;

                        if (velvimexMap.MapType.Equals(VelvimexMapType.DataMap))
                        {
                            // Thresholds are read from app settings on every open. A missing key
                            // gives null, which Convert.ToInt32 turns into 0, and a non-numeric
                            // value throws FormatException into the outer catch.
                            VelvimexRepository.Instance.iThreshHold = Convert.ToInt32(ConfigurationManager.AppSettings.Get("ThresholdValue"));
                            VelvimexRepository.Instance.iDmnThreshHold = Convert.ToInt32(ConfigurationManager.AppSettings.Get("DmnThresholdValue"));
                            VelvimexRepository.Instance.iRelThreshHold = Convert.ToInt32(ConfigurationManager.AppSettings.Get("RelThresholdValue"));
                            VelvimexRepository.Instance.iFRelThreshHold = Convert.ToInt32(ConfigurationManager.AppSettings.Get("FRelThresholdValue"));

                           

                            // Output status is true only when the new and saved process-map counts
                            // match and the map has at least one column action. For example,
                            // counts 2 and 2 with 5 actions give true, while the same counts with
                            // 0 actions give false.
                            if (countNewProcessMap.Equals(countSaveProcessMap) && velvimexMap.MapColumnActions.Count > 0)
                            {
                                VelvimexRepository.Instance.CycloneOutputStatus = true;
                            }
                            else
                            {
                                VelvimexRepository.Instance.CycloneOutputStatus = false;
                            }


                            // The tab is loaded before the map type is set to DataMap and before the
                            // fuzzy-relationship settings below are assigned, so LoadDataMapTab
                            // sees the values left over from the previous open.
                            LoadDataMapTab(velvimexMap, velvimexSession, mapNode);
                            _curVELVIMEXMapType = VelvimexMapType.DataMap;

                            VelvimexRepository.Instance.DupingCheck = false;
                            VelvimexRepository.Instance.MatchThesholdFuzzyRel = Convert.ToDouble(ConfigurationSettings.AppSettings.Get("FuzzyRelationshipMatchThreshold"));
                            VelvimexRepository.Instance.IgnoreCaseFuzzyRel = Convert.ToBoolean(ConfigurationSettings.AppSettings.Get("FuzzyRelationshipMatchIgnoreCase"));
                            VelvimexRepository.Instance.IsRelationshipCheck = Convert.ToBoolean(ConfigurationSettings.AppSettings.Get("IsRelationship"));
                            VelvimexRepository.Instance.IsDomainRelationShip = Convert.ToBoolean(ConfigurationSettings.AppSettings.Get("IsDomainRelationship"));
                            VelvimexRepository.Instance.IsDomainFuzzyRelationShip = Convert.ToBoolean(ConfigurationSettings.AppSettings.Get("IsDomainFuzzyRelationship"));
                        }
                        else if (velvimexMap.MapType.Equals(VelvimexMapType.DupingSingleColumnMap))
                        {
                            // Every other map type only shows the upgrade information box and
                            // opens nothing.
                            MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (velvimexMap.MapType.Equals(VelvimexMapType.DupingConcatenatedMap))
                        {
                            MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (velvimexMap.MapType.Equals(VelvimexMapType.ProcessMap))
                        {
                            MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else if (velvimexMap.MapType.Equals(VelvimexMapType.AddressMap))
                        {
                            MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
            catch (Exception excep)
            {
                // The error is shown to the user and not rethrown, so a failed save or config read
                // leaves the tree as it was after the last step that succeeded.
                MessageBox.Show(excep.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {

                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Builds a new menu on each call, with a single Filter item wired to the session handler
        /// below.
        /// </summary>
        private ContextMenuStrip SessionTableContextMenu()
        {
            ContextMenuStrip SessionMenu = new ContextMenuStrip();
            SessionMenu.ItemClicked += new ToolStripItemClickedEventHandler(SessionContextMenuContextMenu_ItemClicked);

            ToolStripMenuItem mnuFilter = new ToolStripMenuItem("Filter");

            SessionMenu.Items.AddRange(new ToolStripItem[] { mnuFilter });

            return SessionMenu;
        }

        private void SessionContextMenuContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ContextMenuStrip contextMenu = ((ContextMenuStrip)sender);
                contextMenu.Close();

                if (e.ClickedItem.Text.Equals("Filter"))
                {
                    // The session is looked up from the selected node; the filter opens only for a
                    // session whose ID is above zero.
                    IVelvimexSession session = FindSourcesSession(tvwRepositoryExplorer.SelectedNode);

                    if (session.SessionID > 0)
                    {
                        // The comparison with "view" is exact and case-sensitive, so any other
                        // ViewType, including null, takes the table path.
                        if (VelvimexRepository.Instance.ViewType != "view")
                        {
                            // GetVelvimexSessionObject is called once for the type test and again
                            // for the cast, so it must return an object of the same kind both
                            // times.
                            if (VelvimexSessionSourceParser.GetVelvimexSessionObject(tvwRepositoryExplorer.SelectedNode, session) is IVelvimexSessionTable)
                            {
                                IVelvimexSessionTable table = (IVelvimexSessionTable)VelvimexSessionSourceParser.GetVelvimexSessionObject(tvwRepositoryExplorer.SelectedNode, session);
                                // The filter dialog is modal and gets the form's _factory together
                                // with the table; control returns here only after the dialog
                                // closes.
                                VELVIMEXSessionsFilter sessionFilter = new VELVIMEXSessionsFilter(_factory, table);
                                sessionFilter.ShowDialog();
                            }
                        }
                        else
                        {
                            // When the object is not a view, nothing is shown.
                            if (VelvimexSessionSourceParser.GetVelvimexSessionObject(tvwRepositoryExplorer.SelectedNode, session) is IVelvimexSessionView)
                            {
                                IVelvimexSessionView view = (IVelvimexSessionView)VelvimexSessionSourceParser.GetVelvimexSessionObject(tvwRepositoryExplorer.SelectedNode, session);
                                VELVIMEXSessionsFilterView viewFilter = new VELVIMEXSessionsFilterView(_factory, view);
                                viewFilter.ShowDialog();
                            }
                        }
                    }
                }

            }
            catch (Exception excep)
            {
                // Errors from the lookup or the dialogs are shown and swallowed here.
                MessageBox.Show(excep.Message, "VELVIMEX eCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {

                // The cursor is reset even though this handler never sets it, which keeps it in
                // the same state as the other handlers.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sources context menu
        /// </summary>
        private ContextMenuStrip SourcesContextMenu(string velvimexObject)
        {
            // A "Sources" argument, matched exactly, gives a menu with only Add Source; any other
            // string gives Rename and Delete. The Rename and Delete items are created in both
            // cases.
            ContextMenuStrip SourceMenu = new ContextMenuStrip();
            SourceMenu.ItemClicked += new ToolStripItemClickedEventHandler(SourcesExplorerContextMenu_ItemClicked);

            ToolStripMenuItem mnuDelete = new ToolStripMenuItem("Delete");
            ToolStripMenuItem mnuRename = new ToolStripMenuItem("Rename");
            ToolStripMenuItem mnuAddSource;

            if (velvimexObject.Equals("Sources"))
            {
                mnuAddSource = new ToolStripMenuItem("Add Source");
                SourceMenu.Items.AddRange(new ToolStripItem[] { mnuAddSource });
            }
            else
            {
                SourceMenu.Items.AddRange(new ToolStripItem[] { mnuRename, mnuDelete });
            }

            return SourceMenu;
        }

        /// <summary>
        /// Handles all item events for the Sources Context menu.
        /// </summary>
        private void SourcesExplorerContextMenu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            try
            {
                ContextMenuStrip contextMenu = ((ContextMenuStrip)sender);
                contextMenu.Close();

                if (e.ClickedItem.Text.Equals("Rename"))
                {
                    // The flag is cleared before the type test, so it becomes false even when the
                    // selected node is not a source.
                    _newnode = false;

                    if (tvwSourcesExplorer.SelectedNode.Tag is IVelvimexSource)
                    {
                        IVelvimexSource velvimexSource = (IVelvimexSource)tvwSourcesExplorer.SelectedNode.Tag;
                        SelectSourceNode(velvimexSource, true);
                    }
                }
                else if (e.ClickedItem.Text.Equals("Delete"))
                {
                    // Delete passes the selected node on with no type check here; DeleteSourceNode
                    // gets whatever node is selected.
                    DeleteSourceNode(tvwSourcesExplorer.SelectedNode);
                }
                else if (e.ClickedItem.Text.Equals("Add Source"))
                {
                    // The flag is set to true before a new source connection is added, the same as
                    // Add Data Map does before selecting its new node.
                    _newnode = true;
                    if (sender is ContextMenuStrip)
                    {
                        AddBuildSourceConnection();
                    }
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, "VELVIMEX eCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }



        #region  Job Executor

        private void JobBackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        /// <summary>
        /// An error is shown with its full ToString text, including the stack trace. Cancellation
        /// and normal completion both end without further action.
        /// </summary>
        private void JobBackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MessageBox.Show("" + e.Error.ToString());
            }
            else if (e.Cancelled)
            {
                return;
            }
        }
        #endregion

        /// <summary>
        /// Minimise picture boxes set a pane flag to false and toolbar buttons set it to true.
        /// Senders are matched by control Name, so the designer names must stay unique.
        /// </summary>
        private void ExplorerSourcesWindowToggle_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is PictureBox)
                {
                    PictureBox pb = ((PictureBox)sender);

                    if (pb.Name.Equals(this.pbRepositoryMin.Name))
                    {
                        _isRepositoryMax = false;
                    }
                    else if (pb.Name.Equals(this.pbSourcesMin.Name))
                    {
                        _isSourcesMax = false;
                    }
                }
                else if (sender is ToolStripButton)
                {
                    ToolStripButton tsb = ((ToolStripButton)sender);

                    if (tsb.Name.Equals(this.toolStripButtonRepository.Name))
                    {
                        _isRepositoryMax = true;
                    }
                    else if (tsb.Name.Equals(this.toolStripButtonSources.Name))
                    {
                        _isSourcesMax = true;
                    }
                }
                // The layout is reapplied even when the sender matched nothing; in that case it
                // only redraws the current state.
                SetLeftToolBarWindowState();

            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// Turns the two flags into one of four layouts. With repository true and sources false,
        /// the left toolbar shows only the Sources button and the lower split panel is collapsed.
        /// With both false, the whole left side of splitContainerMAIN is collapsed and both buttons
        /// are shown.
        /// </summary>
        private void SetLeftToolBarWindowState()
        {
            if (_isRepositoryMax.Equals(true) && _isSourcesMax.Equals(true))
            {
                // With both panes open the left toolbar is hidden, so the visibility of its
                // buttons does not matter here.
                toolStripContainerAMBeCart.LeftToolStripPanelVisible = false;

                splitContainerSubMainLeft.Panel1Collapsed = false;
                splitContainerSubMainLeft.Panel2Collapsed = false;
                splitContainerMAIN.Panel1Collapsed = false;
            }
            else if (_isRepositoryMax.Equals(true) && _isSourcesMax.Equals(false))
            {
                toolStripContainerAMBeCart.LeftToolStripPanelVisible = true;
                toolStripButtonRepository.Visible = false;
                toolStripButtonSources.Visible = true;

                splitContainerSubMainLeft.Panel1Collapsed = false;
                splitContainerSubMainLeft.Panel2Collapsed = true;
                splitContainerMAIN.Panel1Collapsed = false;
            }
            else if (_isRepositoryMax.Equals(false) && _isSourcesMax.Equals(true))
            {
                toolStripContainerAMBeCart.LeftToolStripPanelVisible = true;
                toolStripButtonRepository.Visible = true;
                toolStripButtonSources.Visible = false;

                splitContainerSubMainLeft.Panel1Collapsed = true;
                splitContainerSubMainLeft.Panel2Collapsed = false;
                splitContainerMAIN.Panel1Collapsed = false;
            }
            else if (_isRepositoryMax.Equals(false) && _isSourcesMax.Equals(false))
            {
                toolStripContainerAMBeCart.LeftToolStripPanelVisible = true;

                splitContainerSubMainLeft.Panel1Collapsed = true;
                splitContainerSubMainLeft.Panel2Collapsed = true;
                toolStripButtonRepository.Visible = true;
                toolStripButtonSources.Visible = true;
                splitContainerMAIN.Panel1Collapsed = true;
            }
        }

        /// <summary>
        /// Only the actions minimise box and the actions toolbar button change the flag; any other
        /// sender still reapplies the current state.
        /// </summary>
        private void ActionsWindowToggle_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is PictureBox)
                {
                    PictureBox pb = ((PictureBox)sender);

                    if (pb.Name.Equals(this.pbDataActionsMin.Name))
                    {
                        _isActionsMax = false;
                    }
                }
                else if (sender is ToolStripButton)
                {
                    ToolStripButton tsb = ((ToolStripButton)sender);

                    if (tsb.Name.Equals(this.toolStripButtonActions.Name))
                    {
                        _isActionsMax = true;
                    }
                }
                // Passes the current map type, so showing the actions pane with no data map open
                // (for example, None after a paste) shows none of the action panels.
                SetRightToolBarWindowState(_curVELVIMEXMapType);

            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// When the pane is open, only DataMap changes the action panels. DataMap docks its panel
        /// at the top and hides and undocks the others. The other four named types only show the
        /// upgrade box. None matches no branch, so panel visibility is left as it was.
        /// </summary>
        private void SetRightToolBarWindowState(VelvimexMapType mapType)
        {
            if (_isActionsMax.Equals(true))
            {
                toolStripContainerSubMainRightRight.RightToolStripPanelVisible = false;

                splitContainerSubMainRight_Top.Panel2Collapsed = false;

                if (mapType.Equals(VelvimexMapType.DataMap))
                {
                    // Sets the current type to DataMap here as well, so callers that pass DataMap
                    // directly also update it.
                    _curVELVIMEXMapType = VelvimexMapType.DataMap;

                    panelDataMapActions.Visible = true;
                    // Docking the panel to the top and bringing it to the front keeps it above the
                    // hidden panels in the container's z-order.
                    panelDataMapActions.Dock = DockStyle.Top;
                    panelDataMapActions.BringToFront();

                    panelProcessMapActions.Visible = false;
                    panelProcessMapActions.Dock = DockStyle.None;
                    panelProcessMapActions.SendToBack();

                    panelAddressMapActions.Visible = false;
                    panelAddressMapActions.Dock = DockStyle.None;
                    panelAddressMapActions.SendToBack();

                    panelDupingSingleColumnMapActions.Visible = false;
                    panelDupingSingleColumnMapActions.Dock = DockStyle.None;
                    panelDupingSingleColumnMapActions.SendToBack();

                    panelDupingConcatenateMapActions.Visible = false;
                    panelDupingConcatenateMapActions.Dock = DockStyle.None;
                    panelDupingConcatenateMapActions.SendToBack();

                }
                else if (mapType.Equals(VelvimexMapType.DupingSingleColumnMap))
                {
                    MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (mapType.Equals(VelvimexMapType.DupingConcatenatedMap))
                {
                    MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else if (mapType.Equals(VelvimexMapType.ProcessMap))
                {
                    MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                }
                else if (mapType.Equals(VelvimexMapType.AddressMap))
                {
                    MessageBox.Show("GoTO www.profiler-edition.example \n Email: community@profiler-edition.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            else if (_isActionsMax.Equals(false))
            {
                // Closing the pane shows the right toolbar, so its button can reopen the pane, and
                // collapses the actions panel.
                toolStripContainerSubMainRightRight.RightToolStripPanelVisible = true;

                splitContainerSubMainRight_Top.Panel2Collapsed = true;

            }

        }

        /// <summary>
        /// Same pattern as the other toggles: the minimise box clears the flag, the toolbar button
        /// sets it, and the layout is reapplied.
        /// </summary>
        private void PropertiesWindowToggle_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender is PictureBox)
                {
                    PictureBox pb = ((PictureBox)sender);

                    if (pb.Name.Equals(this.pbPropertiesMin.Name))
                    {
                        _isPropertiesMax = false;
                    }
                }
                else if (sender is ToolStripButton)
                {
                    ToolStripButton tsb = ((ToolStripButton)sender);

                    if (tsb.Name.Equals(this.toolStripButtonProperties.Name))
                    {
                        _isPropertiesMax = true;
                    }
                }
                SetBottomToolBarWindowState();
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }


        /// <summary>
        /// When the flag is true the properties panel is shown and its toolbar hidden; when false
        /// the panel is collapsed and the bottom toolbar is shown so it can be reopened.
        /// </summary>
        private void SetBottomToolBarWindowState()
        {
            if (_isPropertiesMax.Equals(true))
            {
                this.toolStripContainerSubMainRight.BottomToolStripPanelVisible = false;
                this.splitContainerSubMainRight.Panel2Collapsed = false;
            }
            else if (_isPropertiesMax.Equals(false))
            {
                this.toolStripContainerSubMainRight.BottomToolStripPanelVisible = true;
                this.splitContainerSubMainRight.Panel2Collapsed = true;
            }
        }

        /// <summary>
        /// Adds a root node unless a root node with an equal Tag already exists, in which case that
        /// node is returned and the new one is dropped. Callers therefore always get a node to
        /// attach children to.
        /// </summary>
        public TreeNode AddNode(TreeView paneTreeView, object nodeTag, string nodeDesc)
        {
            try
            {
                TreeNode newNode = new TreeNode(nodeDesc);
                newNode.Tag = nodeTag;

                return NodeTagExist(paneTreeView, newNode);

            }
            catch (Exception excep)
            {
                throw excep;
            }
        }

        /// <summary>
        /// Setting both image indexes keeps the node's icon the same when it is selected.
        /// </summary>
        private TreeNode AddNode(TreeView paneTreeView, TreeNode parentNode, object nodeTag, string nodeDesc, int imageIndex)
        {
            try
            {
                TreeNode newNode = new TreeNode(nodeDesc);
                newNode.ImageIndex = imageIndex;
                newNode.SelectedImageIndex = imageIndex;
                newNode.Tag = nodeTag;

                return NodeTagExist(paneTreeView, parentNode, newNode);
            }
            catch (Exception excep)
            {
                throw excep;
            }
        }

        /// <summary>
        /// Same as the overload above but with no image index, so the tree's default image is used.
        /// </summary>
        private TreeNode AddNode(TreeView paneTreeView, TreeNode parentNode, object nodeTag, string nodeDesc)
        {
            try
            {
                TreeNode newNode = new TreeNode(nodeDesc);
                newNode.Tag = nodeTag;

                return NodeTagExist(paneTreeView, parentNode, newNode);
            }
            catch (Exception excep)
            {
                throw excep;
            }
        }

        /// <summary>
        /// Only top-level nodes are searched and the first Tag match is returned. Tags are compared
        /// with Equals, which is reference equality unless the tag type overrides it, and a root
        /// node with a null Tag throws here.
        /// </summary>
        private TreeNode NodeTagExist(TreeView paneTreeView, TreeNode node)
        {
            foreach (TreeNode node1 in paneTreeView.Nodes)
            {
                if (node1.Tag.Equals(node.Tag))
                    return node1;
            }
            paneTreeView.Nodes.Add(node);
            return node;
        }

        /// <summary>
        /// Only the direct children of parentNode are searched, comparing GetNodeID values rather
        /// than Tags, so two different objects with the same ID count as one node.
        /// </summary>
        private TreeNode NodeTagExist(TreeView paneTreeView, TreeNode parentNode, TreeNode node)
        {
            foreach (TreeNode node1 in parentNode.Nodes)
            {
                if (GetNodeID(node1).Equals(GetNodeID(node)))
                    return node1;
            }
            parentNode.Nodes.Add(node);
            return node;
        }
    }
}
