/*
 * Builds and maintains the main form's two explorer trees: the repository tree of projects,
 * sessions, session sources and maps, and the sources tree of repository data sources with their
 * schemas, tables, views and columns. Session source nodes are created from session objects under
 * a path-style key. When a session changes, UpdateRepositorySessionSources swaps in the new
 * session object, prunes the nodes that RemoveUnmatchedSessionSourceObjects finds missing from a
 * comparison tree, then adds nodes for the new sources. A double click on a session or map node
 * opens the matching tab and sets the form's map-type and tab flags plus settings on the shared
 * VelvimexRepository instance, several of them read from appSettings. Label edits rename and save
 * projects, sessions and maps, then update the open tabs, and the Select*Node helpers find a node
 * again by walking the tree's fixed levels.
 */
namespace VELVIMEX.Business.UI {
    using VELVIMEX.Business.UI.Properties;
    using TelraVia.Business.Common;
    using TelraVia.Business.Interfaces;
    using TelraVia.Business.Interfaces.Analysis;
    using TelraVia.Source.Business.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using System.Xml.Serialization;

    public partial class AMBeCartographyMain : Form {

        /// <summary>
        /// Expects ndSession.Tag to hold the session; any other tag adds nothing. Builds source,
        /// schema, table-or-view and column levels beneath it with one AddNode call per object, so
        /// a session with no sources leaves the node empty.
        /// </summary>
        private void LoadRepositorySessionSources(TreeNode ndSession) {
            try {
                TreeNode tnSource = new TreeNode();
                TreeNode tnSchema = new TreeNode();
                TreeNode tnTable = new TreeNode();
                TreeNode tnColumn = new TreeNode();

                if (ndSession.Tag is IVelvimexSession) {
                    IVelvimexSession velvimexSession = (IVelvimexSession)ndSession.Tag;

                    foreach (IVelvimexSessionSource velvimexSessionSource in velvimexSession.Sources) {
                        // Source nodes are keyed by the bare source name, and each deeper level
                        // extends the key with '|'. For example, source Sales, schema dbo, table
                        // Orders and column Id give the keys Sales, Sales|dbo, Sales|dbo|Orders
                        // and Sales|dbo|Orders|Id.
                        tnSource = AddNode(tvwRepositoryExplorer, ndSession, velvimexSessionSource.Name, velvimexSessionSource.Name, 4);
                        // Every node built here, at any level, gets the source's SessionID string
                        // as its Name, so Name ties a node to its session but does not tell nodes
                        // apart.
                        tnSource.Name = velvimexSessionSource.SessionID.ToString();

                        foreach (IVelvimexSessionSchema velvimexSessionSchema in velvimexSessionSource.Schemas) {

                            tnSchema = AddNode(tvwRepositoryExplorer, tnSource, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name, velvimexSessionSchema.Name, 1);
                            tnSchema.Name = velvimexSessionSource.SessionID.ToString();

                            foreach (IVelvimexSessionTable velvimexSessionTable in velvimexSessionSchema.Tables) {
                                tnTable = AddNode(tvwRepositoryExplorer, tnSchema, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name + "|" + velvimexSessionTable.Name, velvimexSessionTable.Name, 5);
                                // Tables and views hang at the same level under the schema and
                                // share this context menu.
                                tnTable.ContextMenuStrip = _RepositoryContextMenu_SessionTableContextMenu;
                                tnTable.Name = velvimexSessionSource.SessionID.ToString();
                                foreach (IVelvimexSessionColumn velvimexSessionColumn in velvimexSessionTable.Columns) {
                                    tnColumn = AddNode(tvwRepositoryExplorer, tnTable, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name + "|" + velvimexSessionTable.Name + "|" + velvimexSessionColumn.Name, velvimexSessionColumn.Name, 6);
                                    tnColumn.Name = velvimexSessionSource.SessionID.ToString();
                                }
                            }

                            foreach (IVelvimexSessionView velvimexSessionView in velvimexSessionSchema.Views) {
                                // View keys use the same format as table keys, so a view and a
                                // table with the same name in one schema produce the same key
                                // string.
                                tnTable = AddNode(tvwRepositoryExplorer, tnSchema, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name + "|" + velvimexSessionView.Name, velvimexSessionView.Name, 5);
                                tnTable.ContextMenuStrip = _RepositoryContextMenu_SessionTableContextMenu;
                                tnTable.Name = velvimexSessionSource.SessionID.ToString();
                                foreach (IVelvimexSessionViewColumn velvimexSessionColumn in velvimexSessionView.Columns) {
                                    tnColumn = AddNode(tvwRepositoryExplorer, tnTable, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name + "|" + velvimexSessionView.Name + "|" + velvimexSessionColumn.Name, velvimexSessionColumn.Name, 6);
                                    tnColumn.Name = velvimexSessionSource.SessionID.ToString();
                                }
                            }
                        }
                    }
                }

            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Finds the session node whose project ID and session ID both equal those of
        /// velvimexSession, searching only project nodes under roots tagged "Root".
        /// ndNewSessionSources is the comparison tree whose node values decide which of the
        /// existing children survive.
        /// </summary>
        private void UpdateRepositorySessionSources(IVelvimexSession velvimexSession, TreeNode ndNewSessionSources) {
            try {
                TreeNode tnSource = new TreeNode();
                TreeNode tnSchema = new TreeNode();
                TreeNode tnTable = new TreeNode();
                TreeNode tnColumn = new TreeNode();

                foreach (TreeNode rootNode in tvwRepositoryExplorer.Nodes) {
                    if (rootNode.Tag.Equals("Root")) {
                        foreach (TreeNode projectNode in rootNode.Nodes) {
                            if (projectNode.Tag is IVelvimexProject) {
                                IVelvimexProject project = (IVelvimexProject)projectNode.Tag;
                                // Projects and sessions are matched by ID rather than by
                                // reference, since velvimexSession may be a new object standing
                                // for an existing session.
                                if (velvimexSession.ProjectID.Equals(project.ProjectID)) {
                                    foreach (TreeNode sessionNode in projectNode.Nodes) {
                                        if (sessionNode.Tag is IVelvimexSession) {
                                            IVelvimexSession session = (IVelvimexSession)sessionNode.Tag;
                                            if (velvimexSession.SessionID.Equals(session.SessionID)) {
                                                // The node tag is replaced here, and the project's
                                                // session list entry on the next line. That list
                                                // entry swap requires the old session to be present
                                                // in project.Sessions; otherwise IndexOf returns -1,
                                                // the indexer throws, and the exception reaches the
                                                // caller.
                                                sessionNode.Tag = velvimexSession;
                                                // The project holds the same object, as the tree is rebuilt from the projects.
                                                project.Sessions[project.Sessions.IndexOf(session)] = velvimexSession;
                                                // Pruning runs before any new nodes are added, so it
                                                // compares only the nodes that existed before this
                                                // update. It also retags the Maps node with the new
                                                // session.
                                                RemoveUnmatchedSessionSourceObjects(sessionNode, ndNewSessionSources, velvimexSession);
                                                tvwRepositoryExplorer.Refresh();
                                                // The rebuild uses the same key scheme, node Names
                                                // and context menus as LoadRepositorySessionSources,
                                                // so nodes built here and at initial load carry the
                                                // same keys.
                                                foreach (IVelvimexSessionSource velvimexSessionSource in velvimexSession.Sources) {
                                                    tnSource = AddNode(tvwRepositoryExplorer, sessionNode, velvimexSessionSource.Name, velvimexSessionSource.Name, 4);
                                                    tnSource.Name = velvimexSessionSource.SessionID.ToString();

                                                    foreach (IVelvimexSessionSchema velvimexSessionSchema in velvimexSessionSource.Schemas) {
                                                        tnSchema = AddNode(tvwRepositoryExplorer, tnSource, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name, velvimexSessionSchema.Name, 1);
                                                        tnSchema.Name = velvimexSessionSource.SessionID.ToString();

                                                        foreach (IVelvimexSessionTable velvimexSessionTable in velvimexSessionSchema.Tables) {
                                                            tnTable = AddNode(tvwRepositoryExplorer, tnSchema, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name + "|" + velvimexSessionTable.Name, velvimexSessionTable.Name, 5);
                                                            tnTable.ContextMenuStrip = _RepositoryContextMenu_SessionTableContextMenu;
                                                            tnTable.Name = velvimexSessionSource.SessionID.ToString();
                                                            foreach (IVelvimexSessionColumn velvimexSessionColumn in velvimexSessionTable.Columns) {
                                                                tnColumn = AddNode(tvwRepositoryExplorer, tnTable, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name + "|" + velvimexSessionTable.Name + "|" + velvimexSessionColumn.Name, velvimexSessionColumn.Name, 6);
                                                                tnColumn.Name = velvimexSessionSource.SessionID.ToString();
                                                            }
                                                        }

                                                        foreach (IVelvimexSessionView velvimexSessionView in velvimexSessionSchema.Views) {
                                                            tnTable = AddNode(tvwRepositoryExplorer, tnSchema, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name + "|" + velvimexSessionView.Name, velvimexSessionView.Name, 5);
                                                            tnTable.ContextMenuStrip = _RepositoryContextMenu_SessionTableContextMenu;
                                                            tnTable.Name = velvimexSessionSource.SessionID.ToString();
                                                            foreach (IVelvimexSessionViewColumn velvimexSessionColumn in velvimexSessionView.Columns) {
                                                                tnColumn = AddNode(tvwRepositoryExplorer, tnTable, velvimexSessionSource.Name + "|" + velvimexSessionSchema.Name + "|" + velvimexSessionView.Name + "|" + velvimexSessionColumn.Name, velvimexSessionColumn.Name, 6);
                                                                tnColumn.Name = velvimexSessionSource.SessionID.ToString();
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Walks the existing children of ndOrgSession level by level and removes each source,
        /// schema, table-or-view or column node whose Tag has no counterpart, found through
        /// VELVIMEXCommon.FindNodeByValue, among the matching node's children in
        /// ndNewSessionSources. Matching is scoped, so a table is looked up only under the matched
        /// schema of the matched source.
        /// </summary>
        private void RemoveUnmatchedSessionSourceObjects(TreeNode ndOrgSession, TreeNode ndNewSessionSources, IVelvimexSession velvimexSession) {
            try {
                TreeNode tnMatchSource = new TreeNode();
                TreeNode tnMatchSchema = new TreeNode();
                TreeNode tnMatchTable = new TreeNode();
                TreeNode tnMatchColumn = new TreeNode();

                // Each level is copied to a list first, so that Remove can detach nodes from the
                // live collection without disturbing the loop.
                foreach (TreeNode tnSource in ndOrgSession.Nodes.Cast<TreeNode>().ToList()) {
                    // The Maps child is not matched at all. The else branch retags it with the new
                    // session, so later map loading reads the updated Maps list.
                    if (!tnSource.Text.Equals("Maps")) {
                        tnMatchSource = VELVIMEXCommon.FindNodeByValue(ndNewSessionSources.Nodes, tnSource.Tag);
                        // Removing a source drops its whole subtree at once, so its schemas are
                        // never visited.
                        if (tnMatchSource != null) {
                            foreach (TreeNode tnSchema in tnSource.Nodes.Cast<TreeNode>().ToList()) {
                                tnMatchSchema = VELVIMEXCommon.FindNodeByValue(tnMatchSource.Nodes, tnSchema.Tag);
                                if (tnMatchSchema != null) {

                                    foreach (TreeNode tnTable in tnSchema.Nodes.Cast<TreeNode>().ToList()) {
                                        tnMatchTable = VELVIMEXCommon.FindNodeByValue(tnMatchSchema.Nodes, tnTable.Tag);
                                        if (tnMatchTable != null) {
                                            // Columns are the deepest level compared; any children
                                            // of a kept column node are not checked.
                                            foreach (TreeNode tnColumn in tnTable.Nodes.Cast<TreeNode>().ToList()) {
                                                tnMatchColumn = VELVIMEXCommon.FindNodeByValue(tnMatchTable.Nodes, tnColumn.Tag);
                                                if (tnMatchColumn == null) {
                                                    //Remove column node
                                                    tnColumn.Remove();
                                                }
                                            }
                                        } else {
                                            //Remove table node
                                            tnTable.Remove();
                                        }
                                    }

                                } else {
                                    //Remove schema node
                                    tnSchema.Remove();
                                }
                            }

                        } else {
                            //Remove source node
                            tnSource.Remove();
                        }
                    } else { tnSource.Tag = velvimexSession; }
                }

            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Takes the Maps node, whose tag is the owning session, and adds one child per map. Each
        /// child's value is the map object itself, unlike session sources, which use string keys. A
        /// session with no maps adds nothing.
        /// </summary>
        private void LoadRepositorySessionMaps(TreeNode ndMaps) {
            try {
                TreeNode tnMap = new TreeNode();
                if (ndMaps.Tag is IVelvimexSession) {
                    IVelvimexSession velvimexSession = (IVelvimexSession)ndMaps.Tag;
                    foreach (IVelvimexMap velvimexMap in velvimexSession.Maps) {
                        tnMap = AddNode(tvwRepositoryExplorer, ndMaps, velvimexMap, velvimexMap.Name, 8);
                        // Each map node gets the map context menu. The double-click and label-edit
                        // handlers below recognise these nodes by their IVelvimexMap tag.
                        tnMap.ContextMenuStrip = _RepositorySessionMapContextMenu;
                    }
                }

            } catch (Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Adds a Sources root to the sources tree and loads every repository source eagerly, with
        /// its schemas, tables, views and columns. Each node is tagged with its source object
        /// rather than a string key.
        /// </summary>
        private void LoadSourcesExplorer() {
            TreeNode ndSources = AddNode(tvwSourcesExplorer, "Sources", "Sources");
            ndSources.ContextMenuStrip = _SourceContextMenu_Root;
            TreeNode tnSource = new TreeNode();
            TreeNode tnSchema = new TreeNode();
            TreeNode tnTable = new TreeNode();
            TreeNode tnColumn = new TreeNode();

            foreach (IVelvimexSource source in _repository.Sources) {
                // The try sits inside the loop, so a source that fails to read only marks its own
                // node, and the remaining sources still load.
                try {
                    // Schemas are read before the Schemas collection is walked. An error here
                    // jumps to the catch before the source node is added.
                    source.ReadSchemas();
                    tnSource = AddNode(tvwSourcesExplorer, ndSources, source, source.Name, 1);
                    tnSource.ContextMenuStrip = _SourceContextMenu_Source;
                    foreach (IVelvimexSourceSchema velvimexSchema in source.Schemas) {
                        tnSchema = AddNode(tvwSourcesExplorer, tnSource, velvimexSchema, velvimexSchema.Name, 2);
                        foreach (IVelvimexSourceTable velvimexTable in velvimexSchema.Tables) {
                            tnTable = AddNode(tvwSourcesExplorer, tnSchema, velvimexTable, velvimexTable.Name, 3);
                            foreach (IVelvimexSourceColumn velvimexColumn in velvimexTable.Columns) {
                                tnColumn = AddNode(tvwSourcesExplorer, tnTable, velvimexColumn, velvimexColumn.Name, 4);
                            }
                        }

                        foreach (IVelvimexSourceView velvimexView in velvimexSchema.Views) {
                            // Views are labelled by NameView rather than Name, and they sit beside
                            // tables under the schema.
                            tnTable = AddNode(tvwSourcesExplorer, tnSchema, velvimexView, velvimexView.NameView, 3);
                            foreach (IVelvimexSourceViewColumn velvimexColumn in velvimexView.Columns) {
                                tnColumn = AddNode(tvwSourcesExplorer, tnTable, velvimexColumn, velvimexColumn.Name, 4);
                            }
                        }
                    }
                } catch (Exception ex) {
                    // A failed source gets a node with a different trailing AddNode argument, the
                    // error message as its tooltip, and the normal source menu, so the user can
                    // still act on it.
                    tnSource = AddNode(tvwSourcesExplorer, ndSources, source, source.Name.ToString(), 6);
                    tnSource.ToolTipText = ex.Message;
                    tnSource.ContextMenuStrip = _SourceContextMenu_Source;
                }

            }

            //Expand the source node
            ndSources.Expand();
        }

        /// <summary>
        /// Builds the same Sources root as LoadSourcesExplorer but reads no schemas here; filling
        /// the root is left to addSource.
        /// </summary>
        private void LoadSourcesExplorerOnDemand() {
            TreeNode ndSources = AddNode(tvwSourcesExplorer, "Sources", "Sources");
            ndSources.ContextMenuStrip = _SourceContextMenu_Root;
            addSource(ndSources);
            ndSources.Expand();
        }

        /// <summary>
        /// Handles left double clicks only. A session node opens its session tab. A map node whose
        /// parent holds a session opens the tab for its map type and sets the form flags and shared
        /// VelvimexRepository settings that go with that type. The Maps node is excluded from the
        /// session case because it also carries the session as its tag.
        /// </summary>
        private void tvwRepositoryExplorer_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e) {
            try {
                Cursor = Cursors.WaitCursor;
                if (e.Button.Equals(MouseButtons.Left)) {
                    if ((e.Node.Tag is IVelvimexSession) && (!e.Node.Text.Equals("Maps"))) {

                        // Replaces the map type left from a previously opened map with a fresh
                        // default value before the session tab opens.
                        _curVELVIMEXMapType = new VelvimexMapType();
                        IVelvimexSession velvimexSession = (IVelvimexSession)e.Node.Tag;
                        // Parent supplies the project name for the tab. A session whose Parent is
                        // null would throw here and end in the message box.
                        IVelvimexProject velvimexProject = velvimexSession.Parent;
                        LoadSessionTab(velvimexSession.ProjectID, velvimexProject.Name, velvimexSession.SessionID, velvimexSession.Name, velvimexSession, e.Node);
                    } else if ((e.Node.Tag is IVelvimexMap) && (e.Node.Parent.Tag is IVelvimexSession)) {
                        IVelvimexSession velvimexSession = (IVelvimexSession)e.Node.Parent.Tag;
                        IVelvimexMap velvimexMap = (IVelvimexMap)e.Node.Tag;
                        if (velvimexMap.MapType.Equals(VelvimexMapType.DataMap)) {
                            // Thresholds are read from appSettings each time a data map opens. A
                            // missing key gives 0 through Convert.ToInt32(null). A non-numeric
                            // value throws FormatException, which stops the tab from loading and
                            // is shown as a warning by the catch.
                            VelvimexRepository.Instance.iThreshHold = (Convert.ToInt32(ConfigurationManager.AppSettings.Get("ThresholdValue")));
                            VelvimexRepository.Instance.iDmnThreshHold = (Convert.ToInt32(ConfigurationManager.AppSettings.Get("DmnThresholdValue")));
                            VelvimexRepository.Instance.iRelThreshHold = (Convert.ToInt32(ConfigurationManager.AppSettings.Get("RelThresholdValue")));
                            VelvimexRepository.Instance.iFRelThreshHold = (Convert.ToInt32(ConfigurationManager.AppSettings.Get("FRelThresholdValue")));

                            // The output status is true only when the two process-map counters are
                            // equal and the map has at least one column action. For example,
                            // counters 3 and 3 with two actions give true, while counters 3 and 2
                            // give false.
                            if (countNewProcessMap == countSaveProcessMap && velvimexMap.MapColumnActions.Count > 0) {
                                VelvimexRepository.Instance.CycloneOutputStatus = true;
                            } else {
                                VelvimexRepository.Instance.CycloneOutputStatus = false;
                            }

                            LoadDataMapTab(velvimexMap, velvimexSession, e.Node);
                            _curVELVIMEXMapType = VelvimexMapType.DataMap;
                            VelvimexRepository.Instance.DupingCheck = false;
                            // These settings are read after the tab has loaded. A missing key
                            // gives 0.0, false or null, which is what Convert returns for a null
                            // string.
                            VelvimexRepository.Instance.MatchThesholdFuzzyRel = Convert.ToDouble(ConfigurationSettings.AppSettings.Get("FuzzyRelationshipMatchThreshold"));
                            VelvimexRepository.Instance.IgnoreCaseFuzzyRel = Convert.ToBoolean(ConfigurationSettings.AppSettings.Get("FuzzyRelationshipMatchIgnoreCase"));
                            VelvimexRepository.Instance.IsRelationshipCheck = Convert.ToBoolean(ConfigurationSettings.AppSettings.Get("IsRelationship"));
                            VelvimexRepository.Instance.IsDomainRelationShip = Convert.ToBoolean(ConfigurationSettings.AppSettings.Get("IsDomainRelationship"));
                            VelvimexRepository.Instance.IsDomainFuzzyRelationShip = Convert.ToBoolean(ConfigurationSettings.AppSettings.Get("IsDomainFuzzyRelationship"));
                            VelvimexRepository.Instance.IsTableSpaceOra = Convert.ToString(ConfigurationSettings.AppSettings.Get("IsTableSpaceOra"));
                        } else if (velvimexMap.MapType.Equals(VelvimexMapType.ProcessMap)) {
                            // Here and in the other non-data branches, the status is only raised
                            // when actions exist; with no actions it keeps its earlier value.
                            if (velvimexMap.MapColumnActions.Count > 0) {
                                VelvimexRepository.Instance.CycloneOutputStatus = true;
                            }
                            LoadProcessMapTab(velvimexMap, velvimexSession, e.Node);
                            _curVELVIMEXMapType = VelvimexMapType.ProcessMap;
                            // Each branch sets its own tab-loaded flag to true and clears the
                            // flags of the other map tabs it names.
                            _isLoadProcessMapTab = true;
                            FormatCycloneOutputTab();
                            _isLoadAddressMapTab = false;
                            _isLoadDupingMapTab = false;
                            VelvimexRepository.Instance.AddressCorrErrorCode = false;
                            VelvimexRepository.Instance.DupingCheck = false;
                            VelvimexRepository.Instance.AddressGeoCode = false;
                        } else if (velvimexMap.MapType.Equals(VelvimexMapType.AddressMap)) {
                            if (velvimexMap.MapColumnActions.Count > 0) {
                                VelvimexRepository.Instance.CycloneOutputStatus = true;
                            }
                            LoadAddressMapTab(velvimexMap, velvimexSession, e.Node);
                            _curVELVIMEXMapType = VelvimexMapType.AddressMap;
                            _isLoadAddressMapTab = true;
                            _isLoadProcessMapTab = false;
                            _isLoadDupingMapTab = false;
                            FormatCycloneOutputTab();
                            // Address maps turn on both the address error-code setting and the
                            // geocode setting, and the other map branches that set either of them
                            // turn it off.
                            VelvimexRepository.Instance.AddressCorrErrorCode = true;
                            VelvimexRepository.Instance.DupingCheck = false;
                            VelvimexRepository.Instance.AddressGeoCode = true;
                        } else if (velvimexMap.MapType.Equals(VelvimexMapType.DupingSingleColumnMap)) {
                            if (velvimexMap.MapColumnActions.Count > 0) {
                                VelvimexRepository.Instance.CycloneOutputStatus = true;
                            }
                            // The single-column duping action panels are shown only for this map
                            // type and are hidden again for concatenated duping maps.
                            panelDupingSingleColumnMapActions.Visible = true;
                            panelDupingSingleColumnProcessMapActions.Visible = true;
                            LoadDupingMapTab(velvimexMap, velvimexSession, e.Node);
                            _curVELVIMEXMapType = VelvimexMapType.DupingSingleColumnMap;
                            _isLoadDupingMapTab = true;
                            _isLoadDupingConcatenatedMapTab = false;
                            _isLoadAddressMapTab = false;
                            _isLoadProcessMapTab = false;
                            FormatCycloneOutputTab();
                            VelvimexRepository.Instance.AddressCorrErrorCode = false;
                            VelvimexRepository.Instance.AddressGeoCode = false;
                            // Both duping map types set the general duping check and clear the
                            // single-column and concatenated sub-checks.
                            VelvimexRepository.Instance.DupingCheck = true;
                            VelvimexRepository.Instance.DupingSingleColCheck = false;
                            VelvimexRepository.Instance.DupingConcatenatedColCheck = false;
                        } else if (velvimexMap.MapType.Equals(VelvimexMapType.DupingConcatenatedMap)) {
                            if (velvimexMap.MapColumnActions.Count > 0) {
                                VelvimexRepository.Instance.CycloneOutputStatus = true;
                            }
                            panelDupingSingleColumnMapActions.Visible = false;
                            panelDupingSingleColumnProcessMapActions.Visible = false;
                            LoadDupingConcatenatedMapTab(velvimexMap, velvimexSession, e.Node);
                            _curVELVIMEXMapType = VelvimexMapType.DupingConcatenatedMap;
                            _isLoadDupingMapTab = false;
                            _isLoadDupingConcatenatedMapTab = true;
                            _isLoadAddressMapTab = false;
                            _isLoadProcessMapTab = false;
                            FormatCycloneOutputTab();
                            VelvimexRepository.Instance.AddressCorrErrorCode = false;
                            VelvimexRepository.Instance.DupingCheck = true;
                            VelvimexRepository.Instance.DupingSingleColCheck = false;
                            VelvimexRepository.Instance.DupingConcatenatedColCheck = false;
                        }
                    }
                }
                //clear the VELVIMEXPropertyGrid selected object
                VELVIMEXPropertyGrid.SelectedObject = null;
                // This runs for any double click that does not throw, including right clicks and
                // unmatched nodes, so the properties tab is reset even when no tab opens.
                FormatPropertiesTab(PropertyWindowMode.none);
            } catch (Exception ex) {
                // Errors from any tab loader or setting read are shown as a warning instead of
                // being rethrown, and the finally restores the cursor either way.
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            } finally {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Scans only the second level, the children of each root, for a node whose tag equals
        /// project. There is no early exit, so if several nodes match, each one starts editing and
        /// the last one becomes selected.
        /// </summary>
        private void SelectProjectNode(IVelvimexProject project, bool isEdit) {
            foreach (TreeNode rootNode in tvwRepositoryExplorer.Nodes) {
                foreach (TreeNode projectNode in rootNode.Nodes) {
                    if (projectNode.Tag is IVelvimexProject) {
                        if (projectNode.Tag.Equals(project)) {
                            if (isEdit) {
                                projectNode.BeginEdit();
                            }
                            tvwRepositoryExplorer.SelectedNode = projectNode;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs the same search one level deeper, under every project node, comparing tags with
        /// Equals on the session object.
        /// </summary>
        private void SelectSessionNode(IVelvimexSession session, bool isEdit) {
            foreach (TreeNode rootNode in tvwRepositoryExplorer.Nodes) {
                foreach (TreeNode projectNode in rootNode.Nodes) {
                    foreach (TreeNode sessionNode in projectNode.Nodes) {
                        if (sessionNode.Tag is IVelvimexSession) {
                            if (sessionNode.Tag.Equals(session)) {
                                if (isEdit) {
                                    sessionNode.BeginEdit();
                                }
                                tvwRepositoryExplorer.SelectedNode = sessionNode;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks under each session's child labelled Maps and matches maps by MapID, so a different
        /// map object with the same ID is still found. When isEdit is set, BeginEdit reopens the
        /// label for editing.
        /// </summary>
        private void SelectMapNode(IVelvimexMap map, bool isEdit) {
            foreach (TreeNode rootNode in tvwRepositoryExplorer.Nodes) {
                foreach (TreeNode projectNode in rootNode.Nodes) {
                    foreach (TreeNode sessionNode in projectNode.Nodes) {
                        foreach (TreeNode sessionNodes in sessionNode.Nodes) {
                            if (sessionNodes.Text.Equals("Maps")) {
                                foreach (TreeNode mapNode in sessionNodes.Nodes) {
                                    if (mapNode.Tag is IVelvimexMap) {
                                        IVelvimexMap sessionMap = (IVelvimexMap)mapNode.Tag;
                                        if (sessionMap.MapID.Equals(map.MapID)) {
                                            if (isEdit) {
                                                mapNode.BeginEdit();
                                            }
                                            tvwRepositoryExplorer.SelectedNode = mapNode;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For project, session and map nodes, remembers the current label in strLabel before the
        /// edit starts.
        /// </summary>
        private void tvwRepositoryExplorer_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e) {
            if (e.Node.Tag is IVelvimexProject || e.Node.Tag is IVelvimexSession || e.Node.Tag is IVelvimexMap) {
                strLabel = e.Node.Text;
                tvwRepositoryExplorer.LabelEdit = true;
            } else {
                tvwRepositoryExplorer.LabelEdit = false;
            }
            tvwRepositoryExplorer.LabelEdit = true;
        }

        /// <summary>
        /// Applies a finished label edit. For a project, session or map, a non-empty new name that
        /// differs from the stored name is saved, then the open tabs are renamed. An empty name
        /// reopens the edit and restores the old text, and a cancelled edit, where e.Label is null,
        /// restores the stored name.
        /// </summary>
        private void tvwRepositoryExplorer_AfterLabelEdit(object sender, NodeLabelEditEventArgs e) {

            try {
                if ((e.Node.Tag is IVelvimexProject)) {
                    IVelvimexProject velvimexProject = (IVelvimexProject)e.Node.Tag;
                    string strProjectName = velvimexProject.Name;
                    if (e.Label != null) {
                        string strNewProjectName = e.Label.ToString();
                        // The comparison is case-sensitive, so changing "orders" to "Orders"
                        // counts as a rename and is saved.
                        if (!strProjectName.Equals(strNewProjectName)) {
                            if (strNewProjectName.Length > 0) {
                                velvimexProject.Name = e.Label;
                                // The name is saved before the tabs are renamed. If Save throws,
                                // no tab changes and the message box reports the error.
                                velvimexProject.Save();
                                // Every session of the project is passed to RenameSessionTabs with
                                // the new project name, since that call takes the project name
                                // along with each session's ID and name.
                                foreach (IVelvimexSession velvimexSession in velvimexProject.Sessions) {
                                    RenameSessionTabs(velvimexProject.ProjectID, velvimexProject.Name, velvimexSession.SessionID, velvimexSession.Name);
                                }
                            } else {
                                // An empty label is refused: the node is selected and put back
                                // into edit mode, and its text is set back to the stored name.
                                SelectProjectNode(velvimexProject, true);
                                e.Node.Text = strProjectName;
                            }
                        }
                    } else {
                        e.Node.Text = strProjectName;
                    }
                } else if ((e.Node.Tag is IVelvimexSession) && (e.Node.Parent.Tag is IVelvimexProject)) {
                    IVelvimexProject velvimexProject = (IVelvimexProject)e.Node.Parent.Tag;
                    IVelvimexSession velvimexSession = (IVelvimexSession)e.Node.Tag;
                    string strSessionName = velvimexSession.Name;
                    if (e.Label != null) {
                        string strNewSessionName = e.Label.ToString();
                        if (!strSessionName.Equals(strNewSessionName)) {
                            if (strNewSessionName.Length > 0) {
                                velvimexSession.Name = e.Label;
                                velvimexSession.Save();
                                RenameSessionTabs(velvimexProject.ProjectID, velvimexProject.Name, velvimexSession.SessionID, velvimexSession.Name);
                            } else {
                                SelectSessionNode(velvimexSession, true);
                                e.Node.Text = strSessionName;
                            }
                        }
                    } else {
                        e.Node.Text = strSessionName;
                    }
                } else if ((e.Node.Tag is IVelvimexMap) && (e.Node.Parent.Tag is IVelvimexSession)) {
                    IVelvimexSession velvimexSession = (IVelvimexSession)e.Node.Parent.Tag;
                    IVelvimexMap velvimexMap = (IVelvimexMap)e.Node.Tag;
                    string strMapName = velvimexMap.Name;
                    if (e.Label != null) {
                        string strNewMapName = e.Label.ToString();
                        if (!strMapName.Equals(strNewMapName)) {
                            if (strNewMapName.Length > 0) {
                                velvimexMap.Name = e.Label;
                                velvimexMap.Save();
                                // RenameMapTabs takes the project ID from the map's own Parent,
                                // and the session ID and name from the parent node.
                                RenameMapTabs(velvimexMap.MapID, velvimexMap.Name, velvimexMap.Parent.ProjectID, velvimexSession.SessionID, velvimexSession.Name);
                            } else {
                                SelectMapNode(velvimexMap, true);
                                e.Node.Text = velvimexMap.Name;
                            }
                        }
                    } else {
                        e.Node.Text = velvimexMap.Name;
                    }
                } else if (e.Node.Text == "Maps") {
                    e.CancelEdit = true;
                }

            } catch (Exception ex) {
                // Errors such as a failing Save are reported here instead of propagating out of
                // the event handler.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Selects the Repository Explorer node under the mouse on a right click
        /// </summary>
        /// <param name="sender">Repository Explorer TreeView</param>
        /// <param name="e">MouseDown Event</param>
        private void tvwRepositoryExplorer_MouseEventHandler(object sender, System.Windows.Forms.MouseEventArgs e) {

            if (e.Button.Equals(MouseButtons.Right)) {
                TreeNode mouseSelectedNode = tvwRepositoryExplorer.GetNodeAt(e.X, e.Y);
                // GetNodeAt returns null over empty space, and in that case the current selection
                // is left as it was.
                if (mouseSelectedNode != null) {
                    tvwRepositoryExplorer.SelectedNode = mouseSelectedNode;
                }

            }
        }
    }
}
