/*
 * Turns a pipe-separated path, such as a tree node's tag, into the session object it names by
 * walking the session hierarchy by name: source, schema, then table or view, then column or view
 * column. The segment count picks the depth. At three or four segments
 * VelvimexRepository.viewschematype decides between the table branch and the view branch, and its
 * result is stored in the shared VelvimexRepository.Instance.ViewType, which the comments dialog
 * reads later. Each get helper scans one collection and returns the first item whose Name matches
 * exactly, or null. Exceptions are caught and thrown again, so callers see them.
 */
using System;
using System.Windows.Forms;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Common;

namespace VELVIMEX.Business.UI
{
    public static class VelvimexSessionSourceParser
    {
        /// <summary>
        /// Each value equals the segment count of a path at that level. These are the same counts
        /// the switch in GetVelvimexSessionObject branches on.
        /// </summary>
        public enum velvimexTagPipe
        {
            Source = 1,
            Schema = 2,
            Table = 3,
            Column = 4
        }
        /// <summary>
        /// Splits on '|' and keeps empty segments: "Src|Sch|Tbl" gives three items, "Src||Tbl" also
        /// gives three with an empty middle one, and "" gives one empty item. A null path throws
        /// NullReferenceException.
        /// </summary>
        public static string[] GetVelvimexArray(string velvimexPath)
        {
            string subj = null;
            string[] Pipechar;
            subj = velvimexPath;
            char[] Pipe = new char[] { '|' };
            Pipechar = null;
            Pipechar = subj.Split(Pipe);
            return Pipechar;
        }
        /// <summary>
        /// Resolves the object named by node.Tag; a null Tag throws NullReferenceException, which
        /// the catch rethrows. Split always yields at least one segment, so case 1 is the smallest
        /// case, and five or more segments return null. For example, the tag "Src|Sch|Orders|Id"
        /// has 4 segments; if viewschematype does not return "view", Src, Sch, Orders and Id are
        /// looked up in turn and the column is returned.
        /// </summary>
        public static object GetVelvimexSessionObject(TreeNode node, IVelvimexSession velvimexSession)
        {
            try
            {
                string subj = node.Tag.ToString();
                char[] Pipe = new char[] { '|' };
                string[] Pipechar;
                Pipechar = subj.Split(Pipe);
                switch (Pipechar.Length)
                {
                    case 1:
                        IVelvimexSessionSource velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                        return velvimexSessionsSource;
                    case 2:
                        // If the source name matched nothing, getSessionSource returned null, and
                        // passing that null on makes the foreach in getSessionSchema throw
                        // NullReferenceException.
                        velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                        IVelvimexSessionSchema velvimexSessionSchema = getSessionSchema(Pipechar[1], velvimexSessionsSource);
                        return velvimexSessionSchema;
                    case 3:
                        velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                        velvimexSessionSchema = getSessionSchema(Pipechar[1], velvimexSessionsSource);
                        // Stores the result in the shared ViewType before branching; this setting
                        // outlasts the call and steers LoadData and SaveData in the comments
                        // dialog. The branch then tests _viewtype right after ViewType is
                        // assigned.
                        VelvimexRepository.Instance.ViewType = VelvimexRepository.viewschematype(subj);
                        if (VelvimexRepository.Instance._viewtype == "view")
                        {
                            IVelvimexSessionView velvimexSessionView = getSessionView(Pipechar[2], velvimexSessionSchema);
                            return velvimexSessionView;
                        }
                        else
                        {
                            IVelvimexSessionTable velvimexSessionsTable = getSessionTable(Pipechar[2], velvimexSessionSchema);
                            return velvimexSessionsTable;
                        }
                    case 4:
                        // Here ViewType is set before any lookup, unlike case 3, but both branches
                        // still resolve the source and schema before going deeper.
                        VelvimexRepository.Instance.ViewType = VelvimexRepository.viewschematype(subj);
                        if (VelvimexRepository.Instance.ViewType != "view")
                        {
                            velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                            velvimexSessionSchema = getSessionSchema(Pipechar[1], velvimexSessionsSource);
                            IVelvimexSessionTable velvimexSessionsTable = getSessionTable(Pipechar[2], velvimexSessionSchema);
                            IVelvimexSessionColumn velvimexSessionColumn = getSessionColumn(Pipechar[3], velvimexSessionsTable);
                            return velvimexSessionColumn;
                        }
                        else
                        {
                            velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                            velvimexSessionSchema = getSessionSchema(Pipechar[1], velvimexSessionsSource);
                            IVelvimexSessionView velvimexSessionView = getSessionView(Pipechar[2], velvimexSessionSchema);
                            IVelvimexSessionViewColumn velvimexSessionvieColumn = getSessionViewColumn(Pipechar[3], velvimexSessionView);
                            return velvimexSessionvieColumn;
                        }
                    // Reached only for five or more segments.
                    default:
                        return null;

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Same resolution as the TreeNode overload, for a tag string the caller already has; a
        /// null tag throws on Split. Case 3 tests != "view" with its branches swapped compared with
        /// the other overload, so both overloads pick the same object.
        /// </summary>
        public static object GetVelvimexSessionObject(string nodeTag, IVelvimexSession velvimexSession)
        {
            try
            {
                string subj = nodeTag;
                char[] Pipe = new char[] { '|' };
                string[] Pipechar;
                Pipechar = subj.Split(Pipe);
                switch (Pipechar.Length)
                {
                    case 1:
                        IVelvimexSessionSource velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                        return velvimexSessionsSource;
                    case 2:
                        velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                        IVelvimexSessionSchema velvimexSessionSchema = getSessionSchema(Pipechar[1], velvimexSessionsSource);
                        return velvimexSessionSchema;
                    case 3:
                        velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                        velvimexSessionSchema = getSessionSchema(Pipechar[1], velvimexSessionsSource);
                        VelvimexRepository.Instance.ViewType = VelvimexRepository.viewschematype(subj);
                        if (VelvimexRepository.Instance._viewtype != "view")
                        {
                            IVelvimexSessionTable velvimexSessionTables = getSessionTable(Pipechar[2], velvimexSessionSchema);
                            return velvimexSessionTables;
                        }
                        else
                        {
                            IVelvimexSessionView velvimexSessionView = getSessionView(Pipechar[2], velvimexSessionSchema);
                            return velvimexSessionView;
                        }
                    case 4:
                        VelvimexRepository.Instance.ViewType = VelvimexRepository.viewschematype(subj);
                        if (VelvimexRepository.Instance._viewtype != "view")
                        {
                            velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                            velvimexSessionSchema = getSessionSchema(Pipechar[1], velvimexSessionsSource);
                            IVelvimexSessionTable velvimexSessionTables = getSessionTable(Pipechar[2], velvimexSessionSchema);
                            IVelvimexSessionColumn velvimexSessionColumn = getSessionColumn(Pipechar[3], velvimexSessionTables);
                            return velvimexSessionColumn;
                        }
                        else
                        {
                            velvimexSessionsSource = getSessionSource(Pipechar[0], velvimexSession);
                            velvimexSessionSchema = getSessionSchema(Pipechar[1], velvimexSessionsSource);
                            IVelvimexSessionView velvimexSessionView = getSessionView(Pipechar[2], velvimexSessionSchema);
                            IVelvimexSessionViewColumn velvimexSessionvieColumn = getSessionViewColumn(Pipechar[3], velvimexSessionView);
                            return velvimexSessionvieColumn;
                        }
                    default:
                        return null;

                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Linear scan of velvimexSession.Sources; String.Equals compares ordinally and is
        /// case-sensitive, so "src" does not match "Src". With duplicate names the first in
        /// enumeration order wins, and no match returns null.
        /// </summary>
        public static IVelvimexSessionSource getSessionSource(string sourceName, IVelvimexSession velvimexSession)
        {
            try
            {
                foreach (IVelvimexSessionSource sessionSource in velvimexSession.Sources)
                {
                    if (sessionSource.Name.Equals(sourceName))
                    {
                        return sessionSource;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Same first-match rule over sessionSource.Schemas; a null sessionSource throws
        /// NullReferenceException at the foreach.
        /// </summary>
        public static IVelvimexSessionSchema getSessionSchema(string schemaName, IVelvimexSessionSource sessionSource)
        {
            try
            {
                // Load Schemas

                foreach (IVelvimexSessionSchema sessionSchema in sessionSource.Schemas)
                {
                    if (sessionSchema.Name.Equals(schemaName))
                    {
                        return sessionSchema;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Searches Tables only, so a path ending in a view name returns null from this method.
        /// </summary>
        public static IVelvimexSessionTable getSessionTable(string tableName, IVelvimexSessionSchema sessionSchema)
        {
            try
            {
                // Load Tables

                foreach (IVelvimexSessionTable sessionTable in sessionSchema.Tables)
                {
                    if (sessionTable.Name.Equals(tableName))
                    {
                        return sessionTable;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        public static IVelvimexSessionView getSessionView(string tableName, IVelvimexSessionSchema sessionSchema)
        {
            // Sets the shared _schematype to "View" on every call and before the search, so the
            // flag is set even when no view matches or the search throws.
            VelvimexRepository.Instance._schematype = "View";
            try
            {
                foreach (IVelvimexSessionView sessionView in sessionSchema.Views)
                {
                    if (sessionView.Name.Equals(tableName))
                    {
                        return sessionView;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Returns the first entry of sessionTable.Columns whose name matches exactly, or null; a
        /// null table from an earlier failed lookup throws here.
        /// </summary>
        public static IVelvimexSessionColumn getSessionColumn(string columnName, IVelvimexSessionTable sessionTable)
        {
            try
            {
                foreach (IVelvimexSessionColumn sessionColumn in sessionTable.Columns)
                {
                    if (sessionColumn.Name.Equals(columnName))
                    {
                        return sessionColumn;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Same first-match search as getSessionColumn, but over the Columns of the view passed as
        /// sessionTable.
        /// </summary>
        public static IVelvimexSessionViewColumn getSessionViewColumn(string columnName, IVelvimexSessionView sessionTable)
        {
            try
            {
                foreach (IVelvimexSessionViewColumn sessionViewColumn in sessionTable.Columns)
                {
                    if (sessionViewColumn.Name.Equals(columnName))
                    {
                        return sessionViewColumn;
                    }
                }
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
