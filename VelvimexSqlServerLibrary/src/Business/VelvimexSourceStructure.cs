/*
 * Builds an in-memory catalog of a configured source's schemas, tables, views and column names,
 * and separately lists schema and table names over a plain OLE DB connection. GetSourceStructure
 * reads the connection type and provider string from the VelvimexRepository singleton and fills
 * the stored "UserName" SQL template to list schemas. Unless on-demand loading is set, it then
 * fills each schema with tables and columns through GetSchema or the template-driven helpers. For
 * ORA it runs two more passes on fresh pooled connections, adding owners and objects granted
 * directly and through a role. Every helper cuts its stored template at '#' in the same way and
 * fills a DataSet through an OleDb or Odbc adapter chosen by provider name, while SourceTableName
 * and ColumnCount are written back to the repository as side effects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.Common;
using System.Data.OleDb;
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using TelraVia.Source.Business;
using TelraVia.Source.Business.Interfaces;
using System.Data;
using TelraVia.Utility;
using TelraVia.Business.Common;
using System.Windows;

namespace TelraVia.Business
{
    /// <summary>
    /// Declares no fields, so each call works only from its arguments, the repository singleton and
    /// the connection pool. GetSourceStructure, GetSourceSchemas and GetSourceTables override
    /// members of IVelvimexSourceStructure.
    /// </summary>
    public class VelvimexSourceStructure : IVelvimexSourceStructure
    {
        #region Class methods

        /// <summary>
        /// Returns one schema object per schema found for sourceID. Unless IsOnDemandCheck is set,
        /// each schema also carries its tables, views and column names; otherwise only the names
        /// are filled. Any exception is logged and rethrown, and no partial list is returned.
        /// </summary>
        public override List<IVelvimexSourceSchema> GetSourceStructure(int sourceID)
        {
            // All three passes append to this one list, so schemas found through Oracle grants end
            // up alongside those from the first query.
            List<IVelvimexSourceSchema> sourceschemalist = new List<IVelvimexSourceSchema>();
            try
            {
                // This connection is handed back to VelvimexConnectionPool.DestroyConnection in the
                // first finally block. The Oracle passes below therefore have to ask the pool for
                // a fresh one.
                DbConnection srcconnection = VelvimexConnectionPool.GetDbConnection(sourceID);
                // These values come from the repository singleton rather than from the source
                // record read below. sType picks every branch that follows, and sProviderStr is
                // the key for looking up SQL templates.
                string sType = TelraVia.Business.Common.VelvimexRepository.Instance.ConnectionType;
                string sProvider = TelraVia.Business.Common.VelvimexRepository.Instance.Provider;
                string sProviderStr = TelraVia.Business.Common.VelvimexRepository.InitializeProvider(TelraVia.Business.Common.VelvimexRepository.BrConnectionString(TelraVia.Business.Common.VelvimexRepository.Instance.ConnectionValue));
                string szTableName ;
                string szTableNameWC = string.Empty;
                string sDefaultSchema = string.Empty;                
                //Handle tab file
                if (sProviderStr == "{Microsoft Text Driver (*.txt")
                {
                    // Replaces a truncated text-driver provider string with the full driver name.
                    // That full name is the key later used to look up templates and to skip the
                    // views pass for text files.
                    sProviderStr = "Microsoft Text Driver (*.txt; *.csv)";
                }
                VelvimexSource source = new VelvimexSource();
                source.Read(sourceID);
                // The user ID taken from the connection string serves only the Teradata branches,
                // where it is treated as the database to list.
                string szTESourceID = GetUserID(source.ConnectionString.ToString());
                //added for Teradata
                IVelvimexSourceSchema asTempSchemaName = new VelvimexSourceSchema();
                string sSqlQuery = string.Empty;
                if (sType == "TERA")
                {
                    // The user ID is quoted into the literal with embedded quotes doubled, so a
                    // value such as O'Neil becomes 'O''Neil'.
                    sSqlQuery = "Select Count(*) from dbc.tables where databasename='" + szTESourceID.Replace("'", "''") + "'";
                    DbCommand TecmdSchemaCommand = srcconnection.CreateCommand();
                    TecmdSchemaCommand.CommandText = sSqlQuery;
                    TecmdSchemaCommand.CommandType = System.Data.CommandType.Text;
                    TecmdSchemaCommand.CommandTimeout = 0;
                    // The scalar goes through Convert.ToInt16, so a table count above 32767 makes
                    // it throw OverflowException. That exception reaches the outer catch.
                    Int32 lvalue = Convert.ToInt16(TecmdSchemaCommand.ExecuteScalar());

                    // The user's own database is listed as a schema only when it holds at least
                    // one table. The "UserName" query below may add further names.
                    if (lvalue > 0)
                    {
                        asTempSchemaName.Name = szTESourceID;
                        sourceschemalist.Add(asTempSchemaName);
                    }
                }
                szTableName = source.DatabaseName;
                DbCommand cmdSchemaCommand = srcconnection.CreateCommand();
                // Reloads the template XML before the lookup, so the query comes from whatever the
                // XML holds at the time of this call.
                TelraVia.Business.Common.VelvimexRepository.LoadXml(TelraVia.Business.Common.VelvimexRepository.ReadXML());
                // The template is expected in the form "user-query#rest#". It must contain a '#':
                // with none, IndexOf returns -1 and the Substring call below throws.
                string szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("UserName", sProviderStr, true);
                //usage of GetSqlQuery
                string szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                szQuery = szQuery.Replace(szQueryUser, "");
                // With "#abc#" the last '#' is at index 4, which is greater than 1, so
                // Substring(1, 3) keeps "abc". That part is not used again in this method.
                if (szQuery.LastIndexOf('#') > 1)
                {
                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                }
                // For Oracle the filter value is the source's database name in upper case, so
                // schemas are matched as Oracle stores unquoted names.
                if (sType == "ORA")
                {                   
                    if (szQueryUser.Length > 0)
                    {
                        szQueryUser = szQueryUser.Replace("$columnname", "USERNAME");
                        szQueryUser = szQueryUser.Replace("$wherecondition", source.DatabaseName.ToUpper());
                    }
                }
                if (sType == "DB2")
                {                                        
                    if (szQueryUser.Length > 0)
                    {
                        szQueryUser = szQueryUser.Replace("$columnname", "tabschema");
                    }
                    // If the source names a table pattern, it is stored in the repository and
                    // appended as a LIKE filter with quotes doubled. The append adds no space
                    // before the clause, so the template text must end in one.
                    szTableNameWC = source.GetSrcTableName(sourceID);
                    if (szTableNameWC != "")
                    {
                        // This write leaves SourceTableName in the shared repository, where it
                        // stays after this method returns.
                        TelraVia.Business.Common.VelvimexRepository.Instance.SourceTableName = szTableNameWC;
                        szQueryUser = szQueryUser + "Where tabname Like '" + TelraVia.Business.Common.VelvimexRepository.Instance.SourceTableName.Replace("'", "''") + "'";
                    }
                }
                if (sType == "TERA")
                {
                    if (szQueryUser.Length > 0)
                    {
                        // Teradata substitutes the user ID into $columnvalue without quote
                        // doubling, unlike the count query above.
                        szQueryUser = szQueryUser.Replace("$columnvalue", szTESourceID);
                    }
                }
                if (sType == "DB2.1")
                {                    
                    if (szQueryUser.Length > 0)
                    {
                        // DB2.1 filters schemas on CREATOR and, like DB2, appends a LIKE clause on
                        // Name when a table pattern is set.
                        szQueryUser = szQueryUser.Replace("$columnname", "CREATOR");
                    }
                    szTableNameWC = source.GetSrcTableName(sourceID);
                    if (szTableNameWC != "")
                    {
                        TelraVia.Business.Common.VelvimexRepository.Instance.SourceTableName = szTableNameWC;
                        szQueryUser = szQueryUser + "Where Name Like '" + TelraVia.Business.Common.VelvimexRepository.Instance.SourceTableName.Replace("'", "''") + "'";
                    }
                }
                if (sType == "AS400")
                {                    
                    if (szQueryUser.Length > 0)
                    {
                        szQueryUser = szQueryUser.Replace("$columnname", "TABLE_SCHEMA");
                        // The AS400 schema is picked in this order: the source's default
                        // collection, then the repository's AS400Schema, then the database name.
                        // Each choice is upper-cased before substitution.
                        sDefaultSchema = source.GetAS400DefaultCollection(sourceID);
                        if (sDefaultSchema.Length > 0)
                        {
                            szQueryUser = szQueryUser.Replace("$schemaname", sDefaultSchema.ToUpper());
                        }
                        else
                        {
                            if (TelraVia.Business.Common.VelvimexRepository.Instance.AS400Schema.Length > 0)
                            {
                                szQueryUser = szQueryUser.Replace("$schemaname", TelraVia.Business.Common.VelvimexRepository.Instance.AS400Schema.ToUpper());
                            }
                            else
                            {
                                szQueryUser = szQueryUser.Replace("$schemaname", source.DatabaseName.ToUpper());
                            }
                        }

                        // For AS400 the table filter is appended with AND and only when the
                        // template is non-empty. DB2 and DB2.1 append theirs regardless.
                        szTableNameWC = source.GetSrcTableName(sourceID);
                        if (szTableNameWC != "")
                        {
                            TelraVia.Business.Common.VelvimexRepository.Instance.SourceTableName = szTableNameWC;
                            szQueryUser = szQueryUser + "AND TABLE_NAME LIKE '" + TelraVia.Business.Common.VelvimexRepository.Instance.SourceTableName.Replace("'", "''") + "'";
                        }
                    }
                }
                if (sType == "SQL" || sType == "POST")
                {                    
                    if (szQueryUser.Length > 0)
                    {
                        // SQL and POST read the schema list through a SCHEMA_NAME column, which
                        // the row loop below reads back as NAME.
                        szQueryUser = szQueryUser.Replace("$columnname", "SCHEMA_NAME");
                    }
                }                
                if (sType == "NETE")
                {                    
                    if (szQueryUser.Length > 0)
                    {
                        // Netezza fills $owner with the literal OWNER rather than a value from the
                        // source.
                        szQueryUser = szQueryUser.Replace("$owner", "OWNER");
                    }
                }
                // Text file
                if (sType == "TXT")
                {
                    if (szQueryUser.Length > 0)
                    {
                        // The text file name comes from the connection string. It fills $tablename
                        // here and is reused later as the single table's name in the TXT pass.
                        szTableNameWC = TelraVia.Business.Common.VelvimexRepository.GetTextFileName(source.ConnectionString.ToString());
                        szQueryUser = szQueryUser.Replace("$tablename", szTableNameWC);
                    }
                }

                // The command runs on the pooled connection with no timeout, as do all other
                // commands here.
                cmdSchemaCommand.CommandText = szQueryUser;
                cmdSchemaCommand.CommandType = CommandType.Text;
                cmdSchemaCommand.CommandTimeout = 0;
                // Open the connection and execute the command.
                DbDataReader dr = null;
                DataTable dtTables = new DataTable();
                string[] arrname = null;
                string src = string.Empty;
                try
                {
                    // The reader stays open until the finally block below, so the GetSchema calls
                    // in the table pass run while it is still open.
                    dr = cmdSchemaCommand.ExecuteReader();
                    // Sized by the result's column count. For TXT each slot receives a column
                    // header below; for other types the array is not read.
                    arrname = new string[dr.FieldCount];
                    int iC = 0;
                    if (sType != "TXT")
                    {
                        // Each result row becomes one schema. The column read depends on the type,
                        // so each template must return a column with the matching name.
                        while (dr.Read())
                        {                            
                            IVelvimexSourceSchema schema = new VelvimexSourceSchema();
                            if (sType == "DB2")
                            {
                                schema.Name = dr.GetString(dr.GetOrdinal("tabschema"));
                            }
                            else if (sType == "DB2.1")
                            {
                                schema.Name = dr.GetString(dr.GetOrdinal("CREATOR"));
                            }
                            else if (sType == "AS400")
                            {
                                schema.Name = dr.GetString(dr.GetOrdinal("TABLE_SCHEMA"));
                            }
                            else
                            {
                                // Every other type, including ORA, SQL, POST, NETE and TERA,
                                // expects the template to alias its schema column as NAME.
                                schema.Name = dr.GetString(dr.GetOrdinal("NAME"));
                            }
                            sourceschemalist.Add(schema);
                        }
                    }
                    else if (sType == "TXT")
                    {
                        // For text files no rows are read. The header alone supplies the column
                        // names, and their count is published to the repository.
                        TelraVia.Business.Common.VelvimexRepository.Instance.ColumnCount = dr.FieldCount;
                        IVelvimexSourceSchema schema = new VelvimexSourceSchema();
                        // A text source always gets exactly one schema, "dbo". This is why the TXT
                        // table setup below runs only once.
                        schema.Name = "dbo";///default schema 'dbo'
                        sourceschemalist.Add(schema);
                        //Get the schema in the list
                        for (int i = 0; i < dr.FieldCount; i++)
                        {
                            String sSchemaName = dr.GetName(i).ToString();
                            if (sSchemaName != null)
                            {
                                // Slots are filled by position, so arrname[i] holds the name of
                                // result column i.
                                arrname[i] = sSchemaName;
                            }
                        }
                    }
                    // src is the data-provider namespace taken from the source's connection
                    // string, such as "System.Data.OleDb" or "System.Data.Odbc". It picks the call
                    // style for each catalog lookup.
                    src = TelraVia.Business.Common.VelvimexRepository.ProviderName(source.ConnectionString);
                    // When on-demand loading is set, the method returns bare schema names, and
                    // tables, columns and views are left empty.
                    if (!TelraVia.Business.Common.VelvimexRepository.Instance.IsOnDemandCheck)
                    {
                        // There are two steps in building the schema.
                        // Step 1 - Traverse schema names and add all tables within.
                        // Step 2 - Traverse all tables and add columns.
                        // Create the object structure
                        foreach (IVelvimexSourceSchema asSchema in sourceschemalist)
                        {
                            //Get the SourceSchema from VelvimexSourceStructure.
                            IVelvimexSourceSchema amsSchema = (IVelvimexSourceSchema)asSchema;

                            #region //for ORA
                            // Oracle tables come from the provider's schema collection. The
                            // restriction array lists catalog, owner, table name and, for other
                            // providers, table type.
                            if (sType == "ORA")
                            {
                                switch (src)
                                {
                                    case "System.Data.OleDb":
                                        // Only the OleDb restriction trims the owner name. Odbc
                                        // passes it unchanged.
                                        dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name.Trim(), null });
                                        break;
                                    case "System.Data.Odbc":
                                        dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null });
                                        break;
                                    default:
                                        // Other providers get a fourth restriction, "Table", so
                                        // only base tables are returned.
                                        dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null, "Table" });
                                        break;
                                }   
                            }
                            #endregion

                            #region //for DB2 & AS400 & DB2.1
                            if (sType == "DB2" || sType == "AS400" || sType == "DB2.1")
                            {
                                // For OleDb and Odbc the table list comes from the stored
                                // "TableName" template through a helper. The helper's first result
                                // table, if any, replaces dtTables.
                                DataSet dstables = new DataSet();                                
                                switch (src)
                                {
                                    case "System.Data.OleDb":
                                        if (sType == "DB2")
                                        {
                                            // Passes szTableNameWC, which is empty when the source
                                            // has no table pattern. The helper then matches every
                                            // table name.
                                            dstables = GetTablesDB2(srcconnection, szTableNameWC, amsSchema.Name.Trim(), src, sProviderStr);
                                            if (dstables.Tables.Count > 0)
                                                dtTables = dstables.Tables[0];
                                        }
                                        else if (sType == "DB2.1")
                                        {
                                            dstables = GetTablesDB21(srcconnection, szTableNameWC, amsSchema.Name.Trim(), src, sProviderStr);
                                            if (dstables.Tables.Count > 0)
                                                dtTables = dstables.Tables[0];
                                        }
                                        else
                                        {
                                            //AS400
                                            dstables = GetTablesAS400(srcconnection, szTableNameWC, amsSchema.Name, src, sProviderStr);
                                            if (dstables.Tables.Count > 0)
                                                dtTables = dstables.Tables[0];
                                        }
                                        break;
                                    case "System.Data.Odbc":
                                        if (sType == "DB2")
                                        {
                                            dstables = GetTablesDB2(srcconnection, szTableNameWC, amsSchema.Name.Trim(), src, sProviderStr);
                                            if (dstables.Tables.Count > 0)
                                                dtTables = dstables.Tables[0];
                                        }
                                        else if (sType == "DB2.1")
                                        {
                                            dstables = GetTablesDB21(srcconnection, szTableNameWC, amsSchema.Name.Trim(), src, sProviderStr);
                                            if (dstables.Tables.Count > 0)
                                                dtTables = dstables.Tables[0];
                                        }
                                        else
                                        {
                                            //AS400
                                            dstables = GetTablesAS400(srcconnection, szTableNameWC, amsSchema.Name, src, sProviderStr);
                                            if (dstables.Tables.Count > 0)
                                                dtTables = dstables.Tables[0];
                                        } 
                                        break;
                                    default:
                                        // For any other provider, DB2-family tables come from the
                                        // schema collection, restricted to base tables.
                                        dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null, "Table" });
                                        break;
                                }
                            }
                            #endregion

                            #region //for SQL
                            // SQL handles only the OleDb and Odbc providers. For any other
                            // provider dtTables is not reassigned in this pass.
                            if (sType == "SQL")
                            {
                                switch (src)
                                {
                                    case "System.Data.OleDb":
                                        dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name.Trim(), null });
                                        break;
                                    case "System.Data.Odbc":
                                        dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null });
                                        break;
                                }
                            }
                            #endregion

                            #region //for POST & NETE
                            // As when loading on demand, PostgreSQL lists a schema's tables and
                            // Netezza the database's, each through its "TableName" template.
                            if (sType == "POST")
                            {
                                DataSet dstables = GetTablesPost(srcconnection, amsSchema.Name.Trim(), src, sProviderStr);
                                if (dstables.Tables.Count > 0)
                                    dtTables = dstables.Tables[0];
                            }
                            if (sType == "NETE")
                            {
                                // The Netezza list is keyed by the source's database name, not by
                                // the schema, so each schema receives the same set of tables.
                                DataSet dstables = GetTablesNETE(srcconnection, source.DatabaseName, src, sProviderStr);
                                if (dstables.Tables.Count > 0)
                                    dtTables = dstables.Tables[0];
                            }
                            #endregion

                            #region //for TXT
                            if (sType == "TXT")
                            {
                                // The text source's one "table" is the file. A FileName column and
                                // a row holding the file name are added to the still-empty
                                // dtTables.
                                DataRow row = dtTables.NewRow();                              
                                DataColumn dc1 = new DataColumn();
                                // Adding a column named FileName a second time would throw
                                // DuplicateNameException. That cannot happen here because TXT has
                                // only the "dbo" schema.
                                dtTables.Columns.Add("FileName");
                                row["FileName"] = szTableNameWC;
                                dtTables.Rows.Add(row);;
                            }
                            #endregion

                            #region //for Tera
                             // Teradata lists tables only for the OleDb and Odbc providers, with a
                             // three-element restriction.
                             if (sType == "TERA")
                            {
                                switch (src)
                                {
                                    case "System.Data.OleDb":
                                        dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null });
                                        break;
                                    case "System.Data.Odbc":
                                        dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null });
                                        break;
                                }
                            }
                            #endregion
                            //foreach table in each ASSchema
                            foreach (DataRow drTable in dtTables.Rows)
                            {
                                // The new table is attached to the schema only at Tables.Add
                                // below, after its columns are filled.
                                IVelvimexSourceTable sourcetable = amsSchema.CreateSourceTable();
                                DataTable dtColumns = new DataTable();
                                if (sType != "TXT")
                                {
                                    // The catalog-query types put the table name in column 0.
                                    // GetSchema("Tables") puts it in column 2, which is
                                    // TABLE_NAME after catalog and schema.
                                    if (sType == "AS400" || sType == "DB2.1" || sType == "DB2" || sType == "POST" || sType == "NETE")
                                        sourcetable.Name = drTable.ItemArray[0].ToString();
                                    else
                                        sourcetable.Name = drTable.ItemArray[2].ToString();

                                    // From  the table, get the columns; PostgreSQL's come from its
                                    // "ColumnName" template, with the name in column 0.
                                    if (sType == "POST")
                                    {
                                        // PostgreSQL columns come from the "ColumnName" template.
                                        // For every other non-text type they come from
                                        // GetSchema("Columns"), whose rows hold COLUMN_NAME at
                                        // index 3.
                                        DataSet dscolumns = GetColumnsPost(srcconnection, amsSchema.Name.Trim(), sourcetable.Name, src, sProviderStr);
                                        if (dscolumns.Tables.Count > 0)
                                            dtColumns = dscolumns.Tables[0];
                                    }
                                    else
                                        dtColumns = srcconnection.GetSchema("Columns", new string[] { null, amsSchema.Name.Trim(), sourcetable.Name, null });
                                }
                                else if (sType == "TXT")
                                {
                                    // The single row built above holds the file name at index 0.
                                    sourcetable.Name = drTable.ItemArray[0].ToString();
                                    //Create DataTable here                                    
                                    dtColumns.Columns.Add("Columns");
                                    // One row is added per header slot. A slot left null gives a
                                    // row whose value stays DBNull, and DBNull.ToString() yields
                                    // "".
                                    for (int i = 0; i < arrname.Length; i++)
                                    { 
                                        DataRow row = dtColumns.NewRow();
                                        if (arrname[i] != null)
                                        {
                                            row["Columns"] = arrname[i].ToString();
                                        }
                                        dtColumns.Rows.Add(row);
                                    }
                                }
                                // Add columns to the sourcetable.
                                foreach (DataRow drColumn in dtColumns.Rows)
                                {
                                    IVelvimexSourceColumn column = sourcetable.CreateSourceColumn();
                                    if (sType != "TXT")
                                    {
                                        // POST rows from the column template hold the name at
                                        // index 0. Schema-collection rows hold it at index 3.
                                        column.Name = drColumn.ItemArray[sType == "POST" ? 0 : 3].ToString();
                                        sourcetable.Columns.Add(column);
                                    }
                                    else if (sType == "TXT")
                                    {
                                        // Skips the empty strings produced by null header slots,
                                        // so only named columns are added.
                                        if (drColumn.ItemArray[0].ToString() != "")
                                        {
                                            column.Name = drColumn.ItemArray[0].ToString();
                                            sourcetable.Columns.Add(column);
                                        }
                                    }                                    
                                }
                                amsSchema.Tables.Add(sourcetable);                                
                            }
                        }
                        //Get the ViewsList         
                        //Not to get View for Excel and Text file
                        if (src != "System.Data.OleDb")
                        {
                            // Views are skipped when the provider is OleDb or the driver is the
                            // text driver. Otherwise every listed schema is queried.
                            if (sProviderStr != "Microsoft Text Driver (*.txt; *.csv)")
                            {
                                foreach (IVelvimexSourceSchema asSchemaforview in sourceschemalist)
                                {
                                    IVelvimexSourceSchema amsSchemaForView = (IVelvimexSourceSchema)asSchemaforview;
                                    // Lists views by owner through the schema collection. The view
                                    // name is at index 2, and the view's columns come from the
                                    // Columns collection at index 3.
                                    DataTable dtViews = srcconnection.GetSchema("Views", new string[] { null, amsSchemaForView.Name.Trim(), null });
                                    foreach (DataRow drView in dtViews.Rows)
                                    {
                                        IVelvimexSourceView sourceview = amsSchemaForView.CreateSourceViewTable();
                                        sourceview.NameView = drView.ItemArray[2].ToString();
                                        // From  the View, get the columns.
                                        DataTable dtViewColumns = srcconnection.GetSchema("Columns", new string[] { null, amsSchemaForView.Name.Trim(), sourceview.NameView, null });
                                        // Add columns to the sourceview.
                                        foreach (DataRow drColumn in dtViewColumns.Rows)
                                        {
                                            IVelvimexSourceViewColumn column = sourceview.CreateSourceViewColumn();
                                            
                                            column.Name = drColumn.ItemArray[3].ToString();
                                            sourceview.Columns.Add(column);
                                        }
                                        amsSchemaForView.Views.Add(sourceview);
                                    }
                                }   
                            }                             
                        }
                        //End
                    }
                }
                catch (Exception ex)
                {
                    // Logs the error and rethrows it unchanged. The outer catch logs it again on
                    // the way out.
                    VelvimexLogger.LogError(ex);
                    throw;
                }
                finally
                {
                    // Closes the reader before the connection is released, since the connection
                    // cannot be reused while a reader is open on it.
                    if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                        dr = null;
                    }
                    // The connection is returned to the pool first and then closed. The local is
                    // nulled so the Oracle passes must fetch their own connection.
                    VelvimexConnectionPool.DestroyConnection(srcconnection);
                    srcconnection.Close();
                    srcconnection = null;
                }
            
                // The second Oracle pass adds objects the database user has been granted directly,
                // taken from the "UserPrivilege" template.
                if (sType == "ORA")
                {
                    try
                    {
                        // Repository values and the source record are read again, so this pass
                        // reflects their state at this moment.
                        srcconnection = VelvimexConnectionPool.GetDbConnection(sourceID);
                        sType = TelraVia.Business.Common.VelvimexRepository.Instance.ConnectionType;
                        sProvider = TelraVia.Business.Common.VelvimexRepository.Instance.Provider;
                        sProviderStr = TelraVia.Business.Common.VelvimexRepository.InitializeProvider(TelraVia.Business.Common.VelvimexRepository.BrConnectionString(TelraVia.Business.Common.VelvimexRepository.Instance.ConnectionValue));
                        source = new VelvimexSource();             
                        source.Read(sourceID);
                        src = TelraVia.Business.Common.VelvimexRepository.ProviderName(source.ConnectionString);
                        // Each result row carries the owner in column 0 and the table or view name
                        // in column 1.
                        DataSet dsusertable = GetOraclePrivileges(srcconnection, source.DatabaseName.ToString(), src, sProviderStr);
                        // The key upper-cases the owner but keeps the table name as given.
                        // ("scott","EMP") and ("SCOTT","EMP") count as one grant, while
                        // ("SCOTT","emp") is new.
                        HashSet<string> seenGrants = new HashSet<string>();
                        if (dsusertable.Tables.Count > 0)
                        {
                            for (int i = 0; i < dsusertable.Tables[0].Rows.Count; i++)
                            {
                                String sUserName = dsusertable.Tables[0].Rows[i][0].ToString();
                                String sTableName = dsusertable.Tables[0].Rows[i][1].ToString();
                                if (!seenGrants.Add(sUserName.ToUpper() + "\n" + sTableName))
                                    continue;
                                sSqlQuery = string.Empty;
                                // The "UserName" query is run once for each distinct granted owner and table, with the
                                // filter set to that owner in upper case. This adds the owner's
                                // schema if it is not listed yet.
                                cmdSchemaCommand = srcconnection.CreateCommand();
                                // The XML is reloaded and the "UserName" template is refilled for
                                // each grant, this time with the granted owner's name as the
                                // filter.
                                TelraVia.Business.Common.VelvimexRepository.LoadXml(TelraVia.Business.Common.VelvimexRepository.ReadXML());
                                szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("UserName", sProviderStr, true);
                                szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                                szQuery = szQuery.Replace(szQueryUser, "");
                                if (szQuery.LastIndexOf('#') > 1)
                                {
                                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                                }                                
                                    if (szQueryUser.Length > 0)
                                    {  
                                        szQueryUser = szQueryUser.Replace("$columnname", "USERNAME");
                                        szQueryUser = szQueryUser.Replace("$wherecondition", sUserName.ToUpper());
                                    }
                                cmdSchemaCommand.CommandText = szQueryUser;
                                cmdSchemaCommand.CommandType = CommandType.Text;
                                cmdSchemaCommand.CommandTimeout = 0;
                                // Open the connection and execute the command.                                
                                dr = null;
                                dtTables = new DataTable();
                                // A new reader is opened for each grant row. The variable dr then
                                // points at the latest one, and only that one is closed in the
                                // finally block.
                                dr = cmdSchemaCommand.ExecuteReader();
                                arrname = new string[dr.FieldCount];

                                if (sType != "TXT")
                                {
                                    while (dr.Read())
                                    {
                                        // The existing-name check compares case-sensitively, so
                                        // "SCOTT" and "scott" would both be kept.
                                        var bEnter = false;
                                        IVelvimexSourceSchema schema = new VelvimexSourceSchema();
                                        schema.Name = dr.GetString(dr.GetOrdinal("NAME"));
                                        foreach (IVelvimexSourceSchema asSchema in sourceschemalist)
                                        {
                                            //Get the SourceSchema from VelvimexSourceStructure.
                                            IVelvimexSourceSchema amsSchema = (IVelvimexSourceSchema)asSchema;
                                            if (amsSchema.Name == schema.Name)
                                                bEnter = true;
                                        }
                                        if (bEnter == false)
                                            sourceschemalist.Add(schema);                                        
                                    }
                                }
                                
                                if (!TelraVia.Business.Common.VelvimexRepository.Instance.IsOnDemandCheck)
                                {
                                    // There are two steps in building the schema.
                                    // Step 1 - Traverse schema names and add all tables within.
                                    // Step 2 - Traverse all tables and add columns.
                                    // Create the object structure
                                    foreach (IVelvimexSourceSchema asSchema in sourceschemalist)
                                    {
                                        //Get the SourceSchema from VelvimexSourceStructure.
                                        IVelvimexSourceSchema amsSchema = (IVelvimexSourceSchema)asSchema;
                                        // Tables are loaded only for a schema that is not the
                                        // source's own database and matches the grant's owner,
                                        // both compared in upper case.
                                        if (source.DatabaseName.ToUpper() != amsSchema.Name.ToUpper() && sUserName.ToUpper() == amsSchema.Name.ToUpper())
                                        {
                                            switch (src)
                                            {
                                                case "System.Data.OleDb":
                                                    dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name.Trim(), null });
                                                    break;
                                                case "System.Data.Odbc":
                                                    dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null });
                                                    break;
                                                default:
                                                    dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null, "Table" });
                                                    break;
                                            }
                                            //foreach table in each ASSchema
                                            foreach (DataRow drTable in dtTables.Rows)
                                            {
                                                // Only the table named in the current privilege row
                                                // is added, and only within the owning schema.
                                                if (sTableName == drTable.ItemArray[2].ToString())
                                                {
                                                    // Only the granted table's columns are read, through
                                                    // the Columns collection with the name at index 3.
                                                    IVelvimexSourceTable sourcetable = amsSchema.CreateSourceTable();
                                                    DataTable dtColumns = new DataTable();
                                                    sourcetable.Name = drTable.ItemArray[2].ToString();

                                                    // From  the table, get the columns.
                                                    dtColumns = srcconnection.GetSchema("Columns", new string[] { null, amsSchema.Name.Trim(), sourcetable.Name, null });
                                                    // Add columns to the sourcetable.
                                                    foreach (DataRow drColumn in dtColumns.Rows)
                                                    {
                                                        IVelvimexSourceColumn column = sourcetable.CreateSourceColumn();
                                                        column.Name = drColumn.ItemArray[3].ToString();
                                                        sourcetable.Columns.Add(column);
                                                    }
                                                    amsSchema.Tables.Add(sourcetable);
                                                }
                                            }
                                        }
                                        
                                    }
                                    //Get the ViewsList
                                            //Not to get View for Excel and Text file
                                            if (src != "System.Data.OleDb" )
                                            {
                                                // The view step runs once per grant row and walks
                                                // every schema, querying each schema's views again
                                                // on every pass.
                                                foreach (IVelvimexSourceSchema asSchemaforview in sourceschemalist)
                                                {
                                                    IVelvimexSourceSchema amsSchemaForView = (IVelvimexSourceSchema)asSchemaforview;
                                                    DataTable dtViews = srcconnection.GetSchema("Views", new string[] { null, amsSchemaForView.Name.Trim(), null });
                                                    foreach (DataRow drView in dtViews.Rows)
                                                    {
                                                        IVelvimexSourceView sourceview = amsSchemaForView.CreateSourceViewTable();
                                                        // A view object is created for every view, but only
                                                        // the granted one of the owning schema is filled in
                                                        // and attached.
                                                        if (sTableName == drView.ItemArray[2].ToString() && sUserName.ToUpper() == amsSchemaForView.Name.ToUpper())
                                                        {
                                                            sourceview.NameView = drView.ItemArray[2].ToString();
                                                            // From  the View, get the columns.
                                                            DataTable dtViewColumns = srcconnection.GetSchema("Columns", new string[] { null, amsSchemaForView.Name.Trim(), sourceview.NameView, null });
                                                            // Add columns to the sourceview.
                                                            foreach (DataRow drColumn in dtViewColumns.Rows)
                                                            {
                                                                IVelvimexSourceViewColumn column = sourceview.CreateSourceViewColumn();
                                                                column.Name = drColumn.ItemArray[3].ToString();
                                                                sourceview.Columns.Add(column);
                                                            }
                                                            amsSchemaForView.Views.Add(sourceview);
                                                        }
                                                    }
                                                }
                                            }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        VelvimexLogger.LogError(ex);
                        throw;
                    }
                    finally
                    {
                        // Releases the second pass's connection the same way the first pass did.
                        if (dr != null)
                        {
                            if (!dr.IsClosed)
                            {
                                dr.Close();
                            }
                            dr = null;
                        }
                        VelvimexConnectionPool.DestroyConnection(srcconnection);
                        srcconnection.Close();
                        srcconnection = null;
                    }
                }                
                // The third Oracle pass adds objects granted through a role. The role is read
                // first and then its privileges are listed.
                if (sType == "ORA")
                {
                    try
                    {
                        srcconnection = VelvimexConnectionPool.GetDbConnection(sourceID);
                        sType = TelraVia.Business.Common.VelvimexRepository.Instance.ConnectionType;
                        sProvider = TelraVia.Business.Common.VelvimexRepository.Instance.Provider;
                        // sProvider is overwritten with the provider string, so from here on it,
                        // not sProviderStr, is the template lookup key.
                        sProvider = TelraVia.Business.Common.VelvimexRepository.InitializeProvider(TelraVia.Business.Common.VelvimexRepository.BrConnectionString(TelraVia.Business.Common.VelvimexRepository.Instance.ConnectionValue));
                        source = new VelvimexSource();
                        source.Read(sourceID);
                        src = TelraVia.Business.Common.VelvimexRepository.ProviderName(source.ConnectionString);
                            String RoleName = string.Empty;
                            // The role comes from the "UserRole" template. If that returns no
                            // rows, RoleName stays empty.
                            DataSet dsRole = GetOracleRoleName(srcconnection, source.DatabaseName.ToString(), src, sProvider);
                            if (dsRole.Tables.Count > 0)
                            {
                                if (dsRole.Tables[0].Rows.Count > 0)
                                {
                                    // Only the first row's first column is used, so with several
                                    // roles only one is followed.
                                    RoleName = dsRole.Tables[0].Rows[0][0].ToString();
                                }
                            }

                        // The role name takes the place of the database name as the
                        // "UserPrivilege" filter value.
                        DataSet dsusertable = GetOraclePrivileges(srcconnection, RoleName, src, sProvider);
                        if (dsusertable.Tables.Count > 0)
                        {
                            for (int i = 0; i < dsusertable.Tables[0].Rows.Count; i++)
                            {
                                String sUserName = dsusertable.Tables[0].Rows[i][0].ToString();
                                String sTableName = dsusertable.Tables[0].Rows[i][1].ToString();
                                // Unlike the direct-grant pass, this loop keeps no set of seen
                                // grants, so a repeated owner and table is processed again.
                                sSqlQuery = string.Empty;
                                cmdSchemaCommand = srcconnection.CreateCommand();
                                TelraVia.Business.Common.VelvimexRepository.LoadXml(TelraVia.Business.Common.VelvimexRepository.ReadXML());
                                szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("UserName", sProvider, true);
                                szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                                szQuery = szQuery.Replace(szQueryUser, "");
                                if (szQuery.LastIndexOf('#') > 1)
                                {
                                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                                }
                                if (szQueryUser.Length > 0)
                                {
                                    szQueryUser = szQueryUser.Replace("$columnname", "USERNAME");
                                    szQueryUser = szQueryUser.Replace("$wherecondition", sUserName.ToUpper());
                                }
                                cmdSchemaCommand.CommandText = szQueryUser;
                                cmdSchemaCommand.CommandType = CommandType.Text;
                                cmdSchemaCommand.CommandTimeout = 0;
                                // Open the connection and execute the command.                                
                                dr = null;
                                dtTables = new DataTable();
                                dr = cmdSchemaCommand.ExecuteReader();
                                arrname = new string[dr.FieldCount];

                                if (sType != "TXT")
                                {
                                    while (dr.Read())
                                    {
                                        var bEnter = false;
                                        IVelvimexSourceSchema schema = new VelvimexSourceSchema();
                                        schema.Name = dr.GetString(dr.GetOrdinal("NAME"));
                                        foreach (IVelvimexSourceSchema asSchema in sourceschemalist)
                                        {
                                            //Get the SourceSchema from VelvimexSourceStructure.
                                            IVelvimexSourceSchema amsSchema = (IVelvimexSourceSchema)asSchema;
                                            if (amsSchema.Name == schema.Name)
                                                bEnter = true;
                                        }
                                        if (bEnter == false)
                                            sourceschemalist.Add(schema);
                                    }
                                }
                                if (!TelraVia.Business.Common.VelvimexRepository.Instance.IsOnDemandCheck)
                                {
                                    // There are two steps in building the schema.
                                    // Step 1 - Traverse schema names and add all tables within.
                                    // Step 2 - Traverse all tables and add columns.
                                    // Create the object structure
                                    foreach (IVelvimexSourceSchema asSchema in sourceschemalist)
                                    {
                                        //Get the SourceSchema from VelvimexSourceStructure.
                                        IVelvimexSourceSchema amsSchema = (IVelvimexSourceSchema)asSchema;
                                        // Here the owner value is compared as returned against the
                                        // upper-cased schema name, so only an owner already stored
                                        // in upper case matches.
                                        if (source.DatabaseName.ToUpper() != amsSchema.Name.ToUpper() && sUserName == amsSchema.Name.ToUpper())
                                        {
                                            switch (src)
                                            {
                                                case "System.Data.OleDb":
                                                    dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name.Trim(), null });
                                                    break;
                                                case "System.Data.Odbc":
                                                    dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null });
                                                    break;
                                                default:
                                                    dtTables = srcconnection.GetSchema("Tables", new string[] { null, amsSchema.Name, null, "Table" });
                                                    break;
                                            }
                                            //foreach table in each ASSchema
                                            foreach (DataRow drTable in dtTables.Rows)
                                            {
                                                if (sTableName == drTable.ItemArray[2].ToString())
                                                {
                                                    IVelvimexSourceTable sourcetable = amsSchema.CreateSourceTable();
                                                    DataTable dtColumns = new DataTable();
                                                    sourcetable.Name = drTable.ItemArray[2].ToString();

                                                    // From  the table, get the columns.
                                                    dtColumns = srcconnection.GetSchema("Columns", new string[] { null, amsSchema.Name.Trim(), sourcetable.Name, null });
                                                    // Add columns to the sourcetable.
                                                    foreach (DataRow drColumn in dtColumns.Rows)
                                                    {
                                                        IVelvimexSourceColumn column = sourcetable.CreateSourceColumn();
                                                        column.Name = drColumn.ItemArray[3].ToString();
                                                        sourcetable.Columns.Add(column);
                                                    }
                                                    amsSchema.Tables.Add(sourcetable);
                                                }
                                            }
                                        }

                                    }
                                    //Get the ViewsList
                                    //Not to get View for Excel and Text file
                                    if (src != "System.Data.OleDb")
                                    {
                                        foreach (IVelvimexSourceSchema asSchemaforview in sourceschemalist)
                                        {
                                            IVelvimexSourceSchema amsSchemaForView = (IVelvimexSourceSchema)asSchemaforview;
                                            DataTable dtViews = srcconnection.GetSchema("Views", new string[] { null, amsSchemaForView.Name.Trim(), null });
                                            foreach (DataRow drView in dtViews.Rows)
                                            {
                                                IVelvimexSourceView sourceview = amsSchemaForView.CreateSourceViewTable();
                                                // This view filter checks only the view name, so a
                                                // view with the granted name is attached in any
                                                // listed schema, not just the owner's.
                                                if (sTableName == drView.ItemArray[2].ToString())
                                                {
                                                    sourceview.NameView = drView.ItemArray[2].ToString();
                                                    // From  the View, get the columns.
                                                    DataTable dtViewColumns = srcconnection.GetSchema("Columns", new string[] { null, amsSchemaForView.Name.Trim(), sourceview.NameView, null });
                                                    // Add columns to the sourceview.
                                                    foreach (DataRow drColumn in dtViewColumns.Rows)
                                                    {
                                                        IVelvimexSourceViewColumn column = sourceview.CreateSourceViewColumn();
                                                        column.Name = drColumn.ItemArray[3].ToString();
                                                        sourceview.Columns.Add(column);
                                                    }
                                                    amsSchemaForView.Views.Add(sourceview);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        VelvimexLogger.LogError(ex);
                        throw;
                    }
                    finally
                    {
                        if (dr != null)
                        {
                            if (!dr.IsClosed)
                            {
                                dr.Close();
                            }
                            dr = null;
                        }
                        // Releases the third pass's connection.
                        VelvimexConnectionPool.DestroyConnection(srcconnection);
                        srcconnection.Close();
                        srcconnection = null;
                    }
                }               
            }
            catch (Exception ex)
            {
                // Catches anything from the setup and the Oracle passes, logs it and rethrows it.
                VelvimexLogger.LogError(ex);
                throw;
            }
            // Reached only when no pass threw.
            return sourceschemalist;
        }

        /// <summary>
        /// Fills a DataSet from the "TableName" template for the given provider string. $schemaname
        /// and $tablename are filled in. Only OleDb and Odbc run the query; any other provider name
        /// returns an empty DataSet.
        /// </summary>
        public DataSet GetTablesAS400(IDbConnection srcConnection, string tableName, string schemaName, string providername, string provider)
        {
            DataSet dsTables = new DataSet();
            try
            {
                // The template is chosen by the provider string, not by this method's name. This
                // body is the same as GetTablesDB2 and GetTablesDB21.
                string szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("TableName", provider, true);
                string szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                szQuery = szQuery.Replace(szQueryUser, "");
                if (szQuery.LastIndexOf('#') > 1)
                {
                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                }
                if (szQueryUser.Length > 0)
                {
                    szQueryUser = szQueryUser.Replace("$schemaname", schemaName);
                    // An empty table name becomes "%%". Assuming the template uses LIKE, this
                    // matches every table name.
                    if (tableName != "")
                        szQueryUser = szQueryUser.Replace("$tablename", tableName);
                    else
                    {
                        tableName = "%%";
                        szQueryUser = szQueryUser.Replace("$tablename", tableName);
                    }
                }
                switch (providername)
                {
                    case "System.Data.OleDb":
                        System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                        // The cast throws InvalidCastException if the connection is not an
                        // OleDbConnection. The adapter then opens and closes the connection only
                        // if it was closed.
                        oledbconn = (System.Data.OleDb.OleDbConnection)srcConnection;
                        System.Data.OleDb.OleDbDataAdapter oledbDA = new System.Data.OleDb.OleDbDataAdapter(szQueryUser, oledbconn);
                        System.Data.OleDb.OleDbCommandBuilder oledbCB = new System.Data.OleDb.OleDbCommandBuilder(oledbDA);
                        // Fill adds the query result as the DataSet's first table, which callers
                        // read as Tables[0].
                        oledbDA.Fill(dsTables);
                        break;
                    case "System.Data.Odbc":
                        System.Data.Odbc.OdbcConnection odbcconn = new System.Data.Odbc.OdbcConnection();
                        odbcconn = (System.Data.Odbc.OdbcConnection)srcConnection;
                        System.Data.Odbc.OdbcDataAdapter odbcDA = new System.Data.Odbc.OdbcDataAdapter(szQueryUser, odbcconn);
                        System.Data.Odbc.OdbcCommandBuilder odbcCB = new System.Data.Odbc.OdbcCommandBuilder(odbcDA);
                        odbcDA.Fill(dsTables);
                        break;
                    // Any other provider name runs no query, and callers see Tables.Count == 0.
                    default:
                        break;
                }
                return dsTables;
            }
            catch (System.Exception ex)
            {
                // Logs the error and rethrows it, so the caller's own handler also sees it.
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Same steps as GetTablesAS400: "TableName" template, schema and table placeholders with
        /// "%%" for no pattern, then an OleDb or Odbc fill.
        /// </summary>
        public DataSet GetTablesDB21(IDbConnection srcConnection, string tableName, string schemaName, string providername, string provider)
        {
            DataSet dsTables = new DataSet();
            try
            {
                string szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("TableName", provider, true);
                string szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                szQuery = szQuery.Replace(szQueryUser, "");
                if (szQuery.LastIndexOf('#') > 1)
                {
                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                }
                if (szQueryUser.Length > 0)
                {
                    szQueryUser = szQueryUser.Replace("$schemaname", schemaName);
                    if (tableName != "")
                        szQueryUser = szQueryUser.Replace("$tablename", tableName);
                    else
                    {
                        tableName = "%%";
                        szQueryUser = szQueryUser.Replace("$tablename", tableName);
                    }
                }
                switch (providername)
                {
                    case "System.Data.OleDb":
                        System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                        oledbconn = (System.Data.OleDb.OleDbConnection)srcConnection;
                        System.Data.OleDb.OleDbDataAdapter oledbDA = new System.Data.OleDb.OleDbDataAdapter(szQueryUser, oledbconn);
                        System.Data.OleDb.OleDbCommandBuilder oledbCB = new System.Data.OleDb.OleDbCommandBuilder(oledbDA);
                        oledbDA.Fill(dsTables);
                        break;
                    case "System.Data.Odbc":
                        System.Data.Odbc.OdbcConnection odbcconn = new System.Data.Odbc.OdbcConnection();
                        odbcconn = (System.Data.Odbc.OdbcConnection)srcConnection;
                        System.Data.Odbc.OdbcDataAdapter odbcDA = new System.Data.Odbc.OdbcDataAdapter(szQueryUser, odbcconn);
                        System.Data.Odbc.OdbcCommandBuilder odbcCB = new System.Data.Odbc.OdbcCommandBuilder(odbcDA);
                        odbcDA.Fill(dsTables);
                        break;
                    default:
                        break;
                }
                return dsTables;
            }
            catch (System.Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Same steps as GetTablesAS400. It exists as a separate entry point for the DB2 branch of
        /// GetSourceStructure.
        /// </summary>
        public DataSet GetTablesDB2(IDbConnection srcConnection, string tableName, string schemaName, string providername, string provider)
        {
            DataSet dsTables = new DataSet();
            try
            {
                string szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("TableName", provider, true);
                string szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                szQuery = szQuery.Replace(szQueryUser, "");
                if (szQuery.LastIndexOf('#') > 1)
                {
                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                }
                if (szQueryUser.Length > 0)
                {
                    szQueryUser = szQueryUser.Replace("$schemaname", schemaName);
                    if (tableName != "")
                        szQueryUser = szQueryUser.Replace("$tablename", tableName);
                    else
                    {
                        tableName = "%%";
                        szQueryUser = szQueryUser.Replace("$tablename", tableName);
                    }
                }
                switch (providername)
                {
                    case "System.Data.OleDb":
                        System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                        oledbconn = (System.Data.OleDb.OleDbConnection)srcConnection;
                        System.Data.OleDb.OleDbDataAdapter oledbDA = new System.Data.OleDb.OleDbDataAdapter(szQueryUser, oledbconn);
                        System.Data.OleDb.OleDbCommandBuilder oledbCB = new System.Data.OleDb.OleDbCommandBuilder(oledbDA);
                        oledbDA.Fill(dsTables);
                        break;
                    case "System.Data.Odbc":
                        System.Data.Odbc.OdbcConnection odbcconn = new System.Data.Odbc.OdbcConnection();
                        odbcconn = (System.Data.Odbc.OdbcConnection)srcConnection;
                        System.Data.Odbc.OdbcDataAdapter odbcDA = new System.Data.Odbc.OdbcDataAdapter(szQueryUser, odbcconn);
                        System.Data.Odbc.OdbcCommandBuilder odbcCB = new System.Data.Odbc.OdbcCommandBuilder(odbcDA);
                        odbcDA.Fill(dsTables);
                        break;
                    default:
                        break;
                }
                return dsTables;
            }
            catch (System.Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Lists a PostgreSQL schema's tables from the "TableName" template. Only $schemaname is
        /// filled in, and callers read the table name from column 0.
        /// </summary>
        public DataSet GetTablesPost(IDbConnection srcConnection, string schemaName, string providername, string provider)
        {
            DataSet dsTables = new DataSet();
            try
            {
                string szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("TableName", provider, true);
                string szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                szQuery = szQuery.Replace(szQueryUser, "");
                if (szQuery.LastIndexOf('#') > 1)
                {
                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                }
                if (szQueryUser.Length > 0)
                {
                    // The schema name is substituted as given, with no quoting or escaping applied
                    // here.
                    szQueryUser = szQueryUser.Replace("$schemaname", schemaName);
                }
                switch (providername)
                {
                    case "System.Data.OleDb":
                        System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                        oledbconn = (System.Data.OleDb.OleDbConnection)srcConnection;
                        System.Data.OleDb.OleDbDataAdapter oledbDA = new System.Data.OleDb.OleDbDataAdapter(szQueryUser, oledbconn);
                        System.Data.OleDb.OleDbCommandBuilder oledbCB = new System.Data.OleDb.OleDbCommandBuilder(oledbDA);
                        oledbDA.Fill(dsTables);
                        break;
                    case "System.Data.Odbc":
                        System.Data.Odbc.OdbcConnection odbcconn = new System.Data.Odbc.OdbcConnection();
                        odbcconn = (System.Data.Odbc.OdbcConnection)srcConnection;
                        System.Data.Odbc.OdbcDataAdapter odbcDA = new System.Data.Odbc.OdbcDataAdapter(szQueryUser, odbcconn);
                        System.Data.Odbc.OdbcCommandBuilder odbcCB = new System.Data.Odbc.OdbcCommandBuilder(odbcDA);
                        odbcDA.Fill(dsTables);
                        break;
                    default:
                        break;
                }
                return dsTables;
            }
            catch (System.Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Lists Netezza tables from the "TableName" template with $databasename filled in. The
        /// result does not depend on any schema.
        /// </summary>
        public DataSet GetTablesNETE(IDbConnection srcConnection, string DatabaseName, string providername, string provider)
        {
            DataSet dsTables = new DataSet();
            try
            {
                string szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("TableName", provider, true);
                string szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                szQuery = szQuery.Replace(szQueryUser, "");
                if (szQuery.LastIndexOf('#') > 1)
                {
                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                }
                if (szQueryUser.Length > 0)
                {
                    szQueryUser = szQueryUser.Replace("$databasename", DatabaseName);
                }
                switch (providername)
                {
                    case "System.Data.OleDb":
                        System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                        oledbconn = (System.Data.OleDb.OleDbConnection)srcConnection;
                        System.Data.OleDb.OleDbDataAdapter oledbDA = new System.Data.OleDb.OleDbDataAdapter(szQueryUser, oledbconn);
                        System.Data.OleDb.OleDbCommandBuilder oledbCB = new System.Data.OleDb.OleDbCommandBuilder(oledbDA);
                        oledbDA.Fill(dsTables);
                        break;
                    case "System.Data.Odbc":
                        System.Data.Odbc.OdbcConnection odbcconn = new System.Data.Odbc.OdbcConnection();
                        odbcconn = (System.Data.Odbc.OdbcConnection)srcConnection;
                        System.Data.Odbc.OdbcDataAdapter odbcDA = new System.Data.Odbc.OdbcDataAdapter(szQueryUser, odbcconn);
                        System.Data.Odbc.OdbcCommandBuilder odbcCB = new System.Data.Odbc.OdbcCommandBuilder(odbcDA);
                        odbcDA.Fill(dsTables);
                        break;
                    default:
                        break;
                }
                return dsTables;
            }
            catch (System.Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Lists a PostgreSQL table's columns from the "ColumnName" template. Callers take the
        /// column name from column 0 of each row.
        /// </summary>
        public DataSet GetColumnsPost(IDbConnection srcConnection, string schemaName, string tableName, string providername, string provider)
        {
            DataSet dsTables = new DataSet();
            try
            {
                string szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("ColumnName", provider, true);
                string szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                szQuery = szQuery.Replace(szQueryUser, "");
                if (szQuery.LastIndexOf('#') > 1)
                {
                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                }
                if (szQueryUser.Length > 0)
                {
                    // Both placeholders are replaced as given. A table name containing a quote
                    // goes into the SQL unchanged.
                    szQueryUser = szQueryUser.Replace("$schemaname", schemaName);
                    szQueryUser = szQueryUser.Replace("$tablename", tableName);
                }
                switch (providername)
                {
                    case "System.Data.OleDb":
                        System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                        oledbconn = (System.Data.OleDb.OleDbConnection)srcConnection;
                        System.Data.OleDb.OleDbDataAdapter oledbDA = new System.Data.OleDb.OleDbDataAdapter(szQueryUser, oledbconn);
                        System.Data.OleDb.OleDbCommandBuilder oledbCB = new System.Data.OleDb.OleDbCommandBuilder(oledbDA);
                        oledbDA.Fill(dsTables);
                        break;
                    case "System.Data.Odbc":
                        System.Data.Odbc.OdbcConnection odbcconn = new System.Data.Odbc.OdbcConnection();
                        odbcconn = (System.Data.Odbc.OdbcConnection)srcConnection;
                        System.Data.Odbc.OdbcDataAdapter odbcDA = new System.Data.Odbc.OdbcDataAdapter(szQueryUser, odbcconn);
                        System.Data.Odbc.OdbcCommandBuilder odbcCB = new System.Data.Odbc.OdbcCommandBuilder(odbcDA);
                        odbcDA.Fill(dsTables);
                        break;
                    default:
                        break;
                }
                return dsTables;
            }
            catch (System.Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Runs the "UserPrivilege" template with $columnname set to the upper-cased name passed
        /// in. GetSourceStructure passes either the database name or a role name.
        /// </summary>
        public static DataSet GetOraclePrivileges(IDbConnection srcConnection, string databaseName, string providername, string provider)
        {
            DataSet dsTables = new DataSet();
           
            try
            {
                string szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("UserPrivilege", provider, true);
                string szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                szQuery = szQuery.Replace(szQueryUser, "");
                if (szQuery.LastIndexOf('#') > 1)
                {
                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                }
                if (szQueryUser.Length > 0)
                {
                    // An empty role name is substituted as an empty string, so the query still
                    // runs with that value.
                    szQueryUser = szQueryUser.Replace("$columnname", databaseName.ToUpper());
                }
                switch (providername)
                {
                    case "System.Data.OleDb":
                        System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                        oledbconn = (System.Data.OleDb.OleDbConnection)srcConnection;
                        System.Data.OleDb.OleDbDataAdapter oledbDA = new System.Data.OleDb.OleDbDataAdapter(szQueryUser, oledbconn);
                        System.Data.OleDb.OleDbCommandBuilder oledbCB = new System.Data.OleDb.OleDbCommandBuilder(oledbDA);
                        oledbDA.Fill(dsTables);
                        break;
                    case "System.Data.Odbc":
                        System.Data.Odbc.OdbcConnection odbcconn = new System.Data.Odbc.OdbcConnection();
                        odbcconn = (System.Data.Odbc.OdbcConnection)srcConnection;
                        System.Data.Odbc.OdbcDataAdapter odbcDA = new System.Data.Odbc.OdbcDataAdapter(szQueryUser, odbcconn);
                        System.Data.Odbc.OdbcCommandBuilder odbcCB = new System.Data.Odbc.OdbcCommandBuilder(odbcDA);
                        odbcDA.Fill(dsTables);
                        break;
                    default:
                        break;
                }                
                return dsTables;
            }
            catch (System.Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Runs the "UserRole" template as stored, with no placeholder filled. The result therefore
        /// depends only on the template and the connection's user.
        /// </summary>
        public static DataSet GetOracleRoleName(IDbConnection srcConnection, string databaseName, string providername, string provider)
        {
            DataSet dsTables = new DataSet();

            try
            {
                string szQuery = TelraVia.Business.Common.VelvimexRepository.GetSqlQuery("UserRole", provider, true);
                string szQueryUser = szQuery.Substring(0, szQuery.IndexOf('#'));
                szQuery = szQuery.Replace(szQueryUser, "");
                if (szQuery.LastIndexOf('#') > 1)
                {
                    szQuery = szQuery.Substring(1, szQuery.LastIndexOf('#') - 1);
                }
                // The first column of the first row is taken as the role name by
                // GetSourceStructure.
                switch (providername)
                {
                    case "System.Data.OleDb":
                        System.Data.OleDb.OleDbConnection oledbconn = new System.Data.OleDb.OleDbConnection();
                        oledbconn = (System.Data.OleDb.OleDbConnection)srcConnection;
                        System.Data.OleDb.OleDbDataAdapter oledbDA = new System.Data.OleDb.OleDbDataAdapter(szQueryUser, oledbconn);
                        System.Data.OleDb.OleDbCommandBuilder oledbCB = new System.Data.OleDb.OleDbCommandBuilder(oledbDA);
                        oledbDA.Fill(dsTables);
                        break;
                    case "System.Data.Odbc":
                        System.Data.Odbc.OdbcConnection odbcconn = new System.Data.Odbc.OdbcConnection();
                        odbcconn = (System.Data.Odbc.OdbcConnection)srcConnection;
                        System.Data.Odbc.OdbcDataAdapter odbcDA = new System.Data.Odbc.OdbcDataAdapter(szQueryUser, odbcconn);
                        System.Data.Odbc.OdbcCommandBuilder odbcCB = new System.Data.Odbc.OdbcCommandBuilder(odbcDA);
                        odbcDA.Fill(dsTables);
                        break;
                    default:
                        break;
                }
                return dsTables;
            }
            catch (System.Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Lists schema names through a new OleDb connection built from the given string rather
        /// than a pooled one. The connection is closed before returning.
        /// </summary>
        public override List<String> GetSourceSchemas(string SrcConnStr, string DataBaseName)
        {
            var srcconnection = new OleDbConnection(SrcConnStr);
            OleDbDataReader dr = null;
            List<String> SourceSchemaList = new List<String>();
            String SchemaName = string.Empty;
            // The database name is bracket-quoted, so it cannot end the identifier early. The
            // query reads the SCHEMATA view of that database.
            var szquery = "SELECT DISTINCT SCHEMA_NAME AS NAME FROM " + QuoteDatabaseName(DataBaseName) + ".INFORMATION_SCHEMA.SCHEMATA";

            try
            {
                // Open the connection.
                srcconnection.Open();

                // Create the schema information command.
                OleDbCommand cmdSchemaCommand = srcconnection.CreateCommand();
                cmdSchemaCommand.CommandType = System.Data.CommandType.Text;
                cmdSchemaCommand.CommandText = szquery;
                cmdSchemaCommand.CommandTimeout = 0;
                // Call the query
                dr = cmdSchemaCommand.ExecuteReader();

                // Cycle through the Schema names in the results set and build up the object schema
                while (dr.Read())
                {
                    SchemaName = null;
                    // Reads the NAME alias from the query. A NULL value would make GetString
                    // throw.
                    SchemaName = dr.GetString(dr.GetOrdinal("NAME"));
                    SourceSchemaList.Add(SchemaName);
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }

                    dr = null;
                }

                // Close also runs when Open failed, and calling Close on a connection that is not
                // open raises no error.
                srcconnection.Close();
            }

            return SourceSchemaList;
        }

        /// <summary>
        /// Lists the table names in one schema of the given database, over a new OleDb connection
        /// that is closed before returning.
        /// </summary>
        public override List<String> GetSourceTables(string SrcConnStr, string DataBaseName, string SchemaName)
        {
            var srcconnection = new OleDbConnection(SrcConnStr);
            OleDbDataReader dr = null;
            List<String> SourceSchemaList = new List<String>();
            String SchemaName1 = string.Empty;
            // OleDb binds parameters by position, so the single '?' takes the one value added
            // below whatever its name.
            var szquery = "SELECT DISTINCT TABLE_NAME as TNAME FROM " + QuoteDatabaseName(DataBaseName) + ".INFORMATION_SCHEMA.TABLES where TABLE_SCHEMA = ?";

            try
            {
                // Open the connection.
                srcconnection.Open();

                // Create the schema information command.
                OleDbCommand cmdSchemaCommand = srcconnection.CreateCommand();
                cmdSchemaCommand.CommandType = System.Data.CommandType.Text;
                cmdSchemaCommand.CommandText = szquery;
                // A null schema is sent as DBNull. Since "= NULL" is never true in SQL, the list
                // then comes back empty.
                cmdSchemaCommand.Parameters.AddWithValue("@schema", (object)SchemaName ?? DBNull.Value);
                cmdSchemaCommand.CommandTimeout = 0;
                // Call the query
                dr = cmdSchemaCommand.ExecuteReader();

                // Cycle through the Schema names in the results set and build up the object schema
                while (dr.Read())
                {
                    SchemaName1 = null;
                    SchemaName1 = dr.GetString(dr.GetOrdinal("TNAME"));
                    SourceSchemaList.Add(SchemaName1);
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }

                    dr = null;
                }

                srcconnection.Close();
            }

            return SourceSchemaList;
        }

        /// <summary>
        /// Wraps the name in brackets and doubles each ']', so "my]db" becomes "[my]]db]". A null
        /// name gives "[]".
        /// </summary>
        private static string QuoteDatabaseName(string databaseName)
        {
            return "[" + (databaseName ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Get Source UserID
        /// </summary>
        /// <param name="ConnectionString"> Source connection string</param>
        /// <returns> return the corresponding UserName</returns>
        public static string GetUserID(string ConnectionString)
        {
            // Stays empty when no segment names a user.
            string UserName = string.Empty;
            try
            {
                // Splits into key=value segments on ';'. A ';' inside a quoted value would also
                // split it.
                string[] sSplitConnectionString = ConnectionString.Split(';');
                for (int i = 0; i <= sSplitConnectionString.Length - 1; i++)
                {
                    // Upper-cases each segment and looks for "USER ID" or "UID" anywhere in it.
                    // The last matching segment wins.
                    if (sSplitConnectionString[i].ToString().ToUpper().Contains("USER ID") || sSplitConnectionString[i].ToString().ToUpper().Contains("User ID") || sSplitConnectionString[i].ToString().ToUpper().Contains("UID"))
                    {
                        char[] charSeparators = new char[] { '=' };
                        string[] split = sSplitConnectionString[i].Split(charSeparators);
                        // Takes the text between the first and second '='. "User ID=scott" gives
                        // "scott" with no trimming, and a matching segment without '=' throws
                        // IndexOutOfRangeException.
                        UserName = split[1];
                    }
                }     
            }
            catch (Exception ex)
            {
                // Rethrows the caught exception to the caller without logging it.
                throw ex;
            }
            return UserName;
        }
        #endregion           
    }
}
