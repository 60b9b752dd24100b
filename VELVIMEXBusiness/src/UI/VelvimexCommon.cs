/*
 * Static helpers: elapsed time as text, a recursive TreeView search by Tag, and ID lookups over a
 * survey's schema, table, column, view and view-column info lists. The lookups chain:
 * FindSchemaInfo yields the schema for FindTableInfo and FindViewInfo, whose results feed
 * FindColumnInfo and FindViewColumnInfo. A null propagates down the chain, since every lookup
 * after FindSchemaInfo returns null for a null parent.
 */
using System;
using System.Windows.Forms; 
using TelraVia;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;

namespace VELVIMEX.Business.UI
{
    public static class VELVIMEXCommon
    {
        /// <summary>
        /// Returns end minus start in seconds, with fractions, formatted in the current culture.
        /// For example, 10:00:00 to 10:00:01.5 gives "1.5", and an end before the start gives a
        /// negative number.
        /// </summary>
        public static string StopWatch(DateTime startTime, DateTime endTime)
        {
            TimeSpan t = new TimeSpan(endTime.Ticks - startTime.Ticks);
            return t.TotalSeconds.ToString();
        }
              
        /// <summary>
        /// Finds a node by something we stuffed in a node's Tag
        /// </summary>
        /// <param name="nodes">child nodes to search</param>
        /// <param name="SearchValue">value to find</param>
        /// <returns>node found or null</returns>
        public static TreeNode FindNodeByValue(TreeNodeCollection nodes, object SearchValue)
        {
            try
            {
                for (int i = 0; i < nodes.Count; i++)
                {

                    // Every node visited must have a non-null Tag; otherwise the call throws and
                    // the exception is rethrown.
                    if (nodes[i].Tag.Equals(SearchValue))
                    {
                        return nodes[i];
                    }
                    // Depth-first search: each node is tested before its children, and the first
                    // match in that order is returned.
                    TreeNode found = FindNodeByValue(nodes[i].Nodes, SearchValue);
                    if (found != null)
                    {
                        return found;
                    }

                }
                return null;
            }
            catch (Exception ex)
            {

                throw ex;
            }

        }

        /// <summary>
        /// Bundles one map action with two user-stat objects so they can be passed as a single
        /// value.
        /// </summary>
        public struct velvimexMapActionsStruct
        {
            public VelvimexMapAction velvimexMapAction;
            public IVelvimexUserStat velvimexUserStat;
            public IVelvimexProcessMapUserStat velvimexProcessMapUserStat;
        }
    }

    public static class VelvimexInfoFinder
    {
        /// <summary>
        /// Linear search for the first schema with this ID; null if the list is null or has no
        /// match. The survey itself must not be null.
        /// </summary>
        public static IVelvimexSchemaInfo FindSchemaInfo(int schemaID, IVelvimexSessionSurvey survey)
        {
            if (survey.SchemaInfoList != null)
            {
                foreach (IVelvimexSchemaInfo schemaInfo in survey.SchemaInfoList)
                {
                    if (schemaInfo.SchemaID == schemaID)
                    {
                        return schemaInfo;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first table with this ID in the schema, or null if the schema or its table
        /// list is null or nothing matches.
        /// </summary>
        public static IVelvimexTableInfo FindTableInfo(int tableID, IVelvimexSchemaInfo schemaInfo)
        {
            try
            {
                if (schemaInfo != null)
                {
                    if (schemaInfo.TableInfoList != null)
                    {
                        foreach (IVelvimexTableInfo tableInfo in schemaInfo.TableInfoList)
                        {
                            if (tableInfo.TableID == tableID)
                            {
                                return tableInfo;
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }

        /// <summary>
        /// Returns the first column with this ID in the table, or null if the table or its column
        /// list is null or nothing matches.
        /// </summary>
        public static IVelvimexColumnInfo FindColumnInfo(int columnID, IVelvimexTableInfo tableInfo)
        {
            if (tableInfo != null)
            {
                if (tableInfo.ColumnInfoList != null)
                {
                    foreach (IVelvimexColumnInfo columnInfo in tableInfo.ColumnInfoList)
                    {
                        if (columnInfo.ColumnID == columnID)
                        {
                            return columnInfo;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first view with this ID in the schema, or null if the schema or its view
        /// list is null or nothing matches.
        /// </summary>
        public static IVelvimexViewInfo FindViewInfo(int viewID, IVelvimexSchemaInfo schemaInfo)
        {
            try
            {
                if (schemaInfo != null)
                {
                    if (schemaInfo.ViewInfoList != null)
                    {
                        foreach (IVelvimexViewInfo viewInfo in schemaInfo.ViewInfoList)
                        {
                            if (viewInfo.ViewID == viewID)
                            {
                                return viewInfo;
                            }
                        }
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }

        }

        /// <summary>
        /// The tableInfo parameter is a view. Returns the first view column with this ID, or null
        /// if the view or its column list is null or nothing matches.
        /// </summary>
        public static IVelvimexViewColumnInfo FindViewColumnInfo(int columnID, IVelvimexViewInfo tableInfo)
        {
            if (tableInfo != null)
            {
                if (tableInfo.ViewColumnInfoList != null)
                {
                    foreach (IVelvimexViewColumnInfo columnInfo in tableInfo.ViewColumnInfoList)
                    {
                        if (columnInfo.ColumnID == columnID)
                        {
                            return columnInfo;
                        }
                    }
                }
            }
            return null;
        }


    }
}
