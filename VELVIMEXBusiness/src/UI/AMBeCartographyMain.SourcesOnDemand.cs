/*
 * Drives the source explorer tree, the double-click dialogs on the domain and output grids, the
 * status bar, and the reading of a provider and database name from a connection string. The tree
 * fills lazily: each source, schema, table or view node first gets a "Loading..." placeholder
 * child, and tvwSourcesExplorer_AfterExpand swaps that placeholder for real children read through
 * the repository's source objects. The lookups getSource, getSchema, getTable and getView store
 * their match in the shared fields _source, _schema, _table and _view. addschema and addViewColumn
 * then read those fields, so each lookup must run before the loader that uses it. Tree level 1
 * holds sources, level 2 schemas, and level 3 tables and views.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TelraVia;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Source.Business.Interfaces;
using TelraVia.Utility;
namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : Form
    {
        #region Private and Public Methods

        #region For Dependency Analysis

        /// <summary>
        /// Returns the value that identifies a node's Tag: SourceID for a source, Name for a
        /// schema, table or column, and NameView for a view. For any other Tag it returns the Tag
        /// itself, which is null on an untagged node. The checks run in order, so an object that
        /// implements several of these interfaces is treated as the first one that matches.
        /// </summary>
        private object GetNodeID(TreeNode node)
        {
            if (node.Tag is IVelvimexSource)
            {
                IVelvimexSource source = (IVelvimexSource)node.Tag;
                return source.SourceID;
            }
            else if (node.Tag is IVelvimexSourceSchema)
            {
                IVelvimexSourceSchema _schema = (IVelvimexSourceSchema)node.Tag;
                return _schema.Name;
            }
            else if (node.Tag is IVelvimexSourceTable)
            {
                IVelvimexSourceTable _table = (IVelvimexSourceTable)node.Tag;
                return _table.Name;
            }
            else if (node.Tag is IVelvimexSourceColumn)
            {
                IVelvimexSourceColumn _column = (IVelvimexSourceColumn)node.Tag;
                return _column.Name;
            }
            else if (node.Tag is IVelvimexSourceView)
            {
                IVelvimexSourceView _view = (IVelvimexSourceView)node.Tag;
                return _view.NameView;
            }
            else if (node.Tag is IVelvimexSourceViewColumn)
            {
                IVelvimexSourceViewColumn _column = (IVelvimexSourceViewColumn)node.Tag;
                return _column.Name;
            }
            return node.Tag;
        }

        #endregion
        #region Status Bar Update Methods
        public void SetStatusBarProgressLabel(string statusDesc)
        {
            toolStripStatusLabel.Text = statusDesc;
        }
        /// <summary>
        /// ToolStripProgressBar throws ArgumentOutOfRangeException when the value falls outside its
        /// Minimum..Maximum range, and this method does not catch it.
        /// </summary>
        public void SetStatusBarProgressBar(int progressValue)
        {
            toolStripProgressBar.Value = progressValue;
        }
        #endregion

        #region Get Domain Columns completed values - Thread

        /// <summary>
        /// Opens the user-comment dialog for the double-clicked row, but only in a comment column
        /// and only while the advanced-properties tab is tagged with a session column. Any
        /// exception, including a null CurrentCell when no cell is current, is shown as a warning
        /// box.
        /// </summary>
        private void dgvDomain_DoubleClick(object sender, EventArgs e)
        {
            int _rowIndex = 0;
            string _cellHeader = string.Empty;
            try
            {
                _cellHeader = dgvDomain.CurrentCell.OwningColumn.HeaderText.ToString();
                // The comparison ignores case and surrounding spaces, so a header of " UserComment
                // " matches.
                if (_cellHeader.ToUpper().Trim() == "USERCOMMENT" || _cellHeader.ToUpper().Trim() == "DOMAINCOMMENT")
                {

                    _rowIndex = dgvDomain.CurrentCell.RowIndex;

                    if (tcAdvancedProperties.Tag is IVelvimexSessionColumn)
                    {
                        IVelvimexSessionColumn _column = (IVelvimexSessionColumn)tcAdvancedProperties.Tag;
                        // The dialog gets the row index and the header text, so it can tell which
                        // row was clicked and which of the two comment kinds to edit.
                        VELVIMEXDomainUserComments _ambdomainuser = new VELVIMEXDomainUserComments(_factory, _column, _rowIndex, _cellHeader);
                        _ambdomainuser.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Chooses its behavior from two mode flags. In the map-tab mode the selection must be a
        /// column, and a table or view gets an informational message instead. In the concatenated
        /// mode only cells in the first grid column react, and the selection must be a table or
        /// view. If neither flag is set, nothing happens.
        /// </summary>
        private void dgvCycloneOutput_DoubleClick(object sender, EventArgs e)
        {
            string _cellValue = string.Empty;
            string _cellHeader = string.Empty;
            try
            {
                _cellHeader = dgvCycloneOutput.CurrentCell.OwningColumn.HeaderText.ToString();
                // A null cell value throws here. Unlike the domain grid, this handler only logs
                // the exception and shows nothing to the user.
                _cellValue = dgvCycloneOutput.CurrentCell.Value.ToString();
                VELVIMEXCycloneOutputResult _velvimexCyclone;
                if (_isLoadDupingMapTab)
                {
                    if ((tcAdvancedProperties.Tag is IVelvimexSessionTable) || (tcAdvancedProperties.Tag is IVelvimexSessionView))
                        MessageBox.Show("Select column name for getting the results.", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    else
                    {
                        _velvimexCyclone = new VELVIMEXCycloneOutputResult(_factory, tcAdvancedProperties, _cellValue, _HashTableActionColumns, _cellHeader);
                        _velvimexCyclone.ShowDialog();
                    }
                }
                else if (_isLoadDupingConcatenatedMapTab)
                {
                    // Double-clicks on any other column in this mode are ignored.
                    if (dgvCycloneOutput.CurrentCell.ColumnIndex == 0)
                    {
                        if ((tcAdvancedProperties.Tag is IVelvimexSessionColumn) || (tcAdvancedProperties.Tag is IVelvimexSessionViewColumn))
                            MessageBox.Show("Select table name for getting the results.", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        else
                        {
                            _velvimexCyclone = new VELVIMEXCycloneOutputResult(_factory, tcAdvancedProperties, _cellValue, _HashTableActionColumns, _cellHeader);
                            _velvimexCyclone.ShowDialog();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.Log(ex.Message);
            }

        }
        #endregion

        /// <summary>
        /// Works out a database or schema name from a connection string and uses the provider to
        /// decide which keys to read. Only the text before the first '%' is parsed, and the
        /// original casing of the values is kept. For example, "Provider=SQLOLEDB;Initial
        /// Catalog=Sales;User ID=u%x" gives provider SQLOLEDB and returns "Sales".
        /// </summary>
        private String GetDataBase(string commonConnectionString)
        {
            string SourceProvider = GetSourceProvider(commonConnectionString);
            string actualProvider = SourceProvider;
            string db = string.Empty;
            DbConnectionStringBuilder dbBuilder = new DbConnectionStringBuilder();
            string[] strconstig = commonConnectionString.Split('%');
            // The builder's ConnectionString setter throws ArgumentException on a malformed
            // string, and nothing here catches it. Its key lookups ignore case, so "USER ID" also
            // matches "user id".
            dbBuilder.ConnectionString = strconstig[0].ToString();
            // Oracle-style providers, and strings with neither a Provider nor a Driver key, use
            // the login name. UID is checked last, so it wins when both login keys are present.
            if (SourceProvider == "MSDAORA" || SourceProvider == "MSDAORA.1" || SourceProvider == "ORAOLEDB.ORACLE.1" || SourceProvider == "{MICROSOFT ODBC FOR ORACLE}" || SourceProvider == "ORAOLEDB.ORACLE" || SourceProvider == "")
            {
                //ado.net provider
                if (dbBuilder.ContainsKey("user id"))
                {
                    db = dbBuilder["user id"].ToString();
                }

                //odbc provider
                if (dbBuilder.ContainsKey("UID"))
                {
                    db = dbBuilder["UID"].ToString();
                }
            }
            // For this provider group, Initial Catalog is read after Database and overrides it
            // when both are present.
            if (SourceProvider == "SQLOLEDB.1" || SourceProvider == "SQLOLEDB" || SourceProvider == "NZOLEDB" || SourceProvider == "SQLNCLI.1" || SourceProvider == "SQLNCLI" || SourceProvider == "{SQL NATIVE CLIENT}")
            {
                //ado.net provider
                if (dbBuilder.ContainsKey("Database"))
                {
                    db = dbBuilder["Database"].ToString();
                }

                if (dbBuilder.ContainsKey("Initial Catalog"))
                {
                    db = dbBuilder["Initial Catalog"].ToString();
                }
            }

            if (SourceProvider == "IBMDADB2" || SourceProvider == "IBMDADB2.1" || SourceProvider == "IBMDADB2.DB2COPY1")
            {
                //ado.net provider
                if (dbBuilder.ContainsKey("Data Source"))
                {
                    db = dbBuilder["Data Source"].ToString();
                }
            }

            // Driver values are matched in the braced form listed here.
            if (SourceProvider == "{IBM DB2 ODBC DRIVER}" || SourceProvider == "DB2OLEDB")
            {
                //ado.net/odbc/oleDB provider
                if (dbBuilder.ContainsKey("Database"))
                {
                    db = dbBuilder["Database"].ToString();
                }
                if (dbBuilder.ContainsKey("Initial Catalog"))
                {
                    db = dbBuilder["Initial Catalog"].ToString();
                }
            }

            // This runs when no provider branch matched or the matching key was absent, and falls
            // back to the login name. If no key is found at all, the result stays an empty string.
            if (db == "" || db == null)
            {
                //ado.net provider
                if (dbBuilder.ContainsKey("user id"))
                {
                    db = dbBuilder["user id"].ToString();
                }

                //odbc provider
                if (dbBuilder.ContainsKey("UID"))
                {
                    db = dbBuilder["UID"].ToString();
                }
            }
            return db;

        }

        /// <summary>
        /// Returns the Driver value if there is one, otherwise the Provider value, otherwise an
        /// empty string. Driver is read second, so it overrides Provider.
        /// </summary>
        private String GetSourceProvider(string ConnectionString)
        {
            DbConnectionStringBuilder dbBuilder = new DbConnectionStringBuilder();
            // Upper-casing the whole string makes the result upper case, which is what
            // GetDataBase's literal comparisons expect. As in GetDataBase, anything after the
            // first '%' is dropped.
            string[] strconstig = ConnectionString.ToUpper().Split('%');
            dbBuilder.ConnectionString = strconstig[0].ToString();
            string provider = string.Empty;
            object actualProvider = null;

            try
            {

                //try to get Provider using DbConnectionStringBuilder
                if (dbBuilder.TryGetValue("Provider", out actualProvider))
                {
                    provider = actualProvider.ToString();
                }
                //try to get Driver using DbConnectionStringBuilder
                if (dbBuilder.TryGetValue("Driver", out actualProvider))
                {
                    provider = actualProvider.ToString();
                }
                //try to get UID using DbConnectionStringBuilder
                //try to get userid using DbConnectionStringBuilder
                if (dbBuilder.TryGetValue("UID", out actualProvider) || dbBuilder.TryGetValue("userid", out actualProvider))
                {
                }

            }
            catch (Exception)
            {
                throw;
            }
            return provider;
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {

        }

        private void tcActiveDesktop_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void tvwRepositoryExplorer_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        private void pDMContentsAndIndexesToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        #region Add Nodes to Repository

        /// <summary>
        /// Adds a placeholder that gives a source node an expand glyph. The Name VIRTUALSOURCE is
        /// how tvwSourcesExplorer_AfterExpand recognizes that the node still needs its schemas
        /// loaded.
        /// </summary>
        private void AddVirtualNode(TreeNode tNode)
        {
            TreeNode ndVirtual = new TreeNode();
            ndVirtual.Text = "Loading...";
            ndVirtual.Name = VIRTUALSOURCE;
            ndVirtual.ForeColor = Color.Blue;
            ndVirtual.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline);
            tNode.Nodes.Add(ndVirtual);
        }

        /// <summary>
        /// Adds one level-1 node for each repository source, with image index 1 and the source
        /// context menu.
        /// </summary>
        private void addSource(TreeNode ndRoot)
        {

            TreeNode ndNode = new TreeNode();

            foreach (IVelvimexSource source in _repository.Sources)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    ndNode = AddNode(tvwSourcesExplorer, ndRoot, source, source.Name, 1);
                    ndNode.ContextMenuStrip = _SourceContextMenu_Source;

                    // A node with no children gets a placeholder. A node whose first child already
                    // has a child gets one only if it is collapsed. A node whose first child has
                    // no children gets none.
                    if (ndNode.FirstNode != null)
                    {
                        if (ndNode.FirstNode.FirstNode != null)
                        {
                            if (ndNode.IsExpanded == false)
                            {
                                AddVirtualNode(ndNode);
                            }
                        }
                    }
                    else
                    {
                        AddVirtualNode(ndNode);
                    }
                }
                catch (Exception ex)
                {
                    // If building the node throws, the source is added again with image index 6
                    // and the exception message as its tooltip, so a failing source stays visible.
                    ndNode = AddNode(tvwSourcesExplorer, ndRoot, source, source.Name.ToString(), 6);
                    ndNode.ToolTipText = ex.Message;
                    ndNode.ContextMenuStrip = _SourceContextMenu_Source;
                }
                finally
                {
                    // Restored for each source in turn, whether or not it failed.
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Reads the schemas of the _source field, which getSource must have set, not of the node's
        /// Tag. Storing _source in the node's Tag lets a level-2 expansion recover the source
        /// through Parent.Tag. Each schema gets image index 2 and a schema placeholder.
        /// </summary>
        private void addschema(TreeNode ndSource)
        {
            TreeNode ndSchema = new TreeNode();
            _source.ReadSchemas();
            ndSource.Tag = _source;
            foreach (IVelvimexSourceSchema schema in _source.Schemas)
            {
                ndSchema = AddNode(tvwSourcesExplorer, ndSource, schema, schema.Name, 2);
                AddVirtualNodeSchema(ndSchema);
            }

        }
        /// <summary>
        /// Its Name VIRTUALNODESCHEMA tells the expand handler that the node is a schema whose
        /// tables have not been read yet.
        /// </summary>
        private void AddVirtualNodeSchema(TreeNode tNode)
        {
            TreeNode ndVirtual = new TreeNode();
            ndVirtual.Text = "Loading...";
            ndVirtual.Name = VIRTUALNODESCHEMA;
            ndVirtual.ForeColor = Color.Blue;
            ndVirtual.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline);
            tNode.Nodes.Add(ndVirtual);
        }
        /// <summary>
        /// Reads the tables and views of the schema named by the node's text and stores the result
        /// in the _schema field, which addViewColumn later depends on. Tables and views both get
        /// image index 3 and the same table-level placeholder. Any exception is swallowed, which
        /// leaves the schema node with no children, because its placeholder was already removed.
        /// </summary>
        private void addTable(IVelvimexSource _source, TreeNode ndSchema)
        {
            try
            {
                TreeNode ndTable = new TreeNode(); TreeNode ndView = new TreeNode();

                _schema = _source.ReadTables(_source.SourceID, ndSchema.Text.ToString());
                foreach (IVelvimexSourceTable table in _schema.Tables)
                {
                    ndTable = AddNode(tvwSourcesExplorer, ndSchema, table, table.Name, 3);
                    AddVirtualNodeTable(ndTable);
                }
                foreach (IVelvimexSourceView view in _schema.Views)
                {
                    ndView = AddNode(tvwSourcesExplorer, ndSchema, view, view.NameView, 3);
                    AddVirtualNodeTable(ndView);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads the columns of the view named by the node's text under its parent schema's name.
        /// The result carries them in its first view. They are copied onto the matching entry of
        /// _schema.Views, so _schema must still hold this node's parent schema.
        /// </summary>
        private void addViewColumn(TreeNode ndTable)
        {
            TreeNode ndColumn = new TreeNode();
            IVelvimexSourceSchema _nschema = _source.ReadColumns(_source.SourceID, ndTable.Parent.Text, ndTable.Text);
            int viewCount = -1;
            foreach (IVelvimexSourceView view in _schema.Views)
            {
                // viewCount is the position of the current view, so a match on the third view
                // writes to index 2.
                viewCount++;

                if (view.NameView.ToString() == ndTable.Text.ToString())
                {
                    _schema.Views[viewCount].Columns = _nschema.Views[0].Columns;
                    ndTable.Parent.Tag = _schema;
                }


            }
            foreach (IVelvimexSourceViewColumn column in _nschema.Views[0].Columns)
            {
                ndColumn = AddNode(tvwSourcesExplorer, ndTable, column, column.Name, 3);
            }
        }
        /// <summary>
        /// Only the first table of the read result is used. Its columns become children with image
        /// index 3.
        /// </summary>
        private void addColumn(IVelvimexSource _source, IVelvimexSourceSchema _schema, TreeNode ndTable)
        {
            TreeNode ndColumn = new TreeNode();
            IVelvimexSourceSchema _nschema = _source.ReadColumns(_source.SourceID, ndTable.Parent.Text, ndTable.Text);
            foreach (IVelvimexSourceColumn column in _nschema.Tables[0].Columns)
            {
                ndColumn = AddNode(tvwSourcesExplorer, ndTable, column, column.Name, 3);
            }
        }
        /// <summary>
        /// Scans linearly. With duplicate names the last match wins. If nothing matches, the field
        /// keeps its previous value and that value is returned.
        /// </summary>
        private IVelvimexSource getSource(string sourceName)
        {
            foreach (IVelvimexSource src in _repository.Sources)
            {
                if (sourceName == src.Name)
                {
                    _source = src;
                }
            }
            return _source;
        }
        /// <summary>
        /// Searches _source, so getSource must run first. The same rules apply for a last match and
        /// for no match.
        /// </summary>
        private IVelvimexSourceSchema getSchema(string schemaName)
        {
            foreach (IVelvimexSourceSchema sch in _source.Schemas)
            {
                if (schemaName == sch.Name)
                {
                    _schema = sch;
                }
            }
            return _schema;
        }
        /// <summary>
        /// Searches the current _schema, with the same last-match and no-match behavior.
        /// </summary>
        private IVelvimexSourceTable getTable(string tableName)
        {
            foreach (IVelvimexSourceTable tab in _schema.Tables)
            {
                if (tableName == tab.Name)
                {
                    _table = tab;
                }
            }
            return _table;
        }
        /// <summary>
        /// Same pattern over the views of _schema, stored in _view.
        /// </summary>
        private IVelvimexSourceView getView(string tableName)
        {
            foreach (IVelvimexSourceView tab in _schema.Views)
            {
                if (tableName == tab.NameView)
                {
                    _view = tab;
                }
            }
            return _view;
        }

        /// <summary>
        /// Loads children only when the expanded node still holds its level's placeholder. Because
        /// the placeholder is cleared on load, each node is read just once. All exceptions,
        /// including failed casts of Tag, are swallowed, and the cursor is restored in finally.
        /// </summary>
        private void tvwSourcesExplorer_AfterExpand(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                TreeNode ndNode = e.Node;
                if (ndNode != null)
                {
                    // Selecting the node first keeps the selection on the node being loaded.
                    tvwSourcesExplorer.SelectedNode = ndNode;
                    if (e.Node.Level == 1)
                    {
                        if (e.Node.Nodes.ContainsKey(VIRTUALSOURCE))
                        {
                            if (e.Node.Level == 1)
                            {
                                ndNode.Nodes.Clear();

                                getSource(ndNode.Text);
                                addschema(ndNode);
                            }
                        }
                    }
                    if (e.Node.Level == 2)
                    {
                        if (e.Node.Nodes.ContainsKey(VIRTUALNODESCHEMA))
                        {
                            if (e.Node.Level == 2)
                            {
                                e.Node.Nodes[0].Remove();

                                ndNode.Nodes.Clear();

                                getSchema(ndNode.Text);
                                // addschema stored the source in the parent node's Tag, so the
                                // cast works only after that level has loaded.
                                IVelvimexSource src = (IVelvimexSource)ndNode.Parent.Tag;
                                addTable(src, ndNode);
                            }
                        }
                    }
                    if (e.Node.Level == 3)
                    {
                        if (e.Node.Nodes.ContainsKey(VIRTUALNODETABLE))
                        {
                            if (e.Node.Level == 3)
                            {
                                ndNode.Nodes.Clear();
                                getTable(ndNode.Text);
                                // Takes the source from the grandparent's Tag and needs the
                                // parent's Tag to be a schema. Otherwise the cast throws and the
                                // catch below swallows it.
                                IVelvimexSource src = (IVelvimexSource)ndNode.Parent.Parent.Tag;
                                IVelvimexSourceSchema schem = (IVelvimexSourceSchema)ndNode.Parent.Tag;
                                // View nodes carry their view object in Tag, which sends them to
                                // the view-column loader.
                                if (ndNode.Tag is IVelvimexSourceView)
                                    addViewColumn(ndNode);
                                else
                                    addColumn(src, schem, ndNode);
                            }
                        }
                    }
                }
            }
            catch
            { }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Its Name VIRTUALNODETABLE marks a table or view whose columns have not been read yet.
        /// </summary>
        private void AddVirtualNodeTable(TreeNode tNode)
        {
            TreeNode ndVirtual = new TreeNode();
            ndVirtual.Text = "Loading...";
            ndVirtual.Name = VIRTUALNODETABLE;
            ndVirtual.ForeColor = Color.Blue;
            ndVirtual.NodeFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Underline);
            tNode.Nodes.Add(ndVirtual);
        }
        #endregion

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose (disposing true), never from a
            // finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
