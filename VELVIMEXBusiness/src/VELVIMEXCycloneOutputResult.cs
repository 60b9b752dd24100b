/*
 * Displays, in a read-only grid, the rows that a cyclone output table reader returns for one
 * selected cell value. The constructor stores the factory, the tab control whose Tag holds the
 * current selection, the cell value, the action-column hashtable and the grid column name, and
 * then calls LoadData. LoadData handles a single table or view column only when its name matches
 * the grid column name. For a whole table or view, it joins every column whose ColumnID is a key
 * in the hashtable into one expression. The expression syntax follows the repository's
 * ConnectionType, the first table of the reader's result is bound to the grid, and any failure is
 * shown in a message box.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Common;
using TelraVia.Cyclone;
using System.Collections;

namespace VELVIMEX.Business
{
    /// <summary>
    /// This class is used to view the drill-down output for the selected value based on Column, View or Table selection.
    /// </summary>
    public class VELVIMEXCycloneOutputResult : Form
    {
        
        private  IVelvimexFactory _factory;
        private  VelvimexRepository _repository;            
        /// <summary>
        /// Holds the selected column in the column case, and the last column scanned in the table
        /// case.
        /// </summary>
        private IVelvimexSessionColumn _column;            
        /// <summary>
        /// Only its Tag is read; the type of that object picks the branch in LoadData.
        /// </summary>
        private TabControl _tcAdvancedProperties;
        private DataGridView dgvCycloneOutput;
        private string _selectedcellValue = string.Empty;
        /// <summary>
        /// Only the keys are used; each key is compared with a column's ColumnID to decide whether
        /// that column joins the query expression.
        /// </summary>
        private Hashtable _HashTableActionColumns = new Hashtable();
        /// <summary>
        /// Compared without regard to case against the selected column's name, upper-cased with
        /// spaces turned into underscores.
        /// </summary>
        private string _gridColumnName = string.Empty;
        private IContainer components = null;
        /// <summary>
        /// Overloaded constructor.
        /// </summary>
        /// <param name="factory"></param>        
        /// <param name="selectedTab"></param>
        /// <param name="selectedcellValue"></param>
        /// <param name="HashTableActionColumns"></param>
        /// <param name="gridColumnName"></param>
        public VELVIMEXCycloneOutputResult(IVelvimexFactory factory,TabControl selectedTab,string selectedcellValue,Hashtable HashTableActionColumns,string gridColumnName)
        {
            // Processes the window messages already queued before the form is built, so the
            // calling UI can update first.
            Application.DoEvents();
            InitializeComponent();
            _factory = factory;                        
            _repository = factory.Repository;                       
            _selectedcellValue = selectedcellValue;
            _tcAdvancedProperties = selectedTab;
            _HashTableActionColumns = HashTableActionColumns;
            _gridColumnName = gridColumnName;
            // LoadData reads the grid and every field set above, so it must stay last. Because it
            // runs inside the constructor, its message boxes happen before the caller gets the
            // form, and a requested close takes effect once the form is shown.
            InitializeForm();
            LoadData();            
        }

        /// <summary>
        /// Initializes the form.
        /// </summary>
        private void InitializeForm()
        {
            this.Deactivate += new EventHandler(VELVIMEXCycloneOutputResult_Deactivate);            
        }

        /// <summary>
        /// VELVIMEXCycloneOutputResult _Deactivate the event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VELVIMEXCycloneOutputResult_Deactivate(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the Cyclone Output Results.
        /// </summary>
        private void LoadData()
        {            
            // The connection type comes from the shared VelvimexRepository instance, not from the
            // repository taken from the factory into _repository.
            string repositoryType = TelraVia.Business.Common.VelvimexRepository.Instance.ConnectionType;
            string queryColumn=string.Empty;
            string schemaName=string.Empty;
            string tableName=string.Empty;
            int sourceId=0;
            try
            {
                IVelvimexCycloneOutputTableReader cycloneOutputReader = _factory.CreateCycloneOutputTableReader();
                // The type tests run in a fixed order: column, view column, table, then view. An
                // object that implements more than one of these interfaces takes the first branch
                // that matches.
                if (_tcAdvancedProperties.Tag is IVelvimexSessionColumn)
                {
                    _column = (IVelvimexSessionColumn)_tcAdvancedProperties.Tag;
                    string colName = _column.Name.ToUpper().Replace(' ', '_');
                    // For example, a column named "Order Date" becomes "ORDER_DATE", so a grid
                    // header "order_date" matches.
                    if (_gridColumnName.ToUpper() == colName)
                    {
                        dgvCycloneOutput.AutoGenerateColumns = true;
                        // Clearing the source before rebinding makes the grid regenerate its
                        // columns from the new result.
                        dgvCycloneOutput.DataSource = null;
                        // For SQL, the column is converted to char(500) with style 2 and trimmed
                        // on both sides. A closing bracket in the name is doubled, so "a]b"
                        // becomes "[a]]b]". The source ID comes from three Parent levels above the
                        // column.
                        if (repositoryType == "SQL")
                            dgvCycloneOutput.DataSource = cycloneOutputReader.ReadColumn(_column.SchemaName, _column.TableName, "rtrim(ltrim(convert(char(500),[" + _column.Name.Replace("]", "]]") + "],2)))", _selectedcellValue, _column.Parent.Parent.Parent.SourceID).Tables[0].DefaultView;
                        else if (repositoryType == "DB2" || repositoryType == "DB2.1" || repositoryType == "TERA")
                            dgvCycloneOutput.DataSource = cycloneOutputReader.ReadColumn(_column.SchemaName, _column.TableName, "rtrim(ltrim(cast(\"" + _column.Name.Replace("\"", "\"\"") + "\" as char(254))))", _selectedcellValue, _column.Parent.Parent.Parent.SourceID).Tables[0].DefaultView;
                        else
                            {
                                // Any other connection type passes the bare column name, without
                                // quoting or conversion.
                                dgvCycloneOutput.DataSource = cycloneOutputReader.ReadColumn(_column.SchemaName, _column.TableName, _column.Name, _selectedcellValue, _column.Parent.Parent.Parent.SourceID).Tables[0].DefaultView;
                            }
                    }
                    else
                    {
                        // When the header does not match the selected column, no query runs and
                        // the form is closed once shown.
                        MessageBox.Show("Make sure the selected column name and grid column name same.", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.Shown += delegate { Close(); };
                    }
                }
                else
                {
                    if (_tcAdvancedProperties.Tag is IVelvimexSessionViewColumn)
                    {
                        IVelvimexSessionViewColumn viewColumn = (IVelvimexSessionViewColumn)_tcAdvancedProperties.Tag;
                        // Uses the same name check as the single-column case, applied to a view
                        // column.
                        string colName = viewColumn.Name.ToUpper().Replace(' ', '_');
                        if (_gridColumnName.ToUpper() == colName)
                        {
                            dgvCycloneOutput.AutoGenerateColumns = true;
                            dgvCycloneOutput.DataSource = null;
                            // Builds the same SQL and DB2-family expressions as the table-column
                            // branch, using the view column's schema, table and name.
                            if (repositoryType == "SQL")
                                dgvCycloneOutput.DataSource = cycloneOutputReader.ReadColumn(viewColumn.SchemaName, viewColumn.TableName, "rtrim(ltrim(convert(char(500),[" + viewColumn.Name.Replace("]", "]]") + "],2)))", _selectedcellValue, viewColumn.Parent.Parent.Parent.SourceID).Tables[0].DefaultView;
                            else if (repositoryType == "DB2" || repositoryType == "DB2.1" || repositoryType == "TERA")
                                dgvCycloneOutput.DataSource = cycloneOutputReader.ReadColumn(viewColumn.SchemaName, viewColumn.TableName, "rtrim(ltrim(cast(\"" + viewColumn.Name.Replace("\"", "\"\"") + "\" as char(254))))", _selectedcellValue, viewColumn.Parent.Parent.Parent.SourceID).Tables[0].DefaultView;
                            else
                                dgvCycloneOutput.DataSource = cycloneOutputReader.ReadColumn(viewColumn.SchemaName, viewColumn.TableName, viewColumn.Name, _selectedcellValue, viewColumn.Parent.Parent.Parent.SourceID).Tables[0].DefaultView;
                        }                        
                        else
                        {
                            MessageBox.Show("Make sure the selected column name and grid column name same.", "AMBeCartography", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            this.Shown += delegate { Close(); };
                        }
                    }
                    else
                    {
                        if (_tcAdvancedProperties.Tag is IVelvimexSessionTable)
                        {
                            IVelvimexSessionTable table = (IVelvimexSessionTable)_tcAdvancedProperties.Tag;
                            // The typed foreach casts each element. An element that is not an
                            // IVelvimexSessionColumn throws, and the catch below reports it.
                            foreach (IVelvimexSessionColumn sorColumn in table.Columns)
                            {
                                _column = sorColumn;
                                // Every column is checked against every hashtable key. Keys in a
                                // Hashtable are unique, so a column is added at most once, in the
                                // order of table.Columns.
                                foreach (DictionaryEntry hashEntry in _HashTableActionColumns)
                                {
                                    if (hashEntry.Key.Equals(_column.ColumnID))
                                    {
                                        // Each matched column adds its expression plus a joining
                                        // operator. SQL uses " + " and the DB2-family types use "
                                        // || " between trimmed casts. "ORA" adds the bare name
                                        // with " || ", and other types add the bare name with " +
                                        // ".
                                        if (repositoryType == "SQL")
                                            queryColumn = queryColumn + "rtrim(ltrim(convert(char(500),[" + _column.Name.Replace("]", "]]") + "],2))) + ";
                                        else if (repositoryType == "DB2" || repositoryType == "DB2.1" || repositoryType == "TERA")
                                            queryColumn = queryColumn + "rtrim(ltrim(cast(\"" + _column.Name.Replace("\"", "\"\"") + "\" as char(254)))) || ";
                                        else if (repositoryType == "ORA")
                                            queryColumn = queryColumn + _column.Name + " || ";
                                        else
                                            queryColumn = queryColumn + _column.Name + " + ";
                                        // These three values are overwritten on every match, so
                                        // the reader receives the schema, table and source ID of
                                        // the last matched column.
                                        schemaName = _column.SchemaName;
                                        tableName = _column.TableName;
                                        sourceId = _column.Parent.Parent.Parent.SourceID;
                                    }                                    
                                }                                                                    
                            }                            
                            // This removes three characters of the trailing operator. For example,
                            // "a + b + " becomes "a + b", while "a || b || " becomes "a || b " and
                            // keeps one trailing space.
                            if (queryColumn.EndsWith(" + ") || queryColumn.EndsWith(" || "))
                            {                                
                                queryColumn = queryColumn.Substring(0, queryColumn.Length-3);
                            }
                            // If no column matched, the reader is still called, with an empty
                            // expression, empty schema and table names, and a source ID of 0.
                            dgvCycloneOutput.AutoGenerateColumns = true;                            
                            dgvCycloneOutput.DataSource = null;                            
                            dgvCycloneOutput.DataSource = cycloneOutputReader.ReadColumn(schemaName, tableName, queryColumn, _selectedcellValue,sourceId).Tables[0].DefaultView;                            
                        }
                        else if (_tcAdvancedProperties.Tag is IVelvimexSessionView)
                        {
                            IVelvimexSessionView view = (IVelvimexSessionView)_tcAdvancedProperties.Tag;
                            // Mirrors the table branch for a view. Here the loop variable is used
                            // directly, and _column is left unchanged.
                            foreach (IVelvimexSessionViewColumn viewColumn in view.Columns)
                            {
                                foreach (DictionaryEntry hashEntry in _HashTableActionColumns)
                                {
                                    if (hashEntry.Key.Equals(viewColumn.ColumnID))
                                    {
                                        if (repositoryType == "SQL")
                                            queryColumn = queryColumn + "rtrim(ltrim(convert(char(500),[" + viewColumn.Name.Replace("]", "]]") + "],2))) + ";
                                        else if (repositoryType == "DB2" || repositoryType == "DB2.1" || repositoryType == "TERA")
                                            queryColumn = queryColumn + "rtrim(ltrim(cast(\"" + viewColumn.Name.Replace("\"", "\"\"") + "\" as char(254)))) || ";
                                        else if (repositoryType == "ORA")
                                            queryColumn = queryColumn + viewColumn.Name + " || ";
                                        else
                                            queryColumn = queryColumn + viewColumn.Name + " + ";
                                        schemaName = viewColumn.SchemaName;
                                        tableName = viewColumn.TableName;
                                        sourceId = viewColumn.Parent.Parent.Parent.SourceID;
                                    }                                    
                                }                                                                    
                            }                            
                            // Trims the trailing operator exactly as in the table branch.
                            if(queryColumn.EndsWith(" + ") || queryColumn.EndsWith(" || "))
                            {                                
                                queryColumn = queryColumn.Substring(0, queryColumn.Length-3);
                            }
                            dgvCycloneOutput.AutoGenerateColumns = true;                            
                            dgvCycloneOutput.DataSource = null;                            
                            // The first table of the reader's result is bound through its
                            // DefaultView. A result with no tables throws here, and the catch
                            // below handles it.
                            dgvCycloneOutput.DataSource = cycloneOutputReader.ReadColumn(schemaName, tableName, queryColumn, _selectedcellValue,sourceId).Tables[0].DefaultView;                            
                        }
                    }
                }                
            }

            catch (Exception ex)
            {
                // Any exception from the reader, the casts or the binding stops loading and is
                // shown as a message. The grid keeps whatever source it had, and the form is not
                // closed.
                MessageBox.Show(ex.Message, "AMBeCartography Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only when disposing is true and it was created. The base
            // call then disposes the form and its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(VELVIMEXCycloneOutputResult));
            this.dgvCycloneOutput = new DataGridView();
            ((ISupportInitialize)(this.dgvCycloneOutput)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvCycloneOutput
            // 
            this.dgvCycloneOutput.AllowUserToAddRows = false;
            this.dgvCycloneOutput.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = Color.White;
            this.dgvCycloneOutput.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCycloneOutput.BackgroundColor = Color.White;
            this.dgvCycloneOutput.BorderStyle = BorderStyle.None;
            this.dgvCycloneOutput.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            this.dgvCycloneOutput.Dock = DockStyle.Fill;
            this.dgvCycloneOutput.Location = new Point(0, 0);
            this.dgvCycloneOutput.MultiSelect = false;
            this.dgvCycloneOutput.Name = "dgvCycloneOutput";
            this.dgvCycloneOutput.ReadOnly = true;
            this.dgvCycloneOutput.RowHeadersVisible = false;
            this.dgvCycloneOutput.Size = new Size(865, 236);
            this.dgvCycloneOutput.TabIndex = 0;
            // 
            // VELVIMEXCycloneOutputResult
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(865, 236);
            this.Controls.Add(this.dgvCycloneOutput);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VELVIMEXCycloneOutputResult";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "VELVIMEXCycloneOutputResult";
            ((ISupportInitialize)(this.dgvCycloneOutput)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
