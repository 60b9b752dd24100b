/*
 * Shows the stored filter rows of one session table in a grid and writes each edit back through
 * one reusable filter object. On Load, grid events are hooked, the title gets the table name, the
 * filter object is created, seven columns are inserted in a fixed order and the rows are bound;
 * only then is _isActivated set. While _isActivated is true, leaving or validating a row saves it
 * via UpdateFilter. The Add, Clear and row-delete paths switch it off, so their save or delete and
 * the reload that follows cannot trigger row saves. The Column combo binds to the table's columns
 * by ID, and on Mono a private cell subclass maps IDs to names.
 */
namespace VELVIMEX.Business.UI
{
    #region Using Directives
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Windows.Forms;
    using TelraVia.Business.Interfaces;
    using TelraVia.Business.Common;
    using System.Data;
    #endregion Using Directives

    internal partial class VELVIMEXSessionsFilter : Form
    {
        #region Fields 
        private IVelvimexFactory _factory = null;
        /// <summary>
        /// One filter object is used for every row: Read loads a row's record into it, and Save or
        /// Delete then acts on it, so its property values carry over from one call to the next.
        /// </summary>
        private IVelvimexFilter _filter = null;
		/// <summary>
		/// Table whose filters are edited; its TableID keys every load and save, and its Columns
		/// feed both column combos.
		/// </summary>
		private IVelvimexSessionTable	_table	= null;
        private IVelvimexSessionView _view = null;
        /// <summary>
        /// Gate for the row-save and first-cell handlers. It is false until Load has bound the
        /// grid, and false again while Add, Clear or a row delete rebuilds it, so a reload does not
        /// write rows back.
        /// </summary>
        private bool _isActivated = false;
        bool chekcAddFilter = false;
        /// <summary>
        /// Field names written into the statement text that dgvFilter_CellEndEdit builds, together
        /// with Table below.
        /// </summary>
        private static string Column = "ColumnName";
        private static string Table="TableName";
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Takes the table to edit; the grid itself is set up only in Load, once
        /// InitializeComponent has created the controls.
        /// </summary>
        public VELVIMEXSessionsFilter(IVelvimexFactory factory,
                                  IVelvimexSessionTable table)
        {
            // Processes pending window messages before the designer controls are built.
            Application.DoEvents();

            InitializeComponent();

            _factory = factory;
			_table = table;
			
			this.Deactivate	+=	new	EventHandler(VELVIMEXSessionsFilter_Deactivate);
            this.Load += new EventHandler(VELVIMEXSessionsFilter_Load);
        }

        #endregion Constructors

        #region Event Handlers

        /// <summary>
        /// The order matters: _filter must exist before LoadGridData reads through it, and the
        /// Check Column cell that LoadGridData fills exists only after FormatGridColumns.
        /// _isActivated turns on last, so the binding triggers no saves.
        /// </summary>
        void VELVIMEXSessionsFilter_Load(object sender, EventArgs e)
        {
            IntializeDataGrid();
            this.InitializeButtonControls();
            this.InitializeForm();
            this.FormatGridColumns();
            chekcAddFilter = false;
            this.LoadGridData();
            _isActivated = true;
        }

        /// <summary>
        /// Close, Clear and Add share Button_Click, which tells them apart by the sender.
        /// </summary>
        private void InitializeButtonControls()
        {
            buttonClose.Click += new EventHandler(Button_Click);
            buttonClear.Click += new EventHandler(Button_Click);
            buttonAdd.Click += new EventHandler(Button_Click);
        }

