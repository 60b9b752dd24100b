/*
 * Fills the form's profile grids, action-flag grids and drill-down trees for a selected column,
 * table or view. Single-column and whole-table overloads wrap their input in a list and pass it to
 * a list overload, so each grid is built in one place per column kind. The list overloads fetch
 * each column's latest profile result through _factory, copy or derive its fields into a new
 * DataTable, and bind that table to dgvAdvanced or dataGridViewDataAccessCyclone, replacing what
 * was shown before. The two tree loaders clear their TreeView, query results for one column, and
 * either fill the tree or show a "no data" label in its place. Exceptions are passed back to the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Windows.Forms;
using System.Data.Common;
using System.Data;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using System.Drawing.Drawing2D;

namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Wraps one view column in a one-item list so the same list overload builds the profile
        /// grid for a single column as for a whole view; the grid then holds one row.
        /// </summary>
        private void LoadAdvancedDataView(IVelvimexSessionViewColumn column, IVelvimexSession session)
        {
            try
            {

                List<IVelvimexSessionViewColumn> columnList = new List<IVelvimexSessionViewColumn>();
                columnList.Add(column);

                LoadAdvancedDataView(columnList, session);
            }

            catch (Exception e)
            {
                throw e;
            }                
        }

        /// <summary>
        /// Copies every column of the view into a list, in the order table.Columns yields them, and
        /// that order becomes the row order of dgvAdvanced. A view with no columns yields a grid
        /// with headers but no rows.
        /// </summary>
        private void LoadAdvancedDataView(IVelvimexSessionView table, IVelvimexSession session)
        {
            try
            {

                List<IVelvimexSessionViewColumn> columnList = new List<IVelvimexSessionViewColumn>();

                foreach (IVelvimexSessionViewColumn c in table.Columns)
                {
                    columnList.Add(c);
                }

                LoadAdvancedDataView(columnList, session);
            }

            catch (Exception e)
            {
                throw e;
            }
        }    
       
        /// <summary>
        /// Rebuilds the relationship drill tree for one column from the last relationship-finder
        /// results stored for that column's ID within the map held in _selectedMapID. Each result
        /// becomes a five-level path under a root named after the column: database, schema, table,
        /// matched column, then the matched value with its count.
        /// </summary>
        private void LoadRelationshipDrillData(IVelvimexSessionColumn column)
        {
            try
            {

                // Clearing first keeps nodes from an earlier column out of this one, on both the
                // data path and the no-data path.
                tvwRelationshipDrill.Nodes.Clear();


                List<IVelvimexRelFinderResult> listMatches = new List<IVelvimexRelFinderResult>();
                listMatches = _factory.CreateRelFinderResult().GetLastRelFinderResultsByColumnID(column.ColumnID, _selectedMapID);


                // Whether the tree or lblNoRelDrillData is shown depends only on whether any
                // result came back. The visible control is docked to fill and brought to the front
                // so it covers the other in the shared area.
                if (listMatches.Count > 0)
                {
                    lblNoRelDrillData.Visible = false;
                    tvwRelationshipDrill.Visible = true;
                    tvwRelationshipDrill.Dock = DockStyle.Fill;
                    tvwRelationshipDrill.BringToFront();

                    TreeNode tn1 = new TreeNode();
                    TreeNode tn2 = new TreeNode();
                    TreeNode tn3 = new TreeNode();
                    TreeNode tn4 = new TreeNode();
                    TreeNode tn5 = new TreeNode();
                    TreeNode tn6 = new TreeNode();
                    // The root node uses the column name as both its key and its text.
                    tn1 = AddNode(tvwRelationshipDrill, column.Name, column.Name);

                    foreach (IVelvimexRelFinderResult result in listMatches)
                    {

                        // Each key is the pipe-joined path from the root down to that node. For
                        // example, column CustID with database Sales and schema dbo gives the keys
                        // "CustID|Sales" and "CustID|Sales|dbo", so the keys of two results differ
                        // wherever their paths differ.
                        tn2 = AddNode(tvwRelationshipDrill, tn1, column.Name + "|" + result.MatchDatabaseName, result.MatchDatabaseName);
                        tn3 = AddNode(tvwRelationshipDrill, tn2, column.Name + "|" + result.MatchDatabaseName + "|" + result.MatchSchemaName, result.MatchSchemaName);
                        tn4 = AddNode(tvwRelationshipDrill, tn3, column.Name + "|" + result.MatchDatabaseName + "|" + result.MatchSchemaName+ "|" + result.MatchTableName, result.MatchTableName);
                        tn5 = AddNode(tvwRelationshipDrill, tn4, column.Name + "|" + result.MatchDatabaseName + "|" + result.MatchSchemaName + "|" + result.MatchTableName + "|" + result.MatchColumnName, result.MatchColumnName);
                        // The leaf text joins the driver value and the match count. For example,
                        // value "A17" with NumberMatches 12 reads "A17   Frequency Count: 12".
                        tn6 = AddNode(tvwRelationshipDrill, tn5, column.Name + "|" + result.MatchDatabaseName + "|" + result.MatchSchemaName + "|" + result.MatchTableName + "|" + result.MatchColumnName + "|" + result.DriverValue, result.DriverValue + "   Frequency Count: " + result.NumberMatches);
                        
                    }

                    // Only the root's subtree is expanded, after all results are added, so every
                    // path is open when the tree first shows.
                    tn1.ExpandAll();
                }

                else
                {
                    // With no results the label replaces the tree; the tree was already cleared
                    // above, so no earlier nodes stay behind it.
                    tvwRelationshipDrill.Visible = false;
                    lblNoRelDrillData.Visible = true;
                    lblNoRelDrillData.Dock = DockStyle.Fill;
                    lblNoRelDrillData.BringToFront();

                }


            }

            catch (Exception e)
            {
                throw e;
            }
        }        
        
        /// <summary>
        /// Returns only the dash filler, not desc itself: a string of '-' as long as desiredLen
        /// minus the length of desc. For desiredLen 10 and desc "Name" it returns six dashes, and
        /// equal lengths give an empty string.
        /// </summary>
        private string PadDesc(int desiredLen, string desc)
        {

            int padding;
            padding = desc.Length;

            string paddingString = string.Empty;

            // When desc is longer than desiredLen, the width passed to PadRight is negative and
            // PadRight throws ArgumentOutOfRangeException. A null desc fails earlier, on
            // desc.Length.
            paddingString = paddingString.PadRight(desiredLen - padding, '-');
            return paddingString;

        }       

        /// <summary>
        /// Rebuilds the pattern drill tree for one column. Each non-empty domain pattern becomes a
        /// top-level node, and the values returned for it become its children. When no patterns
        /// come back, lblNoPatternDrill is shown in place of the tree.
        /// </summary>
        private void LoadPatternDrillData(IVelvimexSessionColumn column)
        {
            try
            {

                tvwPatternDrill.Nodes.Clear();
                IVelvimexDomainResult velvimex = _factory.CreateDomainResult();
                // The limit passed to the pattern query comes from the app setting
                // DomainPatternUpperBound. Convert.ToInt32 turns a missing setting (null) into 0
                // and throws FormatException on text that is not a whole number, so the setting
                // must hold an integer.
                string upperBound = ConfigurationManager.AppSettings.Get("DomainPatternUpperBound");
                List<TelraVia.Business.Interfaces.Analysis.VelvimexDomainPatternValue> patterns = velvimex.GetDomainPatternValuesByColumnID(column.ColumnID, Convert.ToInt32(upperBound));
                

                if (patterns.Count > 0)
                {
                    lblNoPatternDrill.Visible = false;
                    tvwPatternDrill.Visible = true;
                    tvwPatternDrill.Dock = DockStyle.Fill;
                    tvwPatternDrill.BringToFront();


                    DataSet parentDataset = new DataSet("dsPattern");
                    DataTable parentTable = new DataTable("dtPatterns");
                    DataTable childTable = new DataTable("dtPatternValues");

                    parentTable.Columns.Add("Pattern", Type.GetType("System.String"));
                    childTable.Columns.Add("Pattern", Type.GetType("System.String"));
                    childTable.Columns.Add("Value", Type.GetType("System.String"));

                    parentDataset.EnforceConstraints = false;

                    foreach (TelraVia.Business.Interfaces.Analysis.VelvimexDomainPatternValue item in patterns)
                    {
                        // Patterns that are empty strings are skipped together with their values,
                        // so they never appear as nodes. A non-empty pattern with no values still
                        // gets a node with no children.
                        if (item.Pattern.Length > 0)
                        {
                            TreeNode parentNode = new TreeNode(item.Pattern);
                            tvwPatternDrill.Nodes.Add(parentNode);

                            // Child order follows the order of item.Values. The tree is not
                            // expanded here, so values show only when the user opens a pattern.
                            foreach (string s in item.Values)
                            {

                                TreeNode childNode = new TreeNode(s);
                                parentNode.Nodes.Add(childNode);

                            }
                        }
                    }
                }

                else
                {
                    // As in the relationship tree, the label takes the tree's place, and the
                    // earlier Clear leaves no stale pattern nodes.
                    tvwPatternDrill.Visible = false;
                    lblNoPatternDrill.Visible = true;
                    lblNoPatternDrill.Dock = DockStyle.Fill;
                    lblNoPatternDrill.BringToFront();

                }
            }

            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Builds the profile grid for one table column by wrapping it in a one-item list for the
        /// list overload.
        /// </summary>
        private void LoadAdvancedData(IVelvimexSessionColumn column, IVelvimexSession session)
        {
            try
            {

                List<IVelvimexSessionColumn> columnList = new List<IVelvimexSessionColumn>();
                columnList.Add(column);

                LoadAdvancedData(columnList, session);
            }

            catch (Exception e)
            {
                throw e;
            }                
        }

        /// <summary>
        /// Copies every column of the table into a list, keeping the order of table.Columns, which
        /// becomes the row order in dgvAdvanced.
        /// </summary>
        private void LoadAdvancedData(IVelvimexSessionTable table, IVelvimexSession session)
        {
            try
            {

                List<IVelvimexSessionColumn> columnList = new List<IVelvimexSessionColumn>();

                foreach (IVelvimexSessionColumn c in table.Columns)
                {
                    columnList.Add(c);
                }

                LoadAdvancedData(columnList, session);
            }

            catch (Exception e)
            {
                throw e;
            }
        }        
       
        /// <summary>
        /// Wraps one table column in a list so the action-flag grid shows a single row for it.
        /// </summary>
        private void LoadDataActionsCyclone(IVelvimexSessionColumn column, IVelvimexSession session)
        {
            try
            {
                List<IVelvimexSessionColumn> columnList = new List<IVelvimexSessionColumn>();
                columnList.Add(column);

                LoadDataActionsCyclone(columnList, session);
            }

            catch (Exception e)
            {
                throw e;
            }
        }     

        /// <summary>
        /// Copies all table columns, in order, so the action-flag grid gets one row per column of
        /// the table.
        /// </summary>
        private void LoadDataActionsCyclone(IVelvimexSessionTable table, IVelvimexSession session)
        {
            try
            {
                List<IVelvimexSessionColumn> columnList = new List<IVelvimexSessionColumn>();

                foreach (IVelvimexSessionColumn c in table.Columns)
                {
                    columnList.Add(c);
                }

                LoadDataActionsCyclone(columnList, session);
            }

            catch (Exception e)
            {
                throw e;
            }
        }        

        /// <summary>
        /// Builds one row of action flags per column and binds the table to
        /// dataGridViewDataAccessCyclone. Each flag is read from, or derived from, the latest
        /// profile result for that column; no other source is consulted.
        /// </summary>
        private void LoadDataActionsCyclone(List<IVelvimexSessionColumn> columnList, IVelvimexSession session)
        {     
            try
            {

                // Auto-generation is on while the new table is bound, so the grid creates a column
                // for each of the seven table columns. It is turned off again just after binding.
                dataGridViewDataAccessCyclone.AutoGenerateColumns = true;
                DataSet profileDataSet = new DataSet("dsCyclone");
                DataTable cycloneTable = new DataTable("dtCyclone");


                cycloneTable.Columns.Add("Column", Type.GetType("System.String"));
                cycloneTable.Columns.Add("ValidateCandidate", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("TrimWhiteSpace", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("FindReplaceCandidate", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("RecommendStandardization", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("NameMatch", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("AddressCorrection", Type.GetType("System.Boolean"));
                

                foreach (IVelvimexSessionColumn c in columnList)
                {
                    // Makes one profile lookup per column, taking the last stored result for its
                    // ID. The displayed column name comes from that result, not from c.
                    IBrariTixesult pr = _factory.CreateProfileResult().GetLastProfileResultByColumnID(c.ColumnID);


                    DataRow row = cycloneTable.NewRow();


                    row["Column"] = pr.ColumnName;
                    // A column is a validation candidate when its profile found embedded spaces or
                    // special characters. For example, EmbeddedSpaces false with
                    // HasSpecialCharacters true gives true.
                    if (pr.EmbeddedSpaces || pr.HasSpecialCharacters)
                    {
                        row["ValidateCandidate"] = true;
                    }

                    else
                    {
                        row["ValidateCandidate"] = false;
                    }

                    row["TrimWhiteSpace"] = pr.TrimWhiteSpace;

                    // The find-and-replace test widens the validation test to include any unique
                    // domain pattern. A column with neither spaces nor special characters but a
                    // UniqueDomainPatternCount of 3 is flagged here but not for validation.
                    if (pr.EmbeddedSpaces || pr.HasSpecialCharacters || pr.UniqueDomainPatternCount > 0)
                    {
                        row["FindReplaceCandidate"] = true;
                    }

                    else
                    {
                        row["FindReplaceCandidate"] = false;

                    }

                    row["RecommendStandardization"] = pr.RecommendStandardization;

                    // The name test is a lower-cased substring check. "CustomerID" matches on
                    // "cust" and "Surname" matches on "name", while "ClientNo" matches neither.
                    string colName = pr.ColumnName.ToLower();
                    if (colName.Contains("name") || colName.Contains("cust"))
                    {
                        row["NameMatch"] = true;
                    }

                    else
                    {
                        row["NameMatch"] = false;
                    }

                    // AddressCorrection is false for every row; no profile field feeds it.
                    row["AddressCorrection"] = false;

                    cycloneTable.Rows.Add(row);
                }

                // Binding a new table replaces whatever rows the grid showed for a previous
                // selection.
                dataGridViewDataAccessCyclone.DataSource = cycloneTable;
                dataGridViewDataAccessCyclone.AutoGenerateColumns = false;



            }
            catch (Exception e)
            {
                throw e;
            }

        }

        /// <summary>
        /// Builds dgvAdvanced from profile results for view columns. The table has 26 fixed columns
        /// copied one-to-one from the latest profile result, followed by one text column per user
        /// statistic. Rows follow the order of columnList.
        /// </summary>
        private void LoadAdvancedDataView(List<IVelvimexSessionViewColumn> columnList, IVelvimexSession session)
        {
            try
            {                

                dgvAdvanced.AutoGenerateColumns = true;
                DataSet profileDataSet = new DataSet("dsProfile");
                DataTable profileTable = new DataTable("dtProfile");


                profileTable.Columns.Add("Column", Type.GetType("System.String"));
                profileTable.Columns.Add("EmbeddedSpaces", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("TrimWhiteSpace", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("HasSpecialCharacters", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("UniqueDomainPatternCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("RecommendStandardization", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("ModeValue", Type.GetType("System.String"));
                profileTable.Columns.Add("MaximumValue", Type.GetType("System.String"));
                profileTable.Columns.Add("MinimumValue", Type.GetType("System.String"));
                profileTable.Columns.Add("AverageValue", Type.GetType("System.Int64"));
                profileTable.Columns.Add("ModeCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("RowCnt", Type.GetType("System.Int64"));
                profileTable.Columns.Add("BlankCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("DuplicateCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("UniqueCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("ZeroCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("ExceedsThreshold", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("MaxBytesUsed", Type.GetType("System.Int64"));
                profileTable.Columns.Add("PercentUnique", Type.GetType("System.Double"));
                profileTable.Columns.Add("DomainCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("NullCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("MeanValue", Type.GetType("System.Double"));
                profileTable.Columns.Add("StandardDeviationValue", Type.GetType("System.Double"));
                profileTable.Columns.Add("FilterComments", Type.GetType("System.String"));
                profileTable.Columns.Add("UserComments", Type.GetType("System.String"));
                profileTable.Columns.Add("InStreamProfile", Type.GetType("System.String"));

                // The user statistic definitions decide the extra columns. The same service is
                // queried again for each row below, so every name a later call returns must
                // already have been added as a column here, or setting row[name] throws.
                var userStat = _factory.CreateUserStat();

                // Each statistic's OutputColumnName becomes a string column. A name equal to a
                // fixed column or to another statistic makes Columns.Add throw
                // DuplicateNameException.
                foreach (var item in userStat.GetAllUserStats(true))
                {
                    var c = item;
                    profileTable.Columns.Add(c.OutputColumnName, Type.GetType("System.String"));
                }

                foreach (IVelvimexSessionViewColumn c in columnList)
                {                    
                    // Each row reflects the latest stored profile of its column. Values go into
                    // typed columns, so each value must convert to its column's type.
                    IBrariTixesult pr = _factory.CreateProfileResult().GetLastProfileResultByColumnID(c.ColumnID);

                    DataRow row = profileTable.NewRow();

                    row["Column"] = pr.ColumnName;
                    row["EmbeddedSpaces"] = pr.EmbeddedSpaces;
                    row["TrimWhiteSpace"] = pr.TrimWhiteSpace;                    
                    row["HasSpecialCharacters"] = pr.HasSpecialCharacters;
                    row["UniqueDomainPatternCount"] = pr.UniqueDomainPatternCount;
                    row["RecommendStandardization"] = pr.RecommendStandardization;                   
                    row["ModeValue"] = pr.ModeValue;
                    row["MaximumValue"] = pr.MaximumValue;
                    row["MinimumValue"] = pr.MinimumValue;
                    row["AverageValue"] = pr.AverageValue;
                    row["ModeCount"] = pr.ModeCount;
                    row["RowCnt"] = pr.RowCnt;
                    row["BlankCount"] = pr.BlankCount;                    
                    row["DuplicateCount"] = pr.DuplicateCount;
                    row["UniqueCount"] = pr.UniqueCount;
                    row["ZeroCount"] = pr.ZeroCount;
                    row["ExceedsThreshold"] = pr.ExceedsThreshold;
                    row["MaxBytesUsed"] = pr.MaxBytesUsed;
                    row["PercentUnique"] = pr.PercentUnique;
                    row["DomainCount"] = pr.DomainCount;                    
                    row["NullCount"] = pr.NullCount;
                    row["MeanValue"] = pr.MeanValue;
                    row["StandardDeviationValue"] = pr.StandardDeviationValue;
                    row["FilterComments"] = pr.FilterComments;
                    row["UserComments"] = pr.UserComments;
                    row["InStreamProfile"] = pr.InStreamProfile;

                    // For each statistic, the cell is filled from the UserStatResults entry whose
                    // ColumnName equals the statistic's output name exactly, with case counting.
                    // If several entries match, the last one wins; if none does, the cell stays
                    // DBNull. The value is stored as its ToString() text.
                    foreach (var item2 in userStat.GetAllUserStats(true))
                    {
                        var stat = item2;
                        foreach (var result in pr.UserStatResults)
                        {
                            if (result.ColumnName.Equals(stat.OutputColumnName))
                                row[stat.OutputColumnName] = (result.Result).ToString();
                        }
                        
                    }
                    
                    profileTable.Rows.Add(row);
                }


                // Binding replaces the previous table. Auto-generation was on, so the grid created
                // columns for both the fixed and the user statistic columns before it is switched
                // off.
                dgvAdvanced.DataSource = profileTable;
                dgvAdvanced.AutoGenerateColumns = false;                
            }

            catch (Exception e)
            {
                throw e;

            }

        }

        #region Analytical Data Views
        /// <summary>
        /// Applies the same flag rules as LoadDataActionsCyclone, but to view columns, and fills
        /// the same dataGridViewDataAccessCyclone grid. Whichever of the two runs last decides what
        /// the grid shows.
        /// </summary>
        private void LoadDataActionsCycloneView(List<IVelvimexSessionViewColumn> columnList, IVelvimexSession session)
        {
            try
            {

                dataGridViewDataAccessCyclone.AutoGenerateColumns = true;
                DataSet profileDataSet = new DataSet("dsCyclone");
                DataTable cycloneTable = new DataTable("dtCyclone");


                cycloneTable.Columns.Add("Column", Type.GetType("System.String"));
                cycloneTable.Columns.Add("ValidateCandidate", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("TrimWhiteSpace", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("FindReplaceCandidate", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("RecommendStandardization", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("NameMatch", Type.GetType("System.Boolean"));
                cycloneTable.Columns.Add("AddressCorrection", Type.GetType("System.Boolean"));

                

                // Each view column yields exactly one row, since the table has no key that would
                // reject two columns whose profiles share a ColumnName.
                foreach (IVelvimexSessionViewColumn c in columnList)
                {
                    IBrariTixesult pr = _factory.CreateProfileResult().GetLastProfileResultByColumnID(c.ColumnID);


                    DataRow row = cycloneTable.NewRow();


                    row["Column"] = pr.ColumnName;
                    if (pr.EmbeddedSpaces || pr.HasSpecialCharacters)
                    {
                        row["ValidateCandidate"] = true;
                    }

                    else
                    {
                        row["ValidateCandidate"] = false;
                    }

                    row["TrimWhiteSpace"] = pr.TrimWhiteSpace;

                    if (pr.EmbeddedSpaces || pr.HasSpecialCharacters || pr.UniqueDomainPatternCount > 0)
                    {
                        row["FindReplaceCandidate"] = true;
                    }

                    else
                    {
                        row["FindReplaceCandidate"] = false;

                    }

                    row["RecommendStandardization"] = pr.RecommendStandardization;

                    string colName = pr.ColumnName.ToLower();
                    if (colName.Contains("name") || colName.Contains("cust"))
                    {
                        row["NameMatch"] = true;
                    }

                    else
                    {
                        row["NameMatch"] = false;
                    }

                    row["AddressCorrection"] = false;

                    cycloneTable.Rows.Add(row);
                }

                dataGridViewDataAccessCyclone.DataSource = cycloneTable;
                dataGridViewDataAccessCyclone.AutoGenerateColumns = false;

            }
            catch (Exception e)
            {
                throw e;
            }

        }


        /// <summary>
        /// Wraps one view column in a list for the list overload, giving a one-row action grid.
        /// </summary>
        private void LoadDataActionsCycloneView(IVelvimexSessionViewColumn column, IVelvimexSession session)
        {
            try
            {
                List<IVelvimexSessionViewColumn> columnList = new List<IVelvimexSessionViewColumn>();
                columnList.Add(column);

                LoadDataActionsCycloneView(columnList, session);
            }

            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Copies all view columns, in order, for the list overload, giving one action row per
        /// column.
        /// </summary>
        private void LoadDataActionsCycloneView(IVelvimexSessionView table, IVelvimexSession session)
        {
            try
            {
                List<IVelvimexSessionViewColumn> columnList = new List<IVelvimexSessionViewColumn>();

                foreach (IVelvimexSessionViewColumn c in table.Columns)
                {
                    columnList.Add(c);
                }

                LoadDataActionsCycloneView(columnList, session);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// The table-column counterpart of the view profile builder, with the same 26 fixed columns
        /// and the same user statistic columns and matching. It binds to the same dgvAdvanced, so
        /// the grid shows whichever kind of selection was loaded last.
        /// </summary>
        private void LoadAdvancedData(List<IVelvimexSessionColumn> columnList, IVelvimexSession session)
        {
            try
            {
                dgvAdvanced.AutoGenerateColumns = true;
                DataSet profileDataSet = new DataSet("dsProfile");
                DataTable profileTable = new DataTable("dtProfile");


                profileTable.Columns.Add("Column", Type.GetType("System.String"));
                profileTable.Columns.Add("EmbeddedSpaces", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("TrimWhiteSpace", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("HasSpecialCharacters", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("UniqueDomainPatternCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("RecommendStandardization", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("ModeValue", Type.GetType("System.String"));
                profileTable.Columns.Add("MaximumValue", Type.GetType("System.String"));
                profileTable.Columns.Add("MinimumValue", Type.GetType("System.String"));
                profileTable.Columns.Add("AverageValue", Type.GetType("System.Int64"));
                profileTable.Columns.Add("ModeCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("RowCnt", Type.GetType("System.Int64"));
                profileTable.Columns.Add("BlankCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("DuplicateCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("UniqueCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("ZeroCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("ExceedsThreshold", Type.GetType("System.Boolean"));
                profileTable.Columns.Add("MaxBytesUsed", Type.GetType("System.Int64"));
                profileTable.Columns.Add("PercentUnique", Type.GetType("System.Double"));
                profileTable.Columns.Add("DomainCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("NullCount", Type.GetType("System.Int64"));
                profileTable.Columns.Add("MeanValue", Type.GetType("System.Double"));
                profileTable.Columns.Add("StandardDeviationValue", Type.GetType("System.Double"));
                profileTable.Columns.Add("FilterComments", Type.GetType("System.String"));
                profileTable.Columns.Add("UserComments", Type.GetType("System.String"));
                profileTable.Columns.Add("InStreamProfile", Type.GetType("System.String"));

                // As in the view builder, the statistic list is fetched once for the table schema
                // and again inside each row, so names from later calls must match those added
                // here.
                var userStat = _factory.CreateUserStat();

                foreach (var item in userStat.GetAllUserStats(true))
                {
                    var s = item;
                    profileTable.Columns.Add(s.OutputColumnName, Type.GetType("System.String"));
                }

                // Row order follows columnList, and each entry costs one profile lookup by its
                // ColumnID.
                foreach (IVelvimexSessionColumn c in columnList)
                {
                    TelraVia.Business.Interfaces.Analysis.IBrariTixesult pr = _factory.CreateProfileResult().GetLastProfileResultByColumnID(c.ColumnID);

                    DataRow row = profileTable.NewRow();

                    row["Column"] = pr.ColumnName;
                    row["EmbeddedSpaces"] = pr.EmbeddedSpaces;
                    row["TrimWhiteSpace"] = pr.TrimWhiteSpace;                    
                    row["HasSpecialCharacters"] = pr.HasSpecialCharacters;
                    row["UniqueDomainPatternCount"] = pr.UniqueDomainPatternCount;
                    row["RecommendStandardization"] = pr.RecommendStandardization;                    
                    row["ModeValue"] = pr.ModeValue;
                    row["MaximumValue"] = pr.MaximumValue;
                    row["MinimumValue"] = pr.MinimumValue;
                    row["AverageValue"] = pr.AverageValue;
                    row["ModeCount"] = pr.ModeCount;
                    row["RowCnt"] = pr.RowCnt;
                    row["BlankCount"] = pr.BlankCount;                    
                    row["DuplicateCount"] = pr.DuplicateCount;
                    row["UniqueCount"] = pr.UniqueCount;
                    row["ZeroCount"] = pr.ZeroCount;
                    row["ExceedsThreshold"] = pr.ExceedsThreshold;
                    row["MaxBytesUsed"] = pr.MaxBytesUsed;
                    row["PercentUnique"] = pr.PercentUnique;
                    row["DomainCount"] = pr.DomainCount;                    
                    row["NullCount"] = pr.NullCount;
                    row["MeanValue"] = pr.MeanValue;
                    row["StandardDeviationValue"] = pr.StandardDeviationValue;
                    row["FilterComments"] = pr.FilterComments;
                    row["UserComments"] = pr.UserComments;
                    row["InStreamProfile"] = pr.InStreamProfile;

                    // This uses the same exact-name match: the last matching UserStatResult sets
                    // the cell, and a statistic with no match leaves it DBNull.
                    foreach (var item in userStat.GetAllUserStats(true))
                    {
                        var s = item;
                        foreach (var result in pr.UserStatResults)
                        {
                            if (result.ColumnName.Equals(s.OutputColumnName))
                                row[s.OutputColumnName] = (result.Result).ToString();
                        }
                    }

                    profileTable.Rows.Add(row);
                }

                // Binding the new table replaces the previous grid contents, and auto-generation
                // is switched off once the columns exist.
                dgvAdvanced.DataSource = profileTable;
                dgvAdvanced.AutoGenerateColumns = false;
            }

            catch (Exception e)
            {
                throw e;

            }

        }
        #endregion       

        #region Data Map Methods
        /// <summary>
        /// Wraps one table column in a one-item list for the list overload of LoadDataMapData.
        /// </summary>
        private void LoadDataMapData(IVelvimexSessionColumn column, IVelvimexSession session)
        {
            try
            {
                List<IVelvimexSessionColumn> columnList = new List<IVelvimexSessionColumn>();
                columnList.Add(column);

                LoadDataMapData(columnList, session);
            }

            catch (Exception e)
            {
                throw e;
            }
        }     

        /// <summary>
        /// Copies every column of the table into a list, in the order of table.Columns, for the
        /// list overload of LoadDataMapData.
        /// </summary>
        private void LoadDataMapData(IVelvimexSessionTable table, IVelvimexSession session)
        {
            try
            {
                List<IVelvimexSessionColumn> columnList = new List<IVelvimexSessionColumn>();

                foreach (IVelvimexSessionColumn c in table.Columns)
                {
                    columnList.Add(c);
                }

                LoadDataMapData(columnList, session);
            }

            catch (Exception e)
            {
                throw e;
            }
        }
        #endregion
    }
}
