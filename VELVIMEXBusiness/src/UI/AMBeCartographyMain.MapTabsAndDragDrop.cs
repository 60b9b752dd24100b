/*
 * Manages the tabs of the main desktop TabControl, the optional pages of the advanced-properties
 * TabControl, and the drags that start from the form's trees and tool strips. Each map gets at
 * most one desktop tab. The tab's name is built from its project, session and map IDs, and every
 * find, rename, close and count goes through that name; finding a tab also selects it. Opening or
 * entering a map tab calls setValidateActions, which swaps the right-hand area between a
 * placeholder panel and the action tools and, on enable, rebuilds the user statistic tool strips.
 * Closing, whether from a data map panel's event or from RemoveSessionMapTabs, goes through
 * RemoveDesktopTab and then turns off save, run and the action tools once nothing is left. Drag
 * handlers start a drag only for the left mouse button, and their DragEnter handlers accept any
 * data as Copy.
 */
#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VELVIMEX.Business.UI.Properties;

using System.Data.SqlClient;

using velvimexMapActionsStruct = VELVIMEX.Business.UI.VELVIMEXCommon.velvimexMapActionsStruct;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business.Interfaces;

using VELVIMEX.Business.UI.Controls;
#endregion

namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : Form
    {
        /// <summary>
        /// Takes the advanced-properties page named "tpPatternDrill" out of the TabControl and
        /// keeps it in _tpPatternDrill. The page and its controls stay reachable while detached and
        /// can later be passed to AddTabPage. If no page has that name, nothing changes and the
        /// field keeps its previous value.
        /// </summary>
        private void RemovePatternDrillTabPage()
        {
            foreach (TabPage tp in tcAdvancedProperties.TabPages)
            {
                if (tp.Name.Equals("tpPatternDrill"))
                {
                    // The reference is stored before removal, because after removal the field is
                    // the only place this code holds the page.
                    _tpPatternDrill = tp;
                    tcAdvancedProperties.TabPages.Remove(tp);
                }
            }
        }
        /// <summary>
        /// Same as the pattern-drill removal, for the page named "tpCycloneOutput", which is kept
        /// in _tpCycloneOutput.
        /// </summary>
        private void RemoveCycloneOutputTabPage()
        {
            foreach (TabPage tp in tcAdvancedProperties.TabPages)
            {
                if (tp.Name.Equals("tpCycloneOutput"))
                {
                    _tpCycloneOutput = tp;
                    tcAdvancedProperties.TabPages.Remove(tp);
                }
            }
        }
        /// <summary>
        /// Adds tpAdd unless a page named tapPageName is already present, so repeated calls do not
        /// stack duplicate pages. The check uses the passed name, not tpAdd.Name. For example,
        /// AddTabPage("tpCycloneOutput", _tpCycloneOutput) adds the stored page only while no page
        /// of that name is shown.
        /// </summary>
        private void AddTabPage(string tapPageName, TabPage tpAdd)
        {
            bool isExist = false;
            foreach (TabPage tp in tcAdvancedProperties.TabPages)
            {
                // The whole collection is scanned without an early exit, but a single match is
                // enough to block the add.
                if (tp.Name.Equals(tapPageName))
                    isExist = true;
            }

            if (!isExist)
                tcAdvancedProperties.TabPages.Add(tpAdd);

        }
        /// <summary>
        /// Before a desktop tab becomes selected, moves focus to the first control on that page, so
        /// keyboard input reaches the page content instead of staying on the tab strip.
        /// </summary>
        private void tcActiveDesktop_Selecting(object sender, TabControlCancelEventArgs e)
        {

            try
            {
                if (e.TabPage != null)
                {
                    if (e.TabPage.Controls != null)
                    {
                        // The loop only serves to reach the first child: break stops after one
                        // Select call. A page with no controls leaves focus where it was.
                        foreach (Control ctrl in e.TabPage.Controls)
                        {
                            ctrl.Select();
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        } // END OF  private void tcActiveDesktop_Selecting.............

        // END of tcActiveDesktop_Selecting

        #region User Custom Methods
        private void LoadDataMapTab(IVelvimexMap map, IVelvimexSession session, TreeNode node)
        {
            try
            {
                // isMapTabCreated also selects the tab when it exists. Opening a map that is
                // already open therefore just brings its tab forward, and none of the setup below
                // runs again.
                if (isMapTabCreated(map.Parent.ProjectID, map.SessionID, map.MapID).Equals(false))
                {

                    TabPage newTabPage = new TabPage();

                    newTabPage.Text = "Data Map: " + session.Name.ToString() + " - " + map.Name.ToString();
                    // The name is the key every later lookup matches on: "tpMap" followed by
                    // project, session and map IDs split by "|". Project 1, session 23 and
                    // map 4 give "tpMap1|23|4". Code that finds, closes or counts map tabs depends
                    // on this form and on the "tpMap" prefix.
                    newTabPage.Name = "tpMap" + map.Parent.ProjectID.ToString()
                        + "|" + map.SessionID.ToString() + "|" + map.MapID.ToString();
                    // Tag holds only the session and map IDs, without the project; project 1,
                    // session 23, map 4 give "23|4".
                    newTabPage.Tag = map.SessionID.ToString() + "|" + map.MapID.ToString();
                    newTabPage.Dock = DockStyle.Fill;
                    // Entering the page later runs TabPage_Enter, which restores the action panel
                    // and toolbar state when the user switches between open maps.
                    newTabPage.Enter += new EventHandler(TabPage_Enter);

                    // The content panel is attached before the page joins the desktop, so the page
                    // is complete when SelectTab brings it forward.
                    LoadSessionDataMap(newTabPage, map);
                    
                    this.tcActiveDesktop.TabPages.Add(newTabPage);
                    this.tcActiveDesktop.SelectTab(newTabPage);

                    // Shows the action tools and rebuilds the user statistic strips before
                    // _isActionsMax is set.
                    setValidateActions(true);
                    _isActionsMax = true;

                    this.SetRightToolBarWindowState(VelvimexMapType.DataMap);
                }

                // This check sits outside the creation branch because RemoveDesktopTab hides the
                // desktop along with its last tab. Any later open, new or existing, must make the
                // desktop visible again.
                if (tcActiveDesktop.Visible.Equals(false))
                    tcActiveDesktop.Visible = true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Same flow as the data map loader, with the process map title, its own content loader and
        /// the ProcessMap toolbar state.
        /// </summary>
        private void LoadProcessMapTab(IVelvimexMap map, IVelvimexSession session, TreeNode node)
        {
            try
            {
                // The Cyclone output tab shows the output table of this map.
                _curVELVIMEXProcessMap = map;
                // _curVELVIMEXProcessMap is assigned before this check, so it points at this map
                // even when its tab was already open and is only reselected.
                if (isMapTabCreated(map.Parent.ProjectID, map.SessionID, map.MapID).Equals(false))
                {

                    TabPage newTabPage = new TabPage();

                    newTabPage.Text = "Process Map: " + session.Name.ToString() + " - " + map.Name.ToString();
                    newTabPage.Name = "tpMap" + map.Parent.ProjectID.ToString()
                        + "|" + map.SessionID.ToString() + "|" + map.MapID.ToString();
                    newTabPage.Tag = map.SessionID.ToString() + "|" + map.MapID.ToString();
                    newTabPage.Dock = DockStyle.Fill;
                    newTabPage.Enter += new EventHandler(TabPage_Enter);


                    // This loader only shows an information box. No panel is placed on the page,
                    // so TabPage_Enter finds no DataMapTabPagePanel here.
                    LoadSessionProcessMap(newTabPage, map);

                    this.tcActiveDesktop.TabPages.Add(newTabPage);
                    tcActiveDesktop.SelectTab(newTabPage);
                    setValidateActions(true);
                    _isActionsMax = true;
                    this.SetRightToolBarWindowState(VelvimexMapType.ProcessMap);
                }

                if (tcActiveDesktop.Visible.Equals(false))
                    tcActiveDesktop.Visible = true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Address map variant: records the map in _curVELVIMEXAddressMap, then creates or
        /// reselects its tab and sets the AddressMap toolbar state.
        /// </summary>
        private void LoadAddressMapTab(IVelvimexMap map, IVelvimexSession session, TreeNode node)
        {
            try
            {
                // Assigned on every call, including when the tab already exists.
                _curVELVIMEXAddressMap = map;

                if (isMapTabCreated(map.Parent.ProjectID, map.SessionID, map.MapID).Equals(false))
                {

                    TabPage newTabPage = new TabPage();

                    newTabPage.Text = "Address Map: " + session.Name.ToString() + " - " + map.Name.ToString();
                    newTabPage.Name = "tpMap" + map.Parent.ProjectID.ToString()
                        + "|" + map.SessionID.ToString() + "|" + map.MapID.ToString();
                    newTabPage.Tag = map.SessionID.ToString() + "|" + map.MapID.ToString();
                    newTabPage.Dock = DockStyle.Fill;
                    newTabPage.Enter += new EventHandler(TabPage_Enter);

                    // Shows the information box; the new page is added with no child controls.
                    LoadSessionAddressMap(newTabPage, map);

                    this.tcActiveDesktop.TabPages.Add(newTabPage);
                    tcActiveDesktop.SelectTab(newTabPage);
                    setValidateActions(true);
                    _isActionsMax = true;

                    this.SetRightToolBarWindowState(VelvimexMapType.AddressMap);
                }

                if (tcActiveDesktop.Visible.Equals(false))
                    tcActiveDesktop.Visible = true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Single-column de-duping variant: the map goes into _curVELVIMEXDupingMap and the toolbar
        /// gets the DupingSingleColumnMap state.
        /// </summary>
        private void LoadDupingMapTab(IVelvimexMap map, IVelvimexSession session, TreeNode node)
        {
            try
            {
                _curVELVIMEXDupingMap = map;

                if (isMapTabCreated(map.Parent.ProjectID, map.SessionID, map.MapID).Equals(false))
                {

                    TabPage newTabPage = new TabPage();

                    newTabPage.Text = "De-Duping Single Column Map: " + session.Name.ToString() + " - " + map.Name.ToString();
                    newTabPage.Name = "tpMap" + map.Parent.ProjectID.ToString()
                        + "|" + map.SessionID.ToString() + "|" + map.MapID.ToString();
                    newTabPage.Tag = map.SessionID.ToString() + "|" + map.MapID.ToString();
                    newTabPage.Dock = DockStyle.Fill;
                    newTabPage.Enter += new EventHandler(TabPage_Enter);

                    
                    // This loader calls setValidateActions(true) itself, and the caller calls it
                    // again right after. A new tab therefore clears and refills the user statistic
                    // strips twice.
                    LoadSessionDupingMap(newTabPage, map);

                    this.tcActiveDesktop.TabPages.Add(newTabPage);
                    tcActiveDesktop.SelectTab(newTabPage);
                    setValidateActions(true);
                    _isActionsMax = true;

                    this.SetRightToolBarWindowState(VelvimexMapType.DupingSingleColumnMap);
                }

                if (tcActiveDesktop.Visible.Equals(false))
                    tcActiveDesktop.Visible = true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Concatenated de-duping variant: the map goes into _curVELVIMEXDupingConcatenatedMap and
        /// the toolbar gets the DupingConcatenatedMap state.
        /// </summary>
        private void LoadDupingConcatenatedMapTab(IVelvimexMap map, IVelvimexSession session, TreeNode node)
        {
            try
            {
                _curVELVIMEXDupingConcatenatedMap = map;

                if (isMapTabCreated(map.Parent.ProjectID, map.SessionID, map.MapID).Equals(false))
                {

                    TabPage newTabPage = new TabPage();

                    newTabPage.Text = "De-Duping Concatenated Map: " + session.Name.ToString() + " - " + map.Name.ToString();
                    newTabPage.Name = "tpMap" + map.Parent.ProjectID.ToString()
                        + "|" + map.SessionID.ToString() + "|" + map.MapID.ToString();
                    newTabPage.Tag = map.SessionID.ToString() + "|" + map.MapID.ToString();
                    newTabPage.Dock = DockStyle.Fill;
                    newTabPage.Enter += new EventHandler(TabPage_Enter);

                   
                    // Like the single-column loader, shows the information box and enables the
                    // action tools without adding controls to the page.
                    LoadSessionDupingConcatenatedMap(newTabPage, map);

                    this.tcActiveDesktop.TabPages.Add(newTabPage);
                    tcActiveDesktop.SelectTab(newTabPage);
                    setValidateActions(true);
                    _isActionsMax = true;

                    this.SetRightToolBarWindowState(VelvimexMapType.DupingConcatenatedMap);
                }

                if (tcActiveDesktop.Visible.Equals(false))
                    tcActiveDesktop.Visible = true;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Builds the only map content panel created in this file: a DataMapTabPagePanel for the
        /// map, docked to fill the page, with its events wired back into this form.
        /// </summary>
        private void LoadSessionDataMap(TabPage newTabPage, IVelvimexMap map)
        {
            try
            {

                DataMapTabPagePanel sessionProporties = new DataMapTabPagePanel(_factory, map, imageListSourcesExp);
                // A close request from inside the panel reaches CloseSessionMapTabPage with
                // project, session and map IDs, which rebuild the "tpMap" name to find the tab.
                sessionProporties.OnMapCloseEvent += new DataMapTabPagePanel.MapCloseEventHandler(CloseSessionMapTabPage);
                // A save passes the saved map to SaveSessionMapTabPage, which writes it into the
                // matching repository tree node tags.
                sessionProporties.OnSaveEvent += new DataMapTabPagePanel.SaveEventHandler(SaveSessionMapTabPage);
                sessionProporties.OnSessionNodeClickEvent += new DataMapTabPagePanel.SessionNodeClickEventHandler(ReadSessionObjectMetaData);
                // The panel drives the run and save button state through these two handlers;
                // closing the last desktop tab turns both off again.
                sessionProporties.OnEnableRunEvent += new DataMapTabPagePanel.EnableRunEventHandler(ActivateRunButton);
                sessionProporties.OnEnableSaveEvent += new DataMapTabPagePanel.EnableSaveEventHandler(ActivateSaveButton);
                sessionProporties.Dock = DockStyle.Fill;
                newTabPage.Controls.Add(sessionProporties);
                // This call also rebuilds the user statistic strips, before the caller does the
                // same again.
                setValidateActions(true);
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        private void LoadSessionProcessMap(TabPage newTabPage, IVelvimexMap map)
        {
            try
            {
               
                // Modal: execution stops here until the box is closed, and only then does the
                // caller add the tab.
                MessageBox.Show("GoTO www.profiler-vendor.example \n Email: community@profiler-vendor.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        private void LoadSessionAddressMap(TabPage newTabPage, IVelvimexMap map)
        {
            try
            {
                // Same modal information box as the process map loader; the page stays empty.
                MessageBox.Show("GoTO www.profiler-vendor.example \n Email: community@profiler-vendor.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        private void LoadSessionDupingMap(TabPage newTabPage, IVelvimexMap map)
        {
            try
            {
                
                // The box is shown before the action tools are enabled below.
                MessageBox.Show("GoTO www.profiler-vendor.example \n Email: community@profiler-vendor.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                setValidateActions(true);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        private void LoadSessionDupingConcatenatedMap(TabPage newTabPage, IVelvimexMap map)
        {
            try
            {
                // Same information box as the single-column loader, followed by enabling the
                // action tools.
                MessageBox.Show("GoTO www.profiler-vendor.example \n Email: community@profiler-vendor.example \n Call: 555-0100 \n For Details on Upgrading to Professional or Enterprise Versions", "AMBPDM Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                setValidateActions(true);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Changes the text of a map tab whose name is "tpMap" plus the project, session and map IDs.
        /// </summary>
        private void RenameMapTabs(int mapID, string mapName, int projectID, int sessionID, string sessionName)
        {
            try
            {
                // The new text has the form "Map - " plus the session and map names. Session "S1"
                // and map "M2" give "Map - S1 M2", which replaces the type label set when the tab
                // was created.
                foreach (TabPage tpMap in tcActiveDesktop.TabPages)
                    if (tpMap.Name.Equals("tpMap" + projectID.ToString() + "|" + sessionID.ToString() + "|" + mapID.ToString()))
                        tpMap.Text = "Map - " + sessionName.ToString() + " " + mapName.ToString();
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        /// <summary>
        /// Removes a page from the desktop. Another page is selected first: Mono's TabControl
        /// otherwise keeps the removed page's index and fails to paint. The last page goes with
        /// the desktop hidden: Mono otherwise hands the focus inside it to the TabControl, which
        /// reads the removed index.
        /// </summary>
        private void RemoveDesktopTab(TabPage page)
        {
            tcActiveDesktop.DeselectTab(page);
            // TabCount is read before the removal, so 1 here means the page being removed is the
            // last one.
            if (tcActiveDesktop.TabCount.Equals(1))
                tcActiveDesktop.Visible = false;
            tcActiveDesktop.TabPages.Remove(page);
        }
        /// <summary>
        /// Removes the desktop tab named for the given project, session and map IDs. Save and run
        /// are then turned off once the desktop is empty, and the action tools are hidden once no
        /// map tab remains.
        /// </summary>
        private void RemoveSessionMapTabs(int mapID, string mapName, int projectID, int sessionID, string sessionName)
        {
            try
            {
                foreach (TabPage tpMap in tcActiveDesktop.TabPages)
                    if (tpMap.Name.Equals("tpMap" + projectID.ToString() + "|" + sessionID.ToString() + "|" + mapID.ToString()))
                    {
                        RemoveDesktopTab(tpMap);
                    }


                // RemoveDesktopTab already hid the desktop when the last page went; this branch
                // also disables the save and run buttons.
                if (tcActiveDesktop.TabCount.Equals(0))
                {
                    tcActiveDesktop.Visible = false;
                    ActivateSaveButton(false);
                    ActivateRunButton(false);
                }

                // Added if user remove All Map !!!
                int numOfMaps = 0;
                // Counts the remaining map tabs by their "tpMap" prefix. Pages with other names,
                // such as "tpSession" ones, do not count, so one session page left gives TabCount
                // 1 but a count of 0, and the tools are still hidden.
                foreach (TabPage tp in tcActiveDesktop.TabPages)
                {
                    if (tp.Name.StartsWith("tpMap"))
                        numOfMaps++;
                }

                if (numOfMaps.Equals(0))
                    setValidateActions(false);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Returns whether a tab named for these IDs is on the desktop, and selects it when found.
        /// Every Load...MapTab method relies on that selection to bring an already open map
        /// forward. An empty desktop returns false.
        /// </summary>
        private bool isMapTabCreated(int projID, int sessID, int mapID)
        {
            try
            {
                foreach (TabPage tabMap in tcActiveDesktop.TabPages)
                {
                    if (tabMap.Name.Equals("tpMap" + projID.ToString() + "|" + sessID.ToString() + "|" + mapID.ToString()))
                    {
                        // The selection happens here, inside what reads as a query.
                        tcActiveDesktop.SelectTab(tabMap);
                        return true;
                    }
                }


                return false;
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        /// <summary>
        /// Handler for the data map panel's close event. Does the same removal and cleanup as
        /// RemoveSessionMapTabs, keyed only by the three IDs.
        /// </summary>
        private void CloseSessionMapTabPage(int projID, int sessID, int mapID)
        {
            try
            {
                foreach (TabPage tpMap in tcActiveDesktop.TabPages)
                    if (tpMap.Name.Equals("tpMap" + projID.ToString() + "|" + sessID.ToString() + "|" + mapID.ToString()))
                    {
                        RemoveDesktopTab(tpMap);
                    }


                // Once the last page is gone, save and run are switched off along with the hidden
                // desktop.
                if (tcActiveDesktop.TabCount.Equals(0))
                {
                    tcActiveDesktop.Visible = false;
                    ActivateSaveButton(false);
                    ActivateRunButton(false);
                }
                // Added if user remove All Map !!!
                int numOfMaps = 0;
                // Same prefix count as in RemoveSessionMapTabs: only "tpMap" pages keep the action
                // tools shown.
                foreach (TabPage tp in tcActiveDesktop.TabPages)
                {
                    if (tp.Name.StartsWith("tpMap"))
                        numOfMaps++;
                }

                if (numOfMaps.Equals(0))
                    setValidateActions(false);

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Handler for the panel's save event. The tag update starts at the first root node of the
        /// repository tree only; an empty tree makes Nodes[0] throw.
        /// </summary>
        private void SaveSessionMapTabPage(IVelvimexMap map)
        {
            try
            {
                UpdateMapTag(map, tvwRepositoryExplorer.Nodes[0]);
            }
            catch (Exception e)
            {
                throw e;
            }

        }
        /// <summary>
        /// Walks the tree depth first and replaces the Tag of any node holding a map with the same
        /// MapID, so later reads from the tree see the saved object. Only MapID is compared, not
        /// the project or session.
        /// </summary>
        private void UpdateMapTag(IVelvimexMap newMap, TreeNode treeNode)
        {

            try
            {
                foreach (TreeNode tn in treeNode.Nodes)
                {
                    if (tn.Tag is IVelvimexMap)
                    {
                        IVelvimexMap tmpMap = (IVelvimexMap)tn.Tag;
                        if (newMap.MapID.Equals(tmpMap.MapID))
                        {
                            tn.Tag = newMap;
                            // break ends only the loop at this level and skips the matched node's
                            // children. The parent call then continues with its next siblings, so
                            // a node with the same ID in another branch is also replaced.
                            break;
                        }
                    }

                    // Every node that did not match, whether it holds a map or not, is searched
                    // recursively.
                    this.UpdateMapTag(newMap, tn);
                }


            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Switches the right-hand area between the placeholder pnNoAction panel and the action
        /// tools. Enabling also calls LoadUserStatMapActions, so every call with true, including
        /// each entry into a map tab, clears and refills the user statistic strips.
        /// </summary>
        private void setValidateActions(bool isActionsValid)
        {
            if (isActionsValid)
            {
                // The placeholder is undocked and sent back first, so it no longer takes space
                // when the split containers dock.
                pnNoAction.Dock = DockStyle.None;
                pnNoAction.SendToBack();
                pnNoAction.Visible = false;
                //==========================
                splitContainerFoundationFoundationActions.Visible = true;
                splitContainerFoundationFoundationActions.Dock = DockStyle.Top;
                // The Fill container is brought to the front after the Top one. WinForms docks
                // controls from the back of the z-order forward, so the Fill container gets only
                // the space left below the Top one.
                splitContainerFoundationFoundationActions.BringToFront();
                //=========================
                splitContainerUserActionTools.Visible = true;
                splitContainerUserActionTools.Dock = DockStyle.Fill;
                splitContainerUserActionTools.BringToFront();
                // The strips are refilled after the containers are shown and docked.
                LoadUserStatMapActions();
            }
            else
            {
                // Disabling fills the area with the placeholder and hides all five map-type action
                // panels and the user action tools; splitContainerFoundationFoundationActions is
                // not changed here.
                pnNoAction.Dock = DockStyle.Fill;
                pnNoAction.BringToFront();
                pnNoAction.Visible = true;
                //======================
                panelProcessMapActions.Visible = false;
                panelProcessMapActions.Dock = DockStyle.None;
                panelProcessMapActions.SendToBack();
                //======================
                panelAddressMapActions.Visible = false;
                panelAddressMapActions.Dock = DockStyle.None;
                panelAddressMapActions.SendToBack();
                //======================
                panelDupingSingleColumnMapActions.Visible = false;
                panelDupingSingleColumnMapActions.Dock = DockStyle.None;
                panelDupingSingleColumnMapActions.SendToBack();
                //======================
                panelDupingConcatenateMapActions.Visible = false;
                panelDupingConcatenateMapActions.Dock = DockStyle.None;
                panelDupingConcatenateMapActions.SendToBack();
                //======================
                panelDataMapActions.Visible = false;
                panelDataMapActions.Dock = DockStyle.None;
                panelDataMapActions.SendToBack();
                //================
                splitContainerUserActionTools.Visible = false;
                splitContainerUserActionTools.Dock = DockStyle.None;
                splitContainerUserActionTools.SendToBack();
                
            }
        }
        #endregion


        /// <summary>
        /// Enter handler for each map tab created above. Map tabs enable the action tools, and only
        /// a tab carrying a DataMapTabPagePanel whose map is a DataMap also updates
        /// _curVELVIMEXMapType and the toolbar. Pages named "tpSession..." disable the tools, and
        /// any other name leaves them as they are.
        /// </summary>
        void TabPage_Enter(object sender, EventArgs e)
        {
            // The handler is attached only to TabPage instances, so the cast holds for those
            // subscriptions.
            TabPage tp = (TabPage)sender;

            if (tp.Name.StartsWith("tpMap"))
            {
                setValidateActions(true);
                DataMapTabPagePanel sessionProporties = getDataMapPanel(tp);
                // Process, address and de-duping tabs get no panel from their loaders, so for them
                // only the action tools are enabled.
                if (sessionProporties != null)
                {
                    if (sessionProporties.VelvimexMap.MapType.Equals(VelvimexMapType.DataMap))
                    {
                        _curVELVIMEXMapType = VelvimexMapType.DataMap;
                        this.SetRightToolBarWindowState(VelvimexMapType.DataMap);

                    } // End of Data Map
                }// Data Map Panel
            }//End of TabPage Start with tpMap Please refere to Tag TreeView Load Tab Pages

            if (tp.Name.StartsWith("tpSession"))
            {
                setValidateActions(false);
            }

        } // End of Enter Events

        /// <summary>
        /// Returns the first DataMapTabPagePanel among the page's direct children, or null if there
        /// is none. Only data map tabs get one in this file.
        /// </summary>
        private DataMapTabPagePanel getDataMapPanel(TabPage tp)
        {
            foreach (Control ctrl in tp.Controls)
                if (ctrl is DataMapTabPagePanel)
                    return (DataMapTabPagePanel)ctrl;

            return null;
        }

        #region Left Tools Drag and Drop

        /// <summary>
        ///     Tools Box Explorer Source Drag
        /// </summary>
        protected void tvwSourcesExplorer_ItemDrag(Object sender, ItemDragEventArgs e)
        {
            try
            {
                // Only a left-button drag starts anything; the drag data is the TreeNode itself.
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {

                    if (e.Item is TreeNode)
                    {
                        TreeNode node = (TreeNode)e.Item;
                        // A node tagged "Sources" cannot be dragged. The Tag is read through
                        // ToString, so a node without a Tag throws here and the catch rethrows.
                        if (!node.Tag.ToString().Equals("Sources"))
                            this.DoDragDrop(node, DragDropEffects.Copy | DragDropEffects.Move);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void tvwSourcesExplorer_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Any drag is accepted as Copy without looking at its data, so a drag offering
                // Move still ends as Copy over this tree.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        ///     Tools Box Explorer Repository Drag
        /// </summary>
        protected void tvwRepositoryExplorer_ItemDrag(Object sender, ItemDragEventArgs e)
        {
            try
            {
                if (e.Button == System.Windows.Forms.MouseButtons.Left)
                {

                    if (e.Item is TreeNode)
                    {
                        TreeNode node = (TreeNode)e.Item;
                        // Only nodes that are not tagged "Root", are not the node with text
                        // "Maps", and hold no project, session or map can be dragged. Equals is
                        // called on the Tag, so a node with a null Tag throws.
                        if (!(node.Tag.Equals("Root")) && !(node.Text.Equals("Maps"))
                            && !(node.Tag is IVelvimexProject) && !(node.Tag is IVelvimexSession)
                            && !(node.Tag is IVelvimexMap))
                            this.DoDragDrop(node, DragDropEffects.Copy | DragDropEffects.Move);
                    }
                }

            }
            catch (Exception ex)
            {
                throw ex;

            }

        }
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void tvwRepositoryExplorer_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The repository tree gets the same unconditional Copy effect as the sources tree.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        ///     Tools Foundational Drager
        /// </summary>
        private void stackStrips_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The foundation stack strips also accept every drag as Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        ///     Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripFoundation_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Pattern shared by every tool strip button handler below: a left press starts a drag
            // carrying button.Tag, and any other mouse button does nothing.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                // The cast holds only when the handler is attached to a ToolStripButton; any other
                // sender throws InvalidCastException.
                ToolStripButton button = (ToolStripButton)sender;

                // The drop target receives whatever object was stored in the button's Tag.
                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }

        #region User Actions Drag and Drop
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void stackStripCycloneUserStatOperations_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The user statistic operations strip accepts any drag as Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     Cyclone Address Process Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripProcessMapUserStatFoundation_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Same as the foundation button handler, for user statistic buttons.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                ToolStripButton button = (ToolStripButton)sender;

                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }
        #endregion

        #region ProcessMap Drag and Drop
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void stackStripCycloneProcesses_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The process strip's drag effect is fixed to Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     Cyclone Process Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripCyclone_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Drags the process button's Tag on a left press.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                ToolStripButton button = (ToolStripButton)sender;

                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void stackStripCycloneOperations_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The process operations strip accepts any drag as Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     Cyclone Process Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripCycloneOperations_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Drags the process operation button's Tag on a left press.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                ToolStripButton button = (ToolStripButton)sender;

                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }
        #endregion

        #region Address Drag and Drop

        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void stackStripAddressProcesses_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The address process strip's drag effect is fixed to Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     Cyclone Address Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripAddress_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Drags the address button's Tag on a left press.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                ToolStripButton button = (ToolStripButton)sender;

                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void stackStripAddressOperations_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The address operations strip accepts any drag as Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     Cyclone Address Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripAddressOperations_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Drags the address operation button's Tag on a left press.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                ToolStripButton button = (ToolStripButton)sender;

                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }
        #endregion

        #region Duping Drag and Drop
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void stackStripDupingProcesses_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The single-column de-duping strip's drag effect is fixed to Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     Cyclone Duping Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripDuping_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Drags the de-duping button's Tag on a left press.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                ToolStripButton button = (ToolStripButton)sender;

                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void stackStripDupingOperations_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The de-duping operations strip accepts any drag as Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     Cyclone Duping Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripDupingOperations_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Drags the de-duping operation button's Tag on a left press.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                ToolStripButton button = (ToolStripButton)sender;

                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }
        #endregion

        #region Duping Concatenated Drag and Drop
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void stackStripConcatenatedDupingProcesses_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The concatenated de-duping strip's drag effect is fixed to Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     Cyclone Concatenated Duping Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripConcatenatedDuping_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Drags the concatenated de-duping button's Tag on a left press.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                ToolStripButton button = (ToolStripButton)sender;

                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }
        /// <summary>
        ///     'DragEnter' event handler.
        /// </summary>
        private void stackStripConcatenatedDupingOperations_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // The concatenated de-duping operations strip accepts any drag as Copy.
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///     Cyclone Concatenated Duping Foundation Tool - Start the Drag - Drop
        /// </summary>
        private void stackStripConcatenatedDupingOperations_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // Drags the concatenated de-duping operation button's Tag on a left press.
            if (e.Button.Equals(System.Windows.Forms.MouseButtons.Left))
            {
                ToolStripButton button = (ToolStripButton)sender;

                this.DoDragDrop(button.Tag, DragDropEffects.Copy | DragDropEffects.Move);

            }
        }
        #endregion
        #endregion

        #region Load/Fire Infra Structurer Tool
        /// <summary>
        /// Rebuilds the two user statistic tool strips from the factory. The first call attaches
        /// the header context menus. Each call then clears and enables both strips and refills
        /// them: stackStripUserStats gets one button per statistic, and
        /// stackStripCycloneUserStatOperations gets one per process map statistic.
        /// </summary>
        private void LoadUserStatMapActions()
        {
            try
            {
                // Only the header menu is tested, but both menus are assigned together, so this
                // one check covers both.
                if (panelUserStatsActionHeader.ContextMenuStrip == null)
                {
                    panelUserStatsActionHeader.ContextMenuStrip = _UserActionHeaderContextMenu;
                    splitContainerCycloneUserStat.Panel1.ContextMenuStrip = _UserActionProcessMapHeaderContextMenu;
                }

                #region USER STATISTIC ACTIONS

                // Clearing before refilling makes repeated calls from setValidateActions(true)
                // replace the buttons instead of appending to them.
                this.stackStripUserStats.Items.Clear();
                this.stackStripUserStats.Enabled = true;
                this.stackStripCycloneUserStatOperations.Items.Clear();
                this.stackStripCycloneUserStatOperations.Enabled = true;


                // This new object is used only to call GetAllUserStats.
                IVelvimexUserStat userStat = _factory.CreateUserStat();

                #region All UserStats
                // GetAllUserStats(true) gives the statistics to list; each one becomes a
                // UserStat action button.
                foreach (IVelvimexUserStat tmpUserStat in userStat.GetAllUserStats(true))
                {
                    velvimexMapActionsStruct userStatsActions = new velvimexMapActionsStruct();
                    userStatsActions.velvimexMapAction = VelvimexMapAction.UserStat;
                    userStatsActions.velvimexUserStat = tmpUserStat;

                    // A button is added only when isUserStatExist returns false for the action.
                    if (isUserStatExist(userStatsActions).Equals(false))
                        this.stackStripUserStats.Items.AddRange(new ToolStripItem[] { UserStatActionToolStripButton(userStatsActions) });
                }
                #endregion

                #region Cyclone Process Map User stats

                // Same pattern for process map statistics, using the ProcessMapUserStat action
                // kind and the operations strip.
                IVelvimexProcessMapUserStat processMapUserStat = _factory.CreateProcessMapUserStat();

                #region All ProcessMapUserStats
                foreach (IVelvimexProcessMapUserStat tmpprocessMapUserStat in processMapUserStat.GetAllProcessMapUserStats(true))
                {
                    velvimexMapActionsStruct processMapUserStatsActions = new velvimexMapActionsStruct();
                    processMapUserStatsActions.velvimexMapAction = VelvimexMapAction.ProcessMapUserStat;
                    processMapUserStatsActions.velvimexProcessMapUserStat = tmpprocessMapUserStat;

                    // A button is added only when isProcessMapUserStatExist returns false.
                    if (isProcessMapUserStatExist(processMapUserStatsActions).Equals(false))
                        this.stackStripCycloneUserStatOperations.Items.AddRange(new ToolStripItem[] { UserStatActionProcessMapToolStripButton(processMapUserStatsActions) });
                }
                #endregion

                #endregion

                #endregion

            }
            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }

} // End of VELVIMEX.Business.UI
