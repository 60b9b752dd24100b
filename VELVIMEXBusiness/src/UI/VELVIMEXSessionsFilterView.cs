/*
 * A Windows Forms dialog for editing the stored filter rows of one session view in a grid, where
 * each row holds a connector, a column, an operator, a value, a check column and an optional SQL
 * statement. On Load it hooks the grid events and builds seven grid columns at fixed positions. It
 * then binds the rows returned by the shared _filter object for the view's ID and fills the
 * unbound Check Column from a second list. Add and Clear save or delete through _filter and then
 * reload the grid, and leaving an edited row saves it through UpdateFilter. The _isActivated flag
 * is off during load and during these reloads, so row validation doesn't write rows back while the
 * grid is being rebuilt.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using TelraVia;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Common;


namespace VELVIMEX.Business.UI
{
    /// <summary>
    /// Filters to tables
    /// </summary>
    internal class VELVIMEXSessionsFilterView : System.Windows.Forms.Form
    {
        private static string Column = "ColumnName";
        private static string Table = "View";
        IVelvimexFactory                 _factory;
        /// <summary>
        /// One filter object shared by add, update and delete; each operation loads or fills its
        /// fields before calling Save or Delete.
        /// </summary>
        IVelvimexFilter                  _filter;        
        /// <summary>
        /// The view whose filters are edited: its ViewID keys every repository call, and its
        /// Columns feed both column combo boxes.
        /// </summary>
        IVelvimexSessionView             _table;
        private Button              buttonAdd;
        private DataGridView        dgvFilter;
        private Button              buttonClose;
        private Panel               panelActions;
        private Button              buttonClear;
        /// <summary>
        /// Gate for CellEnter and RowValidating. It is false until Load has finished and while Add,
        /// Clear or row deletion reloads the grid.
        /// </summary>
        bool                        _isActivated = false;
        bool                        chekcAddFilter = false;

        /// <summary>
        /// Default construction
        /// </summary>
        public VELVIMEXSessionsFilterView(IVelvimexFactory factory, 
                                 IVelvimexSessionView table)
        {
            System.Windows.Forms.Application.DoEvents();

            InitializeComponent();               

            _factory = factory;
            _table = table;

            //  Events 
            this.Deactivate += new EventHandler(VELVIMEXSessionsFilter_Deactivate);
            this.Load       += new EventHandler(VELVIMEXSessionsFilter_Load);            
        }


        /// <summary>
        /// First time loading initializes grid columns and button controls
        /// </summary>
        private void VELVIMEXSessionsFilter_Load(object sender,EventArgs e)
        {           
            // The order matters. InitializeForm creates _filter before LoadGridData uses it, and
            // FormatGridColumns must run before binding because AutoGenerateColumns is off and
            // LoadGridData writes into the Check ColumnID column it adds.
            IntializeDataGrid();
            InitializeButtonControls();
            InitializeForm();
            FormatGridColumns();            
            chekcAddFilter = false;
            LoadGridData();            
            // Only from here on do CellEnter and RowValidating act, so binding the rows above
            // saves nothing back.
            _isActivated = true;
        }
        #region Initializations

        /// <summary>
        /// Initializes Buttons
        /// </summary>
        private void InitializeButtonControls()
        {
            // One handler serves all three buttons; Button_Click tells them apart by sender.
            this.buttonClose.Click +=new EventHandler(Button_Click);   
            this.buttonClear.Click +=new EventHandler(Button_Click);
            this.buttonAdd.Click += new EventHandler(Button_Click);            
        }
       

        /// <summary>
        /// Initializes menu captions
        /// </summary>
        private void InitializeForm()
        {
            this.Text += this.Text + " [" + _table.Name + "]";  
            // _filter is created once per form and reused for every read, save and delete that
            // follows.
            _filter = VelvimexRepository.Instance.Factory.CreateFilter();
        }

        /// <summary>
        /// Decides the mode of access to the datagrid - supports delete and writebale grids
        /// </summary>
        private void IntializeDataGrid()
        {
            dgvFilter.UserDeletingRow +=new DataGridViewRowCancelEventHandler(dgvFilter_UserDeletingRow);
            dgvFilter.CellValueChanged += new DataGridViewCellEventHandler(dgvFilter_CellValueChanged);
            dgvFilter.DataError += new DataGridViewDataErrorEventHandler(dgvFilter_DataError);         
            dgvFilter.CellEnter += new DataGridViewCellEventHandler(dgvFilter_CellEnter);
            dgvFilter.RowValidating +=new DataGridViewCellCancelEventHandler(dgvFilter_RowValidating);
            dgvFilter.CellValidating += new DataGridViewCellValidatingEventHandler(dgvFilter_CellValidating);
        }
        #endregion
        private void dgvFilter_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Indices 3 and 4 are the Value and Check Column columns, fixed by the Insert
            // positions in FormatGridColumns.
            if (e.ColumnIndex.Equals(3) || e.ColumnIndex.Equals(4) )
            {
                if (dgvFilter.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString().Length.Equals(0))
                {
                    // A cleared cell is given an empty string, so UpdateFilter reads "" rather
                    // than a missing value for that field.
                    dgvFilter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                }                     
            }
        }

        /// <summary>
        /// Handles form deactivation
        /// </summary>
        private void VELVIMEXSessionsFilter_Deactivate(object sender, EventArgs e)
        {                    
        }

        /// <summary>
        /// Loads data to grid
        /// </summary>
        private void LoadGridData()
        {
            List<string> checkColumn = new List<string>();
            
            try
            {
                dgvFilter.AutoGenerateColumns = false;
                // The loop below expects this list to hold one entry per grid row, in row order.
                // If it holds fewer entries, the indexer throws and the exception is rethrown.
                checkColumn = _filter.GetCheckColumnByTableID(_table.ViewID);
                // With AutoGenerateColumns off, only the columns built in FormatGridColumns
                // appear, and each binds through its DataPropertyName.
                dgvFilter.DataSource = _filter.GetFiltersByTableID(_table.ViewID);
                dgvFilter.Refresh();
                for (int i = 0; i < dgvFilter.Rows.Count; i++)
                {
                    DataGridViewComboBoxCell cb = (DataGridViewComboBoxCell)dgvFilter.Rows[i].Cells["Check ColumnID"];
                    // The Check Column has no DataPropertyName, so binding leaves it empty and
                    // each row's value is copied in by index. The value should be one of the
                    // column's items, None or a view column name.
                    dgvFilter.Rows[i].Cells["Check ColumnID"].Value = checkColumn[i];
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }                
        }

 
        /// <summary>
        /// Builds the columns in display order: 0 AndOr, 1 ColumnID, 2 OperatorValue, 3 Value, 4
        /// Check ColumnID, 5 SQLStatement, 6 FilterID. Each Insert index assumes the earlier
        /// columns already exist, so the call order can't change without changing the indices, and
        /// the fixed 3 and 4 in dgvFilter_CellValidating depend on it too.
        /// </summary>
        private void FormatGridColumns()
        {
            try
            {
                CreateAndOrComboBox();
                CreateColumnComboBox();
                CreateOperatorComboBox();
                
                DataGridViewTextBoxColumn valueColumn = new DataGridViewTextBoxColumn();
                valueColumn.Name = "Value";
                valueColumn.DataPropertyName = "Value";               
                valueColumn.Width = 200;
                dgvFilter.Columns.Insert(3, valueColumn);
             
                CreateCheckColumnComboBox();
               
                DataGridViewTextBoxColumn sqlStatementColumn = new DataGridViewTextBoxColumn();
                sqlStatementColumn.Name = "SQLStatement";
                sqlStatementColumn.DataPropertyName = "SQLStatement";              
                sqlStatementColumn.Visible = true;
                sqlStatementColumn.Width = 300;
                dgvFilter.Columns.Insert(5, sqlStatementColumn);

                DataGridViewTextBoxColumn filteridColumn = new DataGridViewTextBoxColumn();
                filteridColumn.Name = "FilterID";
                filteridColumn.DataPropertyName = "FilterID";
                // Hidden, but ClearFilter and UpdateFilter read it to find the stored record
                // behind a row.
                filteridColumn.Visible = false;              
                dgvFilter.Columns.Insert(6, filteridColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The connector column offers two values, And and Or, each used as both the stored value
        /// and the shown text.
        /// </summary>
        private void CreateAndOrComboBox()
        {
            try
            {

                DataSet ds = new DataSet("ds");
                DataTable dt = new DataTable("dt");

                dt.Columns.Add("AndOr", System.Type.GetType("System.String"));

                DataRow dr;

                dr = dt.NewRow();
                dr["AndOr"] = "And";                
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["AndOr"] = "Or";                
                dt.Rows.Add(dr);

                // Create the AndOr ComboBox Column
                DataGridViewComboBoxColumn cbc = new DataGridViewComboBoxColumn();
                cbc.Name = "AndOr";
                cbc.DataPropertyName = "AndOr";
                cbc.HeaderText = "";
                cbc.DropDownWidth = 50;
                cbc.Width = 50;
                cbc.FlatStyle = FlatStyle.Flat;
                cbc.DataSource = dt;
                cbc.ValueMember = "AndOr";
                cbc.DisplayMember = "AndOr";

                // Add the AndOr Column to the grid
                dgvFilter.Columns.Insert(0, cbc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        

        /// <summary>
        /// Offers six comparison operators; the stored value is the operator text itself, e.g.
        /// "&gt;=".
        /// </summary>
        private void CreateOperatorComboBox()
        {
            try
            {
               
                DataTable dt = new DataTable("dt");

                dt.Columns.Add("OperatorValue", System.Type.GetType("System.String"));

                DataRow dr;

                dr = dt.NewRow();
                dr["OperatorValue"] = "=";                
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["OperatorValue"] = ">";
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["OperatorValue"] = ">=";                
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["OperatorValue"] = "<";                
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["OperatorValue"] = "<=";               
                dt.Rows.Add(dr);

                dr = dt.NewRow();
                dr["OperatorValue"] = "<>";                
                dt.Rows.Add(dr);
               
                // Create the Operator ComboBox Column
                DataGridViewComboBoxColumn cbc = new DataGridViewComboBoxColumn();
                cbc.Name = "OperatorValue";
                cbc.DataPropertyName =  "OperatorValue";
                cbc.HeaderText = "Operator";
                cbc.DropDownWidth = 50;
                cbc.Width = 50;
                cbc.FlatStyle = FlatStyle.Flat;
                cbc.DataSource = dt;
                cbc.ValueMember = "OperatorValue";
                cbc.DisplayMember = "OperatorValue";

                // Add the Operator Column to the grid
                dgvFilter.Columns.Insert(2, cbc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shows each view column's Name but stores its ColumnID, which binds to the ColumnID of
        /// the filter rows and is read as an int by UpdateFilter.
        /// </summary>
        private void CreateColumnComboBox()
        {
            // To add a combobox column first create the comboboxcolumn
            try
            {
                DataGridViewComboBoxColumn cbc = new DataGridViewComboBoxColumn();
                cbc.Name = "ColumnID";
                cbc.DataPropertyName = "ColumnID";
                cbc.HeaderText = "Column";
                cbc.DropDownWidth = 200;
                cbc.Width = 200;
                cbc.FlatStyle = FlatStyle.Flat;
                cbc.DataSource = _table.Columns;
                cbc.ValueMember = "ColumnID";
                cbc.DisplayMember = "Name";

                // Add the Column column to the grid
                dgvFilter.Columns.Insert(1, cbc);
            }
            catch (Exception)
            {

                
            }
           
           
        }

        /// <summary>
        /// Unlike the other combo columns this one is unbound and lists plain text: None first,
        /// then every column name of the view. LoadGridData and UpdateFilter move its value in and
        /// out by hand.
        /// </summary>
        private void CreateCheckColumnComboBox()
        {
            try
            {
                DataGridViewComboBoxColumn cbc = new DataGridViewComboBoxColumn();
                cbc.Name = "Check ColumnID";
                cbc.HeaderText = "Check Column";
                cbc.DropDownWidth = 200;
                cbc.Width = 200;
                cbc.FlatStyle = FlatStyle.Flat;              
                cbc.Items.Add("None");               
                foreach (IVelvimexSessionViewColumn col in _table.Columns)                
                {
                    cbc.Items.Add(col.Name);                        
                }                
                dgvFilter.Columns.Insert(4, cbc);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

      

        #region DataGrid actions
      
        /// <summary>
        /// Saves a default filter for the view through _filter, then reloads, so the new row
        /// appears from the repository rather than being added to the grid directly.
        /// </summary>
        private void AddNewFilter()
        {
            
            
            try
            {
                _filter.FilterID = 0;
               
                _filter.TableID = _table.ViewID;
                // Defaults to the first column of the view, so the view must have at least one
                // column.
                _filter.ColumnID = _table.Columns[0].ColumnID;
                // Only a filter added after existing rows gets an explicit And connector; the
                // first row's connector cell is blanked and locked by dgvFilter_CellEnter.
                if (dgvFilter.Rows.Count > 0)
                {
                    _filter.AndOr = "And";
                }                
                _filter.OperatorValue = "=";
                _filter.Value = "" ;
                // None matches the first item of the Check Column list.
                _filter.CheckColumnValue = "None";
                _filter.SqlStatement = "";
                _filter.Save();
                chekcAddFilter = true;
                LoadGridData();
            }
            catch (Exception ex)
            {             
                throw ex;
            }
        }


        /// <summary>
        /// Deletes the record behind every selected row, loading each into _filter by its hidden
        /// FilterID first. The grid is reloaded only if at least one row was selected, so with no
        /// selection nothing changes.
        /// </summary>
        private void ClearFilter()
        {
            try
            {
                bool delete = false;
                foreach (DataGridViewRow r in dgvFilter.Rows)
                {
                    if (r.Selected)
                    {
                        _filter.Read((int)r.Cells["FilterID"].Value);
                        _filter.Delete();   
                        delete=true;
                    }
                }
               
                if (delete)
                {
                    chekcAddFilter = false;
                    LoadGridData();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes one grid row back to its stored filter. The record is read by FilterID first, so
        /// that same record is overwritten, then every field is copied from the row and saved.
        /// </summary>
        private void UpdateFilter(int rowIndex)
        {
            try
            {               
                _filter.Read((int)dgvFilter["FilterID", rowIndex].Value);
                _filter.TableID = _table.ViewID;
                _filter.ColumnID = (int)dgvFilter["ColumnID", rowIndex].Value;
                _filter.AndOr = (string)dgvFilter["AndOr", rowIndex].Value;
                _filter.OperatorValue = (string)dgvFilter["OperatorValue", rowIndex].Value;
                // An empty Value cell can hold null; it is stored as an empty string.
                if (dgvFilter["Value", rowIndex].Value != null)
                    _filter.Value = (string)dgvFilter["Value", rowIndex].Value;
                else
                    _filter.Value = "";
                // FormattedValue is used because the Check Column is unbound; it gives the shown
                // text, such as None or a column name.
                _filter.CheckColumnValue = (string)dgvFilter["Check ColumnID", rowIndex].FormattedValue;
                _filter.SqlStatement = (string)dgvFilter["SQLStatement", rowIndex].Value;                
                _filter.Save();           
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }       

        #endregion


        #region ExceptionHandling and Events
       

        /// <summary>
        /// Add and Clear run with _isActivated off, so the RowValidating raised while LoadGridData
        /// rebinds the grid doesn't save rows. Any error from the three actions is shown in a
        /// warning box instead of propagating.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {                
                if (sender.Equals(this.buttonClose))
                {
                    this.dgvFilter.Select();                    
                    this.Close();                    
                    this.Dispose();
                }              
                else if (sender.Equals(this.buttonClear))
                {
                    _isActivated = false;                    
                    ClearFilter();
                    _isActivated = true;
                }               
                else if (sender.Equals(this.buttonAdd))
                {
                    _isActivated = false;
                    AddNewFilter();
                    _isActivated = true;
                }                 
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message,
                                            "AMBeCartography Error",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning);
            }            
            this.BringToFront();
        }
              

        /// <summary>
        /// Maps the provider of the repository connection string to a short code: the first five
        /// listed names give SQL, the next four give ORA, IBMDADB2 and DB2OLEDB give DB2, and
        /// IBMDADB2.1 and IBMDADB2.DB2COPY1 give DB2.1. Matching is exact and case-sensitive, so
        /// "sqloledb" or any unlisted provider yields an empty string.
        /// </summary>
        private string GetProviderName()
        {
            string strReturn = string.Empty;
            string provider = VelvimexRepository.Instance.GetProvider(AMBeCartographyMain._repositoryConnectionstring);
            if (provider == "SQLOLEDB" || provider == "SQLOLEDB.1" || provider == "SQLNCLI" || provider == "SQLNCLI.1" ||
                            provider == "SQLNCLI10.1")
            {
                strReturn = "SQL";
            }
            else if (provider == "MSDAORA" || provider == "MSDAORA.1" || provider == "OraOLEDB.Oracle.1" ||
                provider == "OraOLEDB.Oracle")
            {
                strReturn = "ORA";
            }
            else if (provider == "IBMDADB2" || provider == "DB2OLEDB")
            {
                strReturn = "DB2";
            }
            else if (provider == "IBMDADB2.1" || provider == "IBMDADB2.DB2COPY1")
            {
                strReturn = "DB2.1";
            }
            return strReturn;
        }      

        private void dgvFilter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                StringBuilder sbSQL = new StringBuilder();
                if (e.ColumnIndex == 3)
                {
                    string tv = " [" + _table.Name + "]";
                    string column = dgvFilter.Rows[e.RowIndex].Cells[1].Value.ToString();
                    string ops = dgvFilter.Rows[e.RowIndex].Cells[2].Value.ToString();
                    string value = dgvFilter.Rows[e.RowIndex].Cells[3].Value.ToString();
                    if (value.Contains("'"))
                    {
                        value = value.Replace("'", "''");
                    }
                    string odbc = GetProviderName();
                    if (e.RowIndex > 0)
                    {
                        sbSQL.Append(dgvFilter.Rows[e.RowIndex].Cells[0].Value.ToString());
                        sbSQL.Append("  " + Table.ToString());
                        sbSQL.Append(" = '" + tv.ToString() + "' And  ");
                        sbSQL.Append(Column);
                        sbSQL.Append("= '" + column.ToString() + "'");
                        sbSQL.Append(" " + ops.ToString());
                        sbSQL.Append(value.ToString());                       
                    }
                    else
                    {
                        sbSQL.Append("  Select * from ");
                        sbSQL.Append(tv.ToString() + "' And  ");
                        sbSQL.Append(Column);
                        sbSQL.Append("= '" + column.ToString() + "'");
                        sbSQL.Append(" " + ops.ToString());
                        sbSQL.Append(" " + value.ToString());
                    }
                }             
            }
            catch
            {
            }
        }
        /// <summary>
        /// While active, entering the first row's connector cell blanks it and makes it read-only,
        /// because the first filter has no earlier filter to join with And or Or.
        /// </summary>
        private void dgvFilter_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (_isActivated)
                {
                    if (e.RowIndex.Equals(0) && e.ColumnIndex.Equals(0))
                    {
                        DataGridViewTextBoxCell c = new DataGridViewTextBoxCell();                       
                            dgvFilter[0, 0].Value = "";
                            dgvFilter[0, 0].ReadOnly = true;                        
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message,
                                            "AMBeCartography Error",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning);
            }
        }
        
        /// <summary>
        /// The delete key removes the selected rows from the repository. The grid's own row removal
        /// is cancelled, since the reload already shows the remaining rows.
        /// </summary>
        private void dgvFilter_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                    e.Cancel = true;
                    // _isActivated stays off during the deletion and reload so RowValidating
                    // doesn't save rows being rebound; the finally block restores it even when
                    // ClearFilter throws.
                    _isActivated = false;
                    ClearFilter();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message,
                                            "AMBeCartography Error",
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Warning);
            }
            finally
            {
                _isActivated = true;
            }
        }
        /// <summary>
        /// Runs after a cell change in a row. A non-empty SQLStatement means the row uses that
        /// statement, so Operator and Value are cleared and locked. An empty one unlocks them and
        /// restores "=" if the operator was blank. A null SQLStatement leaves the row unchanged.
        /// </summary>
        private void dgvFilter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dgvFilter["SQLStatement", e.RowIndex].Value != null)
                {
                    if (dgvFilter["SQLStatement", e.RowIndex].Value.ToString().Length > 0)
                    {
                        dgvFilter["OperatorValue", e.RowIndex].Value = "";
                        dgvFilter["OperatorValue", e.RowIndex].ReadOnly = true;
                        dgvFilter["Value", e.RowIndex].Value = "";
                        dgvFilter["Value", e.RowIndex].ReadOnly = true;                    
                    }
                    else 
                    {
                        if (dgvFilter["OperatorValue", e.RowIndex].Value.ToString().Length.Equals(0))
                        {
                            dgvFilter["OperatorValue", e.RowIndex].Value = "=";
                        }                            
                        dgvFilter["OperatorValue", e.RowIndex].ReadOnly = false;                        
                        dgvFilter["Value", e.RowIndex].ReadOnly = false;                     
                    }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message,
                                            "AMBeCartography Error",
                                            MessageBoxButtons.OK,
                                            MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Because a handler is attached, the grid doesn't show its default error dialog when a
        /// cell value fails to format or parse. An example is an OperatorValue of "" set by
        /// dgvFilter_CellValueChanged, which is not in the operator list.
        /// </summary>
        private void dgvFilter_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {           
                        
        }

        /// <summary>
        /// Each row is saved as soon as the user leaves it, unless the form is still loading or
        /// reloading.
        /// </summary>
        private void dgvFilter_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (_isActivated)
            {
                UpdateFilter(e.RowIndex);
            }
        }


      

        #endregion               

        #region Designer

        /// <summary>
        /// The grid is added before the bottom panel; docking handles the last added control first,
        /// so the panel takes the bottom strip and the grid fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonAdd = new System.Windows.Forms.Button();
            this.dgvFilter = new System.Windows.Forms.DataGridView();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelActions = new System.Windows.Forms.Panel();
            this.buttonClear = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilter)).BeginInit();
            this.panelActions.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(109, 6);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(75, 26);
            this.buttonAdd.TabIndex = 37;
            this.buttonAdd.Text = "&Add Filter";
            // 
            // dgvFilter
            // 
            this.dgvFilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFilter.Location = new System.Drawing.Point(0, 0);
            this.dgvFilter.Name = "dgvFilter";
            this.dgvFilter.Size = new System.Drawing.Size(801, 232);
            this.dgvFilter.TabIndex = 38;
            this.dgvFilter.Text = "dataGridView1";
            // 
            // buttonClose
            // 
            this.buttonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonClose.Location = new System.Drawing.Point(719, 8);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 26);
            this.buttonClose.TabIndex = 36;
            this.buttonClose.Text = "&Close";
            // 
            // panelActions
            // 
            this.panelActions.Controls.Add(this.buttonAdd);
            this.panelActions.Controls.Add(this.buttonClose);
            this.panelActions.Controls.Add(this.buttonClear);
            this.panelActions.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelActions.Location = new System.Drawing.Point(0, 232);
            this.panelActions.Name = "panelActions";
            this.panelActions.Size = new System.Drawing.Size(801, 41);
            this.panelActions.TabIndex = 37;
            // 
            // buttonClear
            // 
            this.buttonClear.Location = new System.Drawing.Point(19, 6);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(75, 26);
            this.buttonClear.TabIndex = 35;
            this.buttonClear.Text = "&Clear Filter";
            // 
            // VELVIMEXSessionsFilterView
            // 
            this.ClientSize = new System.Drawing.Size(801, 273);
            this.Controls.Add(this.dgvFilter);
            this.Controls.Add(this.panelActions);
            this.Name = "VELVIMEXSessionsFilterView";
            ((System.ComponentModel.ISupportInitialize)(this.dgvFilter)).EndInit();
            this.panelActions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
