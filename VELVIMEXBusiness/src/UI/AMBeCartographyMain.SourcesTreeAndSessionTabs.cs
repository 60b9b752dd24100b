/*
 * Handles the sources explorer tree (selecting, renaming, deleting and reloading sources) and the
 * session tabs on the desktop tab control, and shows the object clicked in a session in the
 * property grid. LoadSessionTab builds one tab per project and session, and the panel inside that
 * tab raises close, save, node-click and enable events, which are routed back to handlers in this
 * class. Every session-tab lookup rebuilds the same name key, "tpSession" + projectID + "|" +
 * sessionID, so the name format must stay the same everywhere it is built. The "OnDemandLoad" app
 * setting chooses between the full and the on-demand tree loader. The clicked session object is
 * handed on through the property grid's SelectedObject and Tag and through
 * tcAdvancedProperties.Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;


using VELVIMEX.Business;
using VELVIMEX.Business.UI;
using TelraVia.Business.Interfaces.Analysis;
using System.Configuration ;
using VELVIMEX.Business.UI.Controls ;
using System.Collections;

namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : Form
    {
        #region Sources and Repository manipulation functions
        /// <summary>
        /// Locate the respective source treenode and select it 
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isEdit"></param>
        private void SelectSourceNode(IVelvimexSource source, bool isEdit)
        {
            // Only two levels are searched: the root nodes and their direct children. A source
            // placed deeper in the tree is not found, and nothing is selected.
            foreach (TreeNode source_root in tvwSourcesExplorer.Nodes)
            {
                foreach (TreeNode node in source_root.Nodes)
                {
                    if (node.Tag is IVelvimexSource)
                    {

                        // Matching uses the tag's Equals, and the loop does not stop at a match.
                        // If several nodes hold an equal source, each one gets BeginEdit, and the
                        // last match ends up selected.
                        if (node.Tag.Equals(source))
                        {
                            if (isEdit == true)
                            {
                                node.BeginEdit();
                            }
                            tvwSourcesExplorer.SelectedNode = node;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Allow label editing only for treenode with tag object as type of IVelvimexSource
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwSourcesExplorer_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node.Tag is IVelvimexSource)
            {
                tvwSourcesExplorer.LabelEdit = true;
            }
            else
            {
                tvwSourcesExplorer.LabelEdit = false;

            }
            tvwSourcesExplorer.LabelEdit = true;
        }
        /// <summary>
        /// Do the actual name editing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwSourcesExplorer_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // Only nodes tagged with a source are handled, and other nodes keep whatever label was
            // typed. The new name is checked against the store by reloading the source, and the
            // rename is then either saved or rolled back.
            if (e.Node.Tag is IVelvimexSource)
            {
                IVelvimexSource source = (IVelvimexSource)e.Node.Tag;
                string old_source_name = source.Name;

                if (e.Label != null)
                {
                    string new_source_name = e.Label.ToString();
                    // The source's fields are copied before the Read calls below, because those
                    // calls can overwrite the same object. Both branches then rebuild the object
                    // from these copies.
                    int old_Source_ID = source.SourceID;
                    string old_Connection_String = source.ConnectionString;
                    string old_Database_Name = source.DatabaseName;
                    string old_TableName = source.TableName;
                    string old_Delimiter = source.SourceDelimater;
                    string old_AS400_Default_Collection = source.AS400DefaultCollection;

                    if (!old_source_name.Equals(new_source_name))
                    {
                        if (new_source_name.Length > 0)
                        {
                            // The source is reloaded by its ID, then the new name is set and the
                            // source is read again by that name. The SourceID left behind by the
                            // second read decides which branch runs.
                            source.Read(source.SourceID);
                            source.Name = e.Label;
                            source.Read(source.Name);

                            // A SourceID of 0 after the read by name leads here. The saved values
                            // are put back with the new name, and the source is saved under that
                            // name.
                            if (source.SourceID == 0)
                            {
                                source.SourceID = old_Source_ID;
                                source.Name = e.Label.ToString();
                                source.ConnectionString = old_Connection_String;
                                source.DatabaseName = old_Database_Name;
                                source.TableName = old_TableName;
                                source.SourceDelimater = old_Delimiter;
                                source.AS400DefaultCollection = old_AS400_Default_Collection;
                                source.Save();
                            }
                            else
                            {
                                // Any other SourceID leads here. Every field, the old name
                                // included, is restored, the edit is cancelled so the node keeps
                                // its old text, and the node is put back into edit mode so the
                                // user can type another name.
                                source.SourceID = old_Source_ID;
                                source.ConnectionString = old_Connection_String;
                                source.Name = old_source_name;
                                source.DatabaseName = old_Database_Name;
                                source.TableName = old_TableName;
                                source.SourceDelimater = old_Delimiter;
                                source.AS400DefaultCollection = old_AS400_Default_Collection;
                                e.CancelEdit = true;
                                SelectSourceNode(source, true);

                            }
                        }
                        else
                        {
                            // An empty name is refused in the same way: the edit is cancelled and
                            // the node reopens for editing.
                            e.CancelEdit = true;
                            SelectSourceNode(source, true);
                        }
                    }
                }
                else
                {
                    // Label is null when the user cancels the edit, so the node text is set back
                    // to the source's current name.
                    e.Node.Text = source.Name;

                }
            }
            
        }

        /// <summary>
        /// Refresh the sources and tree control of the sources explorer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbRefreshSources_ClickEvent(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The repository's source list is refreshed before the tree is cleared, and either
                // loader then rebuilds the tree.
                _repository.RefreshSources();
                tvwSourcesExplorer.Nodes.Clear();
                // The setting must be exactly "true", case included, for on-demand loading. A
                // missing setting returns null, so it falls back to the full load.
                if (ConfigurationManager.AppSettings.Get("OnDemandLoad") != "true")
                    LoadSourcesExplorer();
                else
                {
                    LoadSourcesExplorerOnDemand();
                    // The earlier subscription is removed first, so the handler runs once on
                    // every expand however often the tree is refreshed.
                    tvwSourcesExplorer.AfterExpand -= new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                    tvwSourcesExplorer.AfterExpand += new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Refresh the projects and tree control of the repository explorer.
        /// </summary>
        private void tsbRefresh_ClickEvent(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Projects is set to null before the repository tree is cleared and rebuilt by
                // LoadRepositoryExplorer.
                _repository.Projects = null;
                tvwRepositoryExplorer.Nodes.Clear();
                LoadRepositoryExplorer();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Select the treeview node for explicit right mouse clicks.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tvwSourcesExplorer_MouseEventHandler(object sender, MouseEventArgs e)
        {
            // A TreeView does not move its selection on a right click by itself. Selecting the
            // node under the pointer here makes the context menu and the Delete key act on the
            // node that was clicked.
            if (e.Button.Equals(MouseButtons.Right))
            {
                TreeNode node = tvwSourcesExplorer.GetNodeAt(e.X, e.Y);
                if (node != null)
                {
                    tvwSourcesExplorer.SelectedNode = node;
                }
                
            }
        }

        private void tvwSourcesExplorer_KeyDownEventHandler(object sender, KeyEventArgs e)
        {
            try
            {
                // Delete is acted on only when a node is selected. Exceptions thrown by
                // DeleteSourceNode come back here and are shown, and the finally block restores
                // the cursor in either case.
                if (e.KeyCode.Equals(Keys.Delete) && tvwSourcesExplorer.SelectedNode != null)
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    DeleteSourceNode(tvwSourcesExplorer.SelectedNode);
                }
            }

            catch (Exception ex)
            {
                // Every failure is shown, wrapped or not.
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        private void DeleteSourceNode(TreeNode node)
        {
            try
            {
                if (node.Tag is IVelvimexSource)
                {
                    // The source is read from SelectedNode rather than from the node argument. The
                    // key handler passes SelectedNode, so both are the same node on that path.
                    IVelvimexSource currentSource = (IVelvimexSource)tvwSourcesExplorer.SelectedNode.Tag;
                    DialogResult result = MessageBox.Show("Are you sure you want to delete source "
                        + currentSource.Name + "?", "VELVIMEX eCartography", MessageBoxButtons.YesNo, MessageBoxIcon.Information);
                    if (result.Equals(DialogResult.Yes))
                    {
                        this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                        // The source is taken out of the repository's list and deleted before its
                        // tree node is removed. The explorer is then reloaded the same way as in
                        // the refresh handler.
                        _repository.Sources.Remove(currentSource);
                        currentSource.Delete();
                        tvwSourcesExplorer.SelectedNode.Remove();
                        if (ConfigurationSettings.AppSettings.Get("OnDemandLoad") != "true")
                            LoadSourcesExplorer();
                        else
                        {
                            LoadSourcesExplorerOnDemand();
                            tvwSourcesExplorer.AfterExpand -= new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                            // The handler is removed and then added again, as in the refresh
                            // handler, so it stays subscribed once.
                            tvwSourcesExplorer.AfterExpand += new TreeViewEventHandler(tvwSourcesExplorer_AfterExpand);
                        }
                    }
                }
            }

            catch (Exception ex)
            {
                // The exception is rethrown to the caller, and the key handler shows its message.
                throw ex;
            }
        }
        #endregion

        /// <summary>
        /// Discard active selections i.e. properties grid 
        /// </summary>
        private void tvwSourcesExplorer_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Any click in the sources tree empties the property grid and resets the properties
            // tab, so details of an earlier session object are not left on screen.
            VELVIMEXPropertyGrid.SelectedObject = null;
            FormatPropertiesTab(AMBeCartographyMain.PropertyWindowMode.none);
        }

        private void LoadSessionTab(int projectID, string projectName, int sessionID, string sessionName,IVelvimexSession session,TreeNode node)
        {
            try
            {
                // If the tab already exists, isSessionTabCreated selects it, and no second tab is
                // built for the same session.
                if (!isSessionTabCreated(projectID,sessionID))
                {
                    TabPage newTabPage = new TabPage();
                    newTabPage.Text = projectName + " - " + sessionName;
                    // The tag holds both IDs, for example "4|17" for project 4 and session 17.
                    newTabPage.Tag = projectID.ToString() + "|" + sessionID.ToString();
                    // The name keeps the two IDs apart with "|" as well, so project 1/session 23
                    // ("tpSession1|23") and project 12/session 3 ("tpSession12|3") differ; the
                    // lookups in isSessionTabCreated, RenameSessionTabs and CloseSessionSourceTabPage
                    // all rebuild this same string.
                    newTabPage.Name = "tpSession" + projectID.ToString() + "|" + sessionID.ToString();
                    newTabPage.BackColor = Color.Transparent;
                    newTabPage.Dock = DockStyle.Fill;
                    
                    newTabPage.Enter += new EventHandler(TabPage_Enter);
                    // The repository node is selected before the panel is built and the tab is
                    // added.
                    tvwRepositoryExplorer.SelectedNode = node;
                    LoadSessionSourcesTabPage(newTabPage, projectID, sessionID, session);
                    tcActiveDesktop.TabPages.Add(newTabPage);
                    tcActiveDesktop.SelectTab(newTabPage);
                }
                // The tab control is hidden when its last tab closes, so it is shown again here
                // whether the tab was new or already open.
                if (tcActiveDesktop.Visible.Equals(false))
                {
                    tcActiveDesktop.Visible = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        
        private void LoadSessionSourcesTabPage(TabPage newTabPage,int projectID, int sessionID, IVelvimexSession session)
        {
            try
            {
                // The panel keeps its own project and session IDs and reports back through five
                // events. Close and save come back with the IDs or the session, node clicks go to
                // ReadSessionObjectMetaData, and the enable events switch the Run and Save buttons
                // of this form.
                SessionTabPagePanel newSessionTabPagePanel = new SessionTabPagePanel(_factory,session);
                newSessionTabPagePanel.ProjectID = projectID;
                newSessionTabPagePanel.SessionID = sessionID;
                newSessionTabPagePanel.OnSessionCloseEvent += new SessionTabPagePanel.SessionCloseEventHandler(CloseSessionSourceTabPage);
                newSessionTabPagePanel.OnSessionSaveEvent += new SessionTabPagePanel.SessionSaveEventHandler(SaveSessionSourcesTabPage);
                newSessionTabPagePanel.OnSessionNodeClickEvent += new SessionTabPagePanel.SessionNodeClickEventHandler(ReadSessionObjectMetaData);
                newSessionTabPagePanel.OnEnableRunEvent += new SessionTabPagePanel.EnableRunEventHandler(ActivateRunButton);
                newSessionTabPagePanel.OnEnableSaveEvent += new SessionTabPagePanel.EnableSaveEventHandler(ActivateSaveButton);
                newSessionTabPagePanel.Dock = DockStyle.Fill;
                // The panel's tree uses the same image list as the sources explorer.
                newSessionTabPagePanel.SetTreeViewImageList = imageListSourcesExp;
                newTabPage.Controls.Add(newSessionTabPagePanel);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        private void RenameSessionTabs(int projectID, string projectName, int sessionID, string sessionName)
        {
            try
            {
                foreach (System.Windows.Forms.TabPage tabPage in tcActiveDesktop.TabPages)
                {
                    // Only the session's own tab gets the new text. Map tabs of the session keep
                    // their titles.
                    if (tabPage.Name.Equals("tpSession" + projectID.ToString() + "|" + sessionID.ToString()))
                    {
                        tabPage.Text = projectName + " - " + sessionName;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Remove the displayed tabs of the session
        /// </summary>
        /// <param name="projectID"></param>
        /// <param name="projectName"></param>
        /// <param name="sessionID"></param>
        /// <param name="sessionName"></param>
        private void RemoveSessionTabs(int projectID, string projectName, int sessionID, string sessionName)
        {
            try
            {
                // Walks a copy, so removing a tab skips none of the tabs after it.
                foreach (System.Windows.Forms.TabPage tabPage in new ArrayList(tcActiveDesktop.TabPages))
                {
                    // The session's own tab and the tabs of its maps ("tpMap" + project|session|map)
                    // are matched.
                    if (tabPage.Name.Equals("tpSession" + projectID.ToString() + "|" + sessionID.ToString()) || tabPage.Name.StartsWith("tpMap" + projectID.ToString() + "|" + sessionID.ToString() + "|"))
                    {
                        tcActiveDesktop.TabPages.Remove(tabPage);
                    }
                }
                // When no tab is left, the desktop control is hidden and the Save and Run buttons
                // are turned off, so neither can act on a session that is no longer open.
                if (tcActiveDesktop.TabCount.Equals(0))
                {
                    tcActiveDesktop.Visible = false;
                    ActivateSaveButton(false);
                    ActivateRunButton(false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Check whether the session tabpage exists and select it if so
        /// </summary>
        /// <param name="projectID"></param>
        /// <param name="sessionID"></param>
        /// <returns></returns>
        private bool isSessionTabCreated(int projectID, int sessionID)
        {
            try
            {
                foreach (System.Windows.Forms.TabPage tabPage in tcActiveDesktop.TabPages)
                {
                    if (tabPage.Name.Equals("tpSession" + projectID.ToString() + "|" + sessionID.ToString()))
                    {
                        // The check also selects the matching tab. LoadSessionTab relies on this
                        // to bring an open session to the front, and the loop returns at the first
                        // match.
                        tcActiveDesktop.SelectTab(tabPage);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void CloseSessionSourceTabPage(int projectID, int sessionID)
        {
            try
            {
                // Only the session's own tab is matched here. Unlike RemoveSessionTabs, map tabs
                // with the "tpMap" prefix are not closed by this method.
                foreach (System.Windows.Forms.TabPage tabPage in tcActiveDesktop.TabPages)
                {
                    if (tabPage.Name.Equals("tpSession" + projectID.ToString() + "|" + sessionID.ToString()))
                    {
                        RemoveDesktopTab(tabPage);
                    }
                }
                // The same rule as in RemoveSessionTabs: with no tabs left, the control is hidden
                // and Save and Run are turned off.
                if (tcActiveDesktop.TabCount.Equals(0))
                {
                    tcActiveDesktop.Visible = false;
                    ActivateSaveButton(false);
                    ActivateRunButton(false);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            

        }

        private void SaveSessionSourcesTabPage(IVelvimexSession session, TreeNode nodes)
        {
            try
            {
            // The panel's save event is forwarded with the session and the panel's tree nodes.
            UpdateRepositorySessionSources(session, nodes);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void ReadSessionObjectMetaData(object VelvimexObject, IVelvimexSession session, IVelvimexMap velvimexMap)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // The grid is emptied first, so when no matching info object is found it stays
                // blank instead of showing the last selection.
                VELVIMEXPropertyGrid.SelectedObject = null;
                // The object's runtime type is tested in this order, and only the first matching
                // branch runs. A source is shown as it is, and every other type is looked up in
                // the session's survey.
                if (VelvimexObject is IVelvimexSessionSource)
                    {
                    IVelvimexSessionSource source = (IVelvimexSessionSource)VelvimexObject;
                    VELVIMEXPropertyGrid.SelectedObject = source;
                    FormatPropertiesTab(PropertyWindowMode.source, VelvimexObject);
                    }
                else if (VelvimexObject is IVelvimexSessionSchema)
                {
                    IVelvimexSessionSchema schema = (IVelvimexSessionSchema)VelvimexObject;
                    // Without a survey, none of the branches below change the grid or the
                    // properties tab, and the grid stays empty.
                    if (session.Survey != null)
                    {
                        //store the model repository objects
                        IVelvimexSchemaInfo schemaInfo = VelvimexInfoFinder.FindSchemaInfo(schema.SchemaID,session.Survey);
                        if (schemaInfo != null)
                        {
                            VELVIMEXPropertyGrid.SelectedObject = schemaInfo;
                            FormatPropertiesTab(PropertyWindowMode.schema, VelvimexObject);
                        }
                    }
                }
                else if (VelvimexObject is IVelvimexSessionTable)
                {
                    IVelvimexSessionTable table = (IVelvimexSessionTable)VelvimexObject;

                    if (session.Survey != null)
                    {
                        //store the model repository objects
                        IVelvimexTableInfo tableInfo = VelvimexInfoFinder.FindTableInfo(table.TableID,
                        VelvimexInfoFinder.FindSchemaInfo(table.Parent.SchemaID,session.Survey));
                         if (tableInfo != null)
                         {
                             VELVIMEXPropertyGrid.SelectedObject = tableInfo;
                            
                         }
                      
                        //store the session repository objects
                        if (velvimexMap != null)
                        {
                            // With a map, the advanced tab gets a new table that holds only the
                            // columns some map column action refers to, each column ID once, in
                            // the table's column order. For example, columns 1, 2 and 3 with
                            // actions on 3, 1 and 3 give a table holding columns 1 and 3.
                            Hashtable duplicateColumnHash = new Hashtable();
                            IVelvimexSessionTable selectedTable = _factory.CreateSessionTable();
                            foreach (IVelvimexSessionColumn column in table.Columns)
                            {
                                // The variable refers to the same column object, not to a copy, so
                                // the filtered table shares column objects with the session table.
                                IVelvimexSessionColumn clonedColumn = column;
                                foreach (IVelvimexMapColumnAction mapColumnAction in velvimexMap.MapColumnActions)
                                {
                                    if (mapColumnAction.ColumnID.Equals(clonedColumn.ColumnID))
                                    {
                                        // The break comes only after a column is added, and the
                                        // hash also skips a later column that has the same ID as
                                        // one already added.
                                        if (!duplicateColumnHash.ContainsKey(clonedColumn.ColumnID))
                                        {

                                            selectedTable.Columns.Add(clonedColumn);
                                            duplicateColumnHash.Add(clonedColumn.ColumnID, clonedColumn.ColumnID);
                                            break;
                                        }
                                    }
                                }
                            }
                            if (selectedTable != null)
                                tcAdvancedProperties.Tag = selectedTable;

                        }
                        else
                        {
                            tcAdvancedProperties.Tag = table;

                        }
                        // The session is kept in the grid's Tag along with the object in
                        // tcAdvancedProperties.Tag.
                        VELVIMEXPropertyGrid.Tag = session;
                        FormatPropertiesTab(PropertyWindowMode.table, VelvimexObject);
                    }
                }
                else if (VelvimexObject is IVelvimexSessionColumn)
                {
                    IVelvimexSessionColumn sessionColumn = (IVelvimexSessionColumn)VelvimexObject;
                    if (session.Survey != null)
                    {
                        //store the model repository objects
                        IVelvimexColumnInfo columnInfo = VelvimexInfoFinder.FindColumnInfo(sessionColumn.ColumnID,
                       VelvimexInfoFinder.FindTableInfo(sessionColumn.Parent.TableID,
                        VelvimexInfoFinder.FindSchemaInfo(sessionColumn.Parent.Parent.SchemaID,session.Survey)));

                        if (columnInfo != null)
                        {
                            VELVIMEXPropertyGrid.SelectedObject = columnInfo;

                        }
                         
                        // For a column, the lookup runs from schema to table to column through the
                        // column's parents, and the session column itself goes into the advanced
                        // tab's tag.
                        tcAdvancedProperties.Tag = sessionColumn;
                        VELVIMEXPropertyGrid.Tag = session;
                        FormatPropertiesTab(PropertyWindowMode.column, VelvimexObject);
                    }
                }
                else if (VelvimexObject is IVelvimexSessionView)
                {
                    IVelvimexSessionView view = (IVelvimexSessionView)VelvimexObject;

                    if (session.Survey != null)
                    {
                        //store the model repository objects
                        IVelvimexViewInfo viewInfo = VelvimexInfoFinder.FindViewInfo(view.ViewID,
                            VelvimexInfoFinder.FindSchemaInfo(view.Parent.SchemaID,session.Survey));

                        if (viewInfo != null)
                        {
                            VELVIMEXPropertyGrid.SelectedObject = viewInfo;
                        }

                        //store the session repository objects
                        if (velvimexMap != null)
                        {
                            Hashtable duplicateColumnHash = new Hashtable();
                            IVelvimexSessionView selectedView = _factory.CreateSessionView();
                            // Views use the same filtering as tables: only the view columns named
                            // by the map's column actions are kept, one per column ID.
                            foreach (IVelvimexSessionViewColumn column in view.Columns)
                            {
                                IVelvimexSessionViewColumn clonedColumn = column;
                                foreach (IVelvimexMapColumnAction mapColumnAction in velvimexMap.MapColumnActions)
                                {
                                    if (mapColumnAction.ColumnID.Equals(clonedColumn.ColumnID))
                                    {
                                        if (!duplicateColumnHash.ContainsKey(clonedColumn.ColumnID))
                                        {

                                            selectedView.Columns.Add(clonedColumn);
                                            duplicateColumnHash.Add(clonedColumn.ColumnID, clonedColumn.ColumnID);
                                            break;
                                        }
                                    }
                                }
                            }
                            if (selectedView != null)
                                tcAdvancedProperties.Tag = selectedView;

                        }
                        else
                        {
                            tcAdvancedProperties.Tag = view;

                        }
                        VELVIMEXPropertyGrid.Tag = session;
                        // Views use the table mode of the properties tab.
                        FormatPropertiesTab(PropertyWindowMode.table, VelvimexObject);
                    }
                }
                else if (VelvimexObject is IVelvimexSessionViewColumn)
                {
                    IVelvimexSessionViewColumn sessionViewColumn = (IVelvimexSessionViewColumn)VelvimexObject;
                    if (session.Survey != null)
                    {
                        //store the model repository objects
                        IVelvimexViewColumnInfo viewColumnInfo = VelvimexInfoFinder.FindViewColumnInfo(sessionViewColumn.ColumnID,
                       VelvimexInfoFinder.FindViewInfo(sessionViewColumn.Parent.ViewID,
                        VelvimexInfoFinder.FindSchemaInfo(sessionViewColumn.Parent.Parent.SchemaID,session.Survey)));

                        if (viewColumnInfo != null)
                        {
                            VELVIMEXPropertyGrid.SelectedObject = viewColumnInfo;

                        }

                        tcAdvancedProperties.Tag = sessionViewColumn;
                        VELVIMEXPropertyGrid.Tag = session;
                        FormatPropertiesTab(PropertyWindowMode.column, VelvimexObject);
                    }
                }
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The cursor is restored whether the lookup succeeds or throws.
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Show advanced table properties
        /// </summary>
        private void tcAdvancedProperties_Selected(object sender, TabControlCancelEventArgs e)
        {
            try
            {
                // Any exception from the tab-selection routine is discarded, so changing tabs
                // never shows an error.
                TabPageAdvancedProperties_Select(e.TabPage);
            }
            catch (Exception)
            {
            }
        }
    }
}
