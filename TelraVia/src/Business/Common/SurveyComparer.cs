/*
 * Builds a tree of differences between two session surveys by pairing old and new items on their
 * IDs, level by level: schemas by SchemaID, then within each matched schema its tables by TableID
 * and its views by ViewID, then their columns by ColumnID. For every matched pair, a fixed list of
 * public property names is read by reflection from both objects and each value is turned into a
 * string. Any mismatch becomes a named leaf node. A node for a schema, table, view or column is
 * linked into its parent only when the item had no partner or when its node reports errors, so
 * items that agree leave no trace. Surviving schema nodes are filed under one group node per
 * session source ID, hanging off the returned root. The static method keeps no state between
 * calls, and every loop level reuses the same locals.
 */
using System;
using System.Reflection;


using TelraVia.Base;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;


namespace TelraVia.Business.Common
{
	/// <summary>
	/// Compares two surveys by walking old against new. Only objects that exist in the old survey
	/// are checked, so anything found only in the new survey is never reported.
	/// </summary>
	public class SurveyComparer : IVelvimexBase
    {
        /// <summary>
        /// Returns a root node whose children are grouped by session source ID, and under each
        /// group sit the schema nodes. The root's own ID, name and message are never set.
        /// </summary>
        public static VelvimexSurveyInfoComparisonError CompareSurveys(IVelvimexSessionSurvey oldSurvey, IVelvimexSessionSurvey newSurvey)
        {
            // Only this root's ChildErrors list is filled, with one group node per
            // SessionSourceID. Both surveys and every list walked below must be non-null, because
            // a null one makes its foreach throw.
            VelvimexSurveyInfoComparisonError returnValue = new VelvimexSurveyInfoComparisonError();

            // Set for each old item to record whether a partner with the same ID was found. After
            // its search loop, each flag chooses between the "No match found" message and the
            // "Review ..." message.
            bool SchemaFound = false;
            // Serves tables first and, further down, views as well.
            bool TableFound = false;
            bool ColumnFound = false;

            // Node for the current old schema. It gathers property leaves and table or view nodes
            // before the code decides whether to attach it.
            VelvimexSurveyInfoComparisonError ce;
            // Declared once and reassigned in every property loop at all levels. Each holds only
            // the property being compared at that moment.
            PropertyInfo oldInfoProperty;
            PropertyInfo newInfoProperty;
            // Both are overwritten just before each comparison, so their starting values are never
            // compared.
            string newPropertyValue = string.Empty;
            string oldPropertyValue = string.Empty;
            // Leaf node for one differing property. A new one is made for each mismatch and never
            // reused.
            VelvimexSurveyInfoComparisonError pe;
            // Node for the current old column of a table or a view.
            VelvimexSurveyInfoComparisonError columnPropertyError;
            // Node for the current old table or view. Near the end of the schema loop it is reused
            // to hold the session-source group node.
            VelvimexSurveyInfoComparisonError surveyError;

            //look at each schema in old survey object
            foreach (IVelvimexSchemaInfo OldSchema in oldSurvey.SchemaInfoList)
            {
                // A fresh schema node is made for each old schema and is only attached further
                // down if it ends up with an ID.
                ce = new VelvimexSurveyInfoComparisonError();
                // Reset for each old schema so a match from the previous iteration does not carry
                // over. TableFound and ColumnFound are reset the same way at their levels.
                SchemaFound = false;

                //now find matching schema in new survey object
                foreach (IVelvimexSchemaInfo NewSchema in newSurvey.SchemaInfoList)
                {
                    // Schemas are paired by SchemaID, not by name. Only the first match is used,
                    // because the loop breaks at the end of this block.
                    if (OldSchema.SchemaID == NewSchema.SchemaID)
                    {
                        // Set before any comparison, so the schema counts as matched even when all
                        // its properties and children agree.
                        SchemaFound = true;
                        //Now compare Schema properties	

                        foreach (System.Reflection.PropertyInfo oldInfo in OldSchema.GetType().GetProperties())
                        {
                            // GetProperties works on the runtime type, so the filter below sees
                            // the public properties of the concrete class, not just those of the
                            // interface. Their order is not guaranteed, and property leaves are
                            // added in that order.
                            oldInfoProperty = oldInfo;

                            // Only the properties in this list are compared. Any other public
                            // property is ignored, even when it differs.
                            if (oldInfoProperty.Name.Equals("SchemaID") ||
                                oldInfoProperty.Name.Equals("DatabaseName") ||
                                oldInfoProperty.Name.Equals("CatalogName") ||
                                oldInfoProperty.Name.Equals("SchemaName") ||
                                oldInfoProperty.Name.Equals("TableCount") ||
                                oldInfoProperty.Name.Equals("UserComment1") ||
                                oldInfoProperty.Name.Equals("UserComment2"))
                            {
                                //Found Schema Property so lets compare to right value of new object

                                foreach (System.Reflection.PropertyInfo newInfo in NewSchema.GetType().GetProperties())
                                {
                                    // The new object is searched by name among its own runtime
                                    // properties. If its class has no property of that name,
                                    // nothing is compared and no leaf is made.
                                    newInfoProperty = newInfo;

                                    // The name match is ordinal and case-sensitive, so a property
                                    // on the new class whose name differs only by case is not
                                    // paired.
                                    if (oldInfoProperty.Name.Equals(newInfoProperty.Name))
                                    {
                                        // Values are compared as their string forms. A null
                                        // property value is treated as an empty string.
                                        oldPropertyValue = Convert.ToString(oldInfoProperty.GetValue(OldSchema, null));
                                        // Convert.ToString formats with the current culture, so a
                                        // bool true becomes "True" and an int 10 becomes "10".
                                        // Both sides use the same conversion.
                                        newPropertyValue = Convert.ToString(newInfoProperty.GetValue(NewSchema, null));

                                        // The string comparison is ordinal, so "Abc" against "abc"
                                        // counts as a difference. An old null and a new empty
                                        // string both become "" and count as equal.
                                        if (!oldPropertyValue.Equals(newPropertyValue))
                                        {
                                            //set error
                                            pe = new VelvimexSurveyInfoComparisonError();
                                            pe.Name = oldInfoProperty.Name;
                                            // Example: old TableCount 12 and new TableCount 14
                                            // give Name "TableCount" and Message "Values do not
                                            // match:12->14".
                                            pe.Message = "Values do not match:" + oldPropertyValue + "->" + newPropertyValue;
                                            // Property differences go into PropertyErrors, kept
                                            // apart from the table and view nodes that go into
                                            // ChildErrors.
                                            ce.PropertyErrors.Add(pe);
                                        }
                                        // Stops at the first property on the new object that has
                                        // the same name.
                                        break;
                                    }
                                }
                            }
                        }

                        //now look at tables in that schema
                        foreach (IVelvimexTableInfo OldTable in OldSchema.TableInfoList)
                        {
                            // Each table gets its own node. It is only added to the schema node if
                            // the table is missing from the new survey or has differences.
                            surveyError = new VelvimexSurveyInfoComparisonError();
                            // Reset for every old table, because the flag still holds the previous
                            // table's result.
                            TableFound = false;
                            // A linear scan of the paired new schema's tables, so the cost grows
                            // with old count times new count. Tables are looked for only inside
                            // the schema paired above, never across schemas.
                            foreach (IVelvimexTableInfo NewTable in NewSchema.TableInfoList)
                            {
                                // Tables pair on TableID alone. A renamed table that keeps its
                                // TableID is matched, and the rename shows up as a TableName
                                // property difference.
                                if (OldTable.TableID == NewTable.TableID)
                                {
                                    TableFound = true;
                                    //Table found, so now compare Table properties
                                    foreach (System.Reflection.PropertyInfo oldTableInfo in OldTable.GetType().GetProperties())
                                    {
                                        oldInfoProperty = oldTableInfo;

                                        // The same reflection filter as for schemas. A name in
                                        // this list that the type does not have is simply never
                                        // matched.
                                        if (oldInfoProperty.Name.Equals("TableID") ||
                                            oldInfoProperty.Name.Equals("DatabaseName") ||
                                            oldInfoProperty.Name.Equals("CatalogName") ||
                                            oldInfoProperty.Name.Equals("SchemaName") ||
                                            oldInfoProperty.Name.Equals("TableName") ||
                                            oldInfoProperty.Name.Equals("TableType") ||
                                            oldInfoProperty.Name.Equals("Description") ||
                                            oldInfoProperty.Name.Equals("ColumnCount") ||
                                            oldInfoProperty.Name.Equals("RowSize") ||
                                            oldInfoProperty.Name.Equals("UserComment1") ||
                                            oldInfoProperty.Name.Equals("UserComment2"))
                                        {
                                            //Found Table Property so lets compare to right value of new object

                                            foreach (System.Reflection.PropertyInfo newTableInfo in NewTable.GetType().GetProperties())
                                            {
                                                newInfoProperty = newTableInfo;

                                                // As at schema level, only the first property with
                                                // the same name on the new table is used.
                                                if (oldInfoProperty.Name.Equals(newInfoProperty.Name))
                                                {
                                                    // An exception thrown by a property getter comes out
                                                    // of GetValue wrapped in TargetInvocationException.
                                                    // Nothing here catches it, so it ends the whole
                                                    // comparison.
                                                    oldPropertyValue = Convert.ToString(oldInfoProperty.GetValue(OldTable, null));
                                                    newPropertyValue = Convert.ToString(newInfoProperty.GetValue(NewTable, null));

                                                    // Example: old RowSize 128 and new RowSize 136 put
                                                    // one leaf on this table's node with Message "Values
                                                    // do not match:128->136".
                                                    if (!oldPropertyValue.Equals(newPropertyValue))
                                                    {
                                                        //set error
                                                        pe = new VelvimexSurveyInfoComparisonError();
                                                        pe.Name = oldInfoProperty.Name;
                                                        pe.Message = "Values do not match:" + oldPropertyValue + "->" + newPropertyValue;
                                                        // Table property differences land on the table's
                                                        // node, next to the column nodes in its ChildErrors.
                                                        surveyError.PropertyErrors.Add(pe);
                                                    }
                                                    // Leaving here moves on to the next old property, so
                                                    // each filtered name is compared at most once per
                                                    // table pair.
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    //Now compare Columns
                                    foreach (IVelvimexColumnInfo oldTableColumnInfo in OldTable.ColumnInfoList)
                                    {
                                        // Each old column starts with a blank node. The node is
                                        // dropped unless the column is unmatched or the comparison
                                        // adds property leaves to it.
                                        columnPropertyError = new VelvimexSurveyInfoComparisonError();
                                        ColumnFound = false;
                                        // Only the columns of the paired new table are searched,
                                        // so a column moved to another table counts as unmatched
                                        // here.
                                        foreach (IVelvimexColumnInfo NewTableColumnInfo in NewTable.ColumnInfoList)
                                        {
                                            // Columns pair on ColumnID, not ColumnName. A renamed
                                            // column with the same ID therefore reports a
                                            // ColumnName difference rather than a missing column.
                                            if (oldTableColumnInfo.ColumnID == NewTableColumnInfo.ColumnID)
                                            {
                                                ColumnFound = true;
                                                // The column filter includes KeyType, IsNullable and
                                                // SqlDataType, so changes to keys, nullability and
                                                // SQL type are reported for each column.
                                                foreach (System.Reflection.PropertyInfo oldColumnInfo in oldTableColumnInfo.GetType().GetProperties())
                                                {
                                                    oldInfoProperty = oldColumnInfo;

                                                    if (oldInfoProperty.Name.Equals("ColumnID") ||
                                                        oldInfoProperty.Name.Equals("DatabaseName") ||
                                                        oldInfoProperty.Name.Equals("CatalogName") ||
                                                        oldInfoProperty.Name.Equals("SchemaName") ||
                                                        oldInfoProperty.Name.Equals("TableName") ||
                                                        oldInfoProperty.Name.Equals("ColumnName") ||
                                                        oldInfoProperty.Name.Equals("Description") ||
                                                        oldInfoProperty.Name.Equals("ColumnType") ||
                                                        oldInfoProperty.Name.Equals("ColumnSize") ||
                                                        oldInfoProperty.Name.Equals("Decimals") ||
                                                        oldInfoProperty.Name.Equals("SqlDataType") ||
                                                        oldInfoProperty.Name.Equals("IsNullable") ||
                                                        oldInfoProperty.Name.Equals("UserComment1") ||
                                                        oldInfoProperty.Name.Equals("UserComment2") ||
                                                        oldInfoProperty.Name.Equals("KeyType"))
                                                    {
                                                        //Found Column Property so lets compare to right value of new object

                                                        foreach (System.Reflection.PropertyInfo newColumnInfo in NewTableColumnInfo.GetType().GetProperties())
                                                        {
                                                            newInfoProperty = newColumnInfo;

                                                            if (oldInfoProperty.Name.Equals(newInfoProperty.Name))
                                                            {
                                                                // Example: IsNullable true on the old column and
                                                                // false on the new one become "True" and "False",
                                                                // giving Message "Values do not match:True->False".
                                                                oldPropertyValue = Convert.ToString(oldInfoProperty.GetValue(oldTableColumnInfo, null));
                                                                newPropertyValue = Convert.ToString(newInfoProperty.GetValue(NewTableColumnInfo, null));

                                                                if (!oldPropertyValue.Equals(newPropertyValue))
                                                                {
                                                                    //set error
                                                                    pe = new VelvimexSurveyInfoComparisonError();
                                                                    pe.Name = oldInfoProperty.Name;
                                                                    pe.Message = "Values do not match:" + oldPropertyValue + "->" + newPropertyValue;
                                                                    // Column differences go on the column node, not on
                                                                    // the table node, so a reader finds them one level
                                                                    // down.
                                                                    columnPropertyError.PropertyErrors.Add(pe);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                // Leaves the new-column loop after the first column
                                                // whose ColumnID matches.
                                                break;
                                            }
                                        }
                                        // ColumnFound stays false only when no column in the new
                                        // table had the same ColumnID, including when the new
                                        // table has no columns at all.
                                        if (!ColumnFound)
                                        {
                                            // The name comes from the old column, since there is
                                            // no new partner to take it from.
                                            columnPropertyError.Name = oldTableColumnInfo.ColumnName;
                                            // ColumnInfoID is stored rather than ColumnID, so that
                                            // HasErrors is true for this node. That only holds
                                            // while the ID is greater than zero.
                                            columnPropertyError.ID = oldTableColumnInfo.ColumnInfoID;
                                            columnPropertyError.Message = "No match found for this column";
                                            // A missing column is added to the table node's
                                            // ChildErrors, and its own PropertyErrors stay empty.
                                            surveyError.ChildErrors.Add(columnPropertyError);
                                        }
                                        else
                                        {
                                            // The node has no ID until this point, so HasErrors
                                            // here only reflects its property differences.
                                            if (columnPropertyError.HasErrors)
                                            {
                                                // Name, ID and message are set only after the check,
                                                // so a matched column with no differences leaves
                                                // nothing behind.
                                                columnPropertyError.Name = oldTableColumnInfo.ColumnName;
                                                columnPropertyError.ID = oldTableColumnInfo.ColumnInfoID;
                                                // This message points the reader to the node's
                                                // PropertyErrors, where each differing property is
                                                // its own leaf.
                                                columnPropertyError.Message = "Review properties for errors";
                                                surveyError.ChildErrors.Add(columnPropertyError);
                                            }
                                        }
                                    }
                                    // Stops at the first new table with the same TableID, after
                                    // its properties and columns are compared. A later duplicate
                                    // TableID in the new schema is never examined.
                                    break;
                                }
                            }
                            // Same decision as for columns: a missing table is always attached
                            // with its old name and TableInfoID, while a matched table is attached
                            // only when HasErrors reports true below.
                            if (!TableFound)
                            {
                                surveyError.Name = OldTable.TableName;
                                // The node ID is TableInfoID, not the TableID used for pairing.
                                surveyError.ID = OldTable.TableInfoID;
                                surveyError.Message = "No match found for this table";
                                ce.ChildErrors.Add(surveyError);
                            }
                            else
                            {
                                // Checked after both the table's property leaves and its column
                                // nodes have been added to its node.
                                if (surveyError.HasErrors)
                                {
                                    surveyError.Name = OldTable.TableName;
                                    surveyError.ID = OldTable.TableInfoID;
                                    surveyError.Message = "Review properties and columns for errors";
                                    // Table nodes go into the schema node's ChildErrors, beside
                                    // the schema's own property leaves in PropertyErrors.
                                    ce.ChildErrors.Add(surveyError);
                                }
                            }
                        }

                        //now look at Views in that schema
                        foreach (IVelvimexViewInfo OldView in OldSchema.ViewInfoList)
                        {
                            // Views reuse surveyError and the TableFound flag from the table pass,
                            // and both are reset here for each old view.
                            surveyError = new VelvimexSurveyInfoComparisonError();
                            TableFound = false;
                            // Views are searched only in the paired new schema's ViewInfoList, so
                            // an entry in TableInfoList is never paired with one in ViewInfoList.
                            foreach (IVelvimexViewInfo NewView in NewSchema.ViewInfoList)
                            {
                                // Views pair on ViewID, and the first match ends the search, as
                                // with tables.
                                if (OldView.ViewID == NewView.ViewID)
                                {
                                    TableFound = true;
                                    //View found, so now compare View properties
                                    foreach (System.Reflection.PropertyInfo oldViewInfo in OldView.GetType().GetProperties())
                                    {
                                        oldInfoProperty = oldViewInfo;

                                        // This filter uses table property names plus ViewID,
                                        // ViewName and ViewType, so on a view only the listed
                                        // names it has are compared.
                                        if (oldInfoProperty.Name.Equals("ViewID") ||
                                            oldInfoProperty.Name.Equals("ViewName") ||
                                            oldInfoProperty.Name.Equals("ViewType") ||
                                            oldInfoProperty.Name.Equals("TableID") ||
                                            oldInfoProperty.Name.Equals("DatabaseName") ||
                                            oldInfoProperty.Name.Equals("CatalogName") ||
                                            oldInfoProperty.Name.Equals("SchemaName") ||
                                            oldInfoProperty.Name.Equals("TableName") ||
                                            oldInfoProperty.Name.Equals("TableType") ||
                                            oldInfoProperty.Name.Equals("Description") ||
                                            oldInfoProperty.Name.Equals("ColumnCount") ||
                                            oldInfoProperty.Name.Equals("RowSize") ||
                                            oldInfoProperty.Name.Equals("UserComment1") ||
                                            oldInfoProperty.Name.Equals("UserComment2"))
                                        {
                                            //Found View Property so lets compare to right value of new object

                                            foreach (System.Reflection.PropertyInfo newViewInfo in NewView.GetType().GetProperties())
                                            {
                                                // As at the other levels, a name the filter allows
                                                // but the new view's class lacks is skipped without
                                                // a leaf.
                                                newInfoProperty = newViewInfo;

                                                if (oldInfoProperty.Name.Equals(newInfoProperty.Name))
                                                {
                                                    // Values are converted and compared exactly as for
                                                    // tables, so the null, case and culture rules above
                                                    // apply here too.
                                                    oldPropertyValue = Convert.ToString(oldInfoProperty.GetValue(OldView, null));
                                                    newPropertyValue = Convert.ToString(newInfoProperty.GetValue(NewView, null));

                                                    if (!oldPropertyValue.Equals(newPropertyValue))
                                                    {
                                                        //set error
                                                        pe = new VelvimexSurveyInfoComparisonError();
                                                        pe.Name = oldInfoProperty.Name;
                                                        // Example: old ViewName "v_orders" and new ViewName
                                                        // "v_order" give Message "Values do not
                                                        // match:v_orders->v_order".
                                                        pe.Message = "Values do not match:" + oldPropertyValue + "->" + newPropertyValue;
                                                        surveyError.PropertyErrors.Add(pe);
                                                    }
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    //Now compare Columns
                                    foreach (IVelvimexViewColumnInfo oldViewColumnInfo in OldView.ViewColumnInfoList)
                                    {
                                        // View columns come from ViewColumnInfoList and use the
                                        // same fifteen-name property filter as table columns.
                                        columnPropertyError = new VelvimexSurveyInfoComparisonError();
                                        ColumnFound = false;
                                        foreach (IVelvimexViewColumnInfo NewViewColumnInfo in NewView.ViewColumnInfoList)
                                        {
                                            // View columns also pair on ColumnID, and only within
                                            // the paired new view.
                                            if (oldViewColumnInfo.ColumnID == NewViewColumnInfo.ColumnID)
                                            {
                                                ColumnFound = true;
                                                foreach (System.Reflection.PropertyInfo oldColumnInfo in oldViewColumnInfo.GetType().GetProperties())
                                                {
                                                    oldInfoProperty = oldColumnInfo;

                                                    if (oldInfoProperty.Name.Equals("ColumnID") ||
                                                        oldInfoProperty.Name.Equals("DatabaseName") ||
                                                        oldInfoProperty.Name.Equals("CatalogName") ||
                                                        oldInfoProperty.Name.Equals("SchemaName") ||
                                                        oldInfoProperty.Name.Equals("TableName") ||
                                                        oldInfoProperty.Name.Equals("ColumnName") ||
                                                        oldInfoProperty.Name.Equals("Description") ||
                                                        oldInfoProperty.Name.Equals("ColumnType") ||
                                                        oldInfoProperty.Name.Equals("ColumnSize") ||
                                                        oldInfoProperty.Name.Equals("Decimals") ||
                                                        oldInfoProperty.Name.Equals("SqlDataType") ||
                                                        oldInfoProperty.Name.Equals("IsNullable") ||
                                                        oldInfoProperty.Name.Equals("UserComment1") ||
                                                        oldInfoProperty.Name.Equals("UserComment2") ||
                                                        oldInfoProperty.Name.Equals("KeyType"))
                                                    {
                                                        //Found Column Property so lets compare to right value of new object

                                                        foreach (System.Reflection.PropertyInfo newColumnInfo in NewViewColumnInfo.GetType().GetProperties())
                                                        {
                                                            newInfoProperty = newColumnInfo;

                                                            if (oldInfoProperty.Name.Equals(newInfoProperty.Name))
                                                            {
                                                                oldPropertyValue = Convert.ToString(oldInfoProperty.GetValue(oldViewColumnInfo, null));
                                                                newPropertyValue = Convert.ToString(newInfoProperty.GetValue(NewViewColumnInfo, null));

                                                                if (!oldPropertyValue.Equals(newPropertyValue))
                                                                {
                                                                    //set error
                                                                    pe = new VelvimexSurveyInfoComparisonError();
                                                                    pe.Name = oldInfoProperty.Name;
                                                                    pe.Message = "Values do not match:" + oldPropertyValue + "->" + newPropertyValue;
                                                                    // These leaves go on the view column's node, not on
                                                                    // the view's node.
                                                                    columnPropertyError.PropertyErrors.Add(pe);
                                                                }
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        }
                                        // ColumnFound is false when no column of the new view
                                        // shares this ColumnID.
                                        if (!ColumnFound)
                                        {
                                            columnPropertyError.Name = oldViewColumnInfo.ColumnName;
                                            // View column nodes take ViewColumnInfoID as their ID,
                                            // where table column nodes take ColumnInfoID.
                                            columnPropertyError.ID = oldViewColumnInfo.ViewColumnInfoID;
                                            columnPropertyError.Message = "No match found for this column";
                                            surveyError.ChildErrors.Add(columnPropertyError);
                                        }
                                        else
                                        {
                                            // As for table columns, the node has no name or ID
                                            // yet, so it is attached only if the comparison gave
                                            // it leaves.
                                            if (columnPropertyError.HasErrors)
                                            {
                                                columnPropertyError.Name = oldViewColumnInfo.ColumnName;
                                                columnPropertyError.ID = oldViewColumnInfo.ViewColumnInfoID;
                                                columnPropertyError.Message = "Review properties for errors";
                                                surveyError.ChildErrors.Add(columnPropertyError);
                                            }
                                        }
                                    }
                                    // The first matching ViewID wins, and any later duplicate in
                                    // the new schema is ignored.
                                    break;
                                }
                            }
                            // Here TableFound means that a view partner was found.
                            if (!TableFound)
                            {
                                surveyError.Name = OldView.ViewName;
                                // ViewInfoID becomes the node ID, in the same way TableInfoID does
                                // for tables.
                                surveyError.ID = OldView.ViewInfoID;
                                surveyError.Message = "No match found for this View";
                                ce.ChildErrors.Add(surveyError);
                            }
                            else
                            {
                                if (surveyError.HasErrors)
                                {
                                    surveyError.Name = OldView.ViewName;
                                    surveyError.ID = OldView.ViewInfoID;
                                    surveyError.Message = "Review properties and columns for errors";
                                    // Views and tables share the schema node's ChildErrors, with
                                    // no separate list for each. A matched view with differences
                                    // carries the same message as a table.
                                    ce.ChildErrors.Add(surveyError);
                                }
                            }
                        }
                        // Stops at the first new schema with the same SchemaID.
                        break;
                    }
                }
                // SchemaFound is false when no new schema shares the SchemaID. The schema's tables
                // and views are then never examined, so its node has only a name, an ID and a
                // message.
                if (!SchemaFound)
                {
                    ce.Name = OldSchema.SchemaName;
                    // SchemaInfoID has to be greater than zero, otherwise the check below drops
                    // this unmatched schema without reporting it.
                    ce.ID = OldSchema.SchemaInfoID;
                    ce.Message = "No match found for this schema";
                }
                else
                {
                    // Checked after all tables and views of the schema are processed, so the node
                    // already holds its property leaves and any table or view nodes.
                    if (ce.HasErrors)
                    {
                        ce.Name = OldSchema.SchemaName;
                        ce.ID = OldSchema.SchemaInfoID;
                        // From here on, the schema node's ID is SchemaInfoID, which is also what
                        // the ID check below tests.
                        ce.Message = "Review properties and tables for errors";
                    }
                }
                // The schema node is only attached once it has an ID. If the schema matched and
                // has no differences, its ID stays zero, so it is skipped.
                if (ce.ID > 0)
                {
                    // From here SchemaFound means that a group node for this source already
                    // exists. Its meaning as a match flag was used above.
                    SchemaFound = false;
                    // Cleared so that, when the schema node is added at the end, it holds only the
                    // group node found or made below.
                    surveyError = null;
                    // This groups schema nodes under one node per SessionSourceID. A schema from
                    // the same source that comes later reuses the node already made.
                    foreach (VelvimexSurveyInfoComparisonError surveyCE in returnValue.ChildErrors)
                    {
                        // Group nodes store the SessionSourceID as their ID, so this lookup
                        // compares against that ID. The scan repeats for each schema that is
                        // reported.
                        if (surveyCE.ID == OldSchema.SessionSourceID)
                        {
                            surveyError = surveyCE;
                            SchemaFound = true;
                            break;
                        }
                    }
                    if (!SchemaFound)
                    {
                        surveyError = new VelvimexSurveyInfoComparisonError();
                        // Example: reported schemas from sources 3, 3 and 8 give two group nodes,
                        // in order of first appearance. The group with ID 3 holds two schema nodes
                        // and the group with ID 8 holds one.
                        surveyError.ID = OldSchema.SessionSourceID;
                        // Group nodes get no Name, only the source ID and this fixed message.
                        surveyError.Message = "Check schemas for errors";
                        returnValue.ChildErrors.Add(surveyError);
                    }

                    // By now surveyError is either an existing group or the one just added to the
                    // root, so every reported schema sits under a group node.
                    surveyError.ChildErrors.Add(ce);
                }
            }

            // The root is returned even when nothing is reported, in which case no group nodes
            // were added to it.
            return returnValue;

        }
    }
}