        private void InitializeForm()
        {
            // Appends the table name in brackets, e.g. "Filter" becomes "Filter [Orders]".
            this.Text = this.Text + " [" + _table.Name + "]";

            // The filter comes from the repository's factory, not from the factory passed to the
            // constructor.
            this._filter = VelvimexRepository.Instance.Factory.CreateFilter();
        }
        /// <summary>
        /// RowValidating, wired here, is the path by which an edited row reaches UpdateFilter.
        /// </summary>
        private void IntializeDataGrid()
        {
            this.dgvFilter.UserDeletingRow += new DataGridViewRowCancelEventHandler(dgvFilter_UserDeletingRow);
            this.dgvFilter.CellValueChanged += new DataGridViewCellEventHandler(dgvFilter_CellValueChanged);
            this.dgvFilter.DataError += new DataGridViewDataErrorEventHandler(dgvFilter_DataError);
            this.dgvFilter.CellEnter += new DataGridViewCellEventHandler(dgvFilter_CellEnter);
            this.dgvFilter.RowValidating += new DataGridViewCellCancelEventHandler(dgvFilter_RowValidating);
            // Mono's DataGridView raises no RowValidating: there the row is saved when it or the grid is left.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Adapts RowLeave to the RowValidating handler, passing the same column and row
                // index.
                this.dgvFilter.RowLeave += delegate(object s, DataGridViewCellEventArgs e) { dgvFilter_RowValidating(s, new DataGridViewCellCancelEventArgs(e.ColumnIndex, e.RowIndex)); };
                // When the grid as a whole loses focus, the current row is saved; column 0 only
                // fills the argument, because the handler reads nothing but RowIndex.
                this.dgvFilter.Validating += delegate { if (dgvFilter.CurrentRow != null) dgvFilter_RowValidating(dgvFilter, new DataGridViewCellCancelEventArgs(0, dgvFilter.CurrentRow.Index)); };
            }
            dgvFilter.CellValidating += new DataGridViewCellValidatingEventHandler(dgvFilter_CellValidating);
        }

