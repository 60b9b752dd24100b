/*
 * Builds and manages the SQL Server output table that receives the results of the cyclone
 * operations configured for one map. The persistence methods pass this object to
 * VelvimexDbCycloneOutputTableCreator and copy the returned values back onto it. The generator
 * methods read the map column actions for MapID, fetch the operations linked to each action, and
 * turn each session column into a base column plus suffixed companions such as _DupCnt, _group_id,
 * _score, _status or _prim_metaph, emitted either as CREATE TABLE definitions or as INSERT column
 * and parameter pairs. Column names go through RepSpaceChar and parameter names through
 * RepSpaceCharParameter, so the DDL and the insert commands name the same columns. Flags on
 * VelvimexRepository.Instance choose which groups of companion columns appear, so a table and its
 * insert command line up only when those flags read the same at both calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.Common;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using System.Text.RegularExpressions;

namespace TelraVia.Cyclone
{
    /// <summary>
    /// Summary description for VelvimexCycloneOutputTableCreator.
    /// </summary>
    /// 
    public class VelvimexCycloneOutputTableCreator
        : IVelvimexCycloneOutputTableCreator
    {

        #region IVelvimexCycloneOutputTableCreatorPersistence Members

        /// <summary>
        /// Removes the stored record with the given ID through the data class and then clears this
        /// instance's property values. If the delete call throws, the exception propagates before
        /// ClearPropertyValues runs, so the instance keeps its current values.
        /// </summary>
        public override void Delete(int cycloneOutputTableCreatorID)
        {
            new VelvimexDbCycloneOutputTableCreator().Delete(cycloneOutputTableCreatorID);
            ClearPropertyValues();
        }

        /// <summary>
        /// Loads the record with the given ID through the data class and copies the returned
        /// object's values onto this instance; nothing is returned to the caller, so the result is
        /// read from this object's properties afterwards.
        /// </summary>
        public override void Read(int cycloneOutputTableCreatorID)
        {
            CopyValues(new VelvimexDbCycloneOutputTableCreator().Read(cycloneOutputTableCreatorID));
        }

        /// <summary>
        /// Saves this instance, choosing insert or update by its ID, and copies whatever the data
        /// class returns back onto it.
        /// </summary>
        public override void Save()
        {
            // Required fields are checked before any database call, so a failing check throws and
            // nothing is written.
            VerifyRequiredFields();
            // An ID of 0 marks a record that has not been stored yet and goes to Create; any other
            // value, including a negative one, goes to Update.
            if (CycloneOutputTableCreatorID == 0)
            {
                // The data class receives this object and returns one whose values replace this
                // instance's, the same way for Create and Update.
                CopyValues(new VelvimexDbCycloneOutputTableCreator().Create(this));
            }
            else
            {
                CopyValues(new VelvimexDbCycloneOutputTableCreator().Update(this));
            }
        }

        #endregion



        /// <summary>
        /// Drops the output table only when sysobjects lists an object of that name with type 'U',
        /// SQL Server's code for a user table, so calling it when the table is absent runs without
        /// error.
        /// </summary>
        public override void DropTable()
        {
            // The command uses the repository connection as the pool hands it over; this method
            // neither opens nor closes it.
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;//create repository
            
            IDbCommand command = connection.CreateCommand();
            StringBuilder oCommandText = new StringBuilder();
            // The existence test and the DROP run as one batch, so the check and the drop need a
            // single round trip.
            oCommandText.Append("IF  EXISTS (SELECT * FROM dbo.sysobjects WHERE id = OBJECT_ID(N'");
            // Here TableName sits inside an N'...' string literal, so each single quote is
            // doubled: a name O'Brien becomes N'O''Brien'. Leading and trailing spaces are trimmed
            // first.
            oCommandText.Append(TableName.Trim().Replace("'", "''"));
           oCommandText.Append("') AND type in (N'U')) ");
            oCommandText.Append("DROP TABLE ");
            // Here the same trimmed name is a bracket-quoted identifier, so "]" is doubled instead
            // of the quote: Out]put becomes [Out]]put], which SQL Server reads back as Out]put.
            oCommandText.Append("[" + TableName.Trim().Replace("]", "]]") + "]");
            command.CommandText = oCommandText.ToString();
            command.CommandType = CommandType.Text;
            // A CommandTimeout of 0 means the ADO.NET command waits without a time limit for the
            // drop to finish.
            command.CommandTimeout = 0;
            command.ExecuteNonQuery();
        }

        /// <summary> 
        ///Create new Query View ddl statement
        /// </summary>
        /// <returns></returns>
        public override string GenerateViewCreationStatement()
        {
            // Returns a CREATE TABLE statement for TableName built from the map's session view
            // columns and the operations on them, or an empty string when no column definition is
            // produced. It follows the same steps as GenerateTableCreationStatement but reads
            // VelvimexSessionViewColumn, tests fewer flags for the _status and _clean columns, and
            // adds no latitude or longitude columns.
            StringBuilder oCommandText = new StringBuilder();

            //Get operations.
            List<IVelvimexMapColumnAction> oMapColumnActions = new VelvimexMapColumnAction().GetAllMapColumnActionsByMapID(MapID);
            // columnids holds each distinct ColumnID once, so a column carrying several actions
            // still gets one base column definition.
            List<int> columnids = new List<int>();

            //Sort the column actions.
            foreach (IVelvimexMapColumnAction oMapColumnAction in oMapColumnActions)
            {
                IVelvimexMapColumnAction _oMapColumnAction = oMapColumnAction;
                // List.Contains is a linear scan, so building this list takes time quadratic in
                // the number of actions; the result is what matters here.
                if (!columnids.Contains(_oMapColumnAction.ColumnID))
                    columnids.Add(_oMapColumnAction.ColumnID);
            }
            // Sorting ascending fixes the column order and, in concatenated mode, the order names
            // are joined: columns 7 "Last" and 3 "First" always join as "FirstLast", whatever
            // order the actions were returned in. CreateInsertCommandSql sorts its actions by
            // ColumnID for the same reason.
            columnids.Sort();

            StringBuilder oSelectList = new StringBuilder();
            // sConcatenatedColumn grows by one session column name per outer pass and is used only
            // when DupingConcatenatedColCheck is set.
            string sConcatenatedColumn = string.Empty;
            // iD and iG count columns passed by ConcatenatedMatch and ConcatenatedFuzzy operations
            // respectively. Both start at 1 and are compared with columnids.Count to detect the
            // last column of the concatenation, where the joined column and its companions are
            // emitted.
            int iD = 1;
            int iG = 1;

            //Build Query
            foreach (int lngColumnid in columnids)
            {
                // These flags are reset for every source column. Each branch below sets its flag
                // once it has added its companion columns, so later operations of the same kind
                // seen during this column's pass do not add them again.
                bool bStatusCleanFieldCreated = false;
                bool bMetaphoneFieldCreated = false;
                bool bGroupIdMatchvalueGroupidClm = false;
                bool bMatchingRecordsFieldCreated = false;
                bool bReplaceValue = false;
                bool bAddDupCntExtAtt = false;
                bool bAddDupColExtAtt = false;
                bool bAddGrpIdConCol = false;
                bool bAddGrpIdConTable = false;

                // Reading by column ID fills Name, which is the base of every column name emitted
                // during this pass.
                IVelvimexSessionViewColumn oSessionColumn = new VelvimexSessionViewColumn();
                oSessionColumn.Read(lngColumnid);

                //Concatenated Column.
                if (VelvimexRepository.Instance.DupingConcatenatedColCheck)
                {
                    // In concatenated mode each column only contributes its name to the joined
                    // name; no separate base column is emitted for it.
                    sConcatenatedColumn += oSessionColumn.Name;
                    // The joined column is emitted once iD or iG has reached the column count.
                    // Example with columns A, B and C that each carry a ConcatenatedMatch: at A iD
                    // is 1, then advanced to 2; at B iD is 2, then 3; at C the name is "ABC" and
                    // iD equals 3, so [ABC] VARCHAR(2000) NULL is emitted. A map with a single
                    // column matches at once, because both counters start at 1.
                    if (iD == columnids.Count || iG == columnids.Count)
                        oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "] " + "VARCHAR(2000)" + " NULL , ");
                }
                else
                {
                    // Outside concatenated mode every source column becomes a nullable
                    // VARCHAR(2000) column whose spaces have become underscores, e.g. "First Name"
                    // gives [First_Name].
                    oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "] " + "VARCHAR(2000)" + " NULL , ");
                }
                
                // This loop walks every action of the map, not only those of the current column,
                // so an operation on any column can add companion columns named after the current
                // column. Only the _status/_clean and FindReplace branches also compare the
                // operation's ColumnID with the current column.
                foreach (IVelvimexMapColumnAction _oMapColumnAction in oMapColumnActions)
                {
                    IVelvimexMapColumnAction oMapColumnAction = _oMapColumnAction;
                    //Use the created linking so as to make sure the column is actually mapped to the mapcolumn. Do this for all other columns
                    //So we dont have duplicates.
                    List<IVelvimexCycloneOperationPersistence> operations = new VelvimexCycloneOperationPersistence().GetAllOperationsByMCAID(oMapColumnAction.MapColumnActionID,oMapColumnAction.ColumnID);
                    foreach (IVelvimexCycloneOperationPersistence _oOperation in operations)
                    {
                        // A SingleColumnMatch adds one _DupCnt INT column, and only when both
                        // DupingCheck and DupingSingleColCheck are set on the repository.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.SingleColumnMatch && bAddDupCntExtAtt == false && VelvimexRepository.Instance.DupingCheck == true && VelvimexRepository.Instance.DupingSingleColCheck == true)
                        {
                            string sInsertAttribute = oSelectList.ToString();
                            // The search runs on the text built so far, so a _DupCnt already added
                            // by the SingleColumnFuzzy branch under the same name is not added
                            // twice. The flag is set only when the column is actually appended.
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] " + "INT" + " NULL , ");
                                bAddDupCntExtAtt = true;
                            }
                        }

                        // SingleColumnFuzzy needs only DupingCheck. It adds _DupCnt when missing
                        // and, when _group_id is missing, the trio _group_id INT, _match_value
                        // VARCHAR(2000) and _score FLOAT(53), FLOAT(53) being SQL Server's
                        // double-precision type.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.SingleColumnFuzzy && bAddDupColExtAtt == false && VelvimexRepository.Instance.DupingCheck == true)
                        {

                            // Both tests below read this one snapshot, taken before either append,
                            // so adding _DupCnt does not affect the _group_id test.
                            string sInsertAttribute = oSelectList.ToString();
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] " + "INT" + " NULL , ");
                            }
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_match_value] " + "VARCHAR(2000)" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] " + "FLOAT(53)" + " NULL , ");
                                bAddDupColExtAtt = true;
                            }
                        }

                        //Concatenated Column.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.ConcatenatedMatch && bAddGrpIdConCol == false && VelvimexRepository.Instance.DupingCheck == true)
                        {
                            // ConcatenatedMatch counts columns with iD; it needs DupingCheck and
                            // acts once per column because of bAddGrpIdConCol. With two columns X
                            // and Y: at X iD is 1, not 2, so iD becomes 2; at Y iD equals 2, so
                            // [XY_DupCnt] INT NULL is added.
                            if (columnids.Count == iD)
                            {
                                string sInsertAttribute = oSelectList.ToString();
                                if (!sInsertAttribute.Contains(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] " + "INT" + " NULL , "))
                                {
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] " + "INT" + " NULL , ");
                                    bAddGrpIdConCol = true;
                                }
                                // After the last column the counter goes back to 1.
                                iD = 1;
                            }
                            else
                            {
                                // On a column that is not the last, nothing is emitted; the
                                // counter advances and the flag stops further ConcatenatedMatch
                                // operations from advancing it again during this column's pass.
                                iD++;
                                bAddGrpIdConCol = true;
                            }
                        }

                        //Concatenated Column.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.ConcatenatedFuzzy && bAddGrpIdConTable == false && VelvimexRepository.Instance.DupingCheck == true)
                        {
                            // ConcatenatedFuzzy uses its own counter iG in the same way. On the
                            // last column it adds the joined _DupCnt when missing and, when the
                            // joined _group_id is missing, _group_id, _match_value and _score for
                            // the joined name.
                            if (columnids.Count == iG)
                            {
                                string sInsertAttribute = oSelectList.ToString();
                                if (!sInsertAttribute.Contains(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] " + "INT" + " NULL , "))
                                {
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] " + "INT" + " NULL , ");
                                }
                                if (!sInsertAttribute.Contains(" [" + RepSpaceChar(sConcatenatedColumn) + "_group_id] " + "INT" + " NULL , "))
                                {
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_group_id] " + "INT" + " NULL , ");
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_match_value] " + "VARCHAR(2000)" + " NULL , ");
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_score] " + "FLOAT(53)" + " NULL , ");
                                    bAddGrpIdConTable = true;
                                }
                                // iG returns to 1 after the last column, just as iD does for
                                // ConcatenatedMatch.
                                iG = 1;
                            }
                            else
                            {
                                iG++;
                                bAddGrpIdConTable = true;
                            }
                        }

                        // JaroWinkler is added whatever the repository flags say. When the current
                        // column has no _group_id yet it adds _group_name, _group_id, _match_value
                        // and _score.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.JaroWinkler && bGroupIdMatchvalueGroupidClm == false)
                        {
                            // This snapshot decides both tests below, so the second test sees the
                            // list as it was before the first one appended anything.
                            string sInsertAttribute = oSelectList.ToString();
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_name] " + "VARCHAR(2000)" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_match_value] " + "VARCHAR(2000)" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] " + "FLOAT(53)" + " NULL , ");
                                bGroupIdMatchvalueGroupidClm = true;
                            }
                            //We need to include a _score
                            if (sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , ") && !sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] " + "FLOAT(53)" + " NULL , "))
                            {
                                // When _group_id already exists without a _score, as a Standardize
                                // met earlier in this pass leaves it, only _score and _group_name
                                // are added. Example: Standardize first leaves [Name_group_id] and
                                // [Name_match_value]; a later JaroWinkler finds the _group_id but
                                // no _score and appends [Name_score] and [Name_group_name].
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] " + "FLOAT(53)" + " NULL,  ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_name] " + "VARCHAR(2000)" + " NULL , ");
                                bGroupIdMatchvalueGroupidClm = true;
                            }
                        }

                        // Standardize adds _group_id and _match_value only if neither JaroWinkler
                        // nor an earlier Standardize has already handled this column and no
                        // _group_id of that name is in the list yet; it adds no _score.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.Standardize && bGroupIdMatchvalueGroupidClm == false && bMatchingRecordsFieldCreated == false)
                        {
                            string sInsertAttribute = oSelectList.ToString();
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_match_value] " + "VARCHAR(2000)" + " NULL , ");
                                bMatchingRecordsFieldCreated = true;
                            }
                        }

                        //Original.
                        if (!_oOperation.OverwriteOriginalValue && bStatusCleanFieldCreated == false && oSessionColumn.ColumnID == _oOperation.ColumnID && VelvimexRepository.Instance.DupingCheck == false)
                        {
                            // _status and _clean are added when the operation keeps the original
                            // value, belongs to the current column, and DupingCheck is off. Unlike
                            // the table version, DupingSingleColCheck and
                            // PrsMapUserStatCycloneOper are not tested here.
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_status] " + "VARCHAR(2000)" + " NULL , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_clean] " + "VARCHAR(2000)" + " NULL , ");
                            bStatusCleanFieldCreated = true;
                        }

                        // DoubleMetaphone adds two VARCHAR(10) columns for the primary and
                        // secondary codes; only the per-column flag guards them, with no search of
                        // the built text.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.DoubleMetaphone && bMetaphoneFieldCreated == false)
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_prim_metaph] " + "VARCHAR(10)" + " NULL , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_sec_metaph] " + "VARCHAR(10)" + " NULL , ");
                            bMetaphoneFieldCreated = true;
                        }

                        //For the replace string operator.
                        //Adding the column id to the check fixes our problem where we have the same operation vut for two different source columns.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.FindReplace && bReplaceValue == false && oSessionColumn.ColumnID == _oOperation.ColumnID)
                        {
                            // FindReplace adds _replace_value only for the operation's own column,
                            // and bReplaceValue keeps a second FindReplace on the same column from
                            // adding it again.
                            string sInsertAttribute = oSelectList.ToString();
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_replace_value] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_replace_value] " + "VARCHAR(2000)" + " NULL , ");
                                bReplaceValue = true;
                            }
                        }

                    }
                    
                }

            }

            //Add address correction.
            if (VelvimexRepository.Instance.AddressCorrErrorCode)
            {
                // The address status column comes after all source columns, whatever the map
                // holds.
                oSelectList.Append(" [AddressCorrection_Status_Code] " + "VARCHAR(2000)" + " NULL , ");
            }
            string selectListString = oSelectList.ToString();
            // Every fragment ends in " , ", so the last three characters are cut: " [A]
            // VARCHAR(2000) NULL , " becomes " [A] VARCHAR(2000) NULL".
            if (selectListString.EndsWith(" , "))
                selectListString = selectListString.Substring(0, selectListString.Length - 3);

            // When no fragment was produced, the statement builder stays empty and the method
            // returns an empty string.
            if (selectListString.Length > 0)
            {
                oCommandText.Append("CREATE TABLE ");
                // The table name is trimmed and its "]" doubled, as in DropTable.
                oCommandText.Append("[" + TableName.Trim().Replace("]", "]]") + "]");
                oCommandText.Append(" (");
                oCommandText.Append(selectListString);
                oCommandText.Append(")");
            }
      

            return oCommandText.ToString();

        }



        /// <summary> 
        ///Create new Query table ddl statement
        /// </summary>
        /// <returns></returns>
        public override string GenerateTableCreationStatement()
        {
            // Returns the CREATE TABLE statement for TableName that CreateInsertCommandSql is
            // meant to fill: the same steps as GenerateViewCreationStatement, but reading
            // VelvimexSessionColumn, requiring three flags off for _status and _clean, and adding
            // latitude and longitude when AddressGeoCode is set. Both this method and
            // CreateInsertCommandSql walk ColumnIDs in ascending order and join names the same
            // way, which keeps joined names such as [FirstLast_DupCnt] identical on both sides.
            StringBuilder oCommandText = new StringBuilder();

            //Get operations.
            List<IVelvimexMapColumnAction> oMapColumnActions = new VelvimexMapColumnAction().GetAllMapColumnActionsByMapID(MapID);
            // Each ColumnID is kept once, however many actions the map has on that column.
            List<int> columnids = new List<int>();
            
            //Sort the column actions.
            foreach (IVelvimexMapColumnAction oMapColumnAction in oMapColumnActions)
            {
                IVelvimexMapColumnAction _oMapColumnAction = oMapColumnAction;
                if(!columnids.Contains(_oMapColumnAction.ColumnID))
                    columnids.Add(_oMapColumnAction.ColumnID);
            }
            // Ascending order matches the sort in CreateInsertCommandSql, so a concatenated name
            // is joined from the same columns in the same order in both.
            columnids.Sort();

            StringBuilder oSelectList = new StringBuilder();
            string sConcatenatedColumn = string.Empty;
            int iD = 1;
            int iG = 1;

            //Build Query
            foreach (int lngColumnid in columnids)
            {
                bool bStatusCleanFieldCreated = false;
                bool bMetaphoneFieldCreated = false;
                bool bGroupIdMatchvalueGroupidClm = false;
                bool bMatchingRecordsFieldCreated = false;
                bool bReplaceValue = false;
                bool bAddDupCntExtAtt = false;
                bool bAddDupColExtAtt = false;
                bool bAddGrpIdConCol = false;
                bool bAddGrpIdConTable = false;

                // The column is read by ID to get its Name; every definition emitted in this pass
                // starts from it.
                IVelvimexSessionColumn oSessionColumn = new VelvimexSessionColumn();
                oSessionColumn.Read(lngColumnid);

                //Concatenated Column.
                if (VelvimexRepository.Instance.DupingConcatenatedColCheck)
                {
                    // In concatenated mode earlier columns only extend sConcatenatedColumn; the
                    // joined base column appears once iD or iG reaches the column count.
                    sConcatenatedColumn += oSessionColumn.Name;
                    // Because this test runs before the inner loops, it sees the counters as
                    // earlier columns left them: with three columns carrying ConcatenatedFuzzy, iG
                    // is 3 only when the third column arrives.
                    if (iD == columnids.Count || iG == columnids.Count)
                        oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "] " + "VARCHAR(2000)" + " NULL , ");
                }
                else
                {
                    // Each source column otherwise becomes a nullable VARCHAR(2000) column.
                    oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "] " + "VARCHAR(2000)" + " NULL , ");
                }

                // As in the view version, every action of the map is visited for each source
                // column, and most branches name their companions after the current column rather
                // than the operation's column.
                foreach (IVelvimexMapColumnAction _oMapColumnAction in oMapColumnActions)
                {
                    IVelvimexMapColumnAction oMapColumnAction = _oMapColumnAction;
                    //Use the created linking so as to make sure the column is actually mapped to the mapcolumn. Do this for all other columns
                    //So we dont have duplicates.
                    List<IVelvimexCycloneOperationPersistence> operations = new VelvimexCycloneOperationPersistence().GetAllOperationsByMCAID(oMapColumnAction.MapColumnActionID, oMapColumnAction.ColumnID);
                    foreach (IVelvimexCycloneOperationPersistence _oOperation in operations)
                    {
                        // SingleColumnMatch adds _DupCnt INT only with both DupingCheck and
                        // DupingSingleColCheck set; CreateInsertCommandSql adds @..._DupCnt under
                        // the same two flags.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.SingleColumnMatch && bAddDupCntExtAtt == false && VelvimexRepository.Instance.DupingCheck == true && VelvimexRepository.Instance.DupingSingleColCheck == true)
                        {
                            string sInsertAttribute = oSelectList.ToString();
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] " + "INT" + " NULL , ");
                                bAddDupCntExtAtt = true;
                            }
                        }

                        // SingleColumnFuzzy adds _DupCnt and the _group_id, _match_value and
                        // _score trio, each only if missing from the snapshot; the insert builder
                        // adds the matching Int32, String and Double parameters.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.SingleColumnFuzzy && bAddDupColExtAtt == false && VelvimexRepository.Instance.DupingCheck == true)
                        {

                            string sInsertAttribute = oSelectList.ToString();
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] " + "INT" + " NULL , ");
                            }
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_match_value] " + "VARCHAR(2000)" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] " + "FLOAT(53)" + " NULL , ");
                                bAddDupColExtAtt = true;
                            }
                        }

                        //Concatenated Column.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.ConcatenatedMatch && bAddGrpIdConCol == false && VelvimexRepository.Instance.DupingCheck == true)
                        {
                            // On the last column, where iD equals the count, the joined _DupCnt is
                            // added if missing and iD returns to 1; on earlier columns iD advances
                            // once per column.
                            if (columnids.Count == iD)
                            {
                                string sInsertAttribute = oSelectList.ToString();
                                if (!sInsertAttribute.Contains(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] " + "INT" + " NULL , "))
                                {
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] " + "INT" + " NULL , ");
                                    bAddGrpIdConCol = true;
                                }
                                iD = 1;
                            }
                            else
                            {
                                // The flag set here keeps further ConcatenatedMatch operations met
                                // during the same column's pass from advancing iD twice.
                                iD++;
                                bAddGrpIdConCol = true;
                            }
                        }

                        //Concatenated Column.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.ConcatenatedFuzzy && bAddGrpIdConTable == false && VelvimexRepository.Instance.DupingCheck == true)
                        {
                            // ConcatenatedFuzzy emits the joined _DupCnt, _group_id, _match_value
                            // and _score only when iG equals the column count, then resets iG to
                            // 1.
                            if (columnids.Count == iG)
                            {
                                string sInsertAttribute = oSelectList.ToString();
                                if (!sInsertAttribute.Contains(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] " + "INT" + " NULL , "))
                                {
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] " + "INT" + " NULL , ");
                                }
                                if (!sInsertAttribute.Contains(" [" + RepSpaceChar(sConcatenatedColumn) + "_group_id] " + "INT" + " NULL , "))
                                {
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_group_id] " + "INT" + " NULL , ");
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_match_value] " + "VARCHAR(2000)" + " NULL , ");
                                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_score] " + "FLOAT(53)" + " NULL , ");
                                    bAddGrpIdConTable = true;
                                }
                                iG = 1;
                            }
                            else
                            {
                                iG++;
                                bAddGrpIdConTable = true;
                            }
                        }

                        // JaroWinkler needs no repository flag and adds _group_name, _group_id,
                        // _match_value and _score when the column has no _group_id yet.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.JaroWinkler && bGroupIdMatchvalueGroupidClm == false)
                        {
                            string sInsertAttribute = oSelectList.ToString();
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_name ] " + "VARCHAR(2000)" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_match_value] " + "VARCHAR(2000)" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] " + "FLOAT(53)" + " NULL , ");
                                bGroupIdMatchvalueGroupidClm = true;
                            }
                            //We need to include a _score
                            if (sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , ") && !sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] " + "FLOAT(53)" + " NULL , "))
                            {
                                // When a Standardize has already added _group_id without _score,
                                // only _score and _group_name are added here, completing the
                                // JaroWinkler set.
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] " + "FLOAT(53)" + " NULL,  ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_name ] " + "VARCHAR(2000)" + " NULL , ");
                                bGroupIdMatchvalueGroupidClm = true;
                            }

                        }

                        // Standardize adds _group_id and _match_value once per column, and not
                        // after JaroWinkler has handled the column.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.Standardize && bGroupIdMatchvalueGroupidClm == false && bMatchingRecordsFieldCreated == false)
                        {
                            string sInsertAttribute = oSelectList.ToString();
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] " + "INT" + " NULL , ");
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_match_value] " + "VARCHAR(2000)" + " NULL , ");
                                bMatchingRecordsFieldCreated = true;
                            }

                        }

                        //Original.
                        if (!_oOperation.OverwriteOriginalValue && bStatusCleanFieldCreated == false && oSessionColumn.ColumnID == _oOperation.ColumnID && VelvimexRepository.Instance.DupingCheck == false && VelvimexRepository.Instance.DupingSingleColCheck == false && VelvimexRepository.Instance.PrsMapUserStatCycloneOper == false)
                        {
                            // _status and _clean need the operation to keep its original value, to
                            // belong to the current column, and DupingCheck, DupingSingleColCheck
                            // and PrsMapUserStatCycloneOper all to be off; CreateInsertCommandSql
                            // tests the same three flags before adding @..._status and @..._clean.
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_status] " + "VARCHAR(2000)" + " NULL , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_clean] " + "VARCHAR(2000)" + " NULL , ");
                            bStatusCleanFieldCreated = true;
                        }

                        // DoubleMetaphone adds _prim_metaph and _sec_metaph as VARCHAR(10), once
                        // per column because of the flag.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.DoubleMetaphone && bMetaphoneFieldCreated == false)
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_prim_metaph] " + "VARCHAR(10)" + " NULL , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_sec_metaph] " + "VARCHAR(10)" + " NULL , ");
                            bMetaphoneFieldCreated = true;
                        }

                        //For the replace string operator.
                        //Adding teh column id to the check fixes our problem where we have the same operation vut for two different source columns.
                        if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.FindReplace && bReplaceValue == false && oSessionColumn.ColumnID == _oOperation.ColumnID)
                        {
                            // FindReplace adds _replace_value VARCHAR(2000) for the operation's
                            // own column only, once per column because of bReplaceValue.
                            string sInsertAttribute = oSelectList.ToString();
                            if (!sInsertAttribute.Contains(" [" + RepSpaceChar(oSessionColumn.Name) + "_replace_value] " + "INT" + " NULL , "))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_replace_value] " + "VARCHAR(2000)" + " NULL , ");
                                bReplaceValue = true;
                            }
                        }

                    }
                    
                }

            }

            //Add address correction.
            if (VelvimexRepository.Instance.AddressGeoCode)
            {
                // Latitude and longitude are stored as VARCHAR(2000) text and placed before the
                // address status column, the same order CreateInsertCommandSql uses.
                oSelectList.Append(" [Latitude_value] " + "VARCHAR(2000)" + " NULL , ");
                oSelectList.Append(" [Longitude_value] " + "VARCHAR(2000)" + " NULL , ");
            }
            // AddressCorrErrorCode adds one status code column whatever the map holds, so even a
            // map with no actions can produce a statement.
            if (VelvimexRepository.Instance.AddressCorrErrorCode)
            {
                oSelectList.Append(" [AddressCorrection_Status_Code] " + "VARCHAR(2000)" + " NULL , ");
            }
            string selectListString = oSelectList.ToString();
            // The trailing " , " left by the last fragment is removed so the list is valid inside
            // the parentheses.
            if (selectListString.EndsWith(" , "))
                selectListString = selectListString.Substring(0, selectListString.Length - 3);

            // With no fragments the method returns an empty string rather than a CREATE TABLE with
            // no columns.
            if (selectListString.Length > 0)
            {
                oCommandText.Append("CREATE TABLE [");
                // The name is trimmed and "]" doubled, so TableName " Out]put " gives CREATE TABLE
                // [Out]]put].
                oCommandText.Append(TableName.Trim().Replace("]", "]]"));
                oCommandText.Append("] (");
                oCommandText.Append(selectListString);
                oCommandText.Append(")");
            }
      

            return oCommandText.ToString();

        }

        public override DbCommand CreateInsertCommandSql()
        {
            // Builds a parameterized INSERT into TableName on the SQL repository connection and
            // returns the command without running it. Each column is added together with a
            // parameter whose DbType matches the DDL type: String for VARCHAR, Int32 for INT,
            // Double for FLOAT(53). No parameter value is set here; the caller fills each one,
            // found by its @name, before executing.
            DbConnection connection = VelvimexConnectionPool.RepositoryConnectionSql;//create repository
            DbCommand command = connection.CreateCommand();
            StringBuilder oInsertCommandText = new StringBuilder();

            //Get operations.
            List<IVelvimexMapColumnAction> oMapColumnActions = new VelvimexMapColumnAction().GetAllMapColumnActionsByMapID(MapID);
            StringBuilder oSelectList = new StringBuilder();
            // oSelectList and oValueList grow in step: every column appended to one gets its
            // parameter appended to the other in the same order, so the nth column receives the
            // nth parameter.
            StringBuilder oValueList = new StringBuilder();

            // Only the first action for each ColumnID is kept, so each source column gets one base
            // value, and they are sorted by ColumnID as GenerateTableCreationStatement sorts its
            // columns, so the concatenated column names match.
            List<IVelvimexMapColumnAction> oMapColumnActions2 = new List<IVelvimexMapColumnAction>();
            
            //Sort the column actions.
            foreach (IVelvimexMapColumnAction oMapColumnAction in oMapColumnActions)
            {
                IVelvimexMapColumnAction _oMapColumnAction = oMapColumnAction;
                // bMark becomes true when a kept action already has this ColumnID; the scan does
                // not stop early, so the check costs one pass over the kept list per action.
                bool bMark = false;
                foreach(IVelvimexMapColumnAction _oMapColumnAction2 in oMapColumnActions2)
                {
                    if(_oMapColumnAction2.ColumnID == _oMapColumnAction.ColumnID)
                        bMark = true;
                }
                if(bMark == false)
                    oMapColumnActions2.Add(_oMapColumnAction);
            }
            // An anonymous Comparison delegate sorts in place by ColumnID, ascending.
            oMapColumnActions2.Sort(delegate(IVelvimexMapColumnAction a, IVelvimexMapColumnAction b) { return a.ColumnID.CompareTo(b.ColumnID); });

            string sConcatenatedColumn = string.Empty;
            // iD and iG play the same roles as in the DDL builders. iz counts the columns
            // processed so far, so it equals oMapColumnActions2.Count only while the last column
            // is handled.
            int iD = 1;
            int iG = 1;
            int iz = 0;

            //Build Query
            foreach (IVelvimexMapColumnAction _oMapColumnAction in oMapColumnActions2)
            {
                IVelvimexMapColumnAction oMapColumnAction = _oMapColumnAction;
                bool bAddGrpIdConCol = false;

                IVelvimexSessionColumn oSessionColumn = new VelvimexSessionColumn();
                oSessionColumn.Read(oMapColumnAction.ColumnID);
                //Use the created linking so as to make sure the column is actually mapped to the mapcolumn. Do this for all other columns
                //So we dont have duplicates.
                List<IVelvimexCycloneOperationPersistence> operations = new VelvimexCycloneOperationPersistence().GetAllOperationsByMCAID(oMapColumnAction.MapColumnActionID,oMapColumnAction.ColumnID);

                // iz is advanced before the checks below, so for the last of three columns it
                // already reads 3 when ConcatenatedFuzzy compares it with the count.
                iz++;

                //Concatenated Column.
                sConcatenatedColumn += oSessionColumn.Name;
                // The name is joined even when concatenated mode is off, where it is not used.
                // With the mode on, the joined base parameter appears only once iD or iG equals
                // the action count, so earlier columns add nothing here; a single-column map
                // matches at once because both counters start at 1.
                if (VelvimexRepository.Instance.DupingConcatenatedColCheck == true && (iD == oMapColumnActions2.Count || iG == oMapColumnActions2.Count))
                {
                    DbParameter oParameter = command.CreateParameter();
                    oParameter.DbType = DbType.String;
                    oParameter.Direction = ParameterDirection.Input;
                    // The parameter name drops punctuation while the column name keeps it: joined
                    // name "Zip Code(5)" gives @Zip_Code5 for the column [Zip_Code(5)].
                    oParameter.ParameterName = "@" + RepSpaceCharParameter(sConcatenatedColumn);
                    command.Parameters.Add(oParameter);
                    oValueList.Append("@" + RepSpaceCharParameter(sConcatenatedColumn) + " , ");
                    oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "] , ");
                }
                else if (VelvimexRepository.Instance.DupingConcatenatedColCheck == false)
                {
                    // Outside concatenated mode every kept column gets its own String parameter
                    // and base column.
                    DbParameter oParameter = command.CreateParameter();
                    oParameter.DbType = DbType.String;
                    oParameter.Direction = ParameterDirection.Input;
                    oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name);
                    command.Parameters.Add(oParameter);
                    oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + " , ");
                    oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "] , ");
                }

                
                //Original Attributes Ext.
                foreach (IVelvimexCycloneOperationPersistence _oOperation in operations)
                {

                    //Original.
                    if (!_oOperation.OverwriteOriginalValue && VelvimexRepository.Instance.DupingCheck == false && VelvimexRepository.Instance.DupingSingleColCheck == false && VelvimexRepository.Instance.PrsMapUserStatCycloneOper == false)
                    {
                        // Parameters.Contains looks the name up, so a column that already has
                        // @Name_status skips this block on later operations; the other branches
                        // guard their pairs the same way.
                        if (!command.Parameters.Contains("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_status"))
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_status] , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_clean] , ");
                            DbParameter oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_status";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_status , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_clean";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_clean , ");
                        }
                    }
                    // SingleColumnMatch adds @Name_DupCnt as Int32 only with both DupingCheck and
                    // DupingSingleColCheck set, the same condition the DDL uses.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.SingleColumnMatch && VelvimexRepository.Instance.DupingCheck == true && VelvimexRepository.Instance.DupingSingleColCheck == true)
                    {
                        if (!command.Parameters.Contains("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_DupCnt"))
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] , ");
                            DbParameter oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Int32;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_DupCnt";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_DupCnt , ");
                        }
                    }
                    // SingleColumnFuzzy adds @Name_DupCnt when missing, and @Name_group_id
                    // (Int32), @Name_match_value (String) and @Name_score (Double) when
                    // @Name_group_id is missing.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.SingleColumnFuzzy && VelvimexRepository.Instance.DupingCheck == true)
                    {
                        if (!command.Parameters.Contains("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_DupCnt"))
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_DupCnt] , ");
                            DbParameter oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Int32;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_DupCnt";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_DupCnt , ");
                        }

                        // The _group_id name is shared with the JaroWinkler and Standardize
                        // branches, so whichever of them runs first on a column decides which
                        // group parameters it gets.
                        if (!command.Parameters.Contains("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_id"))
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_match_value] , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] , ");
                            DbParameter oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Int32;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_id";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_id , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_match_value";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_match_value , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Double;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_score";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_score , ");
                        }
                    }

                    // ConcatenatedMatch is handled only with DupingConcatenatedColCheck set. Each
                    // such operation on a column that is not the last advances iD; on the last
                    // column the joined @..._DupCnt is added once and iD returns to 1.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.ConcatenatedMatch && VelvimexRepository.Instance.DupingConcatenatedColCheck == true)
                    {
                        if (oMapColumnActions2.Count == iD)
                        {
                            // Both the per-column flag and the name lookup must allow it, so the
                            // joined _DupCnt is added at most once even if several
                            // ConcatenatedMatch operations sit on the last column.
                            if (bAddGrpIdConCol == false && !command.Parameters.Contains("@" + RepSpaceCharParameter(sConcatenatedColumn) + "_DupCnt"))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] , ");
                                DbParameter oParameter = command.CreateParameter();
                                oParameter.DbType = DbType.Int32;
                                oParameter.Direction = ParameterDirection.Input;
                                oParameter.ParameterName = "@" + RepSpaceCharParameter(sConcatenatedColumn) + "_DupCnt";
                                command.Parameters.Add(oParameter);
                                oValueList.Append("@" + RepSpaceCharParameter(sConcatenatedColumn) + "_DupCnt , ");
                                bAddGrpIdConCol = true;
                            }
                            iD = 1;
                        }
                        else
                        {
                            iD++;
                            bAddGrpIdConCol = true;
                        }
                    }

                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.ConcatenatedFuzzy && VelvimexRepository.Instance.DupingConcatenatedColCheck == true)
                    {
                        // The iz test lets the last column in even when iG fell short of the
                        // count. Example: three columns where only the last carries
                        // ConcatenatedFuzzy; iG is still 1, but iz is 3, so the joined _DupCnt,
                        // _group_id, _match_value and _score parameters are added. iG is then
                        // reset to 1.
                        if (oMapColumnActions2.Count == iG || iz == oMapColumnActions2.Count )
                        {
                            if (!command.Parameters.Contains("@" + RepSpaceCharParameter(sConcatenatedColumn) + "_DupCnt"))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_DupCnt] , ");
                                DbParameter oParameter = command.CreateParameter();
                                oParameter.DbType = DbType.Int32;
                                oParameter.Direction = ParameterDirection.Input;
                                oParameter.ParameterName = "@" + RepSpaceCharParameter(sConcatenatedColumn) + "_DupCnt";
                                command.Parameters.Add(oParameter);
                                oValueList.Append("@" + RepSpaceCharParameter(sConcatenatedColumn) + "_DupCnt , ");
                            }

                            if (!command.Parameters.Contains("@" + RepSpaceCharParameter(sConcatenatedColumn) + "_group_id"))
                            {
                                oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_group_id] , ");
                                oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_match_value] , ");
                                oSelectList.Append(" [" + RepSpaceChar(sConcatenatedColumn) + "_score] , ");
                                DbParameter oParameter = command.CreateParameter();
                                oParameter.DbType = DbType.Int32;
                                oParameter.Direction = ParameterDirection.Input;
                                oParameter.ParameterName = "@" + RepSpaceCharParameter(sConcatenatedColumn) + "_group_id";
                                command.Parameters.Add(oParameter);
                                oValueList.Append("@" + RepSpaceCharParameter(sConcatenatedColumn) + "_group_id , ");

                                oParameter = command.CreateParameter();
                                oParameter.DbType = DbType.String;
                                oParameter.Direction = ParameterDirection.Input;
                                oParameter.ParameterName = "@" + RepSpaceCharParameter(sConcatenatedColumn) + "_match_value";
                                command.Parameters.Add(oParameter);
                                oValueList.Append("@" + RepSpaceCharParameter(sConcatenatedColumn) + "_match_value , ");

                                oParameter = command.CreateParameter();
                                oParameter.DbType = DbType.Double;
                                oParameter.Direction = ParameterDirection.Input;
                                oParameter.ParameterName = "@" + RepSpaceCharParameter(sConcatenatedColumn) + "_score";
                                command.Parameters.Add(oParameter);
                                oValueList.Append("@" + RepSpaceCharParameter(sConcatenatedColumn) + "_score , ");
                            }
                            iG = 1;
                        }
                        else
                        {
                            // On an earlier column each ConcatenatedFuzzy operation advances iG by
                            // one.
                            iG++;
                            bAddGrpIdConCol = true;
                        }
                    }

                    // JaroWinkler adds four pairs in the same order in both lists: _group_name
                    // (String), _group_id (Int32), _match_value (String) and _score (Double). A
                    // column that already has @Name_group_id from SingleColumnFuzzy or Standardize
                    // gets none of the four.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.JaroWinkler)
                    {
                        if (!command.Parameters.Contains("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_id"))
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_name],");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_match_value] , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_score] , ");
                            DbParameter oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_name";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_name , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Int32;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_id";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_id , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_match_value";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_match_value , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Double;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_score";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_score , ");

                        }
                    }

                    // Standardize adds @Name_group_id and @Name_match_value unless _group_id
                    // exists, so after a JaroWinkler on the same column it adds nothing.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.Standardize)
                    {
                        if (!command.Parameters.Contains("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_id"))
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_group_id] , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_match_value] , ");
                            DbParameter oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Int32;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_id";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_group_id , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_match_value";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_match_value , ");

                        }
                    }

                    // FindReplace adds a single String parameter for _replace_value, once per
                    // column name.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.FindReplace)
                    {
                        if (!command.Parameters.Contains("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_replace_value"))
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_replace_value] , ");
                            DbParameter oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_replace_value";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_replace_value , ");

                        }
                    }

                    // DoubleMetaphone adds @Name_prim_metaph and @Name_sec_metaph as String
                    // parameters, guarded by the _prim_metaph lookup.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.DoubleMetaphone)
                    {
                        if (!command.Parameters.Contains("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_prim_metaph"))
                        {
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_prim_metaph] , ");
                            oSelectList.Append(" [" + RepSpaceChar(oSessionColumn.Name) + "_sec_metaph] , ");
                            DbParameter oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_prim_metaph";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_prim_metaph , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = "@" + RepSpaceCharParameter(oSessionColumn.Name) + "_sec_metaph";
                            command.Parameters.Add(oParameter);
                            oValueList.Append("@" + RepSpaceCharParameter(oSessionColumn.Name) + "_sec_metaph , ");
                        }
                    }

                }
            }

            //Add address correction.
            if (VelvimexRepository.Instance.AddressGeoCode)
            {
                // The geocode pair goes after every per-column parameter, in the same position as
                // in GenerateTableCreationStatement.
                oSelectList.Append(" [Latitude_value] , ");
                DbParameter oParameterLat = command.CreateParameter();
                oParameterLat.DbType = DbType.String;
                oParameterLat.Direction = ParameterDirection.Input;
                oParameterLat.ParameterName = "@Latitude_value";
                command.Parameters.Add(oParameterLat);
                oValueList.Append("@Latitude_value , ");

                oSelectList.Append(" [Longitude_value] , ");
                DbParameter oParameterLong = command.CreateParameter();
                oParameterLong.DbType = DbType.String;
                oParameterLong.Direction = ParameterDirection.Input;
                oParameterLong.ParameterName = "@Longitude_value";
                command.Parameters.Add(oParameterLong);
                oValueList.Append("@Longitude_value , ");
            }
            // The address status parameter is last, matching the last column of the table DDL.
            if (VelvimexRepository.Instance.AddressCorrErrorCode)
            {
                oSelectList.Append(" [AddressCorrection_Status_Code] , ");
                DbParameter oParameter = command.CreateParameter();
                oParameter.DbType = DbType.String;
                oParameter.Direction = ParameterDirection.Input;
                oParameter.ParameterName = "@AddressCorrection_Status_Code";
                command.Parameters.Add(oParameter);
                oValueList.Append("@AddressCorrection_Status_Code , ");
            }
            string selectListString = oSelectList.ToString();
            // Both lists end in " , " when not empty, so the same three-character cut is applied
            // to each.
            if (selectListString.EndsWith(" , "))
                selectListString = selectListString.Substring(0, selectListString.Length - 3);

            string valueListString = oValueList.ToString();
            // The value list is trimmed the same way, so both lists keep the same number of
            // entries.
            if (valueListString.EndsWith(" , "))
                valueListString = valueListString.Substring(0, valueListString.Length - 3);


            // T-SQL accepts INSERT without INTO. For one column A with a kept original value the
            // text reads roughly INSERT [Out] ( [A] , [A_status] , [A_clean] ) VALUES ( @A ,
            // @A_status , @A_clean ).
            oInsertCommandText.Append(" INSERT [" + TableName.Trim().Replace("]", "]]") + "]");
            oInsertCommandText.Append(" ( ");
            oInsertCommandText.Append(selectListString);
            oInsertCommandText.Append(" ) ");
            oInsertCommandText.Append(" VALUES ( ");
            oInsertCommandText.Append(valueListString);
            oInsertCommandText.Append(" ) ");
            command.CommandText = oInsertCommandText.ToString();

            // The returned command keeps its connection and the provider's default CommandTimeout,
            // since none is set here.
            return command;
        }

        /// <summary>
        /// Turns a column name into the part of a parameter name after "@": spaces become
        /// underscores, then every character other than an ASCII letter, digit or underscore is
        /// removed. "Zip Code (5)" becomes "Zip_Code_(5)" and then "Zip_Code_5". Names that differ
        /// only in removed characters, such as "A-B" and "AB", give the same result, and the insert
        /// builders' name lookups then treat the second as already present. A null argument throws
        /// NullReferenceException at the Length check.
        /// </summary>
        public string RepSpaceCharParameter(string strGet)
        {



            // The class also allows a space, but spaces have already become underscores when the
            // pattern is applied.
            Regex regExp = new Regex(@"[^A-Za-z0-9_ ]");

            // An empty name is returned unchanged, leaving the callers with a bare "@" as the
            // parameter name.
            if (strGet.Length > 0)
            {
                strGet = strGet.Replace(" ", "_");
                // IsMatch only skips Replace when nothing would be removed; the result is the same
                // either way.
                if (regExp.IsMatch(strGet))
                {
                    strGet = regExp.Replace(strGet, "");

                }
                return strGet;
            }
            else
            {
                return strGet;
            }
        }

        public string RepSpaceChar(string strGet)
        {
            if (strGet.Length > 0)
            {
                // Spaces are replaced before "]" is doubled; the two replacements do not interact,
                // so the order gives the same result.
                strGet = strGet.Replace(" ", "_").Replace("]", "]]");
                return strGet;
            }
            else
            {
                return strGet;
            }
        }

        /// <summary>
        /// Builds an INSERT into TableName on the generic repository connection, covering fewer
        /// kinds of column than CreateInsertCommandSql: base columns, _status/_clean whenever an
        /// operation keeps the original value regardless of repository flags, and the JaroWinkler,
        /// Standardize and DoubleMetaphone groups. It adds no concatenated, _DupCnt,
        /// _replace_value, geocode or address status columns; the generated DDL declares every
        /// column NULL, so table columns left out of this INSERT receive NULL.
        /// </summary>
        public override IDbCommand CreateInsertCommand()
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;//create repository
            IDbCommand command = connection.CreateCommand();
            StringBuilder oInsertCommandText = new StringBuilder();

            //Get operations.
            List<IVelvimexMapColumnAction> oMapColumnActions = new VelvimexMapColumnAction().GetAllMapColumnActionsByMapID(MapID);
            StringBuilder oSelectList = new StringBuilder();
            StringBuilder oValueList = new StringBuilder();

            // Actions are reduced to the first per ColumnID, as in CreateInsertCommandSql, but not
            // sorted. Order here does not matter, because the INSERT names its columns and no
            // names are joined.
            List<IVelvimexMapColumnAction> oMapColumnActions2 = new List<IVelvimexMapColumnAction>();

            //Sort the column actions.
            foreach (IVelvimexMapColumnAction oMapColumnAction in oMapColumnActions)
            {
                IVelvimexMapColumnAction _oMapColumnAction = oMapColumnAction;
                bool bMark = false;
                foreach (IVelvimexMapColumnAction _oMapColumnAction2 in oMapColumnActions2)
                {
                    if (_oMapColumnAction2.ColumnID == _oMapColumnAction.ColumnID)
                        bMark = true;
                }
                if (bMark == false)
                    oMapColumnActions2.Add(_oMapColumnAction);
            }

            //Build Query
            foreach (IVelvimexMapColumnAction _oMapColumnAction in oMapColumnActions2)
            {
                IVelvimexMapColumnAction oMapColumnAction = _oMapColumnAction;
                IVelvimexSessionColumn oSessionColumn = new VelvimexSessionColumn();
                oSessionColumn.Read(oMapColumnAction.ColumnID);
                //Use the created linking so as to make sure the column is actually mapped to the mapcolumn. Do this for all other columns
                //So we dont have duplicates.
                List<IVelvimexCycloneOperationPersistence> operations = new VelvimexCycloneOperationPersistence().GetAllOperationsByMCAID(oMapColumnAction.MapColumnActionID, oMapColumnAction.ColumnID);

                // Named as the table was created (RepSpaceChar): spaces become underscores and "]"
                // is doubled.
                string sColumn = RepSpaceChar(oSessionColumn.Name);
                // Both names are computed once per column and reused with each suffix: "First
                // Name" gives sColumn First_Name, hence [First_Name_status], and sParameter
                // @First_Name, hence @First_Name_status.
                string sParameter = "@" + RepSpaceCharParameter(oSessionColumn.Name);

                // Each kept column adds its base String parameter and base column before any
                // operation-specific pairs.
                IDataParameter oParameter = command.CreateParameter();
                oParameter.DbType = DbType.String;
                oParameter.Direction = ParameterDirection.Input;
                oParameter.ParameterName = sParameter;
                command.Parameters.Add(oParameter);
                oValueList.Append(sParameter + " , ");
                oSelectList.Append(" [" + sColumn + "] , ");
                foreach (IVelvimexCycloneOperationPersistence _oOperation in operations)
                {
                    //Original.
                    if (!_oOperation.OverwriteOriginalValue)
                    {
                        // The lookup by parameter name keeps _status and _clean to one pair per
                        // column even when several of its operations keep the original value.
                        if (!command.Parameters.Contains(sParameter + "_status"))
                        {
                            oSelectList.Append(" [" + sColumn + "_status] , ");
                            oSelectList.Append(" [" + sColumn + "_clean] , ");
                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_status";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_status , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_clean";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_clean , ");
                        }
                    }
                    // JaroWinkler adds _group_name, _group_id, _match_value and _score with
                    // DbTypes String, Int32, String and Double, appended in the same order to both
                    // lists.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.JaroWinkler)
                    {
                        // The _group_id test is shared with Standardize, so whichever of the two
                        // comes first decides the group columns; a JaroWinkler after a Standardize
                        // adds no _group_name or _score.
                        if (!command.Parameters.Contains(sParameter + "_group_id"))
                        {
                            oSelectList.Append(" [" + sColumn + "_group_name],");
                            oSelectList.Append(" [" + sColumn + "_group_id] , ");
                            oSelectList.Append(" [" + sColumn + "_match_value] , ");
                            oSelectList.Append(" [" + sColumn + "_score] , ");
                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_group_name";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_group_name , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Int32;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_group_id";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_group_id , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_match_value";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_match_value , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Double;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_score";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_score , ");

                        }
                    }
                    // Standardize adds _group_id (Int32) and _match_value (String) unless the
                    // column already has a _group_id parameter.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.Standardize)
                    {
                        if (!command.Parameters.Contains(sParameter + "_group_id"))
                        {
                            oSelectList.Append(" [" + sColumn + "_group_id] , ");
                            oSelectList.Append(" [" + sColumn + "_match_value] , ");
                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.Int32;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_group_id";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_group_id , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_match_value";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_match_value , ");
                        }
                    }
                    // DoubleMetaphone adds the two metaphone code parameters once per column,
                    // guarded by the _prim_metaph lookup.
                    if (_oOperation.CycloneOperation.OperationType == VelvimexCycloneOperationType.DoubleMetaphone)
                    {
                        if (!command.Parameters.Contains(sParameter + "_prim_metaph"))
                        {
                            oSelectList.Append(" [" + sColumn + "_prim_metaph] , ");
                            oSelectList.Append(" [" + sColumn + "_sec_metaph] , ");
                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_prim_metaph";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_prim_metaph , ");

                            oParameter = command.CreateParameter();
                            oParameter.DbType = DbType.String;
                            oParameter.Direction = ParameterDirection.Input;
                            oParameter.ParameterName = sParameter + "_sec_metaph";
                            command.Parameters.Add(oParameter);
                            oValueList.Append(sParameter + "_sec_metaph , ");
                        }
                    }

                }
            }

            string selectListString = oSelectList.ToString();
            // The trailing separator is cut from the column list so the text inside the
            // parentheses ends in a column name.
            if (selectListString.EndsWith(" , "))
                selectListString = selectListString.Substring(0, selectListString.Length - 3);

            string valueListString = oValueList.ToString();
            if (valueListString.EndsWith(" , "))
                valueListString = valueListString.Substring(0, valueListString.Length - 3);


            // The INSERT text has the same shape as in CreateInsertCommandSql: trimmed,
            // bracket-quoted table name, column list, then the parameter list.
            oInsertCommandText.Append(" INSERT [" + TableName.Trim().Replace("]", "]]") + "]");
            oInsertCommandText.Append(" ( ");
            oInsertCommandText.Append(selectListString);
            oInsertCommandText.Append(" ) ");
            oInsertCommandText.Append(" VALUES ( ");
            oInsertCommandText.Append(valueListString);
            oInsertCommandText.Append(" ) ");
            command.CommandText = oInsertCommandText.ToString();
            // A CommandTimeout of 0 removes the time limit for this command whenever the caller
            // executes it.
            command.CommandTimeout = 0;

            return command;
        }


        /// <summary>
        /// Builds no command; the result is always null.
        /// </summary>
        public override DbCommand CreateInsertCommandOracle()
        {
            return null;

        }

        /// <summary>
        /// Looks up the creator for a map through the data class and returns that object as it is;
        /// unlike Read, nothing is copied onto this instance.
        /// </summary>
        public override IVelvimexCycloneOutputTableCreator GetCreatorByMapID(int mapID)
        {
            return new VelvimexDbCycloneOutputTableCreator().GetCreatorByMapID(mapID);
        }
       
    }
}
