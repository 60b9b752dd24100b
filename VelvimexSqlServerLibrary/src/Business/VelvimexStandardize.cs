/*
 * Checks whether a column's replacement lookup would change any source data, and fills lookup
 * tables with distinct source values for de-duplication standardizing. Most methods choose source
 * connections by the repository's provider and fetch a provider-specific SQL template by name from
 * the repository. They split the template at '#' markers, fill its $-placeholders with schema,
 * table, column and database names, and run it against the source. PreviewStandardization saves
 * its verdict on a preview record and on the column's latest profile result. Most Duping methods
 * instead insert each unseen source value into VelvimexDupingStandFromToLookup with an empty
 * ToValue.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business.Common;
using TelraVia.Data;
using System.Text;
using System.Resources;

using TelraVia.Business;

namespace TelraVia.Business
{
    /// <summary>
    /// Business object class of VelvimexStandardize.
    /// </summary>
    public class VelvimexStandardize : IVelvimexStandardize
    {

        /// <summary>
        /// Joins the FromValues that the replacement type would change into a comma-separated list
        /// and counts matching source rows with the "Standardize" template. RunStandardize is set
        /// once the running count reaches Threshold. The verdict is saved on a new preview row for
        /// this map column action and copied to the column's latest profile result.
        /// SavePreviewResult then runs, and its returned count becomes NewEntryCount.
        /// </summary>
        public override IVelvimexStandardizePreview PreviewStandardization (IVelvimexMapColumnAction mapColumnAction)
        {
			// srcConn and srcNativeConn are both released in the finally block, so they are
			// declared before the try to stay in scope there.
			DbConnection srcConn = null;
            DbConnection srcNativeConn = null;
            // The native source connection is chosen by the repository's provider, not the
            // source's. Oracle and DB2 repositories get the native connection getters; SQL Server
            // and any other provider get the generic pooled connection.
            string repositoryProvider = VelvimexRepository.ProviderName(VelvimexRepository.ReturnRepositoryConStr());
            if (repositoryProvider == "MSDAORA" || repositoryProvider== "OraOLEDB.Oracle.1" || repositoryProvider == "OraOLEDB.Oracle")
            srcNativeConn = VelvimexConnectionPool.GetNativeConnectionOracle(mapColumnAction.SourceID);
            else if (repositoryProvider == "SQLOLEDB" || repositoryProvider == "SQLOLEDB.1" || repositoryProvider == "SQLNCLI" || repositoryProvider == "SQLNCLI.1" || repositoryProvider == "SQLNCLI10.1")
            srcNativeConn = VelvimexConnectionPool.GetDbConnection(mapColumnAction.SourceID);
            else if (repositoryProvider == "DB2OLEDB" || repositoryProvider == "IBMDADB2" || repositoryProvider == "{IBM DB2 ODBC DRIVER}" || repositoryProvider == "IBMDADB2.1")
            srcNativeConn = VelvimexConnectionPool.GetNativeConnectionDB2(mapColumnAction.SourceID);
            else 
            srcNativeConn = VelvimexConnectionPool.GetDbConnection(mapColumnAction.SourceID);
            // GetSourceProvider below reads what this call sets up from the native connection
            // string, so this call has to come first.
            VelvimexConnection.InitializeSourceProvider(srcNativeConn.ConnectionString.ToString());

            IVelvimexStandardizePreview standPreview = new VelvimexStandardardizePreview();
            // Clears earlier preview rows for this map column action, so the Save further down is
            // not mixed with an older run.
            standPreview.DeleteByMapColumnActionID(mapColumnAction.MapColumnActionID);
            string Provider = VelvimexConnection.GetSourceProvider();
            // A text-driver provider name that ends at "(*.txt" is widened to the full driver name
            // before it is used to look up the query template.
            if (Provider == "{Microsoft Text Driver (*.txt")
            {
                Provider = "Microsoft Text Driver (*.txt; *.csv)";
            }
            string prePostScript = string.Empty;

            string sqlStatement = string.Empty;
            // ConnectionType decides how each FromValue is quoted in the list below, and whether
            // the TXT rewrite runs in the final count.
            string connection = VelvimexRepository.Instance.ConnectionType;

            // Loads the session column that supplies the schema, table, column and database names
            // for the placeholders.
            IVelvimexSessionColumn column = VelvimexRepository.Instance.Factory.CreateSessionColumn();
            column.Read (mapColumnAction.ColumnID);

            // A second, generic pooled connection. The leftover count after the loop runs on this
            // one, while counts inside the loop run on srcNativeConn.
            srcConn = VelvimexConnectionPool.GetDbConnection(mapColumnAction.SourceID);

            // defaulting for MAS90 and ODBC Source with small count only
            int Threshold = 1;

            // Counts values added to the list; the count query inside the loop only starts once
            // this passes 25.
            int thresholdCount = 0;
            //converting destination table data into a where condition
            IDbCommand cmdVelvimexMap = VelvimexConnectionPool.RepositoryConnection.CreateCommand();
            // Only FromValues with a non-null ToValue that differs from them are read, so the list
            // holds just the values a replacement would actually change. FromToID ordering fixes
            // the order in which they join the list.
            cmdVelvimexMap.CommandText = "select distinct FromValue, FromToID from VelvimexReplacementTypeFromToLookup  where ReplacementTypeID = " + mapColumnAction.ReplacementTypeID.ToString() + " and ToValue is not null  and FromValue <> ToValue order by FromToID";
            cmdVelvimexMap.CommandType = CommandType.Text;
            IDataReader readerMap = null;
            DbDataReader readerMapSrc = null;
            // The value list that replaces $wherecondition in the count script.
            StringBuilder WhereCondition = new StringBuilder();
            string ColumnType = string.Empty;
           

            // The column's stored type is read so that DelimitValue can format each FromValue to
            // match it.
            IVelvimexColumnInfo ACInfo = VelvimexRepository.Instance.Factory.CreateColumnInfo();
            ACInfo.GetByColumnID(column.ColumnID);
            ColumnType = ACInfo.ColumnType;
            long countResult = 0;
            // A timeout of 0 lets the lookup read run without a time limit; the source counts
            // below do the same.
            cmdVelvimexMap.CommandTimeout = 0;
            try
            {
                // Each FromValue read here is appended to the list for the current ConnectionType,
                // and the running count may then run a source count.
                readerMap = cmdVelvimexMap.ExecuteReader();
                while (readerMap.Read())
                {
                    //verified match replacement value
                    string value = SqlServerCommon.DelimitValue(ColumnType, readerMap.GetValue(readerMap.GetOrdinal("fromValue")).ToString());
                    // ORA, DB2 and AS400 wrap each delimited value in single quotes, and values
                    // are joined with " , ". For example, ORA with values A and B gives 'A' , 'B'.
                    // Any ConnectionType not tested here adds nothing to the list.
                    if (connection == "ORA")
                    {
                    if (WhereCondition.Length > 0)
                        WhereCondition.Append(" , '" + value + "'");
                    else WhereCondition.Append("'" + value + "'");
                    }
                    if (connection == "DB2")
                    {
                        if (WhereCondition.Length > 0)
                            WhereCondition.Append(" , '" + value + "'");
                        else WhereCondition.Append("'" + value + "'");
                    }
                    if (connection == "AS400")
                    {
                        if (WhereCondition.Length > 0)
                            WhereCondition.Append(" , '" + value + "'");
                        else WhereCondition.Append("'" + value + "'");
                    }
                    // SQL and TXT append the value exactly as DelimitValue returned it. TXT values
                    // are re-quoted later, in the final count only.
                    if (connection == "SQL")
                    {
                        if (WhereCondition.Length > 0)
                            WhereCondition.Append(" , " + value);
                        else WhereCondition.Append(value);
                    }
                    if (connection == "TXT" )
                    {
                        if (WhereCondition.Length > 0)
                            WhereCondition.Append(" , " + value);
                        else WhereCondition.Append(value);
                    }
                    // The first 26 values only raise thresholdCount from 0 to 26. The 27th value
                    // is the first to fail the check, so it triggers a count over the list built
                    // so far.
                    if (thresholdCount <= 25)
                        thresholdCount++;
                    else
                    {
                        //uses the "Standardize" query
                        sqlStatement = VelvimexRepository.GetSqlQuery("Standardize", Provider, true);
                        // The text before the first '#' is the count script that runs here. For
                        // "PRE#BODY#", prePostScript becomes "PRE"; after the prefix is removed,
                        // Substring(1, 4) leaves "BODY" in sqlStatement. A template with no '#'
                        // makes IndexOf return -1, and Substring then throws.
                        prePostScript = sqlStatement.Substring(0, sqlStatement.IndexOf('#'));
                        sqlStatement = sqlStatement.Replace(prePostScript, "");
                        if (sqlStatement.LastIndexOf('#') > 1)
                            sqlStatement = sqlStatement.Substring(1, (sqlStatement.LastIndexOf('#') - 1));
                        // If the template starts with '#', the prefix is empty and is run without
                        // any placeholders filled.
                        if (prePostScript.Length > 0)
                        {
                            // DB2 and Teradata providers get double-quoted identifiers, so
                            // $tablename becomes "Orders" with the quotes included. Other
                            // providers get the bare names.
                            if (Provider == "DB2OLEDB" || Provider == "IBMDADB2" || Provider == "{IBM DB2 ODBC DRIVER}" || Provider == "IBMDADB2.1" || Provider == "IBMDADB2.DB2COPY1")
                            {
                                prePostScript = prePostScript.Replace("$schemaname", "\"" + column.SchemaName + "\"");
                                prePostScript = prePostScript.Replace("$tablename", "\"" + column.TableName.ToString() + "\"");
                                prePostScript = prePostScript.Replace("$columnname", "\"" + column.Name.ToString() + "\"");
                                
                            }
                            else if (Provider == "TDOLEDB.1" || Provider == "TDOLEDB" || Provider.ToUpper() == "TERADATA")
                            {
                                prePostScript = prePostScript.Replace("$schemaname", "\"" + column.SchemaName + "\"");
                                prePostScript = prePostScript.Replace("$tablename", "\"" + column.TableName.ToString() + "\"");
                                prePostScript = prePostScript.Replace("$columnname", "\"" + column.Name.ToString() + "\"");
                                
                            }
                            else
                            {
                                prePostScript = prePostScript.Replace("$schemaname", column.SchemaName);
                                prePostScript = prePostScript.Replace("$tablename", column.TableName.ToString());
                                prePostScript = prePostScript.Replace("$columnname", column.Name);
                                
                            }
                            

                            // The value list goes in as built for every provider; only
                            // $databasename is quoted, and only for DB2 and Teradata.
                            if (Provider == "DB2OLEDB" || Provider == "IBMDADB2" || Provider == "{IBM DB2 ODBC DRIVER}" || Provider == "IBMDADB2.1" || Provider == "IBMDADB2.DB2COPY1" || Provider == "TDOLEDB.1" || Provider == "TDOLEDB" || Provider.ToUpper() == "TERADATA")
                            {
                                prePostScript = prePostScript.Replace("$wherecondition", WhereCondition.ToString());
                                prePostScript = prePostScript.Replace("$databasename", "\"" + column.DatabaseName + "\"");
                            }
                            else
                            {
                                //adding standardization where conditions
                                prePostScript = prePostScript.Replace("$wherecondition", WhereCondition.ToString());
                                prePostScript = prePostScript.Replace("$databasename", column.DatabaseName);
           
                            }
                        }
                        // The batch count runs on the native connection, and its scalar result is
                        // added to countResult.
                        IDbCommand cmdSrc = srcNativeConn.CreateCommand();
                        cmdSrc.CommandType = CommandType.Text;
                        cmdSrc.CommandText = prePostScript;
                        cmdSrc.CommandTimeout = 0;
                        //executing map query
                        countResult = countResult + Convert.ToInt64(cmdSrc.ExecuteScalar());
                        // With Threshold at 1, any nonzero count stops the scan. RunStandardize is
                        // set, and the list is emptied so the leftover block below is skipped;
                        // then the loop exits.
                        if (countResult >= Threshold)
                        {
                            standPreview.RunStandardize = true; 
                            thresholdCount = 0;
                            WhereCondition = new StringBuilder();
                            break;
                        }
                    }
                }
                // Runs the count once more over whatever list remains. When fewer than 27 values
                // qualified, this is the only count. When the loop stopped on a hit, or no
                // FromValues qualified, the list is empty and no query runs.
                if (!WhereCondition.ToString().Equals(String.Empty))
                {
                    //uses the "Standardize" query
                    sqlStatement = VelvimexRepository.GetSqlQuery("Standardize", Provider, true);
                    // The template is split the same way as inside the loop; the prefix before the
                    // first '#' is again the script that is run.
                    prePostScript = sqlStatement.Substring(0, sqlStatement.IndexOf('#'));
                    sqlStatement = sqlStatement.Replace(prePostScript, "");
                    if (sqlStatement.LastIndexOf('#') > 1)
                        sqlStatement = sqlStatement.Substring(1, (sqlStatement.LastIndexOf('#') - 1));
                    if (prePostScript.Length > 0)
                    {
                        // Identifier quoting follows the same provider rules as the in-loop count.
                        if (Provider == "DB2OLEDB" || Provider == "IBMDADB2" || Provider == "{IBM DB2 ODBC DRIVER}" || Provider == "IBMDADB2.1" || Provider == "IBMDADB2.DB2COPY1")
                        {
                            
                            prePostScript = prePostScript.Replace("$schemaname", "\"" + column.SchemaName.ToString() + "\"");
                            prePostScript = prePostScript.Replace("$tablename", "\"" + column.TableName.ToString() + "\"");
                            prePostScript = prePostScript.Replace("$columnname", "\"" + column.Name.ToString() + "\"");
                        }
                        else if (Provider == "TDOLEDB.1" || Provider == "TDOLEDB" || Provider.ToUpper() == "TERADATA")
                        {
                            prePostScript = prePostScript.Replace("$schemaname", "\"" + column.SchemaName.ToString() + "\"");
                            prePostScript = prePostScript.Replace("$tablename", "\"" + column.TableName.ToString() + "\"");
                            prePostScript = prePostScript.Replace("$columnname", "\"" + column.Name.ToString() + "\"");
                        }
                        else
                        {
                            prePostScript = prePostScript.Replace("$schemaname", column.SchemaName.ToString());
                            prePostScript = prePostScript.Replace("$tablename", column.TableName.ToString());
                            prePostScript = prePostScript.Replace("$columnname", column.Name);
                        }
                        // For TXT connections, braces are stripped and each comma-separated item
                        // is trimmed and single-quoted. For example, {A} , {B} becomes 'A' , 'B'.
                        if (connection == "TXT" )
                        {
                            String temp = WhereCondition.ToString();
                            temp = temp.Replace("{", "");
                            temp = temp.Replace("}", "");
                            String[] wTokens = temp.Split(',');
                            temp = "";
                            for (int j = 0; j < wTokens.Length; j++)
                            {
                                wTokens[j] = wTokens[j].Trim();
                                wTokens[j] = "'" + wTokens[j] + "'";
                                if (temp == "")
                                    temp = wTokens[j];
                                else
                                    temp = temp + " , " + wTokens[j];
                            }
                            prePostScript = prePostScript.Replace("$wherecondition", temp.ToString());
                        }
                        else if (connection != "TXT")
                        {
                            // Every other connection type gets the list exactly as it was built.
                            prePostScript = prePostScript.Replace("$wherecondition", WhereCondition.ToString());
                        }
                        // As in the loop, $databasename is double-quoted only for DB2 and Teradata
                        // providers.
                        if (Provider == "DB2OLEDB" || Provider == "IBMDADB2" || Provider == "{IBM DB2 ODBC DRIVER}" || Provider == "IBMDADB2.1" || Provider == "IBMDADB2.DB2COPY1" || Provider == "TDOLEDB.1" || Provider == "TDOLEDB" || Provider.ToUpper() == "TERADATA")
                        {
                            prePostScript = prePostScript.Replace("$databasename", "\"" + column.DatabaseName + "\"");
                        }
                        else
                        {
                            prePostScript = prePostScript.Replace("$databasename", column.DatabaseName);
                        }
                    }
                    // This final count runs on srcConn, not srcNativeConn, and adds to countResult
                    // before the Threshold check.
                    IDbCommand cmdSrc = srcConn.CreateCommand();
                    cmdSrc.CommandType = CommandType.Text;
                    cmdSrc.CommandText = prePostScript;
                    cmdSrc.CommandTimeout = 0;
                    //executing map query                        
                    countResult = countResult + Convert.ToInt64 (cmdSrc.ExecuteScalar());
                    if (countResult >= Threshold)
                    {
                        standPreview.RunStandardize = true;
                        thresholdCount = 0;
                        WhereCondition =  new StringBuilder();
                    }
                }
                // The preview is saved whether or not a hit was found; RunStandardize stays false
                // when none was.
                standPreview.MapColumnActionID = mapColumnAction.MapColumnActionID;
                standPreview.Save();
                
                // The column's latest profile result takes the same verdict in
                // RecommendStandardization.
                IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                profileResult = profileResult.GetLastProfileResultByColumnID(column.ColumnID);
                profileResult.RecommendStandardization = standPreview.RunStandardize;

                profileResult.Save();

            }
            catch
            {
                // Errors propagate unchanged, and finally still closes the lookup reader and
                // releases the connections.
                throw;
            }
            finally
            {
                // The reader is closed before its connection is released.
                if (readerMap != null)
                {
                    if (!readerMap.IsClosed)
                    {
                        readerMap.Close();
                    }
                    readerMap = null;
                }
                // Releases the repository connection behind the lookup command as well as both
                // source connections.
                VelvimexConnectionPool.DestroyConnection(cmdVelvimexMap.Connection);
                VelvimexConnectionPool.DestroyConnection(srcConn);
                VelvimexConnectionPool.DestroyConnection(srcNativeConn);
            }

            #region Code to populate dark matter table with Identified Standardization Values (even if entire Repository is blank)
                // Runs only when the try block completed. The count returned by SavePreviewResult
                // becomes NewEntryCount.
                long done = 0;
                VelvimexStandardizePreviewResult result = new VelvimexStandardizePreviewResult();
                result.ColumnID = column.ColumnID;
                // PreviewID is read after standPreview.Save, so it refers to the preview row just
                // saved.
                result.PreviewID = standPreview.PreviewID;
                result.ReplacementTypeID = mapColumnAction.ReplacementTypeID;
                result.MapID = mapColumnAction.MapID;

                done = result.SavePreviewResult();
                // A positive count also sets StandardizeMaintenance on a freshly loaded copy of
                // the column's latest profile result.
                if (done > 0)
                {
                    IBrariTixesult profileResult1 = VelvimexRepository.Instance.Factory.CreateProfileResult().GetLastProfileResultByColumnID(column.ColumnID);
                    profileResult1.StandardizeMaintenance = true;
                    profileResult1.Save();
                }
                standPreview.NewEntryCount = done;
            #endregion            

            return standPreview;
        }

        /// <summary>
        /// Reads finalColName values from a table through the "DupingStandardize" template. Each
        /// non-blank value not yet listed for DupingStandTypeID is added to
        /// VelvimexDupingStandFromToLookup, with an empty ToValue and group 0. The returned preview
        /// is a new object that has no values set and is never saved.
        /// </summary>
        public override IVelvimexStandardizePreview PreviewDupingStandardizeTable (IVelvimexSessionTable table, string finalColName, int SourceID, int DupingStandTypeID)
        {
            DbDataReader readerMapSrc = null;
            DbConnection srcConn = null;
            DbConnection srcNativeConn = null;

            IVelvimexStandardizePreview standPreview = new VelvimexStandardardizePreview();
            // Provider starts as the shared source provider but is replaced below by the provider
            // parsed from the native connection string.
            string Provider = VelvimexConnection.GetSourceProvider();
            string prePostScript = string.Empty;
            string sqlStatement = string.Empty;
            string connection = VelvimexRepository.Instance.ConnectionType;

            IVelvimexSessionColumn column = VelvimexRepository.Instance.Factory.CreateSessionColumn();

            string repositoryProvider = VelvimexRepository.ProviderName(VelvimexRepository.ReturnRepositoryConStr());
            // srcConn runs the value query; srcNativeConn is used only for its connection string
            // when the provider is detected.
            srcConn = VelvimexConnectionPool.GetDbConnection(SourceID);
            if (repositoryProvider == "MSDAORA" || repositoryProvider == "OraOLEDB.Oracle.1" || repositoryProvider == "OraOLEDB.Oracle")
                srcNativeConn = VelvimexConnectionPool.GetNativeConnectionOracle(SourceID);
            else if (repositoryProvider == "SQLOLEDB" || repositoryProvider == "SQLOLEDB.1" || repositoryProvider == "SQLNCLI" || repositoryProvider == "SQLNCLI.1" || repositoryProvider == "SQLNCLI10.1")
                srcNativeConn = VelvimexConnectionPool.GetDbConnection(SourceID);
            else if (repositoryProvider == "DB2OLEDB" || repositoryProvider == "IBMDADB2" || repositoryProvider == "{IBM DB2 ODBC DRIVER}" || repositoryProvider == "IBMDADB2.1")
                srcNativeConn = VelvimexConnectionPool.GetNativeConnectionDB2(SourceID);
            else
                srcNativeConn = VelvimexConnectionPool.GetDbConnection(SourceID);

            Provider = VelvimexRepository.Instance.GetProvider (srcNativeConn.ConnectionString.ToString());

            // The text-driver name is widened here as well, so the template lookup gets the full
            // name.
            if (Provider == "{Microsoft Text Driver (*.txt")
            {
                Provider = "Microsoft Text Driver (*.txt; *.csv)";
            }
            IDbCommand insertLookup = VelvimexConnectionPool.RepositoryConnection.CreateCommand();
            // Unlike PreviewStandardization, this method runs the part after the first '#', and
            // the prefix is discarded. For "PRE#BODY#", the query is "BODY".
            sqlStatement = VelvimexRepository.GetSqlQuery("DupingStandardize", Provider, true);
            prePostScript = sqlStatement.Substring(0, sqlStatement.IndexOf('#'));
            sqlStatement = sqlStatement.Replace(prePostScript, "");


            if (sqlStatement.LastIndexOf('#') > 1)
                sqlStatement = sqlStatement.Substring(1, (sqlStatement.LastIndexOf('#') - 1));
            // If nothing follows the '#', the placeholders are left alone and the empty text is
            // run as the command.
            if (sqlStatement.Length > 0)
            {
                // Teradata gets double-quoted schema, table and database names. finalColName is
                // always inserted exactly as given.
                if (Provider == "TDOLEDB.1" || Provider == "TDOLEDB" || Provider.ToUpper() == "TERADATA")
                {
                    sqlStatement = sqlStatement.Replace("$schemaname", "\"" + table.Parent.Name.ToString() + "\"");
                    sqlStatement = sqlStatement.Replace("$tablename", "\"" + table.Name.ToString() + "\"");
                    sqlStatement = sqlStatement.Replace("$columnname", finalColName);
                    sqlStatement = sqlStatement.Replace("$databasename", "\"" + table.Parent.Parent.DatabaseName.ToString() + "\"");
                }
                else
                {
                    sqlStatement = sqlStatement.Replace("$schemaname", table.Parent.Name.ToString());
                    sqlStatement = sqlStatement.Replace("$tablename", table.Name.ToString());
                    sqlStatement = sqlStatement.Replace("$columnname", finalColName);
                    sqlStatement = sqlStatement.Replace("$databasename", table.Parent.Parent.DatabaseName.ToString());
                }
            }
            DbCommand cmdSrc = srcConn.CreateCommand();
            cmdSrc.CommandType = CommandType.Text;
            cmdSrc.CommandText = sqlStatement;
            // No time limit, since the query may read the whole column.
            cmdSrc.CommandTimeout = 0;


            IVelvimexDeDupingStandardizeTypeFromTo lookUp = new VelvimexDeDupingStandardizeTypeFromTo();

            try
            {
                // Column 0 of each returned row holds the candidate value.
                readerMapSrc = cmdSrc.ExecuteReader();
                while (readerMapSrc.Read())
                {
                    // Null values and whitespace-only values are skipped. Single quotes are
                    // doubled so the value fits inside the string literal of the lookup query; for
                    // example, it's becomes it''s.
                    if (!readerMapSrc.IsDBNull(0) && readerMapSrc.GetValue(0).ToString().Trim() != "")
                    {
                        long countResult = 0;
                        string WhereCondition = string.Empty;
                        string value = readerMapSrc.GetValue(0).ToString();
                        value = value.Replace("'", "''");

                        insertLookup.CommandText = "select count(FromValue) from VelvimexDupingStandFromToLookup  where DupingStandTypeID = " + DupingStandTypeID + "" +
                                                       " and FromValue = '" + value + "'";
                        // A count of 0 means this type has no row for the value yet. Only then is
                        // a row inserted, so a rerun adds only new values.
                        countResult = Convert.ToInt64(insertLookup.ExecuteScalar());
                        if (countResult ==0)
                        {
                            // The same lookUp object is reused for every insert, so every field,
                            // FromToID included, is set again before each Save.
                            lookUp.DupingStandTypeID = DupingStandTypeID;
                            lookUp.DupingStandGroupID = 0; //default
                            lookUp.FromValue = value;
                            // ToValue stays empty, so the replacement is still to be chosen later.
                            lookUp.ToValue  = ""; //togenerate first
                            lookUp.Active = true;
                            lookUp.FromToID = 0;
                            lookUp.Save();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Only the reader is closed here; the connections taken above are not released in
                // this method.
                if (readerMapSrc != null)
                {
                    if (!readerMapSrc.IsClosed)
                    {
                        readerMapSrc.Close();
                    }
                    readerMapSrc = null;
                }
            }
            return standPreview;

        }
        /// <summary>
        /// Same flow as PreviewDupingStandardizeTable, but for a view. Identifiers are never
        /// quoted, and the text-driver provider name is not widened.
        /// </summary>
        public override IVelvimexStandardizePreview PreviewDupingStandardizeView(IVelvimexSessionView table, string finalColName, int SourceID, int DupingStandTypeID)
        {
            DbDataReader readerMapSrc = null;
            DbConnection srcConn = null;
            DbConnection srcNativeConn = null;

            IVelvimexStandardizePreview standPreview = new VelvimexStandardardizePreview();
            string Provider = VelvimexConnection.GetSourceProvider();
            string prePostScript = string.Empty;
            string sqlStatement = string.Empty;
            string connection = VelvimexRepository.Instance.ConnectionType;

            IVelvimexSessionColumn column = VelvimexRepository.Instance.Factory.CreateSessionColumn();

            string repositoryProvider = VelvimexRepository.ProviderName(VelvimexRepository.ReturnRepositoryConStr());
            srcConn = VelvimexConnectionPool.GetDbConnection(SourceID);
            if (repositoryProvider == "MSDAORA" || repositoryProvider == "OraOLEDB.Oracle.1" || repositoryProvider == "OraOLEDB.Oracle")
                srcNativeConn = VelvimexConnectionPool.GetNativeConnectionOracle(SourceID);
            else if (repositoryProvider == "SQLOLEDB" || repositoryProvider == "SQLOLEDB.1" || repositoryProvider == "SQLNCLI" || repositoryProvider == "SQLNCLI.1" || repositoryProvider == "SQLNCLI10.1")
                srcNativeConn = VelvimexConnectionPool.GetDbConnection(SourceID);
            else if (repositoryProvider == "DB2OLEDB" || repositoryProvider == "IBMDADB2" || repositoryProvider == "{IBM DB2 ODBC DRIVER}" || repositoryProvider == "IBMDADB2.1")
                srcNativeConn = VelvimexConnectionPool.GetNativeConnectionDB2(SourceID);
            else
                srcNativeConn = VelvimexConnectionPool.GetDbConnection(SourceID);

            Provider = VelvimexRepository.Instance.GetProvider(srcNativeConn.ConnectionString.ToString());

            IDbCommand insertLookup = VelvimexConnectionPool.RepositoryConnection.CreateCommand();
            // The text after the first '#' is the query, as in the table variant.
            sqlStatement = VelvimexRepository.GetSqlQuery("DupingStandardize", Provider, true);
            prePostScript = sqlStatement.Substring(0, sqlStatement.IndexOf('#'));
            sqlStatement = sqlStatement.Replace(prePostScript, "");

            if (sqlStatement.LastIndexOf('#') > 1)
                sqlStatement = sqlStatement.Substring(1, (sqlStatement.LastIndexOf('#') - 1));
            // Schema, table and database names come from the view's parent chain, and finalColName
            // names the column that is read.
            if (sqlStatement.Length > 0)
            {
                sqlStatement = sqlStatement.Replace("$schemaname", table.Parent.Name.ToString());
                sqlStatement = sqlStatement.Replace("$tablename", table.Name.ToString());
                sqlStatement = sqlStatement.Replace("$columnname", finalColName);
                sqlStatement = sqlStatement.Replace("$databasename", table.Parent.Parent.DatabaseName.ToString());
            }
            DbCommand cmdSrc = srcConn.CreateCommand();
            cmdSrc.CommandType = CommandType.Text;
            cmdSrc.CommandText = sqlStatement;
            cmdSrc.CommandTimeout = 0;


            IVelvimexDeDupingStandardizeTypeFromTo lookUp = new VelvimexDeDupingStandardizeTypeFromTo();

            try
            {
                readerMapSrc = cmdSrc.ExecuteReader();
                while (readerMapSrc.Read())
                {
                    // Values are filtered, escaped and checked against the lookup the same way as
                    // in the table variant.
                    if (!readerMapSrc.IsDBNull(0) && readerMapSrc.GetValue(0).ToString().Trim() != "")
                    {
                        long countResult = 0;
                        string WhereCondition = string.Empty;
                        string value = readerMapSrc.GetValue(0).ToString();
                        value = value.Replace("'", "''");

                        insertLookup.CommandText = "select count(FromValue) from VelvimexDupingStandFromToLookup  where DupingStandTypeID = " + DupingStandTypeID + "" +
                                                       " and FromValue = '" + value + "'";
                        countResult = Convert.ToInt64(insertLookup.ExecuteScalar());
                        if (countResult == 0)
                        {
                            // Inserted only when the lookup has no row with this FromValue for the
                            // type.
                            lookUp.DupingStandTypeID = DupingStandTypeID;
                            lookUp.DupingStandGroupID = 0; //default
                            lookUp.FromValue = value;
                            lookUp.ToValue = ""; //togenerate first
                            lookUp.Active = true;
                            lookUp.FromToID = 0;
                            lookUp.Save();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (readerMapSrc != null)
                {
                    if (!readerMapSrc.IsClosed)
                    {
                        readerMapSrc.Close();
                    }
                    readerMapSrc = null;
                }
            }
            return standPreview;

        }
        /// <summary>
        /// Runs no query. It passes the column's ID, with DupingStandTypeID as DupingStandGroupID,
        /// to SaveDupingColumn and returns an empty preview.
        /// </summary>
        public override IVelvimexStandardizePreview PreviewDupingStandardizeColumn(IVelvimexSessionColumn column, string finalColName, int SourceID, int DupingStandTypeID)
        {
            IVelvimexStandardizePreview standPreview = new VelvimexStandardardizePreview();

            IVelvimexDeDupingStandardizeTypeFromTo lookUp = new VelvimexDeDupingStandardizeTypeFromTo();
            lookUp.ColumnID = column.ColumnID;
            lookUp.DupingStandGroupID = DupingStandTypeID;
            lookUp.SaveDupingColumn();

            return standPreview;

        }
        /// <summary>
        /// Runs caller-supplied SQL on its own OleDbConnection opened from SourceConn, not on a
        /// pooled connection. First-column values are added to the lookup in the same way as in the
        /// other Duping methods. Only nulls are skipped here; blank strings are inserted as well.
        /// </summary>
        public override IVelvimexStandardizePreview PreviewSSISDupingStandardizeColumn(string SourceConn, int DupingStandTypeID, string sqlStatement)
        {
            DbDataReader readerMapSrc = null;
            // The connection is created closed and is opened inside try, so the finally block can
            // close it on every path.
            OleDbConnection srcConn = new OleDbConnection(SourceConn);

            IVelvimexStandardizePreview standPreview = new VelvimexStandardardizePreview();
            string Provider = VelvimexRepository.Instance.GetProvider (SourceConn);
            string prePostScript = string.Empty;
            string sqlTempStatement = string.Empty;
            IDbCommand insertLookup = VelvimexConnectionPool.RepositoryConnection.CreateCommand();
            
            // The statement is run as given, with no template lookup or placeholder filling.
            sqlTempStatement = sqlStatement;

            DbCommand cmdSrc = srcConn.CreateCommand();
            cmdSrc.CommandType = CommandType.Text;
            cmdSrc.CommandText = sqlTempStatement;
            cmdSrc.CommandTimeout = 0;


            IVelvimexDeDupingStandardizeTypeFromTo lookUp = new VelvimexDeDupingStandardizeTypeFromTo();

            try
            {
                // Open has to come before ExecuteReader, because this connection does not come
                // from the pool.
                srcConn.Open();
                readerMapSrc = cmdSrc.ExecuteReader();
                while (readerMapSrc.Read())
                {
                    if (!readerMapSrc.IsDBNull(0))
                    {
                        long countResult = 0;
                        string WhereCondition = string.Empty;
                        string value = readerMapSrc.GetValue(0).ToString();
                        // Quotes are doubled for the lookup query's literal, as in the other
                        // Duping methods.
                        value = value.Replace("'", "''");

                        insertLookup.CommandText = "select count(FromValue) from VelvimexDupingStandFromToLookup  where DupingStandTypeID = " + DupingStandTypeID + "" +
                                                       " and FromValue = '" + value + "'";
                        // The existence check runs on the repository connection, while the reader
                        // stays open on the source connection.
                        countResult = Convert.ToInt64(insertLookup.ExecuteScalar());
                        if (countResult == 0)
                        {
                            lookUp.DupingStandTypeID = DupingStandTypeID;
                            lookUp.DupingStandGroupID = 0; //default
                            lookUp.FromValue = value;
                            lookUp.ToValue = ""; //togenerate first
                            lookUp.Active = true;
                            lookUp.FromToID = 0;
                            lookUp.Save();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (readerMapSrc != null)
                {
                    if (!readerMapSrc.IsClosed)
                    {
                        readerMapSrc.Close();
                    }
                    readerMapSrc = null;
                }
                // Closes the connection opened in the try block, including when an error occurred.
                srcConn.Close();
            }
            return standPreview;

        }
        /// <summary>
        /// Same flow as the view variant, but schema, table and database names come from the view
        /// column itself. finalColName still names the column that is selected.
        /// </summary>
        public override IVelvimexStandardizePreview PreviewDupingStandardizeViewColumn(IVelvimexSessionViewColumn column, string finalColName, int SourceID, int DupingStandTypeID)
        {
            DbDataReader readerMapSrc = null;
            DbConnection srcConn = null;
            DbConnection srcNativeConn = null;

            IVelvimexStandardizePreview standPreview = new VelvimexStandardardizePreview();
            string Provider = VelvimexConnection.GetSourceProvider();
            string prePostScript = string.Empty;
            string sqlStatement = string.Empty;
            string connection = VelvimexRepository.Instance.ConnectionType;

            IVelvimexSessionViewColumn scolumn = VelvimexRepository.Instance.Factory.CreateSessionViewColumn();

            string repositoryProvider = VelvimexRepository.ProviderName(VelvimexRepository.ReturnRepositoryConStr());
            srcConn = VelvimexConnectionPool.GetDbConnection(SourceID);
            if (repositoryProvider == "MSDAORA" || repositoryProvider == "OraOLEDB.Oracle.1" || repositoryProvider == "OraOLEDB.Oracle")
                srcNativeConn = VelvimexConnectionPool.GetNativeConnectionOracle(SourceID);
            else if (repositoryProvider == "SQLOLEDB" || repositoryProvider == "SQLOLEDB.1" || repositoryProvider == "SQLNCLI" || repositoryProvider == "SQLNCLI.1" || repositoryProvider == "SQLNCLI10.1")
                srcNativeConn = VelvimexConnectionPool.GetDbConnection(SourceID);
            else if (repositoryProvider == "DB2OLEDB" || repositoryProvider == "IBMDADB2" || repositoryProvider == "{IBM DB2 ODBC DRIVER}" || repositoryProvider == "IBMDADB2.1")
                srcNativeConn = VelvimexConnectionPool.GetNativeConnectionDB2(SourceID);
            else
                srcNativeConn = VelvimexConnectionPool.GetDbConnection(SourceID);

            // The provider is taken from the native connection string and then picks the
            // "DupingStandardize" template.
            Provider = VelvimexRepository.Instance.GetProvider(srcNativeConn.ConnectionString.ToString());

            IDbCommand insertLookup = VelvimexConnectionPool.RepositoryConnection.CreateCommand();
            sqlStatement = VelvimexRepository.GetSqlQuery("DupingStandardize", Provider, true);
            prePostScript = sqlStatement.Substring(0, sqlStatement.IndexOf('#'));
            sqlStatement = sqlStatement.Replace(prePostScript, "");

            if (sqlStatement.LastIndexOf('#') > 1)
                sqlStatement = sqlStatement.Substring(1, (sqlStatement.LastIndexOf('#') - 1));
            // Placeholders are filled only when text follows the first '#'; none of the names are
            // quoted.
            if (sqlStatement.Length > 0)
            {
                sqlStatement = sqlStatement.Replace("$schemaname", column.SchemaName.ToString());
                sqlStatement = sqlStatement.Replace("$tablename", column.TableName.ToString());
                sqlStatement = sqlStatement.Replace("$columnname", finalColName);
                sqlStatement = sqlStatement.Replace("$databasename", column.DatabaseName.ToString());
            }
            DbCommand cmdSrc = srcConn.CreateCommand();
            cmdSrc.CommandType = CommandType.Text;
            cmdSrc.CommandText = sqlStatement;
            cmdSrc.CommandTimeout = 0;


            IVelvimexDeDupingStandardizeTypeFromTo lookUp = new VelvimexDeDupingStandardizeTypeFromTo();

            try
            {
                readerMapSrc = cmdSrc.ExecuteReader();
                while (readerMapSrc.Read())
                {
                    // Null and whitespace-only values are skipped, and the rest are escaped and
                    // checked against the lookup before insert.
                    if (!readerMapSrc.IsDBNull(0) && readerMapSrc.GetValue(0).ToString().Trim() != "")
                    {
                        long countResult = 0;
                        string WhereCondition = string.Empty;
                        string value = readerMapSrc.GetValue(0).ToString();
                        value = value.Replace("'", "''");

                        insertLookup.CommandText = "select count(FromValue) from VelvimexDupingStandFromToLookup  where DupingStandTypeID = " + DupingStandTypeID + "" +
                                                       " and FromValue = '" + value + "'";
                        countResult = Convert.ToInt64(insertLookup.ExecuteScalar());
                        if (countResult == 0)
                        {
                            lookUp.DupingStandTypeID = DupingStandTypeID;
                            lookUp.DupingStandGroupID = 0; //default
                            lookUp.FromValue = value;
                            lookUp.ToValue = ""; //togenerate first
                            lookUp.Active = true;
                            lookUp.FromToID = 0;
                            lookUp.Save();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                if (readerMapSrc != null)
                {
                    if (!readerMapSrc.IsClosed)
                    {
                        readerMapSrc.Close();
                    }
                    readerMapSrc = null;
                }
            }
            return standPreview;

        }
    }
}
