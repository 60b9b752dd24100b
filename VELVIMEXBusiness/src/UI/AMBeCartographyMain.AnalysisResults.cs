/*
 * Responds to the selection of a page in the advanced-properties tab control. It chooses a loader
 * by the page's name and by the runtime type of the objects held in tcAdvancedProperties.Tag and
 * VELVIMEXPropertyGrid.Tag, then calls it to show stored analysis results for the selected table,
 * view or column. The grid loaders fetch a result list through _factory, bind it to a DataGridView
 * and strip the identifying columns; when the list is empty they hide the grid and dock a "no
 * data" label in its place. The drill-down loaders rebuild a TreeView from scratch instead. All of
 * them share the form's controls, _factory and _selectedMapID, and the output page reads the
 * _isLoad… flags, which this file never sets, so they must be set before that page is selected.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using DataBaseEnumeration;

namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : System.Windows.Forms.Form
    {
        #region "TabPageAdvancedProperties Event Procedures"

        /// <summary>
        /// Occurs when the TabPageAdvancedProperties is selected and loads up the advanced properties 
        /// to be displayed on the advaned properties property sheet.
        /// </summary>

        private void TabPageAdvancedProperties_Select(System.Windows.Forms.TabPage tp)
        {
            // Holds the table tag and the session for the table cases. The column and view cases
            // declare their own locals inside each branch instead.
            TelraVia.Business.Interfaces.IVelvimexSessionTable velvimexAdvTable = default(TelraVia.Business.Interfaces.IVelvimexSessionTable);
            TelraVia.Business.Interfaces.IVelvimexSession velvimexSession = default(TelraVia.Business.Interfaces.IVelvimexSession);

            try
            {

                // The wait cursor stays for the whole load, and the finally block restores the
                // default cursor even when a loader throws.
                Cursor = Cursors.WaitCursor;

                // Only the exact, case-sensitive string "view" selects the view branch. Any other
                // value, null included, sends the tags through the table and column tests below.
                if (VelvimexRepository.Instance.ViewType != "view")
                {
                    //CHECK TO SEE IF THE ADVANCED PROPERTY IS A TABLE OR COLUMN.

                    switch (tp.Name)
                    {
                        // This tab works for a whole table and for a single column. Both need the
                        // session held in VELVIMEXPropertyGrid.Tag, and the table test comes first.
                        case "tpDataActionsCyclone":
                            // The single & evaluates both type tests before combining them. If the
                            // tag is neither a table nor a column, or the property grid holds no
                            // session, neither branch runs and the page keeps whatever it showed
                            // last.
                            if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionTable) & (VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                // These casts cannot fail, because the type tests just above
                                // succeeded on the same two tags.
                                velvimexAdvTable = (TelraVia.Business.Interfaces.IVelvimexSessionTable)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadDataActionsCyclone(velvimexAdvTable, velvimexSession);
                            }
                            else if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionColumn  && VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                TelraVia.Business.Interfaces.IVelvimexSessionColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionColumn)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                // Overload resolution picks the column variant of
                                // LoadDataActionsCyclone, because velvimexAdvCol is declared as
                                // IVelvimexSessionColumn.
                                LoadDataActionsCyclone(velvimexAdvCol, velvimexSession);
                            }
                            break;
                        // The domain, relationship, fuzzy relationship and both drill pages accept
                        // only a column tag and need no session. Selecting one of them while a
                        // table is selected loads nothing and leaves the page unchanged.
                        case "tpDomain":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionColumn)(tcAdvancedProperties.Tag);

                                // Fills dgvDomain, or shows lblNoDomainData when the column has no
                                // domain results.
                                LoadDomainData(velvimexAdvCol);
                            }
                            break;
                        case "tpRelationship":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionColumn)(tcAdvancedProperties.Tag);

                                // Fills dgvRelFinder from the relationship finder results for this
                                // column under the currently selected map.
                                LoadRelFinderData(velvimexAdvCol);
                            }
                            break;
                        case "tpRelationshipDrill":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionColumn)(tcAdvancedProperties.Tag);

                                LoadRelationshipDrillData(velvimexAdvCol);
                            }
                            break;
                        case "tpFuzzyRelationship":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionColumn)(tcAdvancedProperties.Tag);

                                // Fills dgvFuzzyRelFinder from the fuzzy finder results for this
                                // column under the currently selected map.
                                LoadFuzzyRelFinderData(velvimexAdvCol);
                            }
                            break;
                        case "tpPatternDrill":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionColumn)(tcAdvancedProperties.Tag);

                                LoadPatternDrillData(velvimexAdvCol);
                            }
                            break;
                        // Uses the same table-first, then column dispatch as the data actions
                        // page, passing the session along with the tag.
                        case "tpAdvanced":
                            if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionTable) & (VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                velvimexAdvTable = (TelraVia.Business.Interfaces.IVelvimexSessionTable)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadAdvancedData(velvimexAdvTable, velvimexSession);
                            }
                            else if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionColumn  && VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                TelraVia.Business.Interfaces.IVelvimexSessionColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionColumn)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadAdvancedData(velvimexAdvCol, velvimexSession);
                            }
                            break;
                        // The data map page follows the same table-then-column pattern, and both
                        // overloads also receive the session.
                        case "tpDataMap":
                            if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionTable) & (VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                velvimexAdvTable = (TelraVia.Business.Interfaces.IVelvimexSessionTable)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadDataMapData(velvimexAdvTable, velvimexSession);
                            }
                            else if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionColumn  && VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                TelraVia.Business.Interfaces.IVelvimexSessionColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionColumn)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadDataMapData(velvimexAdvCol, velvimexSession);
                            }
                            break;
                        // This page ignores both tags. The flags are tested in this order, so when
                        // several are true the earliest one wins, and when none is true nothing is
                        // loaded.
                        case "tpCycloneOutput":
                            if (_isLoadProcessMapTab)
                            {
                                LoadCycloneTableOutputData();
                            }
                            else if (_isLoadAddressMapTab)
                            {
                                LoadAddressTableOutputData();
                            }
                            else if (_isLoadDupingMapTab)
                            {
                                LoadDupingTableOutputData();
                            }
                            else if (_isLoadDupingConcatenatedMapTab)
                            {
                                LoadDupingConcatenatedTableOutputData();
                            }
                            break;
                    }
                }
                else
                {
                    // This switch mirrors the table switch case for case. It tests for
                    // IVelvimexSessionView and IVelvimexSessionViewColumn instead, and it calls the
                    // View variants of the loaders.
                    switch (tp.Name)
                    {
                        case "tpDataActionsCyclone":
                            // When the tag is a whole view and the grid holds a session, the view
                            // overload runs; a view column falls through to the else-if below.
                            if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionView) & (VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                TelraVia.Business.Interfaces.IVelvimexSessionView velvimexAdvView = (TelraVia.Business.Interfaces.IVelvimexSessionView)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadDataActionsCycloneView(velvimexAdvView, velvimexSession);
                            }
                            else if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionViewColumn && VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                TelraVia.Business.Interfaces.IVelvimexSessionViewColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                // Overload resolution picks the view-column variant here, because
                                // velvimexAdvCol is declared as IVelvimexSessionViewColumn.
                                LoadDataActionsCycloneView(velvimexAdvCol, velvimexSession);

                            }
                            break;
                        // As in the table branch, the column-only pages need no session and load
                        // nothing when a whole view is selected.
                        case "tpDomain":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionViewColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)(tcAdvancedProperties.Tag);

                                // Writes into the same dgvDomain and lblNoDomainData that the
                                // table-column loader uses, so whichever load ran last is what the
                                // page shows.
                                LoadDomainDataView(velvimexAdvCol);
                            }
                            break;
                        case "tpRelationship":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionViewColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)(tcAdvancedProperties.Tag);

                                // Writes into the same dgvRelFinder grid that the table-column
                                // variant uses.
                                LoadRelFinderDataView(velvimexAdvCol);
                            }
                            break;
                        case "tpRelationshipDrill":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionViewColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)(tcAdvancedProperties.Tag);

                                // Draws the relationship finder results for this view column as a
                                // tree instead of a grid.
                                LoadRelationshipDrillDataView(velvimexAdvCol);
                            }
                            break;
                        case "tpFuzzyRelationship":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionViewColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)(tcAdvancedProperties.Tag);

                                LoadFuzzyRelFinderDataView(velvimexAdvCol);
                            }
                            break;
                        case "tpPatternDrill":
                            if (tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)
                            {

                                TelraVia.Business.Interfaces.IVelvimexSessionViewColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)(tcAdvancedProperties.Tag);

                                // Reads pattern values for the column and shows one tree node per
                                // pattern, with its values as children.
                                LoadPatternDrillDataView(velvimexAdvCol);
                            }
                            break;
                        // The advanced page accepts a view or a view column, each together with
                        // the session from the property grid.
                        case "tpAdvanced":
                            if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionView) & (VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                TelraVia.Business.Interfaces.IVelvimexSessionView velvimexAdvView = (TelraVia.Business.Interfaces.IVelvimexSessionView)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadAdvancedDataView(velvimexAdvView, velvimexSession);
                            }
                            else if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionViewColumn && VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                TelraVia.Business.Interfaces.IVelvimexSessionViewColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadAdvancedDataView(velvimexAdvCol, velvimexSession);
                            }
                            break;
                        // The data map page likewise accepts a view or a view column, together
                        // with the session.
                        case "tpDataMap":
                            if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionView) & (VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                TelraVia.Business.Interfaces.IVelvimexSessionView velvimexAdvView = (TelraVia.Business.Interfaces.IVelvimexSessionView)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadDataMapDataView(velvimexAdvView, velvimexSession);
                            }
                            else if ((tcAdvancedProperties.Tag is TelraVia.Business.Interfaces.IVelvimexSessionViewColumn && VELVIMEXPropertyGrid.Tag is TelraVia.Business.Interfaces.IVelvimexSession))
                            {
                                TelraVia.Business.Interfaces.IVelvimexSessionViewColumn velvimexAdvCol = (TelraVia.Business.Interfaces.IVelvimexSessionViewColumn)(tcAdvancedProperties.Tag);
                                velvimexSession = (TelraVia.Business.Interfaces.IVelvimexSession)(VELVIMEXPropertyGrid.Tag);
                                LoadDataMapDataView(velvimexAdvCol, velvimexSession);
                            }
                            break;
                        // The output loaders take no tag argument, so this case matches the table
                        // branch exactly.
                        case "tpCycloneOutput":
                            if (_isLoadProcessMapTab)
                            {
                                LoadCycloneTableOutputData();
                            }
                            else if (_isLoadAddressMapTab)
                            {
                                LoadAddressTableOutputData();
                            }
                            else if (_isLoadDupingMapTab)
                            {
                                LoadDupingTableOutputData();
                            }
                            else if (_isLoadDupingConcatenatedMapTab)
                            {
                                LoadDupingConcatenatedTableOutputData();
                            }
                            break;
                    }

                }
            }
            catch (System.Exception ex)
            {
                // A loader failure propagates out of the selection handler, and the finally block
                // still restores the cursor on the way out.
                throw ex;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion


        #region "Load Methods"

        /// <summary>
        /// Loads up the domain information into the data grid view control.
        /// </summary>
        private void LoadDomainData(TelraVia.Business.Interfaces.IVelvimexSessionColumn column)
        {
            // Looks up results by the column's ID only, while the relationship and fuzzy loaders
            // also pass _selectedMapID.
            try
            {

                // With AutoGenerateColumns on, clearing DataSource drops the columns generated by
                // the previous binding. The new binding below then starts from a fresh full set,
                // so every Remove call finds its column again.
                dgvDomain.AutoGenerateColumns = true;
                dgvDomain.DataSource = null;

                // The empty list is replaced at once by the factory result. Only that result's
                // Count decides whether the grid or the label is shown.
                List<TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult> domainResults = new List<TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult>();

                domainResults = _factory.CreateDomainResult().GetLastDomainResultByColumnID(column.ColumnID);

                // An empty result swaps the grid for the label, so the page never shows an empty
                // grid with headers.
                if (domainResults.Count > 0)
                {
                    lblNoDomainData.Visible = false;
                    dgvDomain.Visible = true;
                    // Whichever control is shown is docked to fill and brought to front, so it
                    // covers the whole page; the hidden one keeps its old dock.
                    dgvDomain.Dock = DockStyle.Fill;
                    dgvDomain.BringToFront();


                    // Binding while AutoGenerateColumns is still on creates one column per public
                    // property of the result type. Turning it off right after binding stops the
                    // columns removed below from being generated again while this list stays
                    // bound.
                    dgvDomain.DataSource = domainResults;
                    dgvDomain.AutoGenerateColumns = false;
                    // Drops the key and location columns, which describe the selected column
                    // itself, and leaves only the domain result values.
                    // DataGridViewColumnCollection.Remove by name throws ArgumentException when no
                    // column has that name, so each name must match a property of
                    // IVelvimexDomainResult.
                    dgvDomain.Columns.Remove("ColumnID");
                    dgvDomain.Columns.Remove("ColumnName");
                    dgvDomain.Columns.Remove("DatabaseName");
                    dgvDomain.Columns.Remove("DomainResultID");
                    dgvDomain.Columns.Remove("JobID");
                    dgvDomain.Columns.Remove("SchemaName");
                    dgvDomain.Columns.Remove("TableName");
                }
                else
                {
                    // The DataSource was already set to null above, so the hidden grid also holds
                    // no rows.
                    dgvDomain.Visible = false;
                    lblNoDomainData.Visible = true;
                    lblNoDomainData.Dock = DockStyle.Fill;
                    lblNoDomainData.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads up the fuzzy relationship finder information into the data grid view control.
        /// </summary>
        private void LoadFuzzyRelFinderData(TelraVia.Business.Interfaces.IVelvimexSessionColumn column)
        {
            try
            {

                // Clearing the binding with AutoGenerateColumns on discards the previous column
                // set, so each of the Remove calls below finds its column.
                dgvFuzzyRelFinder.AutoGenerateColumns = true;
                dgvFuzzyRelFinder.DataSource = null;

                List<TelraVia.Business.Interfaces.Analysis.IVelvimexFuzzyRelFinderResult> fuzzyRelFinderResults = new List<TelraVia.Business.Interfaces.Analysis.IVelvimexFuzzyRelFinderResult>();

                // The map ID is passed too, so the rows shown depend on which map is selected when
                // the page opens, not only on the column.
                fuzzyRelFinderResults = _factory.CreateFuzzyRelFinderResult().GetLastFuzzyRelFinderResultsByColumnID(column.ColumnID, _selectedMapID);

                // When there are no results, the label replaces the grid, as on the domain page.
                if (fuzzyRelFinderResults.Count > 0)
                {
                    lblNoFuzzyRelFinder.Visible = false;
                    dgvFuzzyRelFinder.Visible = true;
                    dgvFuzzyRelFinder.Dock = DockStyle.Fill;
                    dgvFuzzyRelFinder.BringToFront();


                    // The columns are generated from the result properties, then generation is
                    // turned off so the removed columns stay gone.
                    dgvFuzzyRelFinder.DataSource = fuzzyRelFinderResults;
                    dgvFuzzyRelFinder.AutoGenerateColumns = false;
                    // Eight columns are stripped: the result and job IDs, the driver column's ID
                    // and location names, and the match column's ID. Each Remove throws if its
                    // name is not a property of IVelvimexFuzzyRelFinderResult.
                    dgvFuzzyRelFinder.Columns.Remove("FuzzyRelFinderResultID");
                    dgvFuzzyRelFinder.Columns.Remove("JobID");
                    dgvFuzzyRelFinder.Columns.Remove("DriverColumnID");
                    dgvFuzzyRelFinder.Columns.Remove("DriverDatabaseName");
                    dgvFuzzyRelFinder.Columns.Remove("DriverSchemaName");
                    dgvFuzzyRelFinder.Columns.Remove("DriverTableName");
                    dgvFuzzyRelFinder.Columns.Remove("DriverColumnName");
                    dgvFuzzyRelFinder.Columns.Remove("MatchColumnID");
                }
                else
                {
                    dgvFuzzyRelFinder.Visible = false;
                    lblNoFuzzyRelFinder.Visible = true;
                    lblNoFuzzyRelFinder.Dock = DockStyle.Fill;
                    lblNoFuzzyRelFinder.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }


        #region "Relationship Finder"

        /// <summary>
        /// Loads the relationship finder grid using the same bind-then-trim steps as the fuzzy
        /// loader, with the same map ID, but with its own result type, grid and label.
        /// </summary>
        private void LoadRelFinderData(TelraVia.Business.Interfaces.IVelvimexSessionColumn column)
        {
            try
            {

                // Clears the prior binding while AutoGenerateColumns is on, so the rebinding
                // regenerates every column before the removals.
                dgvRelFinder.AutoGenerateColumns = true;
                dgvRelFinder.DataSource = null;

                List<TelraVia.Business.Interfaces.Analysis.IVelvimexRelFinderResult> relFinderResults = new List<TelraVia.Business.Interfaces.Analysis.IVelvimexRelFinderResult>();

                // The map ID is passed along with the column ID, so the results depend on the map
                // currently selected.
                relFinderResults = _factory.CreateRelFinderResult().GetLastRelFinderResultsByColumnID(column.ColumnID, _selectedMapID);

                if (relFinderResults.Count > 0)
                {
                    lblNoRelFinder.Visible = false;
                    dgvRelFinder.Visible = true;
                    dgvRelFinder.Dock = DockStyle.Fill;
                    dgvRelFinder.BringToFront();


                    // After binding, auto-generation is switched off so the columns trimmed below
                    // do not come back while this list stays bound.
                    dgvRelFinder.DataSource = relFinderResults;
                    dgvRelFinder.AutoGenerateColumns = false;
                    // Removes the driver column's ID and location names, the job and result IDs,
                    // and MatchColumnID. The match database, schema, table and column names,
                    // DriverValue and NumberMatches are not in this list and so stay visible.
                    dgvRelFinder.Columns.Remove("DriverColumnID");
                    dgvRelFinder.Columns.Remove("DriverColumnName");
                    dgvRelFinder.Columns.Remove("DriverDatabaseName");
                    dgvRelFinder.Columns.Remove("DriverSchemaName");
                    dgvRelFinder.Columns.Remove("DriverTableName");
                    dgvRelFinder.Columns.Remove("JobID");
                    dgvRelFinder.Columns.Remove("MatchColumnID");
                    dgvRelFinder.Columns.Remove("RelFinderResultID");
                }
                else
                {
                    // Hides the grid and fills the page with lblNoRelFinder when there are no
                    // results.
                    dgvRelFinder.Visible = false;
                    lblNoRelFinder.Visible = true;
                    lblNoRelFinder.Dock = DockStyle.Fill;
                    lblNoRelFinder.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #endregion

        #region "Load Methods (View)"

        /// <summary>
        /// Loads up the domain information into the data grid view control.
        /// </summary>
        private void LoadDomainDataView(TelraVia.Business.Interfaces.IVelvimexSessionViewColumn column)
        {
            // Same steps as LoadDomainData, for a view column. Only ColumnID is read from the tag,
            // so table and view columns go through the same domain lookup.
            try
            {

                dgvDomain.AutoGenerateColumns = true;
                dgvDomain.DataSource = null;

                List<TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult> domainResults = new List<TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult>();

                domainResults = _factory.CreateDomainResult().GetLastDomainResultByColumnID(column.ColumnID);

                if (domainResults.Count > 0)
                {
                    lblNoDomainData.Visible = false;
                    dgvDomain.Visible = true;
                    dgvDomain.Dock = DockStyle.Fill;
                    dgvDomain.BringToFront();


                    // Binds while generation is still on, then turns it off to keep the removed
                    // identifying columns out.
                    dgvDomain.DataSource = domainResults;
                    dgvDomain.AutoGenerateColumns = false;
                    dgvDomain.Columns.Remove("ColumnID");
                    dgvDomain.Columns.Remove("ColumnName");
                    dgvDomain.Columns.Remove("DatabaseName");
                    dgvDomain.Columns.Remove("DomainResultID");
                    dgvDomain.Columns.Remove("JobID");
                    dgvDomain.Columns.Remove("SchemaName");
                    dgvDomain.Columns.Remove("TableName");
                }
                else
                {
                    // With no results the label covers the page instead of the grid.
                    dgvDomain.Visible = false;
                    lblNoDomainData.Visible = true;
                    lblNoDomainData.Dock = DockStyle.Fill;
                    lblNoDomainData.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads up the fuzzy relationship finder information into the data grid view control.
        /// </summary>
        private void LoadFuzzyRelFinderDataView(TelraVia.Business.Interfaces.IVelvimexSessionViewColumn column)
        {
            try
            {

                // Resets the grid's binding and generated columns before each load.
                dgvFuzzyRelFinder.AutoGenerateColumns = true;
                dgvFuzzyRelFinder.DataSource = null;

                List<TelraVia.Business.Interfaces.Analysis.IVelvimexFuzzyRelFinderResult> fuzzyRelFinderResults = new List<TelraVia.Business.Interfaces.Analysis.IVelvimexFuzzyRelFinderResult>();

                // View columns use the same fuzzy finder lookup and the same map ID as table
                // columns.
                fuzzyRelFinderResults = _factory.CreateFuzzyRelFinderResult().GetLastFuzzyRelFinderResultsByColumnID(column.ColumnID, _selectedMapID);

                if (fuzzyRelFinderResults.Count > 0)
                {
                    lblNoFuzzyRelFinder.Visible = false;
                    dgvFuzzyRelFinder.Visible = true;
                    dgvFuzzyRelFinder.Dock = DockStyle.Fill;
                    dgvFuzzyRelFinder.BringToFront();


                    dgvFuzzyRelFinder.DataSource = fuzzyRelFinderResults;
                    dgvFuzzyRelFinder.AutoGenerateColumns = false;
                    // Removes the same eight columns as the table-column loader in a different
                    // order. The order does not matter because each removal is by name.
                    dgvFuzzyRelFinder.Columns.Remove("DriverColumnID");
                    dgvFuzzyRelFinder.Columns.Remove("DriverColumnName");
                    dgvFuzzyRelFinder.Columns.Remove("DriverDatabaseName");
                    dgvFuzzyRelFinder.Columns.Remove("DriverSchemaName");
                    dgvFuzzyRelFinder.Columns.Remove("DriverTableName");
                    dgvFuzzyRelFinder.Columns.Remove("JobID");
                    dgvFuzzyRelFinder.Columns.Remove("MatchColumnID");
                    dgvFuzzyRelFinder.Columns.Remove("FuzzyRelFinderResultID");
                }
                else
                {
                    // Shows lblNoFuzzyRelFinder in place of the grid when there are no fuzzy
                    // results.
                    dgvFuzzyRelFinder.Visible = false;
                    lblNoFuzzyRelFinder.Visible = true;
                    lblNoFuzzyRelFinder.Dock = DockStyle.Fill;
                    lblNoFuzzyRelFinder.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #region "Relationship Finder"

        /// <summary>
        /// Fills dgvRelFinder for a view column with the same lookup, map ID and column trimming as
        /// LoadRelFinderData.
        /// </summary>
        private void LoadRelFinderDataView(TelraVia.Business.Interfaces.IVelvimexSessionViewColumn column)
        {
            try
            {

                dgvRelFinder.AutoGenerateColumns = true;
                dgvRelFinder.DataSource = null;

                List<TelraVia.Business.Interfaces.Analysis.IVelvimexRelFinderResult> relFinderResults = new List<TelraVia.Business.Interfaces.Analysis.IVelvimexRelFinderResult>();

                // The lookup reads only ColumnID and _selectedMapID, so it is the same call the
                // table-column variant makes.
                relFinderResults = _factory.CreateRelFinderResult().GetLastRelFinderResultsByColumnID(column.ColumnID, _selectedMapID);

                if (relFinderResults.Count > 0)
                {
                    lblNoRelFinder.Visible = false;
                    dgvRelFinder.Visible = true;
                    dgvRelFinder.Dock = DockStyle.Fill;
                    dgvRelFinder.BringToFront();


                    dgvRelFinder.DataSource = relFinderResults;
                    dgvRelFinder.AutoGenerateColumns = false;
                    // Strips the same eight identifying columns, each by name; a name missing from
                    // the result type makes Remove throw.
                    dgvRelFinder.Columns.Remove("DriverColumnID");
                    dgvRelFinder.Columns.Remove("DriverColumnName");
                    dgvRelFinder.Columns.Remove("DriverDatabaseName");
                    dgvRelFinder.Columns.Remove("DriverSchemaName");
                    dgvRelFinder.Columns.Remove("DriverTableName");
                    dgvRelFinder.Columns.Remove("JobID");
                    dgvRelFinder.Columns.Remove("MatchColumnID");
                    dgvRelFinder.Columns.Remove("RelFinderResultID");
                }
                else
                {
                    // Falls back to the label when no relationship results exist for this column
                    // and map.
                    dgvRelFinder.Visible = false;
                    lblNoRelFinder.Visible = true;
                    lblNoRelFinder.Dock = DockStyle.Fill;
                    lblNoRelFinder.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #endregion
        #endregion


        #region "Methods - Relationship Drill Down"
        /// <summary>
        /// Shows the relationship drill down properties for the selected column.
        /// </summary>
        private void LoadRelationshipDrillDataView(TelraVia.Business.Interfaces.IVelvimexSessionViewColumn column)
        {
            try
            {

                // The tree is cleared first, so each selection rebuilds it from the current
                // results rather than appending to the previous tree.
                tvwRelationshipDrill.Nodes.Clear();

                List<TelraVia.Business.Interfaces.Analysis.IVelvimexRelFinderResult> relFinderResults = new List<TelraVia.Business.Interfaces.Analysis.IVelvimexRelFinderResult>();

                // Uses the same relationship finder lookup and map ID as the relationship grid,
                // and turns each result row into one path in the tree.
                relFinderResults = _factory.CreateRelFinderResult().GetLastRelFinderResultsByColumnID(column.ColumnID, _selectedMapID);

                if (relFinderResults.Count > 0)
                {
                    // This branch runs only with at least one result, so the label is hidden and
                    // the tree fills the page.
                    lblNoRelDrillData.Visible = false;
                    tvwRelationshipDrill.Visible = true;
                    tvwRelationshipDrill.Dock = DockStyle.Fill;
                    tvwRelationshipDrill.BringToFront();


                    TreeNode columnNode = new TreeNode();
                    TreeNode databaseNode = new TreeNode();
                    TreeNode schemaNode = new TreeNode();
                    TreeNode tableNode = new TreeNode();
                    TreeNode databaseNodeMatch = new TreeNode();
                    TreeNode driverValueNode = new TreeNode();

                    // The root is the selected column, with its name as both key and text; every
                    // result path hangs below it.
                    columnNode = AddNode(tvwRelationshipDrill, column.Name, column.Name);

                    foreach (TelraVia.Business.Interfaces.Analysis.IVelvimexRelFinderResult relResult in relFinderResults)
                    {

                        // Each level's key is the column name followed by every ancestor's match
                        // name, joined with "|". The same schema name under two different
                        // databases therefore gets two different keys. For column CustID matched
                        // in database Sales, schema dbo, table Orders, the table node's key is
                        // "CustID|Sales|dbo|Orders".
                        databaseNode = AddNode(tvwRelationshipDrill, columnNode, column.Name + "|" + relResult.MatchDatabaseName, relResult.MatchDatabaseName);
                        schemaNode = AddNode(tvwRelationshipDrill, databaseNode, column.Name + "|" + relResult.MatchDatabaseName + "|" + relResult.MatchSchemaName, relResult.MatchSchemaName);
                        tableNode = AddNode(tvwRelationshipDrill, schemaNode, column.Name + "|" + relResult.MatchDatabaseName + "|" + relResult.MatchSchemaName + "|" + relResult.MatchTableName, relResult.MatchTableName);
                        databaseNodeMatch = AddNode(tvwRelationshipDrill, tableNode, column.Name + "|" + relResult.MatchDatabaseName + "|" + relResult.MatchSchemaName + "|" + relResult.MatchTableName + "|" + relResult.MatchColumnName, relResult.MatchColumnName);
                        // The leaf adds DriverValue to the key and shows that value with its match
                        // count. For example, DriverValue 42 with NumberMatches 7 matched into
                        // column CustomerID gets the key "CustID|Sales|dbo|Orders|CustomerID|42"
                        // and the text "42   Frequency Count: 7".
                        driverValueNode = AddNode(tvwRelationshipDrill, databaseNodeMatch, column.Name + "|" + relResult.MatchDatabaseName + "|" + relResult.MatchSchemaName + "|" + relResult.MatchTableName + "|" + relResult.MatchColumnName + "|" + relResult.DriverValue, relResult.DriverValue + "   Frequency Count: " + relResult.NumberMatches);
                    }

                    // Expands the root and all its descendants, so every path down to the driver
                    // values is visible at once.
                    columnNode.ExpandAll();
                }
                else
                {
                    // With no results, the tree is hidden and lblNoRelDrillData fills the page.
                    tvwRelationshipDrill.Visible = false;
                    lblNoRelDrillData.Visible = true;
                    lblNoRelDrillData.Dock = DockStyle.Fill;
                    lblNoRelDrillData.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
        #endregion
        #region "Methods - Pattern Drill Down"

        private void LoadPatternDrillDataView(TelraVia.Business.Interfaces.IVelvimexSessionViewColumn column)
        {
            try
            {
                // Cleared first, so a new selection replaces the previous patterns instead of
                // adding to them.
                tvwPatternDrill.Nodes.Clear();

                // The domain result object from the factory also serves the pattern-value lookup
                // below.
                IVelvimexDomainResult drf = _factory.CreateDomainResult();

                // The upper bound comes from the application configuration. Convert.ToInt32
                // returns 0 for a missing setting, whose value is null, and throws FormatException
                // for a non-numeric one; the catch then passes that exception to the caller.
                string upperRowCount = System.Configuration.ConfigurationManager.AppSettings.Get("DomainPatternUpperBound");
                List<VelvimexDomainPatternValue> dpValue = drf.GetDomainPatternValuesByColumnID(column.ColumnID, Convert.ToInt32(upperRowCount));


                // Visibility depends on the raw list count, before patterns with an empty string
                // are filtered out below.
                if (dpValue.Count > 0)
                {
                    lblNoPatternDrill.Visible = false;
                    tvwPatternDrill.Visible = true;
                    tvwPatternDrill.Dock = DockStyle.Fill;
                    tvwPatternDrill.BringToFront();



                    DataSet dsPattern = new DataSet("dsPattern");
                    DataTable dtPatterns = new DataTable("dtPatterns");
                    DataTable dtPatternValues = new DataTable("dtPatternValues");

                    dtPatterns.Columns.Add("Pattern", System.Type.GetType("System.String"));

                    dtPatternValues.Columns.Add("Pattern", System.Type.GetType("System.String"));
                    dtPatternValues.Columns.Add("Value", System.Type.GetType("System.String"));

                    dsPattern.EnforceConstraints = false;

                    foreach (VelvimexDomainPatternValue patternValue in dpValue)
                    {
                        // Patterns with an empty string are skipped along with their values. A
                        // list that holds only such patterns therefore leaves the tree visible but
                        // empty.
                        if (patternValue.Pattern.Length > 0)
                        {
                            // Each pattern becomes a top-level node and each of its values a
                            // child. Unlike the relationship drill, these nodes carry no key and
                            // the tree is not expanded.
                            TreeNode patternNode = new TreeNode(patternValue.Pattern);
                            tvwPatternDrill.Nodes.Add(patternNode);

                            foreach (string disVals in patternValue.Values)
                            {
                                TreeNode drillPatternNode = new TreeNode(disVals);
                                patternNode.Nodes.Add(drillPatternNode);
                            }
                        }
                    }
                }
                else
                {
                    // When no pattern values come back, lblNoPatternDrill replaces the tree and
                    // fills the page.
                    tvwPatternDrill.Visible = false;
                    lblNoPatternDrill.Visible = true;
                    lblNoPatternDrill.Dock = DockStyle.Fill;
                    lblNoPatternDrill.BringToFront();
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }

        }

        #endregion


    }
}