        /// <summary>
        /// Indices follow the layout built by FormatGridColumns: 3 is Value and 4 is Check Column.
        /// An edit left empty in either stores an empty string in the cell.
        /// </summary>
        private void dgvFilter_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (e.ColumnIndex.Equals(3) || e.ColumnIndex.Equals(4))
            {
                if (dgvFilter.Rows[e.RowIndex].Cells[e.ColumnIndex].EditedFormattedValue.ToString().Length.Equals(0))
                {
                    dgvFilter.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = "";
                }
            }
        }

        private void VELVIMEXSessionsFilter_Deactivate(object sender, EventArgs e)
        {
        }

        #endregion Event Handlers
        #region Methods
        #region public Methods
       
        #endregion Public Methods
        #region private methods

        /// <summary>
        /// Rebinds the grid to the table's stored filters, then fills the unbound Check Column cell
        /// of each row from a second list fetched with the same table ID.
        /// </summary>
        private void LoadGridData()
        {
            List<String> checkStatements = new List<string>();
           
            try
            {
                // With auto-generation off, only the seven inserted columns appear, and bound data
                // reaches them through their DataPropertyName.
                dgvFilter.AutoGenerateColumns = false;
                 checkStatements=_filter.GetCheckColumnByTableID(_table.TableID);
                dgvFilter.DataSource = _filter.GetFiltersByTableID(_table.TableID);
                 dgvFilter.Refresh();

                for (int i = 0; i < dgvFilter.Rows.Count; i++ )
                {

                    DataGridViewComboBoxCell colCheckStatement = (DataGridViewComboBoxCell)this.dgvFilter.Rows[i].Cells["Check ColumnID"];
                    // The list is matched to rows by position, so it needs an entry for every grid
                    // row in the same order, or the index throws. An entry shows only if it is
                    // "None" or a column name, the combo's only items.
                    dgvFilter.Rows[i].Cells["Check ColumnID"].Value = checkStatements[i];

                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Each Insert index relies on the calls before it: AndOr at 0, Column at 1, Operator at 2,
        /// then Value 3, Check Column 4, SQLStatement 5 and hidden FilterID 6. Reordering the calls
        /// shifts these indices, or throws, because Insert beyond the column count fails.
        /// </summary>
        private void FormatGridColumns()
        {
            try
            {
                CreateAndOrComboBox();
                CreateColumnComboBox();
                CreateOperatorComboBox();
                DataGridViewTextBoxColumn txtColumn =   new DataGridViewTextBoxColumn();
                txtColumn.Name = "Value";
               
                txtColumn.DataPropertyName = "Value";
                txtColumn.Width = 200;
                dgvFilter.Columns.Insert(3, txtColumn);
                CreateCheckColumnComboBox();
               
                DataGridViewTextBoxColumn txtColumn1 = new DataGridViewTextBoxColumn();
                txtColumn1.Name = "SQLStatement";

                txtColumn1.DataPropertyName = "SQLStatement";
                txtColumn1.Visible=true;
                txtColumn1.Width = 300;
                dgvFilter.Columns.Insert(5, txtColumn1);

                DataGridViewTextBoxColumn txtColumn2 = new DataGridViewTextBoxColumn();
                txtColumn2.Name = "FilterID";

                txtColumn2.DataPropertyName = "FilterID";
                // FilterID stays hidden but must exist, because ClearFilter and UpdateFilter read
                // it to pick the record.
                txtColumn2.Visible = false;
                dgvFilter.Columns.Insert(6, txtColumn2);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Offers And and Or from a small table. Value and display member are the same field, so
        /// the cell stores the text itself, which UpdateFilter copies into AndOr.
        /// </summary>
        private void CreateAndOrComboBox()
        {
            try
            {
                
                System.Data.DataSet dsAndOr = new System.Data.DataSet("ds");
                System.Data.DataTable dtAndOr = new System.Data.DataTable("dt");
                dtAndOr.Columns.Add("AndOr", System.Type.GetType("System.String"));
                

                System.Data.DataRow dr = dtAndOr.NewRow();
                dr["AndOr"] = "And";
                dtAndOr.Rows.Add(dr);

                System.Data.DataRow dr1 = dtAndOr.NewRow();
                dr1["AndOr"] = "Or";
                dtAndOr.Rows.Add(dr1);

                DataGridViewComboBoxColumn cbColumn =
                new DataGridViewComboBoxColumn();
                cbColumn.Name = "AndOr";
                cbColumn.DataPropertyName = "AndOr";
                cbColumn.HeaderText = "";
                cbColumn.DropDownWidth = 50;
                cbColumn.Width = 50;
                // Set the ComboBox column style to the Flat style.
                cbColumn.FlatStyle = FlatStyle.Flat;
                cbColumn.DataSource = dtAndOr;
                cbColumn.ValueMember = "AndOr";
                cbColumn.DisplayMember = "AndOr";

                dgvFilter.Columns.Insert(0, cbColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Same pattern with six comparison operators: the stored value is the operator text, e.g.
        /// "&gt;=", and a new filter starts with "=".
        /// </summary>
        private void CreateOperatorComboBox()
        {
            try
            {
                System.Data.DataTable dtOperator = new System.Data.DataTable("dt");
                dtOperator.Columns.Add("OperatorValue", System.Type.GetType("System.String"));


                System.Data.DataRow dr = dtOperator.NewRow();
                dr["OperatorValue"] = "=";
                dtOperator.Rows.Add(dr);

                System.Data.DataRow dr1 = dtOperator.NewRow();
                dr1["OperatorValue"] = ">";
                dtOperator.Rows.Add(dr1);
                System.Data.DataRow dr2 = dtOperator.NewRow();
                dr2["OperatorValue"] = ">=";
                dtOperator.Rows.Add(dr2);
                System.Data.DataRow dr3 = dtOperator.NewRow();
                dr3["OperatorValue"] = "<";
                dtOperator.Rows.Add(dr3);
                System.Data.DataRow dr4 = dtOperator.NewRow();
                dr4["OperatorValue"] = "<=";
                dtOperator.Rows.Add(dr4);
                System.Data.DataRow dr5 = dtOperator.NewRow();
                dr5["OperatorValue"] = "<>";
                dtOperator.Rows.Add(dr5);

                DataGridViewComboBoxColumn cbColumn =
                new DataGridViewComboBoxColumn();
                cbColumn.Name = "OperatorValue";
                cbColumn.DataPropertyName = "OperatorValue";
                cbColumn.HeaderText = "Operator";
                cbColumn.DropDownWidth = 50;
                cbColumn.Width = 50;
                // Set the ComboBox column style to the Flat style.
                cbColumn.FlatStyle = FlatStyle.Flat;
                cbColumn.DataSource = dtOperator;
                cbColumn.ValueMember = "OperatorValue";
                cbColumn.DisplayMember = "OperatorValue";

                dgvFilter.Columns.Insert(2, cbColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Binds to the table's column list, with ColumnID as the stored value and Name as the
        /// shown text, so the bound record's ColumnID selects an entry by ID.
        /// </summary>
        private void CreateColumnComboBox()
        {
            try
            {
                
                DataGridViewComboBoxColumn cbColumn =
                new DataGridViewComboBoxColumn();
                cbColumn.Name = "ColumnID";
                cbColumn.DataPropertyName = "ColumnID";
                cbColumn.HeaderText = "Column";
                cbColumn.DropDownWidth = 200;
                cbColumn.Width = 200;
                // Set the ComboBox column style to the Flat style.
                cbColumn.FlatStyle = FlatStyle.Flat;
                // On Mono the template becomes ColumnComboBoxCell, whose cast needs _table.Columns
                // to be a List of session columns.
                if (Type.GetType("Mono.Runtime") != null)
                    cbColumn.CellTemplate = new ColumnComboBoxCell();
                cbColumn.DataSource = _table.Columns;
                cbColumn.ValueMember = "ColumnID";
                cbColumn.DisplayMember = "Name";

                dgvFilter.Columns.Insert(1, cbColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// This column has no DataPropertyName and no data source. Its items are "None" followed by
        /// every column name, so it holds names, and LoadGridData fills it by hand.
        /// </summary>
        private void CreateCheckColumnComboBox()
        {
            try
            {

                DataGridViewComboBoxColumn cbColumn =
                new DataGridViewComboBoxColumn();
                cbColumn.Name = "Check ColumnID";

                cbColumn.HeaderText = "Check Column";
                cbColumn.DropDownWidth = 200;
                cbColumn.Width = 200;
                cbColumn.FlatStyle = FlatStyle.Flat;
                cbColumn.Items.Add("None");
                foreach (IVelvimexSessionColumn column in _table.Columns)
                {
                    cbColumn.Items.Add(column.Name);
                }
                
                dgvFilter.Columns.Insert(4, cbColumn);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Writes a default record through the shared filter object, then reloads the grid so the
        /// new row shows.
        /// </summary>
        private void AddNewFilter()
        {
            try
            {
                // Setting FilterID to 0 before Save clears the ID left over from the last Read.
                _filter.FilterID = 0;

                _filter.TableID = _table.TableID;
                // The default column is the table's first, so the table needs at least one column
                // or the index throws.
                _filter.ColumnID = _table.Columns[0].ColumnID;
                // The connector is set to And only when rows exist. With an empty grid the reused
                // object keeps whatever AndOr it last held; the first row's connector cell is
                // blanked on entry anyway.
                if (dgvFilter.Rows.Count > 0)
                {
                    _filter.AndOr = "And";
                }
                _filter.OperatorValue = "=";
                _filter.Value = "";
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
        /// Deletes the record behind every selected row and reloads only when at least one was
        /// deleted, so with nothing selected the grid stays as it is.
        /// </summary>
        private void ClearFilter()
        {
            try
            {
                bool isDeleted = false;
                foreach (DataGridViewRow dgvr in dgvFilter.Rows)
                {
                    if (dgvr.Selected)
                    {
                        // The cast requires the hidden FilterID cell to hold a boxed int.
                        _filter.Read((int)dgvr.Cells["FilterID"].Value);
                        _filter.Delete();
                        isDeleted = true;
                    }
                }
                if (isDeleted)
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
        /// Reloads the row's record by FilterID, overwrites its fields from the cells and saves it.
        /// The casts require ColumnID to hold an int and the text cells to hold strings.
        /// </summary>
        private void UpdateFilter(int rowIndex)
        {
            try
            {
                _filter.Read((int)dgvFilter["FilterID", rowIndex].Value);
                _filter.TableID = _table.TableID;
                _filter.ColumnID = (int)dgvFilter.Rows[rowIndex].Cells["ColumnID"].Value;
                _filter.AndOr = (String)dgvFilter["AndOr", rowIndex].Value;
                _filter.OperatorValue = (String)dgvFilter["OperatorValue", rowIndex].Value;
                // A null Value cell is saved as an empty string.
                if (dgvFilter["Value", rowIndex].Value != null)
                    _filter.Value = (String)dgvFilter["Value", rowIndex].Value;
                else
                    _filter.Value = "";
                // Check Column is unbound, so its shown text, "None" or a column name, is saved
                // rather than a key.
                _filter.CheckColumnValue = (String)dgvFilter["Check ColumnID", rowIndex].FormattedValue;
                _filter.SqlStatement = (String)dgvFilter["SQLStatement", rowIndex].Value;
                
                _filter.Save();
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// An exception from any button ends in a warning box, after which the form is brought to
        /// the front.
        /// </summary>
        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                if (sender.Equals(this.buttonClose))
                {
                    dgvFilter.Select();
                    this.Close();
                    this.Dispose();
                }
                else if (sender.Equals(this.buttonClear))
                {
                    // With _isActivated cleared, the reload inside ClearFilter cannot save rows
                    // through RowValidating; Add below does the same.
                    _isActivated = false;
                    this.ClearFilter();
                    _isActivated = true;
                }
                else if (sender.Equals(this.buttonAdd))
                {
                    _isActivated = false;
                    this.AddNewFilter();
                    _isActivated = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error",
                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.BringToFront();
        }
        /// <summary>
        /// Maps the OLE DB provider of the repository connection to a short code. For example,
        /// "SQLNCLI10.1" gives "SQL", "OraOLEDB.Oracle" gives "ORA", "IBMDADB2" gives "DB2" and
        /// "IBMDADB2.1" gives "DB2.1". Matching is exact and case-sensitive, and any unlisted name
        /// yields an empty string.
        /// </summary>
        private string GetProviderName()
        {
            string provider = string.Empty;
            string providerName = (string)VelvimexRepository.Instance.GetProvider(AMBeCartographyMain._repositoryConnectionstring);
            if (providerName == "SQLOLEDB" || providerName == "SQLOLEDB.1" || providerName == "SQLNCLI" || providerName == "SQLNCLI.1" || providerName == "SQLNCLI10.1")
            {
                provider = "SQL";
            }
            else if (providerName == "MSDAORA" || providerName == "MSDAORA.1" || providerName == "OraOLEDB.Oracle.1" || providerName == "OraOLEDB.Oracle")
            {
                provider = "ORA";
            }
            else if (providerName == "IBMDADB2" || providerName == "DB2OLEDB")
            {
                provider = "DB2";
            }
            else if (providerName == "IBMDADB2.1" || providerName == "IBMDADB2.DB2COPY1")
            {
                provider = "DB2.1";
            }
            return provider;
        }
        /// <summary>
        /// When the Value cell (3) finishes editing, this builds statement text from the Column,
        /// Operator and Value cells (1 to 3). The first row starts with a select; later rows start
        /// with their And/Or cell (0).
        /// </summary>
        private void dgvFilter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                System.Text.StringBuilder sbSQLStaetment = new StringBuilder();
                if (e.ColumnIndex == 3)
                {
                    String tableName= (" [" + _table.Name + "]");
                    // A null cell makes ToString throw, and the empty catch below absorbs the
                    // exception.
                    string columName = dgvFilter.Rows[e.RowIndex].Cells[1].Value.ToString();
                    string operatorValue = dgvFilter.Rows[e.RowIndex].Cells[2].Value.ToString();
                    string value = dgvFilter.Rows[e.RowIndex].Cells[3].Value.ToString();
                    // Single quotes are doubled, e.g. O'Brien becomes O''Brien.
                    if (value.Contains("'"))
                    {
                        value = value.Replace("'", "''");
                    }

                    string providerType=GetProviderName();
                    // Rows after the first add the TableName and ColumnName field names with the
                    // quoted table and column, then the operator and value.
                    if (e.RowIndex > 0)
                    {

                        sbSQLStaetment.Append(dgvFilter.Rows[e.RowIndex].Cells[0].Value.ToString());
                        sbSQLStaetment.Append("  " + Table.ToString());
                        sbSQLStaetment.Append(" = '" + tableName.ToString());
                        sbSQLStaetment.Append("' And  ");
                        sbSQLStaetment.Append(Column);
                        sbSQLStaetment.Append("= '" + columName.ToString()+"'");
                        sbSQLStaetment.Append(" " + operatorValue.ToString());
                        sbSQLStaetment.Append(value);

                       
                    }
                    else
                    {
                        sbSQLStaetment.Append("  Select * from ");
                        sbSQLStaetment.Append(tableName.ToString() + "' And  ");
                        sbSQLStaetment.Append(Column);
                        sbSQLStaetment.Append("= '" + columName.ToString() + "'");
                        sbSQLStaetment.Append(" " + operatorValue.ToString());
                       sbSQLStaetment.Append(" " + value);


                    }

                }
               
            }
            catch
            {
            }
        }

        /// <summary>
        /// Entering the first row's And/Or cell blanks it and makes it read-only, so only later
        /// rows carry a connector.
        /// </summary>
        private void dgvFilter_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this._isActivated)
                {
                    if (e.RowIndex.Equals(0) && e.ColumnIndex.Equals(0))
                    {
                        DataGridViewTextBoxCell cell = new DataGridViewTextBoxCell();
                        dgvFilter[0, 0].Value = "";
                        dgvFilter[0, 0].ReadOnly = true;

                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "AMBeCartography Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Cancels the grid's own row removal; ClearFilter instead deletes every selected row's
        /// record and reloads, so the rows that vanish match the records deleted.
        /// </summary>
        private void dgvFilter_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
           
                try
                {
                 
                    e.Cancel = true;
                    _isActivated = false;
                    this.ClearFilter();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "AMBeCartography Error",
                                                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                finally
                {
                    // Restored in finally, so saving resumes even when the delete fails.
                    _isActivated = true;
                }
        }
        /// <summary>
        /// A row with a non-empty SQLStatement gets its Operator and Value blanked and locked. Once
        /// SQLStatement is empty again, a blank Operator falls back to "=" and both cells unlock.
        /// </summary>
        private void dgvFilter_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (this.dgvFilter["SQLStatement",e.RowIndex].Value != null)
                {
                    if (this.dgvFilter["SQLStatement", e.RowIndex].Value.ToString().Length > 0)
                    {
                        // These assignments raise CellValueChanged again for the same row, and
                        // that call reaches this same branch.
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
                MessageBox.Show(ex.Message, "AMBeCartography Error",
                                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        /// <summary>
        /// Handling DataError, even with an empty body, keeps the grid from showing its default
        /// error dialog, e.g. for a combo value that is not among its items.
        /// </summary>
        private void dgvFilter_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }
        /// <summary>
        /// The single place an edited row is saved. It is skipped until Load finishes and during
        /// Add, Clear and row deletes.
        /// </summary>
        private void dgvFilter_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (this._isActivated)
            {
                
               
                        this.UpdateFilter(e.RowIndex);

            }
        }
        #endregion private methods
        #endregion Methods

        /// <summary>
        /// Mono's combo cell neither shows the DisplayMember of the stored value nor turns the chosen
        /// text back into the ValueMember, so on Mono the Column cell maps ColumnID and Name itself.
        /// </summary>
        private class ColumnComboBoxCell : DataGridViewComboBoxCell
        {
            /// <summary>
            /// DataSource must be a List of session columns. Find returns the first match, so
            /// duplicate names map to the first column's ID.
            /// </summary>
            private IVelvimexSessionColumn Find(Predicate<IVelvimexSessionColumn> match)
            {
                return ((List<IVelvimexSessionColumn>)DataSource).Find(match);
            }

            /// <summary>
            /// Shows the Name for a stored ColumnID, e.g. ID 7 displays that column's Name; a value
            /// that matches no ColumnID, null included, goes to the base formatting.
            /// </summary>
            protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter valueTypeConverter, System.ComponentModel.TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
            {
                IVelvimexSessionColumn column = Find(delegate(IVelvimexSessionColumn c) { return c.ColumnID.Equals(value); });
                return column != null ? column.Name : base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
            }

            /// <summary>
            /// Turns the chosen text back into its ColumnID; text that matches no Name is left to
            /// the base parser.
            /// </summary>
            public override object ParseFormattedValue(object formattedValue, DataGridViewCellStyle cellStyle, System.ComponentModel.TypeConverter formattedValueTypeConverter, System.ComponentModel.TypeConverter valueTypeConverter)
            {
                IVelvimexSessionColumn column = Find(delegate(IVelvimexSessionColumn c) { return c.Name.Equals(formattedValue); });
                return column != null ? column.ColumnID : base.ParseFormattedValue(formattedValue, cellStyle, formattedValueTypeConverter, valueTypeConverter);
            }
        }


    }
}
