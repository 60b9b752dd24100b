/*
 * Builds and shapes the property panels of the main form. The data-map loaders read the last
 * profile result for each column. They turn its counts and a repository threshold into icon bytes
 * from imageListAdvancedProps, fill a DataTable with one row per profiled column and bind it to
 * dgvDataMap. The Cyclone loaders bind the first table read for the current process, address,
 * duping or concatenated duping map to dgvCycloneOutput. The FormatPropertiesTab overloads walk
 * from a selected session object up to its source to build the header, then add or remove tab
 * pages of tcAdvancedProperties. The Remove helpers store each removed page in a field, and those
 * fields are what the AddTabPage calls pass back in.
 */
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Cyclone;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace VELVIMEX.Business.UI
{
    public partial class AMBeCartographyMain : Form
    {
        /// <summary>
        /// Builds the data-map grid for table columns. It first lays out the fixed columns, then
        /// one string column per user statistic, then adds one row per entry in columnList whose
        /// last profile result has a non-zero ColumnID. Icon columns hold byte arrays converted
        /// from the image list, and columns without a profile result are left out of the grid.
        /// </summary>
        private void LoadDataMapData(List<IVelvimexSessionColumn> columnList, IVelvimexSession session)
        {
            try
            {
                // Auto generation is switched on before binding so the grid creates a column for
                // every DataTable column, including the user statistic columns added below. It is
                // switched off again right after the new DataSource is set.
                dgvDataMap.AutoGenerateColumns = true;

                System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();

                DataTable dtProfile = new DataTable("dtProfile");
                // Byte[] columns carry icon images and String columns carry text. These names are
                // the keys the row code indexes with dr[...], so renaming a column here needs the
                // matching assignment renamed as well.
                dtProfile.Columns.Add("Column", System.Type.GetType("System.String"));
                dtProfile.Columns.Add("Domain", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("Relationship", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("Key", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("GuessKey", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("Completeness", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("Duplicates", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("MaximumValue", System.Type.GetType("System.String"));
                dtProfile.Columns.Add("MinimumValue", System.Type.GetType("System.String"));
                dtProfile.Columns.Add("ModeValue", System.Type.GetType("System.String"));
                dtProfile.Columns.Add("StandardizeMaintenance", System.Type.GetType("System.Byte[]"));

                // User statistic columns follow the fixed ones and are named by OutputColumnName.
                // A duplicate name, or one equal to a fixed column name, makes
                // DataColumnCollection.Add throw, and that exception leaves this method through
                // the catch.
                IVelvimexUserStat userStat = _factory.CreateUserStat();
                IVelvimexUserStat iUserStat;
                foreach (IVelvimexUserStat iUserStatTemp in userStat.GetAllUserStats(true))
                {
                    iUserStat = iUserStatTemp;
                    dtProfile.Columns.Add(iUserStat.OutputColumnName, System.Type.GetType("System.String"));
                }

                // These one-byte arrays only supply typeof(byte[]) to ConvertTo below; each one is
                // replaced by the converted image.
                byte[] binblank = new byte[1];
                byte[] bindistro = new byte[1];
                byte[] binparent = new byte[1];
                byte[] binPKey = new byte[1];
                byte[] binGuess = new byte[1];
                byte[] binNF = new byte[1];
                byte[] binDupe = new byte[1];
                byte[] binCodeItem = new byte[1];

                // The image list must hold at least eight entries, and each cast assumes a Bitmap;
                // a shorter list throws here before any row is built.
                Bitmap bmpblank = (Bitmap)imageListAdvancedProps.Images[0];
                Bitmap bmpDistro = (Bitmap)imageListAdvancedProps.Images[1];
                Bitmap bmpParent = (Bitmap)imageListAdvancedProps.Images[2];
                Bitmap bmpPKey = (Bitmap)imageListAdvancedProps.Images[3];
                Bitmap bmpGuess = (Bitmap)imageListAdvancedProps.Images[4];
                Bitmap bmpNF = (Bitmap)imageListAdvancedProps.Images[5];
                Bitmap bmpDupe = (Bitmap)imageListAdvancedProps.Images[6];
                Bitmap bmpCodeItem = (Bitmap)imageListAdvancedProps.Images[7];

                // Converting each icon once, before the loop, lets every row share the same eight
                // byte arrays instead of converting per cell.
                binblank = (byte[])converter.ConvertTo(bmpblank, binblank.GetType());
                bindistro = (byte[])converter.ConvertTo(bmpDistro, bindistro.GetType());
                binparent = (byte[])converter.ConvertTo(bmpParent, binparent.GetType());
                binPKey = (byte[])converter.ConvertTo(bmpPKey, binPKey.GetType());
                binGuess = (byte[])converter.ConvertTo(bmpGuess, binGuess.GetType());
                binNF = (byte[])converter.ConvertTo(bmpNF, binNF.GetType());
                binDupe = (byte[])converter.ConvertTo(bmpDupe, binDupe.GetType());
                binCodeItem = (byte[])converter.ConvertTo(bmpCodeItem, binCodeItem.GetType());

                foreach (IVelvimexSessionColumn iSessionColumn in columnList)
                {
                    // A new profile-result object is made for each column and asked for the latest
                    // result of that ColumnID. The returned object is used without a null check,
                    // so the lookup is expected to return an object even when no profile exists.
                    IBrariTixesult iProfileResult = _factory.CreateProfileResult().GetLastProfileResultByColumnID(iSessionColumn.ColumnID);

                    DataRow dr = dtProfile.NewRow();
                    // Only a ColumnID of exactly zero skips the row; Math.Abs makes negative IDs
                    // count as present. A column that has never been profiled therefore does not
                    // appear in the grid.
                    if (Math.Abs(iProfileResult.ColumnID) > 0)
                    {
                        dr["Column"] = iProfileResult.ColumnName;
                        // The repository threshold is turned into a string and parsed back with
                        // int.Parse at every comparison. If its string form is not an integer, a
                        // FormatException ends the whole load.
                        string s = Convert.ToString(VelvimexRepository.Instance.iThreshHold);
                        // Domain is strictly greater than the threshold: with a threshold of 10, a
                        // DomainCount of 11 shows the icon and 10 shows blank.
                        if (iProfileResult.DomainCount > int.Parse(s))
                            dr["Domain"] = bindistro;
                        else
                            dr["Domain"] = binblank;
                        // TryParse returns false for a missing (null) or non-numeric setting. In
                        // that case parentPercentUpperBound stays 0, so the following int.Parse
                        // only runs on text already known to parse.
                        string sPercentUpperBound = ConfigurationManager.AppSettings.Get("UniquePercentUpperBound");
                        int parentPercentUpperBound = 0;
                        int parsedParentPercentUpperBound = 0;
                        bool parsedParentZeroOrOneValue;
                        parsedParentZeroOrOneValue = int.TryParse(sPercentUpperBound, out parsedParentPercentUpperBound);
                      
                        
                        if (parsedParentZeroOrOneValue == true)
                        {
                            parentPercentUpperBound = int.Parse(sPercentUpperBound);
                        }
                        // Relationship uses >= on PercentUnique against the same threshold as
                        // Domain. With a threshold of 10, a PercentUnique of exactly 10 sets this
                        // icon, while a DomainCount of 10 would not set Domain.
                        if (iProfileResult.PercentUnique >=  int.Parse(s))
                        {
                            dr["Relationship"] = binparent;
                        }
                        else
                            dr["Relationship"] = binblank;

                        // Column metadata is found by walking schema, then table, then column: the
                        // schema comes from the grandparent SchemaID within the session's Survey,
                        // and the table from the parent TableID. A null at the end of this chain
                        // gives the blank Key icon.
                        IVelvimexColumnInfo iColumnInfo = VelvimexInfoFinder.FindColumnInfo(iSessionColumn.ColumnID, VelvimexInfoFinder.FindTableInfo(iSessionColumn.Parent.TableID, VelvimexInfoFinder.FindSchemaInfo(iSessionColumn.Parent.Parent.SchemaID, session.Survey)));
                        if (iColumnInfo != null)
                        {
                            // string.Equals is ordinal and case-sensitive, so only the exact text
                            // "Primary Key" shows the key icon.
                            if (iColumnInfo.KeyType.Equals("Primary Key"))
                                dr["Key"] = binPKey;
                            else
                                dr["Key"] = binblank;
                        }
                        else
                            dr["Key"] = binblank;

                        // GuessKey uses the same PercentUnique >= threshold test as Relationship,
                        // so these two icons always appear together in a row.
                        if (iProfileResult.PercentUnique >= int.Parse(s))
                            dr["GuessKey"] = binGuess;
                        else
                            dr["GuessKey"] = binblank;

                        // Zeros and nulls both count as gaps. For example, 0 zeros and 3 nulls
                        // give 3 and show the completeness icon; only a total of 0 leaves the cell
                        // blank.
                        int np = iProfileResult.ZeroCount + iProfileResult.NullCount;
                        if (np > 0)
                            dr["Completeness"] = binNF;
                        else
                            dr["Completeness"] = binblank;

                        // Any duplicate at all, even a count of 1, shows the duplicates icon.
                        if (iProfileResult.DuplicateCount > 0)
                            dr["Duplicates"] = binDupe;
                        else
                            dr["Duplicates"] = binblank;

                        // Maximum, minimum and mode are copied as given into their String columns.
                        dr["MaximumValue"] = iProfileResult.MaximumValue;
                        dr["MinimumValue"] = iProfileResult.MinimumValue;
                        dr["ModeValue"] = iProfileResult.ModeValue;

                        // For each user statistic, the cell is filled from the profile entry whose
                        // ColumnName matches OutputColumnName. With no match the cell stays
                        // DBNull; with several matches, the last matching entry wins.
                        foreach (IVelvimexUserStat iUserStatTemp in userStat.GetAllUserStats(true))
                        {
                            iUserStat = iUserStatTemp;
                            foreach (VelvimexUserStatResult iUserStatResult in iProfileResult.UserStatResults)
                            {
                                if (iUserStatResult.ColumnName.Equals(iUserStat.OutputColumnName))
                                    dr[iUserStat.OutputColumnName] = iUserStatResult.Result.ToString();
                            }
                        }

                        // The icon depends only on the StandardizeMaintenance flag of the profile
                        // result.
                        if (iProfileResult.StandardizeMaintenance)
                            dr["StandardizeMaintenance"] = binCodeItem;
                        else
                            dr["StandardizeMaintenance"] = binblank;

                        dtProfile.Rows.Add(dr);
                    }
                }

                // Binding replaces whatever the grid showed before, including a table from the
                // view loader, since both loaders use the same dgvDataMap.
                dgvDataMap.DataSource = dtProfile;
                dgvDataMap.AutoGenerateColumns = false;

            }
            catch (Exception error)
            {
                // Any failure is passed on to the caller; nothing is shown to the user here.
                throw error;
            }
        }

        /// <summary>
        /// Wraps a single view column in a one-item list so the list overload builds a grid with at
        /// most one row.
        /// </summary>
        private void LoadDataMapDataView(IVelvimexSessionViewColumn column, IVelvimexSession session)
        {
            try
            {
                List<IVelvimexSessionViewColumn> columnList = new List<IVelvimexSessionViewColumn>();
                columnList.Add(column);

                // Calls the list overload, which does all the profiling lookups and the binding.
                LoadDataMapDataView(columnList, session);
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// Copies the view's columns into a list, in the order the Columns collection enumerates
        /// them. That order becomes the row order of the grid.
        /// </summary>
        private void LoadDataMapDataView(IVelvimexSessionView table, IVelvimexSession session)
        {
            try
            {
                List<IVelvimexSessionViewColumn> columnList = new List<IVelvimexSessionViewColumn>();
                foreach (IVelvimexSessionViewColumn column in table.Columns)
                {
                    columnList.Add(column);
                }

                LoadDataMapDataView(columnList, session);
            }
            catch (Exception error)
            {
                throw error;
            }
        }

        /// <summary>
        /// Builds the same grid as LoadDataMapData, with the same columns, icons and thresholds,
        /// but for view columns. The only difference is the key lookup, which goes through view
        /// info and view column info instead of table info. A change to the thresholds or columns
        /// in one loader needs the same change in the other.
        /// </summary>
        private void LoadDataMapDataView(List<IVelvimexSessionViewColumn> columnList, IVelvimexSession session)
        {
            try
            {
                // Same bind sequence as the table loader: auto generation is on for this bind and
                // off right after it.
                dgvDataMap.AutoGenerateColumns = true;

                System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();

                DataTable dtProfile = new DataTable("dtProfile");
                dtProfile.Columns.Add("Column", System.Type.GetType("System.String"));
                dtProfile.Columns.Add("Domain", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("Relationship", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("Key", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("GuessKey", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("Completeness", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("Duplicates", System.Type.GetType("System.Byte[]"));
                dtProfile.Columns.Add("MaximumValue", System.Type.GetType("System.String"));
                dtProfile.Columns.Add("MinimumValue", System.Type.GetType("System.String"));
                dtProfile.Columns.Add("ModeValue", System.Type.GetType("System.String"));
                dtProfile.Columns.Add("StandardizeMaintenance", System.Type.GetType("System.Byte[]"));

                IVelvimexUserStat userStat = _factory.CreateUserStat();
                IVelvimexUserStat iUserStat;
                // Creates one string column per user statistic, as in the table loader, so both
                // grids get the same extra columns.
                foreach (IVelvimexUserStat iUserStatTemp in userStat.GetAllUserStats(true))
                {
                    iUserStat = iUserStatTemp;
                    dtProfile.Columns.Add(iUserStat.OutputColumnName, System.Type.GetType("System.String"));
                }

                byte[] binblank = new byte[1];
                byte[] bindistro = new byte[1];
                byte[] binparent = new byte[1];
                byte[] binPKey = new byte[1];
                byte[] binGuess = new byte[1];
                byte[] binNF = new byte[1];
                byte[] binDupe = new byte[1];
                byte[] binCodeItem = new byte[1];

                Bitmap bmpblank = (Bitmap)imageListAdvancedProps.Images[0];
                Bitmap bmpDistro = (Bitmap)imageListAdvancedProps.Images[1];
                Bitmap bmpParent = (Bitmap)imageListAdvancedProps.Images[2];
                Bitmap bmpPKey = (Bitmap)imageListAdvancedProps.Images[3];
                Bitmap bmpGuess = (Bitmap)imageListAdvancedProps.Images[4];
                Bitmap bmpNF = (Bitmap)imageListAdvancedProps.Images[5];
                Bitmap bmpDupe = (Bitmap)imageListAdvancedProps.Images[6];
                Bitmap bmpCodeItem = (Bitmap)imageListAdvancedProps.Images[7];

                binblank = (byte[])converter.ConvertTo(bmpblank, binblank.GetType());
                bindistro = (byte[])converter.ConvertTo(bmpDistro, bindistro.GetType());
                binparent = (byte[])converter.ConvertTo(bmpParent, binparent.GetType());
                binPKey = (byte[])converter.ConvertTo(bmpPKey, binPKey.GetType());
                binGuess = (byte[])converter.ConvertTo(bmpGuess, binGuess.GetType());
                binNF = (byte[])converter.ConvertTo(bmpNF, binNF.GetType());
                binDupe = (byte[])converter.ConvertTo(bmpDupe, binDupe.GetType());
                binCodeItem = (byte[])converter.ConvertTo(bmpCodeItem, binCodeItem.GetType());

                // Each view column gives at most one row, with the same skip rule on a zero
                // ColumnID.
                foreach (IVelvimexSessionViewColumn iSessionColumn in columnList)
                {
                    IBrariTixesult iProfileResult = _factory.CreateProfileResult().GetLastProfileResultByColumnID(iSessionColumn.ColumnID);

                    DataRow dr = dtProfile.NewRow();
                    if (Math.Abs(iProfileResult.ColumnID) > 0)
                    {
                        dr["Column"] = iProfileResult.ColumnName;
                        // The threshold parsing and the strict > test for Domain match the table
                        // loader exactly.
                        string s = Convert.ToString(VelvimexRepository.Instance.iThreshHold);
                        if (iProfileResult.DomainCount > int.Parse(s))
                            dr["Domain"] = bindistro;
                        else
                            dr["Domain"] = binblank;

                        // Parsed the same way as in the table loader; a missing setting leaves the
                        // bound at 0.
                        string sPercentUpperBound = ConfigurationManager.AppSettings.Get("UniquePercentUpperBound");
                        int parentPercentUpperBound = 0;
                        int parsedParentPercentUpperBound = 0;
                        bool parsedParentZeroOrOneValue;
                        parsedParentZeroOrOneValue = int.TryParse(sPercentUpperBound, out parsedParentPercentUpperBound);
                        if (parsedParentZeroOrOneValue == true)
                        {
                            parentPercentUpperBound = int.Parse(sPercentUpperBound);
                        }


                        // >= against the same threshold, so Relationship and GuessKey again always
                        // agree.
                        if (iProfileResult.PercentUnique >= int.Parse(s))
                        {
                            dr["Relationship"] = binparent;
                        }
                        else
                            dr["Relationship"] = binblank;

                        // The view lookup chain resolves the schema from the grandparent SchemaID
                        // and the session's Survey, then the view by the parent ViewID, then the
                        // view column. A null result gives the blank Key icon.
                        IVelvimexViewColumnInfo iColumnInfo = VelvimexInfoFinder.FindViewColumnInfo(iSessionColumn.ColumnID, VelvimexInfoFinder.FindViewInfo(iSessionColumn.Parent.ViewID, VelvimexInfoFinder.FindSchemaInfo(iSessionColumn.Parent.Parent.SchemaID, session.Survey)));
                        if (iColumnInfo != null)
                        {
                            if (iColumnInfo.KeyType.Equals("Primary Key"))
                                dr["Key"] = binPKey;
                            else
                                dr["Key"] = binblank;
                        }
                        else
                            dr["Key"] = binblank;

                        // Same test as Relationship above.
                        if (iProfileResult.PercentUnique >= int.Parse(s))
                            dr["GuessKey"] = binGuess;
                        else
                            dr["GuessKey"] = binblank;

                        // A zero and null total above 0 marks the column as incomplete, as in the
                        // table loader.
                        int np = iProfileResult.ZeroCount + iProfileResult.NullCount;
                        if (np > 0)
                            dr["Completeness"] = binNF;
                        else
                            dr["Completeness"] = binblank;

                        if (iProfileResult.DuplicateCount > 0)
                            dr["Duplicates"] = binDupe;
                        else
                            dr["Duplicates"] = binblank;

                        dr["MaximumValue"] = iProfileResult.MaximumValue;
                        dr["MinimumValue"] = iProfileResult.MinimumValue;
                        dr["ModeValue"] = iProfileResult.ModeValue;

                        // A user statistic cell is filled only when a result entry with a matching
                        // ColumnName exists; otherwise it stays DBNull.
                        foreach (IVelvimexUserStat iUserStatTemp in userStat.GetAllUserStats(true))
                        {
                            iUserStat = iUserStatTemp;
                            foreach (VelvimexUserStatResult iUserStatResult in iProfileResult.UserStatResults)
                            {
                                if (iUserStatResult.ColumnName.Equals(iUserStat.OutputColumnName))
                                    dr[iUserStat.OutputColumnName] = iUserStatResult.Result.ToString();
                            }
                        }

                        if (iProfileResult.StandardizeMaintenance)
                            dr["StandardizeMaintenance"] = binCodeItem;
                        else
                            dr["StandardizeMaintenance"] = binblank;

                        dtProfile.Rows.Add(dr);
                    }
                }

                // Replaces any data-map grid bound earlier.
                dgvDataMap.DataSource = dtProfile;
                dgvDataMap.AutoGenerateColumns = false;

            }
            catch (Exception error)
            {
                throw error;
            }
        }

        private void LoadDataMapColumnData(IVelvimexSessionColumn column, IVelvimexSession session)
        {
            try
            {
            }
            catch (Exception error)
            {
                throw error;
            }
        }
        /// <summary>
        /// Shows the Cyclone output for the current process map. The reader returns a DataSet, and
        /// only its first table is bound to dgvCycloneOutput.
        /// </summary>
        private void LoadCycloneTableOutputData()
        {
            try
            {

                IVelvimexCycloneOutputTableReader cycloneOutputTableReader = _factory.CreateCycloneOutputTableReader();

                // With no current process map, the grid keeps whatever it showed before.
                if (_curVELVIMEXProcessMap != null)
                {
                    dgvCycloneOutput.AutoGenerateColumns = true;
                    dgvCycloneOutput.DataSource = null;
                    // Tables[0] throws if the returned DataSet holds no tables; the catch below
                    // passes that exception on.
                    dgvCycloneOutput.DataSource = cycloneOutputTableReader.ReadTable(_curVELVIMEXProcessMap.MapID).Tables[0];
                }
                // The warning depends only on the repository's CycOutputMessBox flag. It shows
                // whether or not a map was set or rows were read.
                if (VelvimexRepository.Instance.CycOutputMessBox == false)
                {
                    MessageBox.Show("Data does not Exist for Cyclone Output tab.", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
              
                
            }
            catch
            {
                // The exception is rethrown unchanged to the caller.
                throw;
            }
        }

        /// <summary>
        /// Same steps as the process-map loader, but it reads by the current address map's MapID
        /// into the same dgvCycloneOutput grid.
        /// </summary>
        private void LoadAddressTableOutputData()
        {
            try
            {
                IVelvimexCycloneOutputTableReader cycloneOutputTableReader = _factory.CreateCycloneOutputTableReader();

                // A null address map leaves the grid as it was.
                if (_curVELVIMEXAddressMap != null)
                {
                    dgvCycloneOutput.AutoGenerateColumns = true;
                    dgvCycloneOutput.DataSource = null;
                    dgvCycloneOutput.DataSource = cycloneOutputTableReader.ReadTable(_curVELVIMEXAddressMap.MapID).Tables[0];
                }
                // The same flag-driven warning as the other Cyclone loaders.
                if (VelvimexRepository.Instance.CycOutputMessBox == false)
                {
                    MessageBox.Show("Data does not Exist for Cyclone Output tab.", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same steps for the current duping map, also bound into dgvCycloneOutput.
        /// </summary>
        private void LoadDupingTableOutputData()
        {
            try
            {
                IVelvimexCycloneOutputTableReader cycloneOutputTableReader = _factory.CreateCycloneOutputTableReader();

                // A null duping map leaves the grid as it was.
                if (_curVELVIMEXDupingMap != null)
                {
                    dgvCycloneOutput.AutoGenerateColumns = true;
                    dgvCycloneOutput.DataSource = null;
                    dgvCycloneOutput.DataSource = cycloneOutputTableReader.ReadTable(_curVELVIMEXDupingMap.MapID).Tables[0];
                }
                if (VelvimexRepository.Instance.CycOutputMessBox == false)
                {
                    MessageBox.Show("Data does not Exist for Cyclone Output tab.", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Same steps for the concatenated duping map. Failures here are not rethrown; they are
        /// handled by the catch below.
        /// </summary>
        private void LoadDupingConcatenatedTableOutputData()
        {
            try
            {
                IVelvimexCycloneOutputTableReader cycloneOutputTableReader = _factory.CreateCycloneOutputTableReader();

                if (_curVELVIMEXDupingConcatenatedMap != null)
                {
                    dgvCycloneOutput.AutoGenerateColumns = true;
                    dgvCycloneOutput.DataSource = null;
                    dgvCycloneOutput.DataSource = cycloneOutputTableReader.ReadTable(_curVELVIMEXDupingConcatenatedMap.MapID).Tables[0];
                }
                if (VelvimexRepository.Instance.CycOutputMessBox == false)
                {
                    MessageBox.Show("Data does not Exist for Cyclone Output tab.", "VELVIMEX eCartography", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
               
            }
            catch (Exception er)
            {
                // The message text must match exactly, including the trailing newline, for the
                // warning box to appear. Any other exception ends here with no message to the
                // user.
                if (er.Message == "ORA-00942: table or view does not exist\n")
                {
                    System.Windows.Forms.MessageBox.Show("There is no specified Table.", "AMBeCartyography", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                }
            }
        }
        
        /// <summary>
        /// Passes null for every name. Mode none ignores names; the other modes would show empty
        /// brackets in the header, because concatenating null gives an empty string.
        /// </summary>
        private void FormatPropertiesTab(PropertyWindowMode windowMode)
        {
            FormatPropertiesTab(windowMode, null, null, null, null);
        }

        /// <summary>
        /// Resolves the header names from the object's parent chain. When the view type is "view",
        /// table and column modes expect view objects; otherwise they expect table and column
        /// objects. If the object's type does not fit the mode, or the mode is none, this overload
        /// does nothing at all.
        /// </summary>
        private void FormatPropertiesTab(PropertyWindowMode windowMode, object VELVIMEXObject)
        {
            // The comparison is ordinal and case-sensitive, so only the exact text "view" picks
            // the view branch.
            if (VelvimexRepository.Instance.ViewType != "view")
            {
                switch (windowMode)
                {
                    case PropertyWindowMode.source:
                        {
                            if (VELVIMEXObject is IVelvimexSessionSource)
                            {
                                IVelvimexSessionSource iSource = (IVelvimexSessionSource)VELVIMEXObject;
                                // A source has no parent here, so schema, table and column names
                                // are null.
                                FormatPropertiesTab(windowMode, iSource.Name, null, null, null);
                            }
                        }
                        break;

                    case PropertyWindowMode.schema:
                        {
                            if (VELVIMEXObject is IVelvimexSessionSchema)
                            {
                                IVelvimexSessionSchema iSchema = (IVelvimexSessionSchema)VELVIMEXObject;
                                IVelvimexSessionSource iSource = iSchema.Parent;
                                // The schema's Parent is its source, which gives a two-part
                                // header.
                                FormatPropertiesTab(windowMode, iSource.Name, iSchema.Name, null, null);
                            }
                        }
                        break;

                    case PropertyWindowMode.table:
                        {
                            if (VELVIMEXObject is IVelvimexSessionTable)
                            {
                                IVelvimexSessionTable iTable = (IVelvimexSessionTable)VELVIMEXObject;
                                IVelvimexSessionSchema iSchema = iTable.Parent;
                                // The table's grandparent is the source, which gives a
                                // source.schema.table header.
                                IVelvimexSessionSource iSource = iTable.Parent.Parent;
                                FormatPropertiesTab(windowMode, iSource.Name, iSchema.Name, iTable.Name, null);
                            }
                        }
                        break;

                    case PropertyWindowMode.column:
                        {
                            if (VELVIMEXObject is IVelvimexSessionColumn)
                            {
                                IVelvimexSessionColumn iColumn = (IVelvimexSessionColumn)VELVIMEXObject;
                                IVelvimexSessionTable iTable = iColumn.Parent;
                                IVelvimexSessionSchema iSchema = iColumn.Parent.Parent;
                                IVelvimexSessionSource iSource = iColumn.Parent.Parent.Parent;
                                FormatPropertiesTab(windowMode, iSource.Name, iSchema.Name, iTable.Name, iColumn.Name);
                            }
                        }
                        break;
                } //Switch
            }
            else
            {
                // Source and schema cases match the table branch; only the table and column cases
                // switch to view types.
                switch (windowMode)
                {
                    case PropertyWindowMode.source:
                        {
                            if (VELVIMEXObject is IVelvimexSessionSource)
                            {
                                IVelvimexSessionSource iSource = (IVelvimexSessionSource)VELVIMEXObject;
                                FormatPropertiesTab(windowMode, iSource.Name, null, null, null);
                            }
                        }
                        break;

                    case PropertyWindowMode.schema:
                        {
                            if (VELVIMEXObject is IVelvimexSessionSchema)
                            {
                                IVelvimexSessionSchema iSchema = (IVelvimexSessionSchema)VELVIMEXObject;
                                IVelvimexSessionSource iSource = iSchema.Parent;
                                FormatPropertiesTab(windowMode, iSource.Name, iSchema.Name, null, null);
                            }
                        }
                        break;
                    case PropertyWindowMode.table:
                        {
                            // In view mode, the table case expects an IVelvimexSessionView, and
                            // the view's name fills the table part of the header.
                            if (VELVIMEXObject is IVelvimexSessionView)
                            {
                                IVelvimexSessionView iTable = (IVelvimexSessionView)VELVIMEXObject;
                                IVelvimexSessionSchema iSchema = iTable.Parent;
                                IVelvimexSessionSource iSource = iTable.Parent.Parent;
                                FormatPropertiesTab(windowMode, iSource.Name, iSchema.Name, iTable.Name, null);
                            }
                        }
                        break;

                    case PropertyWindowMode.column:
                        {
                            if (VELVIMEXObject is IVelvimexSessionViewColumn)
                            {
                                // Walks view column, then view, then schema, then source to fill
                                // all four header parts.
                                IVelvimexSessionViewColumn iColumn = (IVelvimexSessionViewColumn)VELVIMEXObject;
                                IVelvimexSessionView iView = iColumn.Parent;
                                IVelvimexSessionSchema iSchema = iColumn.Parent.Parent;
                                IVelvimexSessionSource iSource = iColumn.Parent.Parent.Parent;
                                FormatPropertiesTab(windowMode, iSource.Name, iSchema.Name, iView.Name, iColumn.Name);
                            }
                        }
                        break;
                } //Switch
            }
        }

        /// <summary>
        /// Sets the header text and the set of tab pages for a level. It then hands the previously
        /// selected page back to TabPageAdvancedProperties_Select, but only if that page is still
        /// present.
        /// </summary>
        private void FormatPropertiesTab(PropertyWindowMode windowMode, string sourceName, string schemaName, string tableName, string columnName)
        {
            // Captured before any page is removed, so the check at the end can tell whether the
            // page that was showing survived.
            TabPage currentTP = tcAdvancedProperties.SelectedTab;
            switch (windowMode)
            {
                // At the source level no analysis page is shown. Each Remove call also stores the
                // page in its field, so a later table or column selection can add it back.
                case PropertyWindowMode.source:
                    RemoveCycloneOutputTabPage();
                    RemoveDataActionsCycloneTabPage();
                    RemoveDomainTabPage();
                    RemoveAdvancedTabPage();
                    RemoveDataMapTabPage();
                    RemovePatternDrillTabPage();
                    RemoveRelationshipTabPage();
                    RemoveRelationshipDrillTabPage();
                    RemoveFuzzyRelationshipTabPage();

                    lblPropertiesHeader.Text = "Properties: [" + sourceName + "]";
                    // Reset so the next table or column selection jumps to the data actions tab
                    // again.
                    _isColumnTableAfterHit = false;

                    break;
                case PropertyWindowMode.schema:
                    //Cyclone Output Tab
                    RemoveCycloneOutputTabPage();
                    RemoveDataActionsCycloneTabPage();
                    RemoveDomainTabPage();
                    RemoveAdvancedTabPage();
                    RemoveDataMapTabPage();
                    RemovePatternDrillTabPage();
                    RemoveRelationshipTabPage();
                    RemoveRelationshipDrillTabPage();
                    RemoveFuzzyRelationshipTabPage();

                    lblPropertiesHeader.Text = "Properties: [" + sourceName + "].[" + schemaName + "]";
                    _isColumnTableAfterHit = false;
                    break;
                // At the table level, the Cyclone output page depends on CycloneOutputStatus. The
                // data actions, advanced and data map pages are added, and the column-only pages
                // are removed.
                case PropertyWindowMode.table:

                    //Cyclone Output Tab
                    if (VelvimexRepository.Instance.CycloneOutputStatus)
                    {
                        AddTabPage("tpCycloneOutput", _tpCycloneOutput);
                    }

                    // AddTabPage gets both the page name and the stored page object; the Remove
                    // helpers refresh these fields each time a page is taken out.
                    AddTabPage("tpDataActionsCyclone", _tpDataActionsCyclone);
                    AddTabPage("tpAdvanced", _tpAdvanced);
                    AddTabPage("tpDataMap", _tpDataMap);
                    RemovePatternDrillTabPage();
                    RemoveDomainTabPage();
                    RemoveRelationshipTabPage();
                    RemoveRelationshipDrillTabPage();
                    RemoveFuzzyRelationshipTabPage();

                    lblPropertiesHeader.Text = "Properties: [" + sourceName + "].[" + schemaName + "].[" + tableName + "]";
                    // _isColumnTableAfterHit makes the data actions tab get selected only on the
                    // first table or column selection after a source, schema or none selection.
                    // Moving between tables and columns keeps the tab the user picked.
                    if (!_isColumnTableAfterHit)
                    {
                        SelectDataAccessCycloneTabPage();
                    }
                    _isColumnTableAfterHit = true;

                    break;
                // At the column level, the Cyclone output page needs countNewProcessMap to equal
                // countSaveProcessMap as well as CycloneOutputStatus to be true. All other
                // analysis pages are added.
                case PropertyWindowMode.column:
                    //Property Window check for the Clone and Output
                    if (this.countNewProcessMap == this.countSaveProcessMap)
                    {
                        if (VelvimexRepository.Instance.CycloneOutputStatus)
                        {
                            AddTabPage("tpCycloneOutput", _tpCycloneOutput);
                        }
                    }
                    AddTabPage("tpDataActionsCyclone", _tpDataActionsCyclone);
                    AddTabPage("tpAdvanced", _tpAdvanced);
                    AddTabPage("tpDataMap", _tpDataMap);
                    AddTabPage("tpDomain", _tpDomain);
                    AddTabPage("tpPatternDrill", _tpPatternDrill);
                    AddTabPage("tpRelationship", _tpRelationship);
                    AddTabPage("tpRelationshipDrill", _tpRelationshipDrill);
                    AddTabPage("tpFuzzyRelationship", _tpFuzzyRelationship);

                    // A column selection gives the four-part header source.schema.table.column.
                    lblPropertiesHeader.Text = "Properties: [" + sourceName + "].[" + schemaName + "].[" + tableName + "].[" + columnName + "]";
                    if (!_isColumnTableAfterHit)
                    {
                        SelectDataAccessCycloneTabPage();
                    }
                    _isColumnTableAfterHit = true;

                    break;
                // The none level selects the Basic page first, then removes every analysis page
                // and clears the header.
                case PropertyWindowMode.none:
                    SelectBasicTabPage();
                    RemoveCycloneOutputTabPage();
                    RemoveDataActionsCycloneTabPage();
                    RemoveDomainTabPage();
                    RemoveAdvancedTabPage();
                    RemoveDataMapTabPage();
                    RemovePatternDrillTabPage();
                    RemoveRelationshipTabPage();
                    RemoveRelationshipDrillTabPage();
                    RemoveFuzzyRelationshipTabPage();

                    // Clearing the flag makes the next table or column selection jump back to the
                    // data actions tab.
                    RemoveCycloneOutputTabPage();
                    lblPropertiesHeader.Text = "Properties:";
                    _isColumnTableAfterHit = false;
                    break;
            }

            // Scans the current pages for the one captured at the start; it is re-selected through
            // TabPageAdvancedProperties_Select only when it was not removed.
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Equals(currentTP))
                    TabPageAdvancedProperties_Select(currentTP);
            }
        }

        /// <summary>
        /// Adds the Cyclone output page only when both _isLoadProcessMapTab and CycloneOutputStatus
        /// are true; otherwise the tabs stay as they are.
        /// </summary>
        private void FormatCycloneOutputTab()
        {
            try
            {

                if (_isLoadProcessMapTab == true)
                {
                        if (VelvimexRepository.Instance.CycloneOutputStatus)
                        {
                            AddTabPage("tpCycloneOutput", _tpCycloneOutput);
                        }
                }



            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Selects the page whose Name is tpBasic; if there is none, the selection does not change.
        /// </summary>
        private void SelectBasicTabPage()
        {
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Name.Equals("tpBasic"))
                    tcAdvancedProperties.SelectedTab = page;
            }
        }

        /// <summary>
        /// Selects the page whose Name is tpDataActionsCyclone; if it has been removed, the
        /// selection does not change.
        /// </summary>
        private void SelectDataAccessCycloneTabPage()
        {
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Name.Equals("tpDataActionsCyclone"))
                    tcAdvancedProperties.SelectedTab = page;
            }
        }

        /// <summary>
        /// Finds the page by Name and stores it in _tpDataActionsCyclone for later re-adding, then
        /// takes it out of the control. If the page is absent, the field keeps its earlier value.
        /// </summary>
        private void RemoveDataActionsCycloneTabPage()
        {
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Name.Equals("tpDataActionsCyclone"))
                {
                    // The field is set before removal so the same page object, with its controls,
                    // can be added back later.
                    _tpDataActionsCyclone = page;
                    tcAdvancedProperties.TabPages.Remove(page);
                }
            }
        }

        /// <summary>
        /// Same pattern for tpDomain, which is stored in _tpDomain before removal.
        /// </summary>
        private void RemoveDomainTabPage()
        {
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Name.Equals("tpDomain"))
                {
                    _tpDomain = page;
                    tcAdvancedProperties.TabPages.Remove(page);
                }
            }
        }

        /// <summary>
        /// Same pattern for tpFuzzyRelationship, which is stored in _tpFuzzyRelationship.
        /// </summary>
        private void RemoveFuzzyRelationshipTabPage()
        {
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Name.Equals("tpFuzzyRelationship"))
                {
                    _tpFuzzyRelationship = page;
                    tcAdvancedProperties.TabPages.Remove(page);
                }
            }
        }

        /// <summary>
        /// Same pattern for tpRelationship, which is stored in _tpRelationship.
        /// </summary>
        private void RemoveRelationshipTabPage()
        {
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Name.Equals("tpRelationship"))
                {
                    _tpRelationship = page;
                    tcAdvancedProperties.TabPages.Remove(page);
                }
            }
        }

        /// <summary>
        /// Same pattern for tpRelationshipDrill, which is stored in _tpRelationshipDrill.
        /// </summary>
        private void RemoveRelationshipDrillTabPage()
        {
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Name.Equals("tpRelationshipDrill"))
                {
                    _tpRelationshipDrill = page;
                    tcAdvancedProperties.TabPages.Remove(page);
                }
            }
        }

        /// <summary>
        /// Same pattern for tpAdvanced, which is stored in _tpAdvanced.
        /// </summary>
        private void RemoveAdvancedTabPage()
        {
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Name.Equals("tpAdvanced"))
                {
                    _tpAdvanced = page;
                    tcAdvancedProperties.TabPages.Remove(page);
                }
            }
        }

        /// <summary>
        /// Same pattern for tpDataMap, which is stored in _tpDataMap and later passed back to
        /// AddTabPage.
        /// </summary>
        private void RemoveDataMapTabPage()
        {
            foreach (TabPage page in tcAdvancedProperties.TabPages)
            {
                if (page.Name.Equals("tpDataMap"))
                {
                    _tpDataMap = page;
                    tcAdvancedProperties.TabPages.Remove(page);
                }
            }
        }
    }
}
