/*
 * Surveys the database metadata of a session source over one pooled DbConnection, building schema,
 * table, view and column info objects from the repository's factory and adding them to the
 * caller's survey. Survey drives the pass: it first loads the provider's type list into
 * _dataTypes, then for each session schema calls SurveySchema, then SurveyTable or SurveyView,
 * then SurveyColumn or SurveyViewColumn for each column, and GetKeyInformation for key types.
 * Every step branches on the shared ConnectionType code and the provider name, reading names from
 * GetSchema rows and reading sizes, row counts and key types from SQL built from profile templates
 * or inline text. FindMatchingDataType supplies a size from _dataTypes whenever a catalog query
 * gives none, so the type list must be loaded first. Progress is reported through action begin,
 * info and end events, and failures are rethrown to the caller.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Data.SqlClient;
using System.Data;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.Utility;
using TelraVia.Business.Interfaces;
using System.Data.Common;
using TelraVia.Base;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.OracleClient;
using TelraVia.Business.Common;




namespace TelraVia.Business
{
    /// <summary>
    /// 데이터베이스 메타데이터 조사 surveyor 클래스
    /// </summary>
    public class VelvimexSurveyor : IVelvimexSurveyor
    {
        /// <summary>
        /// Type list shared by the populate methods and FindMatchingDataType. It stays null until
        /// Survey fills it, and FindMatchingDataType enumerates it, so every column survey depends
        /// on Survey having run a populate method first. Each populate call assigns a new list
        /// rather than appending to the old one, so surveying twice with one instance does not pile
        /// up duplicate entries.
        /// </summary>
        private List<VelvimexDataTypeStruct> _dataTypes = null;

        /// <summary>
        /// 생성자
        /// </summary>
        internal VelvimexSurveyor() { }

        /// <summary>
        /// 세션 소스의 스키마, 테이블, 뷰, 컬럼 정보 조사
        /// </summary>
        /// <param name="sessionSurvey"></param>
        /// <param name="sessionSource"></param>
        /// <returns></returns>

        public override IVelvimexSessionSurvey Survey(IVelvimexSessionSurvey sessionSurvey, IVelvimexSessionSource sessionSource)
        {
            // Survey walks every schema of the session source in order: it loads the provider's
            // data types first, then surveys each schema's tables and then its views, adding the
            // results to sessionSurvey.SchemaInfoList.
            this.OnActionBegin(new VelvimexActionBeginEventArgs("Starting Survey"));

            List<IVelvimexTableInfo> tableInfoList = new List<IVelvimexTableInfo>();
            List<IVelvimexColumnInfo> columnInfoList = new List<IVelvimexColumnInfo>();

            List<IVelvimexViewInfo> viewInfoList = new List<IVelvimexViewInfo>();
            List<IVelvimexViewColumnInfo> viewColumnInfoList = new List<IVelvimexViewColumnInfo>();


            // The type code is read once here to choose the type-list loader. The loops below read
            // VelvimexRepository.Instance.ConnectionType again on every check, so the two agree
            // only while nothing changes that shared value during the pass.
            string ConnnectionType = VelvimexRepository.Instance.ConnectionType;

            // Exceptions from the pooled connection, from any GetSchema call or from any
            // per-column query all reach the catch below. Schema infos already added to
            // sessionSurvey.SchemaInfoList stay there, because the list belongs to the caller's
            // object, so a failed survey can leave it partly filled.
            try
            {
                

                // All later GetSchema calls and commands in this pass share this one connection,
                // and GetSchema and command execution need it open. Readers opened on it are
                // closed in finally blocks before the next command runs.
                DbConnection connection = VelvimexConnectionPool.GetDbConnection(sessionSource.SourceID);
                string constr1;
                // The data-type list must be filled before any column is surveyed, because
                // FindMatchingDataType reads it whenever a column size is not reported. Teradata
                // reached through ODBC gets an empty list, so its size fallbacks find no match and
                // give 0.
                if (VelvimexRepository.Instance.ConnectionType == "TERA")
                {
                    // The provider name of the stored connection value decides between the two
                    // TERA loaders. Only the exact text System.Data.Odbc selects the empty list.
                    constr1 = VelvimexRepository.ProviderName(VelvimexRepository.Instance._connectionvalue);
                    if (constr1 != "System.Data.Odbc")
                    {
                        PopulateDataTypes(connection);
                    }
                    else
                    {
                        this._dataTypes = new List<VelvimexDataTypeStruct>();
                    }
                }
              
                
                else if (ConnnectionType == "POST")
                {
                    PopulateDataTypes(connection);
                }
                else if (ConnnectionType == "NETE")
                {
                    // NETE reads its type list through the OLE DB Provider_Types rowset, so its
                    // connection must be an OleDbConnection.
                    PopulateDataTypesNETE(connection);
                }
                else
                {
                    // Every type other than TERA, POST and NETE, including types this class has no
                    // other branch for, loads its list from the standard DataTypes collection.
                    PopulateDataTypes(connection);
                }

                // Schemas are surveyed in the order the session lists them, and each yields
                // exactly one SchemaInfo, even one with no tables or views.
                foreach (IVelvimexSessionSchema sessionSchema in sessionSource.Schemas)
                {
                    // SurveySchema reads the shared ConnectionType and _viewtype from the
                    // repository, so those must be set before Survey is called.
                    IVelvimexSchemaInfo schemaInfo = this.SurveySchema(connection, sessionSchema);
                    // The name is trimmed so that padded names from the session give the same
                    // SchemaName that the schema lookups receive.
                    schemaInfo.SchemaName = sessionSchema.Name.Trim();
                    // The session IDs are copied onto the result so that each SchemaInfo can be
                    // traced to the session schema and source it came from.
                    schemaInfo.SchemaID = sessionSchema.SchemaID;
                    schemaInfo.SessionSourceID = sessionSchema.SessionSourceID;

                    // The schema info joins the survey before its tables are surveyed, so it is
                    // already in the list if a later table or column query throws.
                    sessionSurvey.SchemaInfoList.Add(schemaInfo);

                    //TABLE types collection

                    foreach (IVelvimexSessionTable sessionTable in sessionSchema.Tables)
                    {
                        // ViewType is stored on the shared repository instance, so later code in
                        // this pass sees the class of the most recent name. A table whose name is
                        // classed as "view" is skipped here and is surveyed only through the views
                        // loop.
                        VelvimexRepository.Instance.ViewType = VelvimexRepository.viewnameschematype(sessionTable.Name);

                        // Any class other than exactly "view", including null or an empty string,
                        // sends the name down the table path.
                        if (VelvimexRepository.Instance.ViewType != "view")
                        {
                            // SurveyTable also runs the row-count query, so Row_Count_Out is
                            // already set when the size product below is computed.
                            IVelvimexTableInfo tableInfo = this.SurveyTable(connection, sessionSchema, sessionTable);
                            // The table info is stored before its columns are surveyed, and the
                            // column loop then adds to the same object in place.
                            schemaInfo.TableInfoList.Add(tableInfo);

                            foreach (IVelvimexSessionColumn sessionColumn in sessionTable.Columns)
                            {
                                // Each column is surveyed one by one against the live connection,
                                // so a table with n columns costs at least n schema queries and n
                                // type queries.
                                IVelvimexColumnInfo columnInfo = this.SurveyColumn(connection, tableInfo, sessionColumn);

                                // Columns are appended in the session's order, not the database's.
                                // OrdinalPosition on each info keeps the database position.
                                tableInfo.ColumnInfoList.Add(columnInfo);
                                // RowSize is the sum of the surveyed column sizes. A column whose
                                // size could not be found adds 0.
                                tableInfo.RowSize += columnInfo.ColumnSize;
                            }

                            // TableSize is the estimated row width times the row count. For
                            // example, columns of 10 and 4 give a RowSize of 14, and 1,000 rows
                            // give a TableSize of 14,000.
                            tableInfo.TableSize = tableInfo.RowSize * tableInfo.Row_Count_Out;
                            
                            // DB2 and DB2.1 tables get no key lookup here, and their KeyType
                            // values stay as the factory created them.
                            if (VelvimexRepository.Instance.ConnectionType == "DB2" || (VelvimexRepository.Instance.ConnectionType == "DB2.1"))
                            {
                            }
                            else
                            {
                                //Call get keys
                                if (VelvimexRepository.Instance.ConnectionType == "TXT")
                                {
                                    // Text files have no key metadata to query. The continue skips
                                    // only the key lookup, and the column and size data collected
                                    // above are already stored.
                                    continue;
                                }
                                else if (VelvimexRepository.Instance.ConnectionType == "AS400")
                                {
                                    // AS400 also skips the key lookup. Its table is already in
                                    // TableInfoList at this point.
                                    continue;

                                }
                                // GetKeyInformation sets KeyType on the same column objects and
                                // returns the same list, so this assignment keeps the reference
                                // unchanged.
                                tableInfo.ColumnInfoList = this.GetKeyInformation(connection, tableInfo);
                            }
                        }
                    }
                   
                    // one of the table type object

                   if (schemaInfo.TableInfoList.Count > 0)
                    {
                        // The schema takes its catalog from the first surveyed table. If the
                        // schema has no tables, CatalogName keeps whatever the factory gave it.
                        IVelvimexTableInfo tableInfo = (IVelvimexTableInfo)schemaInfo.TableInfoList[0];
                        schemaInfo.CatalogName = tableInfo.CatalogName;
                        schemaInfo.DatabaseName = tableInfo.CatalogName;
                    }

                    // views
                    foreach (IVelvimexSessionView sessionview in sessionSchema.Views)
                    {
                        // Only names classed as "view" are surveyed here, the mirror of the table
                        // loop, so one name is never surveyed both as a table and as a view.
                        VelvimexRepository.Instance.ViewType = VelvimexRepository.viewnameschematype(sessionview.Name);

                        if (VelvimexRepository.Instance.ViewType == "view")
                        {
                           

                            // SurveyView returns an info object even when its lookup finds no
                            // single match. Such a view keeps factory values for its names and row
                            // count, and it is still added to the list.
                            IVelvimexViewInfo viewInfo = this.SurveyView(connection, sessionSchema, sessionview);
                            schemaInfo.ViewInfoList.Add(viewInfo);

                            // View columns go through SurveyViewColumn, which has no text-file
                            // branch, unlike SurveyColumn for tables.
                            foreach (IVelvimexSessionViewColumn sessionColumn in sessionview.Columns)
                            {
                                IVelvimexViewColumnInfo columnInfo = this.SurveyViewColumn(connection, viewInfo, sessionColumn);

                                viewInfo.ViewColumnInfoList.Add(columnInfo);
                                viewInfo.RowSize += columnInfo.ColumnSize;
                            }

                            // This is the same estimate as for tables: the summed column sizes
                            // times the view's row count.
                            viewInfo.ViewSize = viewInfo.RowSize * viewInfo.Row_Count_Out;

                            if (VelvimexRepository.Instance.ConnectionType == "DB2" || (VelvimexRepository.Instance.ConnectionType == "DB2.1"))
                            {
                            }
                            else
                            {
                                //Call get keys
                                if (VelvimexRepository.Instance.ConnectionType == "TXT")
                                {
                                    // As in the table loop, this continue moves on to the next
                                    // view after its columns and ViewSize are stored. Only the key
                                    // lookup is skipped for TXT and AS400.
                                    continue;
                                }
                                else if (VelvimexRepository.Instance.ConnectionType == "AS400")
                                {
                                    continue;

                                }
                                // Key lookup runs for views too. On Oracle and SQL Server the
                                // constraint views usually return no rows for a view name, so most
                                // view columns keep their default KeyType.
                                viewInfo.ViewColumnInfoList = this.GetKeyInformation(connection, viewInfo);
                            }
                        }
                    }

                    if (schemaInfo.ViewInfoList.Count > 0)
                    {
                        // When the schema has views, the first view's catalog overwrites the one
                        // taken from the tables.
                        IVelvimexViewInfo viewInfo = (IVelvimexViewInfo)schemaInfo.ViewInfoList[0];
                        schemaInfo.CatalogName = viewInfo.CatalogName;
                        schemaInfo.DatabaseName = viewInfo.CatalogName;
                    }
                }


                // The connection is closed only when every schema finishes. If an exception is
                // thrown, it is rethrown without reaching this line.
                connection.Close();
                // Setting the local to null has no effect on the connection object itself. Only
                // the Close call above acts on it.
                connection = null;

                // ActionEnd is raised only on success. A failure goes to the catch without it, so
                // listeners then see the opening ActionBegin with no matching end.
                this.OnActionEnd(new VelvimexActionEndEventArgs(""));
            }
            catch (Exception ex)
            {
                // Only the message text is written here. The whole exception, with its type and
                // any inner exceptions, continues to the caller through the rethrow.
                Console.WriteLine(ex.Message);
                // A bare throw keeps the original stack trace after the message is written to the
                // console.
                throw;
            }

            // The same sessionSurvey instance passed in is returned, now with one SchemaInfo added
            // per session schema.
            return sessionSurvey;

        }

        /// <summary>
        /// 해당스키마 정보조사
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="schema"></param>
        /// <returns></returns>
        private IVelvimexSchemaInfo SurveySchema(DbConnection connection, IVelvimexSessionSchema schema)
        {
            // Like every survey method, this one reads the type code and the factory from the
            // repository singleton on each call instead of receiving them as arguments.
            string ConnnectionType = VelvimexRepository.Instance.ConnectionType;
            IVelvimexFactory factory = VelvimexRepository.Instance.Factory;
            // The factory supplies a fresh object whose defaults remain for any field not set
            // here. This method fills only TableCount, and Survey sets the names and IDs after it
            // returns.
            IVelvimexSchemaInfo schemaInfo = factory.CreateSchemaInfo();
            DataTable schemaTable = null;

            // constr1 chooses the restriction layout, because OLE DB, ODBC and other providers
            // expect restriction arrays of different sizes for the same collection.
            string constr1 = VelvimexRepository.ProviderName(VelvimexRepository.Instance._connectionvalue);
            // _viewtype comes from the repository and is not the ViewType set in Survey, so this
            // branch depends on state set before the survey starts.
            if (VelvimexRepository.Instance._viewtype == "view")
            {
                    // The bare catch below takes any exception from the Views lookup, not only one
                    // for an unsupported collection, so any failure there leads on to a Tables
                    // query.
                    try
                    {

                        // Providers that do not support the "Views" collection throw here, and the
                        // catch falls back to the "Tables" collection, so the count may then
                        // include both tables and views.
                        schemaTable = connection.GetSchema("Views", new string[3] { null, schema.Name.Trim(), null });
                    }

                catch
                {
                    // The fallback switch follows the non-view switch further down, except that
                    // its default case does not trim the schema name and its OLE DB case has no
                    // AS400 variant.
                    switch (constr1)
                    {

                        case "System.Data.OleDb":
                            // Here OLE DB passes four restrictions with a null type, so objects of
                            // every type the provider lists under Tables are counted.
                            schemaTable = connection.GetSchema("Tables", new string[4] { null, schema.Name.Trim(), null, null });
                            break;

                        case "System.Data.Odbc":
                            // DataSource is compared with the literal TEXT. Any other data source
                            // name runs the ODBC Tables query.
                            if (connection.DataSource != "TEXT")
                            {
                                schemaTable = connection.GetSchema("Tables", new string[3] { null, schema.Name.Trim(), null });
                            }
                            // A text-file ODBC source has no schemas, so a single synthetic row
                            // stands in for the one file. Its TableCount is therefore always 1.
                            if (connection.DataSource == "TEXT")
                            {
                                schemaTable = new DataTable();
                                schemaTable.Columns.Add("TableCount");
                                DataRow dr1 = schemaTable.NewRow();
                                // The row holds no value. Only the row count is read afterwards.
                                schemaTable.Rows.Add(dr1);
                            }
                            break;
                        default:
                            // In this fallback the default provider passes the schema name without
                            // Trim, unlike the other branches.
                            schemaTable = connection.GetSchema("Tables", new string[4] { null, schema.Name, null, "TABLE" });
                            break;
                    }
                }
            }
            else
            {

                
                // When _viewtype is not "view", the Tables collection is queried directly and no
                // fallback is tried, so an error here goes straight to Survey's catch.
                switch (constr1)
                {

                    case "System.Data.OleDb":
                        if (ConnnectionType == "AS400")
                        {
                            // AS400 through OLE DB asks for every table without a schema
                            // restriction, so TableCount covers all schemas the connection can
                            // see.
                            schemaTable = connection.GetSchema("Tables");
                        }
                        else
                        {
                            // Other OLE DB sources pass the trimmed schema name and a null type,
                            // so the count covers every object type the provider lists for that
                            // schema.
                            schemaTable = connection.GetSchema("Tables", new string[4] { null, schema.Name.Trim(), null, null });
                        }
                        break;

                    case "System.Data.Odbc":
                        if (connection.DataSource != "TEXT")
                        {
                            schemaTable = connection.GetSchema("Tables", new string[3] { null, schema.Name.Trim(), null });
                        }
                        if (connection.DataSource == "TEXT")
                        {
                            // This synthetic table is named Tables, unlike the unnamed one in the
                            // fallback branch. Only its single row matters.
                            schemaTable = new DataTable("Tables");
                            schemaTable.Columns.Add("TableCount");
                            DataRow dr1 = schemaTable.NewRow();
                            schemaTable.Rows.Add(dr1);
                        }
                        break;
                    default:
                        // The fourth restriction "TABLE" keeps views and system tables out of the
                        // count on providers that honour the table-type restriction.
                        schemaTable = connection.GetSchema("Tables", new string[4] { null, schema.Name.Trim(), null, "TABLE" });
                        break;
                }
            }

            // An empty result leaves TableCount at the factory default rather than setting it to
            // 0.
            if (schemaTable.Rows.Count > 0)
            {
                DataRow datarow = schemaTable.Rows[0];
                if (datarow != null)
                {
                    // TableCount is the number of metadata rows, one for each listed object. For
                    // example, an OLE DB schema holding 3 tables and 2 views, queried with a null
                    // type, gives 5, while the TABLE restriction of the default branch gives 3 on
                    // a provider that honours it.
                    schemaInfo.TableCount = schemaTable.Rows.Count;
                }
            }

            // The info is returned without being attached anywhere. Survey names it and adds it to
            // the survey.
            return schemaInfo;
        }

        /// <summary>
        /// 테이블 정보조사
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="schema"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        private IVelvimexTableInfo SurveyTable(DbConnection connection, IVelvimexSessionSchema schema, IVelvimexSessionTable table)
        { 
            string ConnnectionType = VelvimexRepository.Instance.ConnectionType;
            IVelvimexFactory factory = VelvimexRepository.Instance.Factory;
            // A fresh info is created for each call. Only the fields set in the matching provider
            // and type branch below move off their factory defaults.
            IVelvimexTableInfo tableInfo = factory.CreateTableInfo();
            DataTable schemaTable = null;

            string constr1 = VelvimexRepository.ProviderName(VelvimexRepository.Instance._connectionvalue);
                // The switch builds a metadata table for exactly this table name. The cases differ
                // in restriction layout, and ODBC text sources get a synthetic row instead of a
                // query.
                switch (constr1)
                {

                    case "System.Data.OleDb":
                        if (ConnnectionType == "AS400")
                        {
                            // AS400 restricts the lookup to type "TABLE". Other OLE DB sources
                            // pass null and may also match a view of the same name.
                            schemaTable = connection.GetSchema("Tables", new string[4] { null, schema.Name.Trim(), table.Name, "TABLE" });
                        }
                        else
                        {
                            schemaTable = connection.GetSchema("Tables", new string[4] { null, schema.Name.Trim(), table.Name, null });
                        }
                        break;

                    case "System.Data.Odbc":
                        if (connection.DataSource != "TEXT")
                        {
                            // ODBC's "Tables" collection takes three restrictions (catalog,
                            // schema, table). Passing four would raise an error.
                            schemaTable = connection.GetSchema("Tables", new string[3] { null, schema.Name.Trim(), table.Name });
                        }
                        if (connection.DataSource == "TEXT")
                        {
                            // A text-file source gets a synthetic metadata row whose database,
                            // catalog and table names are all the text file name, with schema
                            // "dbo". Its column names are the ones the ODBC branch below reads.
                            schemaTable = new DataTable();
                            schemaTable.Columns.Add("DatabaseName");
                            schemaTable.Columns.Add("CatalogName");
                            schemaTable.Columns.Add("SchemaName");
                            schemaTable.Columns.Add("TABLE_NAME");
                            schemaTable.Columns.Add("TABLE_TYPE");
                            schemaTable.Columns.Add("REMARKS");
                            DataRow dr1 = schemaTable.NewRow();
                            // The file name from the repository fills the database, catalog and
                            // table names, so the Columns and count steps later have a table name
                            // to use.
                            dr1["DatabaseName"] = VelvimexRepository.Instance.StrTextFileName;
                            dr1["CatalogName"] = VelvimexRepository.Instance.StrTextFileName;
                            dr1["SchemaName"] = "dbo";
                            dr1["TABLE_NAME"] = VelvimexRepository.Instance.StrTextFileName;
                            dr1["TABLE_TYPE"] = "TextFile";
                            dr1["REMARKS"] = "";
                            schemaTable.Rows.Add(dr1);
                        }
                        break;
                    default:
                        // Providers other than OLE DB and ODBC ask for type TABLE only, so a view
                        // with this name is left out wherever the provider honours the type
                        // restriction.
                        schemaTable = connection.GetSchema("Tables", new string[4] { null, schema.Name.Trim(), table.Name, "TABLE" });
                        break;
                }
            

            // Exactly one row is required. Zero rows, or several matches from a pattern or
            // case-insensitive name, leave TableName empty and skip the row count entirely.
            if (schemaTable.Rows.Count == 1)
            {
                DataRow datarow = schemaTable.Rows[0];
                if (datarow != null)
                {
                    // Metadata column names differ by provider. OLE DB rows carry TABLE_SCHEMA and
                    // TABLE_CATALOG, while ODBC rows carry TABLE_SCHEM, TABLE_CAT or TABLE_OWNER,
                    // so the two blocks below read different columns.
                    if (constr1 == "System.Data.OleDb")
                    {
                        if (ConnnectionType == "ORA")
                        {
                            // Oracle has no catalog level, so the owner (TABLE_SCHEMA) serves as
                            // both catalog and database name.
                            tableInfo.CatalogName = datarow["TABLE_SCHEMA"].ToString();
                            tableInfo.DatabaseName = datarow["TABLE_SCHEMA"].ToString();
                        }
                        // TERA through OLE DB also copies TABLE_SCHEMA into both the catalog name
                        // and the database name.
                        if (ConnnectionType == "TERA")
                        {
                            tableInfo.CatalogName = datarow["TABLE_SCHEMA"].ToString();
                            tableInfo.DatabaseName = datarow["TABLE_SCHEMA"].ToString();
                        }
                        // DB2 fills the catalog from TABLE_CATALOG.
                        if (ConnnectionType == "DB2" || (ConnnectionType == "DB2.1"))
                        {
                            tableInfo.CatalogName = datarow["TABLE_CATALOG"].ToString();
                            tableInfo.DatabaseName = datarow["TABLE_CATALOG"].ToString();
                        }
                        // AS400 uses the same TABLE_SCHEMA mapping as ORA and TERA.
                        if (ConnnectionType == "AS400")
                        {
                            tableInfo.CatalogName = datarow["TABLE_SCHEMA"].ToString();
                            tableInfo.DatabaseName = datarow["TABLE_SCHEMA"].ToString();
                        }
                        // For SQL and POST, TABLE_CATALOG fills both fields, so the database name
                        // equals the catalog.
                        if ((ConnnectionType =="SQL") || (ConnnectionType == "POST"))
                        {
                            tableInfo.CatalogName = datarow["TABLE_CATALOG"].ToString();
                            tableInfo.DatabaseName = datarow["TABLE_CATALOG"].ToString();
                        }

                        // POST and NETE take the schema from the session rather than from the
                        // provider row, so later lookups use the exact name the user chose.
                        if (ConnnectionType == "POST")
                        {
                            tableInfo.SchemaName = schema.Name.ToString();
                        }
                        else if (ConnnectionType == "NETE")
                        {
                            // NETE is not part of the SQL and POST test above, so its catalog and
                            // database are set here from TABLE_CATALOG, together with the session
                            // schema.
                            tableInfo.CatalogName = datarow["TABLE_CATALOG"].ToString();
                            tableInfo.DatabaseName = datarow["TABLE_CATALOG"].ToString();
                            tableInfo.SchemaName = schema.Name.ToString();
                        }
                        else
                        {
                            // All other OLE DB types, including ORA, TERA, DB2 and AS400, take the
                            // schema from the provider row, so its spelling is the provider's.
                            tableInfo.SchemaName = datarow["TABLE_SCHEMA"].ToString();
                        }

                       
                            // TableName comes from the provider row. The Columns lookup and the
                            // count query later in this method use this value, not the session's
                            // table name.
                            tableInfo.TableName = datarow["TABLE_NAME"].ToString();
                            tableInfo.TableType = datarow["TABLE_TYPE"].ToString();
                            // The OLE DB Tables rowset names its comment column DESCRIPTION, while
                            // ODBC names it REMARKS.
                            tableInfo.Description = datarow["DESCRIPTION"].ToString();
                     }

                    
                    // Within ODBC, only ORA, DB2, DB2.1, SQL, TXT and TERA map names. Any other
                    // type keeps the factory's catalog, schema and database values, but it still
                    // gets the name, type and remarks below.
                    if (constr1 == "System.Data.Odbc")
                    {
                        if (ConnnectionType == "ORA")
                        {
                            // Oracle's ODBC driver reports the owner in TABLE_OWNER, which is used
                            // for catalog, schema and database alike.
                            tableInfo.CatalogName = datarow["TABLE_OWNER"].ToString();
                            tableInfo.SchemaName = datarow["TABLE_OWNER"].ToString();
                            tableInfo.DatabaseName = datarow["TABLE_OWNER"].ToString();
                        }
                        if (ConnnectionType == "DB2" || (ConnnectionType == "DB2.1"))
                        {
                            // DB2 through ODBC has no usable catalog column here, so the database
                            // name comes from the session schema's parent.
                            tableInfo.CatalogName = schema.Parent.DatabaseName;
                            tableInfo.SchemaName = datarow["TABLE_SCHEM"].ToString();
                            tableInfo.DatabaseName = schema.Parent.DatabaseName;
                        }
                        // SQL through ODBC uses the ODBC column names TABLE_CAT and TABLE_SCHEM.
                        if (ConnnectionType == "SQL")
                        {
                            tableInfo.CatalogName = datarow["TABLE_CAT"].ToString();
                            tableInfo.SchemaName = datarow["TABLE_SCHEM"].ToString();
                            tableInfo.DatabaseName = datarow["TABLE_CAT"].ToString();
                        }
                        // TXT reads the column names created in the synthetic row, which exist
                        // only in that table.
                        if (ConnnectionType == "TXT")
                        {
                            tableInfo.CatalogName = datarow["CatalogName"].ToString();
                            tableInfo.SchemaName = datarow["SchemaName"].ToString();
                            tableInfo.DatabaseName = datarow["DatabaseName"].ToString();
                        }
                        // TERA through ODBC uses TABLE_SCHEM for all three names.
                        if (ConnnectionType == "TERA")
                        {
                            tableInfo.CatalogName = datarow["TABLE_SCHEM"].ToString();
                            tableInfo.SchemaName = datarow["TABLE_SCHEM"].ToString();
                            tableInfo.DatabaseName = datarow["TABLE_SCHEM"].ToString();
                        }
                        // These three are read for every ODBC type, so the provider row must have
                        // TABLE_NAME, TABLE_TYPE and REMARKS. A missing column makes the DataRow
                        // indexer throw an ArgumentException.
                        tableInfo.TableName = datarow["TABLE_NAME"].ToString();
                        tableInfo.TableType = datarow["TABLE_TYPE"].ToString();
                        tableInfo.Description = datarow["REMARKS"].ToString();
                    }

                    // TableID ties this info back to the session table it was surveyed for.
                    tableInfo.TableID = table.TableID;
                    // Text files get their column count from the repository, because the "Columns"
                    // restriction by schema does not apply to a file source.
                    if (ConnnectionType != "TXT")
                    {
                        // The column count is the row count of a "Columns" lookup restricted to
                        // this schema and table, with no column-name restriction.
                        tableInfo.ColumnCount = connection.GetSchema("Columns", new string[4] { null, tableInfo.SchemaName, tableInfo.TableName, null }).Rows.Count;
                    }
                    else if (ConnnectionType == "TXT")
                    {
                        tableInfo.ColumnCount = VelvimexRepository.Instance.ColumnCount;
                    }
                    // The count query stays empty unless one of the type branches below fills it.
                    string strRowNumCountQry = String.Empty;
                    // Each branch reloads the profile XML, builds a profile result to carry the
                    // schema, table and column arguments, and hands a named template to BuildSQL.
                    // Only the template name and the arguments differ from type to type.
                    if (ConnnectionType == "SQL")
                    {

                        // The XML profile settings are reloaded before each lookup so that
                        // ProfileProp returns the current row-count SQL templates.
                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());
                        // The profile result only carries values into BuildSQL. It is not stored
                        // anywhere.
                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        profileResult.SchemaName = tableInfo.SchemaName;
                        // ColumnName is set on the profile result, but this branch passes null to
                        // BuildSQL, so the value does not affect the generated query.
                        profileResult.ColumnName = "< 2";
                        profileResult.TableName = tableInfo.TableName;
                        // strProvider is derived from the stored connection string through
                        // BrConnectionString and InitializeProvider, and it is passed to BuildSQL
                        // as the last argument.
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountSQL"), profileResult.SchemaName, profileResult.TableName, null, strProvider); 
                        // The generated SQL is reported before any rewrite or execution, so
                        // listeners see the raw template output.
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));

                    }

                    else if (ConnnectionType == "POST")
                    {

                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());
                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        profileResult.SchemaName = tableInfo.SchemaName;
                        profileResult.ColumnName = "< 2";
                        profileResult.TableName = tableInfo.TableName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        // POST uses RowNumCountPOST with the schema from tableInfo, which for POST
                        // through OLE DB is the session's schema name.
                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountPOST"), profileResult.SchemaName, profileResult.TableName, null, strProvider);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));

                    }
                    
                    else if (ConnnectionType == "NETE")
                    {

                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());
                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        profileResult.SchemaName = tableInfo.SchemaName;
                        profileResult.ColumnName = "< 2";
                        profileResult.TableName = tableInfo.TableName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        // NETE uses RowNumCountNETE. Its schema argument is also the session's
                        // schema name, set earlier in the OLE DB block.
                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountNETE"), profileResult.SchemaName, profileResult.TableName, null, strProvider);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));

                    }
                  
                    else if (ConnnectionType == "ORA")
                    {

                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());
                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        // Only Oracle passes a column argument for the count template, here the
                        // name ROWnum.
                        profileResult.ColumnName = "ROWnum";
                        profileResult.TableName = tableInfo.TableName;
                        // The schema argument is tableInfo's schema, which for ORA comes from
                        // TABLE_SCHEMA through OLE DB or from TABLE_OWNER through ODBC.
                        profileResult.SchemaName = tableInfo.SchemaName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountOra"), profileResult.SchemaName, profileResult.TableName, profileResult.ColumnName, strProvider);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));

                    }

                    else if (ConnnectionType == "TERA")
                    {

                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());

                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        // TERA passes the trimmed session schema instead of tableInfo.SchemaName,
                        // so the count targets the schema as the session names it.
                        profileResult.SchemaName = schema.Name.Trim();
                        profileResult.ColumnName = "*";
                        profileResult.TableName = tableInfo.TableName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountTERA"), profileResult.SchemaName, profileResult.TableName, profileResult.ColumnName, strProvider);
                        // BuildSQL quotes the column argument as an identifier. Unquoting "*"
                        // turns it back into a count of all columns; left quoted, it would name a
                        // column called *.
                        strRowNumCountQry = strRowNumCountQry.Replace("\"*\"", "*");
                        // TERA reports the query after the star is unquoted, so this report shows
                        // the text that will run.
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));
                    }

                    else if (ConnnectionType == "DB2" || (ConnnectionType == "DB2.1"))
                    {

                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());

                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        profileResult.SchemaName = schema.Name.Trim();
                        profileResult.ColumnName = "*";
                        profileResult.TableName = tableInfo.TableName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountDB2"), profileResult.SchemaName, profileResult.TableName, profileResult.ColumnName, strProvider);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));
                        // For DB2 tables the quoted "*" is unwrapped after the query is already
                        // logged, so the log shows the quoted form.
                        strRowNumCountQry = strRowNumCountQry.Replace("\"*\"", "*");
                    }
                    else if (ConnnectionType == "AS400")
                    {
                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());

                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        // AS400 passes the session schema without trimming, and no Replace of the
                        // quoted star follows, so the query keeps whatever BuildSQL produced for
                        // "*".
                        profileResult.SchemaName = schema.Name;
                        profileResult.ColumnName = "*";
                        profileResult.TableName = tableInfo.TableName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountAS400"), profileResult.SchemaName, profileResult.TableName, profileResult.ColumnName, strProvider);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));
                    }
                    else if (ConnnectionType == "TXT")
                    {
                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());

                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        // TXT passes the session schema and the file-based table name, with no
                        // column argument.
                        profileResult.SchemaName = schema.Name; 
                        profileResult.TableName = tableInfo.TableName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));
                        // When the provider name was cut at the semicolon inside the driver name,
                        // it is restored to the full text-driver name the TXT template expects.
                        if (strProvider == "{Microsoft Text Driver (*.txt")
                      {
                          strProvider = "Microsoft Text Driver (*.txt; *.csv)";
                      }
                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountTXT"), profileResult.SchemaName, profileResult.TableName, null,strProvider);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));
                    }
                        // The @Whereclause placeholder is removed, so the count always covers the
                        // whole table with no filter.
                        strRowNumCountQry = strRowNumCountQry.Replace("@Whereclause", "");

                        // If ConnectionType matches none of the branches above, the query text is
                        // empty here, and the command fails when it is executed.
                        DbCommand countCmd = connection.CreateCommand();
                        countCmd.CommandText = strRowNumCountQry;
                        // This ActionBegin pairs with the ActionEnd at the end of this block and
                        // nests inside the survey-level events.
                        this.OnActionBegin(new VelvimexActionBeginEventArgs("Getting row count for table"));
                        // The query is reported again here after every rewrite, so this copy is
                        // the text that is actually executed.
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));
                        countCmd.CommandType = CommandType.Text;
                        // A CommandTimeout of 0 means no timeout, so counting a very large table
                        // blocks until the database answers.
                        countCmd.CommandTimeout = 0;
                        // ExecuteScalar returns the first column of the first row, so each count
                        // template must put the count in that position.
                        object oRowCount = countCmd.ExecuteScalar();
                        this.OnActionInfo(new VelvimexActionInfoEventArgs("Type:" + oRowCount.GetType().ToString()));

                        // The scalar is converted through its text form so that int, long and
                        // decimal results are all accepted. A count above Int32.MaxValue throws an
                        // OverflowException, and a null result throws before this line when
                        // GetType is called.
                        int iRowCount = Convert.ToInt32(oRowCount.ToString());

                        this.OnActionInfo(new VelvimexActionInfoEventArgs("Row Count:" + iRowCount.ToString()));

                        this.OnActionInfo(new VelvimexActionInfoEventArgs("Setting row count"));

                        // Survey multiplies this count by RowSize. A table that failed the
                        // single-row check keeps its factory Row_Count_Out instead.
                        tableInfo.Row_Count_Out = iRowCount;
                        this.OnActionInfo(new VelvimexActionInfoEventArgs("Row Count:" + tableInfo.Row_Count_Out.ToString()));
                        this.OnActionEnd(new VelvimexActionEndEventArgs("Getting row count"));
                    }
                }
            
            // The info is returned whether or not the lookup matched. An unmatched table can be
            // recognised only by the fields left at their factory values.
            return tableInfo;
        }

        /// <summary>
        /// 해당뷰 정보 조사
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="schema"></param>
        /// <param name="table"></param>
        /// <returns></returns>
        private IVelvimexViewInfo SurveyView(DbConnection connection, IVelvimexSessionSchema schema, IVelvimexSessionView table)
        {
            string ConnnectionType = VelvimexRepository.Instance.ConnectionType;
            IVelvimexFactory factory = VelvimexRepository.Instance.Factory;
            IVelvimexViewInfo viewInfo = factory.CreateViewInfo();
            DataTable schemaTable = null;

            string constr1 = VelvimexRepository.ProviderName(VelvimexRepository.Instance._connectionvalue);
            // Views are always looked up in the Views collection, and there is no text-file case
            // here, so an ODBC text source goes through the plain ODBC query.
            switch (constr1)
            {
                case "System.Data.OleDb":
                    // OLE DB and the default branch add the "VIEW" type restriction. ODBC's
                    // three-restriction form cannot filter by type.
                    schemaTable = connection.GetSchema("Views", new string[4] { null, schema.Name.Trim(), table.Name, "VIEW" });
                    break;

                case "System.Data.Odbc":
                    schemaTable = connection.GetSchema("Views", new string[3] { null, schema.Name.Trim(), table.Name });
                    break;
                default:
                    schemaTable = connection.GetSchema("Views", new string[4] { null, schema.Name.Trim(), table.Name, "VIEW" });
                    break;
            }


            // As with tables, the row count is read only when exactly one view matches.
            if (schemaTable.Rows.Count == 1)
            {
                DataRow datarow = schemaTable.Rows[0];
                if (datarow != null)
                {
                    // The provider split follows SurveyTable, but OLE DB here has no AS400 or NETE
                    // case. Their views get the schema, view name, type and description from the
                    // row and keep the factory catalog and database values.
                    if (constr1 == "System.Data.OleDb")
                    {
                        if (ConnnectionType == "ORA")
                        {
                            viewInfo.CatalogName = datarow["TABLE_SCHEMA"].ToString();
                            viewInfo.DatabaseName = datarow["TABLE_SCHEMA"].ToString();
                        }
                        if (ConnnectionType == "TERA")
                        {
                            viewInfo.CatalogName = datarow["TABLE_SCHEMA"].ToString();
                            viewInfo.DatabaseName = datarow["TABLE_SCHEMA"].ToString();
                        }
                        if (ConnnectionType == "DB2" || (ConnnectionType == "DB2.1"))
                        {
                            // DB2 views take their catalog from TABLE_SCHEMA. DB2 tables take it
                            // from TABLE_CATALOG.
                            viewInfo.CatalogName = datarow["TABLE_SCHEMA"].ToString();
                            viewInfo.DatabaseName = datarow["TABLE_SCHEMA"].ToString();
                        }
                        if ((ConnnectionType == "SQL")||(ConnnectionType == "POST"))
                        {
                            viewInfo.CatalogName = datarow["TABLE_CATALOG"].ToString();
                            viewInfo.DatabaseName = datarow["TABLE_CATALOG"].ToString();
                        }
                        if (ConnnectionType == "POST")
                        {
                            viewInfo.SchemaName = schema.Name.ToString();
                        }
                        else
                        {
                            viewInfo.SchemaName = datarow["TABLE_SCHEMA"].ToString();
                        }

                        viewInfo.ViewName = datarow["TABLE_NAME"].ToString();
                        viewInfo.ViewType = datarow["TABLE_TYPE"].ToString();
                        viewInfo.Description = datarow["DESCRIPTION"].ToString();
                    }


                    // ODBC views map ORA, DB2, SQL, POST and TERA. POST through ODBC reads
                    // TABLE_CAT and TABLE_SCHEM, while POST through OLE DB takes the session
                    // schema.
                    if (constr1 == "System.Data.Odbc")
                    {
                        if (ConnnectionType == "ORA")
                        {
                            viewInfo.CatalogName = datarow["TABLE_OWNER"].ToString();
                            viewInfo.SchemaName = datarow["TABLE_OWNER"].ToString();
                            viewInfo.DatabaseName = datarow["TABLE_OWNER"].ToString();
                        }
                        if (ConnnectionType == "DB2" || (ConnnectionType == "DB2.1"))
                        {
                            viewInfo.CatalogName = schema.Parent.DatabaseName;
                            viewInfo.SchemaName = datarow["TABLE_SCHEM"].ToString();
                            viewInfo.DatabaseName = schema.Parent.DatabaseName;
                        }
                        if ((ConnnectionType == "SQL")||(ConnnectionType == "POST"))
                        {
                            viewInfo.CatalogName = datarow["TABLE_CAT"].ToString();
                            viewInfo.SchemaName = datarow["TABLE_SCHEM"].ToString();
                            viewInfo.DatabaseName = datarow["TABLE_CAT"].ToString();
                        }
                        if (ConnnectionType == "TERA")
                        {
                            viewInfo.CatalogName = datarow["TABLE_SCHEM"].ToString();
                            viewInfo.SchemaName = datarow["TABLE_SCHEM"].ToString();
                            viewInfo.DatabaseName = datarow["TABLE_SCHEM"].ToString();
                        }
                        viewInfo.ViewName = datarow["TABLE_NAME"].ToString();
                        viewInfo.ViewType = datarow["TABLE_TYPE"].ToString();
                        viewInfo.Description = datarow["REMARKS"].ToString();
                    }

                    // ViewID ties this info back to the session view.
                    viewInfo.ViewID = table.ViewID;
                        // Unlike tables, views always query the "Columns" collection, including
                        // for text sources.
                        viewInfo.ColumnCount = connection.GetSchema("Columns", new string[4] { null, viewInfo.SchemaName, viewInfo.ViewName, null }).Rows.Count;
                    string strRowNumCountQry = String.Empty;
                    if (ConnnectionType == "SQL")
                    {

                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());
                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        // The SQL count first comes from the RowNumCountSQL template, which the
                        // _viewtype test below may replace.
                        profileResult.SchemaName = viewInfo.SchemaName;
                        profileResult.ColumnName = "< 2";
                        profileResult.TableName = viewInfo.ViewName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountSQL"), profileResult.SchemaName, profileResult.TableName, null, strProvider);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));
                        // When _viewtype is "view", the template is replaced by a direct count.
                        // Each name is wrapped in brackets with any ] doubled, so a name such as
                        // a]b becomes [a]]b].
                        if (VelvimexRepository.Instance._viewtype == "view")
                            strRowNumCountQry = "select " + " count(*) Rows from [" + (profileResult.SchemaName ?? "").Replace("]", "]]") + "].[" + (profileResult.TableName ?? "").Replace("]", "]]") + "]";

                    }


                    else if (ConnnectionType == "ORA")
                    {

                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());
                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        // ORA views use the same RowNumCountOra template and ROWnum column
                        // argument as tables, with the view name passed as the table.
                        profileResult.ColumnName = "ROWnum";
                        profileResult.TableName = viewInfo.ViewName;
                        profileResult.SchemaName = viewInfo.SchemaName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountOra"), profileResult.SchemaName, profileResult.TableName, profileResult.ColumnName, strProvider);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));

                    }

                    else if (ConnnectionType == "TERA")
                    {

                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());

                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        // As for tables, TERA passes the trimmed session schema. Here the star is
                        // unquoted before the first report.
                        profileResult.SchemaName = schema.Name.Trim();
                        profileResult.ColumnName = "*";
                        profileResult.TableName = viewInfo.ViewName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                         strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountTERA"), profileResult.SchemaName, profileResult.TableName, profileResult.ColumnName, strProvider);
                        strRowNumCountQry = strRowNumCountQry.Replace("\"*\"", "*");
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));
                    }

                    else if (ConnnectionType == "DB2" || (ConnnectionType == "DB2.1"))
                    {

                        VelvimexRepository.LoadXml(VelvimexRepository.ReadXML());

                        IBrariTixesult profileResult = VelvimexRepository.Instance.Factory.CreateProfileResult();
                        profileResult.ColumnName = "*";
                        profileResult.SchemaName = schema.Name.Trim();
                        profileResult.TableName = viewInfo.ViewName;
                        string strProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance._connectionvalue));

                        strRowNumCountQry = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("RowNumCountDB2"), profileResult.SchemaName, profileResult.TableName, profileResult.ColumnName, strProvider);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));
                        // For views, the quoted "*" is unwrapped for both DB2 and DB2.1.
                        strRowNumCountQry = strRowNumCountQry.Replace("\"*\"", "*");
                    }
                    // Views of types other than SQL, ORA, TERA and DB2 reach this point with an
                    // empty query.
                    strRowNumCountQry = strRowNumCountQry.Replace("@Whereclause", "");

                    DbCommand countCmd = connection.CreateCommand();
                    countCmd.CommandText = strRowNumCountQry;
                    this.OnActionBegin(new VelvimexActionBeginEventArgs("Getting row count for table"));
                    this.OnActionInfo(new VelvimexActionInfoEventArgs(strRowNumCountQry));
                    countCmd.CommandType = CommandType.Text;
                    countCmd.CommandTimeout = 0;
                    object oRowCount = countCmd.ExecuteScalar();
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("Type:" + oRowCount.GetType().ToString()));

                    int iRowCount = Convert.ToInt32(oRowCount.ToString());
                        
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("Row Count:" + iRowCount.ToString()));

                    this.OnActionInfo(new VelvimexActionInfoEventArgs("Setting row count"));

                    // Survey multiplies this count by the view's RowSize to get ViewSize.
                    viewInfo.Row_Count_Out = iRowCount;
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("Row Count:" + viewInfo.Row_Count_Out.ToString()));
                    this.OnActionEnd(new VelvimexActionEndEventArgs("Getting row count"));
                }
            }

            return viewInfo;
        }

        /// <summary>
        /// 해당뷰 컬럼 정보조사
        /// </summary>
        /// <param name="connection"> connection 정보 </param>
        /// <param name="tableInfo"> viewinfo 정보 </param>
        /// <param name="column"> 컬럼 정보 </param>
        /// <returns></returns>
        private IVelvimexViewColumnInfo SurveyViewColumn(DbConnection connection, IVelvimexViewInfo tableInfo, IVelvimexSessionViewColumn column)
        {
            // ActionBegin opens every call, and the ActionEnd at the return closes it, whether or
            // not the column was found.
            this.OnActionBegin(new VelvimexActionBeginEventArgs("Begin Survey Column"));
            IVelvimexFactory factory = VelvimexRepository.Instance.Factory;
            // The info starts at factory defaults. Only the fields for the matching provider and
            // type are filled below.
            IVelvimexViewColumnInfo columnInfo = factory.CreateViewColumnInfo();
            // The four restrictions are catalog, schema, view and column, so normally at most one
            // row comes back.
            DataTable columnSchemaTable = connection.GetSchema("Columns", new String[4] { null, tableInfo.SchemaName, tableInfo.ViewName, column.Name });
            
            // The source provider is set from the live connection string before the SQL builders
            // are called, and GetSourceProvider returns the value set here.
            VelvimexConnection.InitializeSourceProvider(connection.ConnectionString.ToString());
            // Here strProvider comes from the connection's own string, while the count queries in
            // SurveyTable and SurveyView derive theirs from the repository's stored connection
            // value.
            string strProvider = VelvimexConnection.GetSourceProvider();
            string strQrySection = string.Empty;
            // If the column is not found exactly once, the returned info has only the factory
            // defaults and contributes 0 to RowSize.
            if (columnSchemaTable.Rows.Count == 1)
            {
                DataRow columnSchemaRow = columnSchemaTable.Rows[0];
                if (columnSchemaRow != null)
                {
                    // strProviderConn selects the ODBC or OLE DB block below. Any other provider
                    // gets only the IDs, the names, the REMARKS description and the ordinal, set
                    // here and at the end.
                    string strProviderConn = VelvimexRepository.ProviderName(VelvimexRepository.Instance._connectionvalue);
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("Getting column information"));
                    // viewInfoID links the column to its view info, and ColumnID links it to the
                    // session column.
                    columnInfo.viewInfoID = tableInfo.ViewInfoID;
                    columnInfo.ColumnID = column.ColumnID;
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("Getting column information"));
                    string ConnnectionType = VelvimexRepository.Instance.ConnectionType;
                    // The numbered info messages in this method only mark progress. They carry no
                    // data and change nothing.
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                    // Names are read here without null checks, so a database null becomes an empty
                    // string. The provider blocks read them again only when they are non-null.
                    columnInfo.ViewName = columnSchemaRow["TABLE_NAME"].ToString();
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                    columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                    // REMARKS is read before the provider check, and only when the schema row has
                    // that column.
                    if (columnSchemaRow.Table.Columns.Contains("REMARKS"))
                        columnInfo.Description = columnSchemaRow["REMARKS"].ToString();

                    if (strProviderConn == "System.Data.Odbc")
                    {
                        if (columnSchemaRow.IsNull("TABLE_NAME") == false)
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.ViewName = columnSchemaRow["TABLE_NAME"].ToString();
                        }
                        if (columnSchemaRow.IsNull("COLUMN_NAME") == false)
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                        }


                        // ORA through ODBC takes the schema, catalog and database from
                        // TABLE_OWNER.
                        if (ConnnectionType == "ORA")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_OWNER"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_OWNER"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_OWNER"].ToString();

                            // DATA_TYPE is the provider's numeric type code. It is kept as a
                            // double so that FindMatchingDataType can compare it with the loaded
                            // type list.
                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                            }

                            if (columnSchemaRow.IsNull("TABLE_NAME") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("GETTING VIEW NAME"));
                                columnInfo.ViewName = columnSchemaRow["TABLE_NAME"].ToString();
                            }

                            // This second DATA_TYPE check gates the catalog query, so a column
                            // with no type code gets no type name, size or nullability.
                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                // The DataTypeColSizeORA template receives the schema, view and
                                // column names. The ORA text keeps whatever quoting BuildSQL
                                // applies, and nothing is stripped.
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeORA"), columnInfo.SchemaName, columnInfo.ViewName, columnInfo.ColumnName, strProvider);
                               
                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                // The reader starts as null so that the finally block can tell
                                // whether ExecuteReader returned one.
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    // Only the first row of the result is read. Any further rows
                                    // are ignored.
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            // The type name is stored exactly as the catalog
                                            // returns it.
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_LENGTH")) == false)
                                        {
                                            // DATA_LENGTH gives the size first, and DATA_PRECISION
                                            // then overwrites it. For a numeric column with length
                                            // 22 and precision 10, ColumnSize ends as 10.
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_LENGTH")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_PRECISION")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_PRECISION")));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            // Decimals takes the precision itself, not the scale.
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            // The nullable flag is true only for "Y" in any case.
                                            // Any other value, such as "N", gives false.
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("NULLABLE")).ToString().ToUpper() == "Y" ? 1 : 0);
                                        }

                                        // When the catalog gives neither a length nor a precision,
                                        // the size falls back to the provider type list, and an
                                        // unmatched type gives 0.
                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("DATA_LENGTH"))) && (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_PRECISION"))))
                                        {
                                            // SqlDataType is turned back into text with
                                            // Convert.ToString, and FindMatchingDataType compares
                                            // that text with each entry's ProviderDbType as text.
                                            // For a type code of 2, both sides read "2" and match.
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    // throw ex resets the stack trace to this method. The finally
                                    // block still closes the reader.
                                    throw ex;
                                }
                                finally
                                {
                                    // Closing the reader in finally, on success or failure, frees
                                    // the shared connection for the next command.
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        // DB2 and DB2.1 through ODBC read TABLE_SCHEM and TABLE_CAT from the ODBC
                        // row.
                        if ((ConnnectionType == "DB2") || (ConnnectionType == "DB2.1"))
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEM"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_CAT"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_CAT"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                // Unlike the ORA block, the DB2 catalog query below runs even when
                                // DATA_TYPE is null. SqlDataType then keeps its default for any
                                // type-list fallback.
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                            }
                            if (columnSchemaRow.IsNull("TABLE_NAME") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("GETTING VIEW NAME"));
                                columnInfo.ViewName = columnSchemaRow["TABLE_NAME"].ToString();
                            }
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                            this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));

                            // DB2 and DB2.1 both use the DataTypeColSizeDB2 template in this ODBC
                            // block.
                            strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeDB2"), columnInfo.SchemaName, columnInfo.ViewName, columnInfo.ColumnName, strProvider);

                            // All double quotes are stripped from the built SQL, so DB2 resolves
                            // unquoted names in upper case.
                            strQrySection = strQrySection.Replace("\"", "");
                            strQrySection = strQrySection.Replace("\"", "");

                            this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                            IDbCommand command = connection.CreateCommand();
                            command.CommandType = CommandType.Text;
                            command.CommandText = strQrySection;
                            command.CommandTimeout = 0;
                            IDataReader dataReader = null;
                            try
                            {
                                dataReader = command.ExecuteReader();
                                if (dataReader.Read())
                                {
                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                    {
                                        columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                    }

                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == false)
                                    {
                                        columnInfo.ColumnSize = (double)dataReader.GetInt32(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                                    }

                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")) == false)
                                    {
                                        // The numeric precision becomes the size only when there
                                        // is no character length, so character columns keep their
                                        // length.
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == true)
                                        {
                                            // A row with a null length and precision 10 makes
                                            // ColumnSize and Decimals both 10. A row with length
                                            // 40 and a null precision gives ColumnSize 40 and
                                            // leaves Decimals unset.
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                        }
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                        columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                    }

                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("IS_NULLABLE")) == false)
                                    {
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                        // This catalog reports nullability as "YES" or "NO". Only
                                        // "YES" in any case counts as nullable.
                                        columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("IS_NULLABLE")).ToString().ToUpper() == "YES" ? 1 : 0);
                                    }

                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("TABLE_CATALOG")) == false)
                                    {
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                                        // A non-null TABLE_CATALOG in the result replaces the
                                        // catalog and database taken from the schema row.
                                        columnInfo.CatalogName = dataReader.GetString(dataReader.GetOrdinal("TABLE_CATALOG"));
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                                        columnInfo.DatabaseName = dataReader.GetString(dataReader.GetOrdinal("TABLE_CATALOG"));

                                    }

                                    if ((dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")))))
                                    {
                                        VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                        columnInfo.ColumnSize = datatype.ColumnSize;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                if (dataReader != null)
                                {
                                    if (dataReader.IsClosed == false)
                                    {
                                        dataReader.Close();
                                    }

                                    dataReader = null;
                                }
                            }
                        }
                        // TERA through ODBC takes the catalog and database from the parent view
                        // info, and the schema, view and column names from the ODBC row.
                        if (ConnnectionType == "TERA")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("1"));
                            columnInfo.CatalogName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEM"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.ViewName = columnSchemaRow["TABLE_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));
                                // The type code is stored on the info, and the dbc.columns queries
                                // below run only when a code is present.
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);

                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                // The column id is looked up by name in dbc.columns, with each
                                // single quote doubled so that names containing quotes stay inside
                                // the literal. For example, O'Neil becomes O''Neil.
                                strQrySection = " Select columnid from dbc.columns where columnname='" + (columnInfo.ColumnName ?? "").Replace("'", "''") + "' and tablename='" + (columnInfo.ViewName ?? "").Replace("'", "''") + "' and databasename='" + (columnInfo.DatabaseName ?? "").Replace("'", "''") + "'";
                                // The id lookup runs on its own command, so on this path each
                                // column costs two queries.
                                IDbCommand cs = connection.CreateCommand();
                               cs.CommandType = CommandType.Text;
                                cs.CommandText = strQrySection;
                                cs.CommandTimeout = 0;
                                // A missing row makes ExecuteScalar return null, which
                                // Convert.ToInt32 turns into 0, so the next query then matches no
                                // row.
                                int S = Convert.ToInt32(cs.ExecuteScalar());
                                cs = null;
                                // top 1 with order by createtimestamp picks the oldest matching
                                // row when the same column id and name occur more than once.
                                strQrySection = "select top 1* from dbc.columns where columnid=" + S + " and columnname='" + (columnInfo.ColumnName ?? "").Replace("'", "''") + "' and databasename='" + (columnInfo.DatabaseName ?? "").Replace("'", "''") + "' order by createtimestamp";
                                // Only this second query is reported. The column id lookup above
                                // runs without an info event.
                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNTYPE")) == false)
                                        {
                                            // Teradata stores type codes of two letters or fewer,
                                            // which are turned into full type names. Unknown codes
                                            // become an empty string.
                                            columnInfo.ColumnType = GetTeraDataDataType_FullName(dataReader.GetString(dataReader.GetOrdinal("COLUMNTYPE")));
                                        }

                                        // This block has no type-list fallback, so a null
                                        // COLUMNLENGTH leaves ColumnSize at its factory value.
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNLENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("COLUMNLENGTH")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DECIMALTOTALDIGITS")) == false)
                                        {
                                            // Decimals takes the total digit count, and only
                                            // COLUMNLENGTH sets the size. A row with length 8 and
                                            // 15 digits gives ColumnSize 8 and Decimals 15.
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DECIMALTOTALDIGITS")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("NULLABLE")).ToString().ToUpper() == "Y" ? 1 : 0);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        // SQL through ODBC reads TABLE_SCHEM and TABLE_CAT and uses the shared
                        // DataTypeColSize template.
                        if (ConnnectionType == "SQL")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEM"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_CAT"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_CAT"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);


                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                // ViewName holds the provider's spelling from the schema row, and
                                // that is what the template receives.
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSize"), columnInfo.SchemaName, columnInfo.ViewName, columnInfo.ColumnName, strProvider);
                                // Brackets are stripped so the catalog query compares plain names
                                // rather than bracket-quoted identifiers.
                                strQrySection = strQrySection.Replace("[", "");
                                strQrySection = strQrySection.Replace("]", "");

                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = (double)dataReader.GetInt32(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")) == false)
                                        {
                                            if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == true)
                                            {
                                                columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                            }
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("IS_NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("IS_NULLABLE")).ToString().ToUpper() == "YES" ? 1 : 0);
                                        }

                                        // A row with both the length and the precision null falls
                                        // back to the type list by SqlDataType. An unmatched code
                                        // gives ColumnSize 0.
                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }
                    }

                    // The OLE DB path reads the OLE DB column names (TABLE_SCHEMA, TABLE_CATALOG,
                    // DESCRIPTION) instead of the ODBC ones.
                    if (strProviderConn == "System.Data.OleDb")
                    {
                        if (columnSchemaRow.IsNull("TABLE_NAME") == false)
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            // OLE DB names are read again only when non-null, and they overwrite
                            // the values read near the top of the method.
                            columnInfo.ViewName = columnSchemaRow["TABLE_NAME"].ToString();
                        }
                        if (columnSchemaRow.IsNull("COLUMN_NAME") == false)
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                        }

                        // TERA through OLE DB runs the DataTypeColSizeTERA template, while the
                        // ODBC block above queries dbc.columns directly.
                        if (ConnnectionType == "TERA")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("1"));
                            // Teradata has no catalog in the schema row, so the view's database
                            // name is reused.
                            columnInfo.CatalogName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.ViewName = columnSchemaRow["TABLE_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            // DESCRIPTION overwrites any description set from REMARKS near the top
                            // of the method.
                            columnInfo.Description = columnSchemaRow["DESCRIPTION"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));


                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);


                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeTERA"), columnInfo.SchemaName, columnInfo.ViewName, columnInfo.ColumnName, strProvider);

                                // Double quotes are stripped, as for DB2, so the TERA query uses
                                // bare identifiers.
                                strQrySection = strQrySection.Replace("\"", "");
                                strQrySection = strQrySection.Replace("\"", "");

                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNTYPE")) == false)
                                        {
                                            columnInfo.ColumnType = GetTeraDataDataType_FullName(dataReader.GetString(dataReader.GetOrdinal("COLUMNTYPE")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNLENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("COLUMNLENGTH")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DECIMALTOTALDIGITS")) == false)
                                        {
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DECIMALTOTALDIGITS")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("NULLABLE")).ToString().ToUpper() == "Y" ? 1 : 0);
                                        }


                                        // For Teradata, only a missing COLUMNLENGTH triggers the
                                        // type-list fallback.
                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNLENGTH"))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                            
                        }

                        // ORA through OLE DB fills the schema, catalog and database from
                        // TABLE_SCHEMA, the OLE DB counterpart of the ODBC TABLE_OWNER.
                        if (ConnnectionType == "ORA")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_SCHEMA"].ToString();

                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            columnInfo.Description = columnSchemaRow["DESCRIPTION"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                            }
                            if (columnSchemaRow.IsNull("TABLE_NAME") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("GETTING VIEW NAME"));
                                columnInfo.ViewName = columnSchemaRow["TABLE_NAME"].ToString();
                            }
                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeORA"), columnInfo.SchemaName, columnInfo.ViewName, columnInfo.ColumnName, strProvider);

                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_LENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_LENGTH")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_PRECISION")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_PRECISION")));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("NULLABLE")).ToString().ToUpper() == "Y" ? 1 : 0);
                                        }

                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("DATA_LENGTH"))) && (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_PRECISION"))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        if ((ConnnectionType == "DB2") || (ConnnectionType == "DB2.1"))
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            // The DB2 OLE DB block takes no catalog from the schema row. The
                            // catalog and database come only from a non-null TABLE_CATALOG in the
                            // catalog query result.
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            columnInfo.Description = columnSchemaRow["DESCRIPTION"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                            }
                            if (columnSchemaRow.IsNull("TABLE_NAME") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("GETTING VIEW NAME"));
                                columnInfo.ViewName = columnSchemaRow["TABLE_NAME"].ToString();
                            }
                            // The catalog query runs here even when DATA_TYPE is null, as in the
                            // ODBC DB2 block.
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                            this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));

                            // DB2.1 uses its own template. Both are read through the same column
                            // names below.
                            if (ConnnectionType == "DB2.1")
                            {

                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeDB2.1"), columnInfo.SchemaName, columnInfo.ViewName, columnInfo.ColumnName, strProvider);
                            }
                            else
                            {
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeDB2"), columnInfo.SchemaName, columnInfo.ViewName, columnInfo.ColumnName, strProvider);
                            }

                            strQrySection = strQrySection.Replace("\"", "");
                            strQrySection = strQrySection.Replace("\"", "");

                            this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                            IDbCommand command = connection.CreateCommand();
                            command.CommandType = CommandType.Text;
                            command.CommandText = strQrySection;
                            command.CommandTimeout = 0;
                            IDataReader dataReader = null;
                            try
                            {

                                dataReader = command.ExecuteReader();
                                if (dataReader.Read())
                                {
                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                    {
                                        columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                    }

                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == false)
                                    {
                                        columnInfo.ColumnSize = (double)dataReader.GetInt32(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                                    }

                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")) == false)
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == true)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                        }
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                        columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                    }

                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("IS_NULLABLE")) == false)
                                    {
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                        columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("IS_NULLABLE")).ToString().ToUpper() == "YES" ? 1 : 0);
                                    }

                                    if (dataReader.IsDBNull(dataReader.GetOrdinal("TABLE_CATALOG")) == false)
                                    {
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                                        columnInfo.CatalogName = dataReader.GetString(dataReader.GetOrdinal("TABLE_CATALOG"));
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                                        columnInfo.DatabaseName = dataReader.GetString(dataReader.GetOrdinal("TABLE_CATALOG"));

                                    }

                                    if ((dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")))))
                                    {
                                        VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                        this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                        columnInfo.ColumnSize = datatype.ColumnSize;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                throw ex;
                            }
                            finally
                            {
                                if (dataReader != null)
                                {
                                    if (dataReader.IsClosed == false)
                                    {
                                        dataReader.Close();
                                    }

                                    dataReader = null;
                                }
                            }
                        }

                        // SQL through OLE DB reads TABLE_SCHEMA and TABLE_CATALOG. POST and NETE
                        // have no OLE DB block for view columns, so their view columns keep only
                        // the IDs, names, any REMARKS description and the ordinal.
                        if (ConnnectionType == "SQL")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_CATALOG"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_CATALOG"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);


                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSize"), columnInfo.SchemaName, columnInfo.ViewName, columnInfo.ColumnName, strProvider);
                                strQrySection = strQrySection.Replace("[", "");
                                strQrySection = strQrySection.Replace("]", "");

                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = (double)dataReader.GetInt32(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")) == false)
                                        {
                                            if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == true)
                                            {
                                                columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                            }
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("IS_NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("IS_NULLABLE")).ToString().ToUpper() == "YES" ? 1 : 0);
                                        }

                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }
                    }
                    
                    
               
               
               
                    // The ordinal position is stored as Int64 whatever integer type the provider
                    // returns, and the type name is logged.
                    if (columnSchemaRow.IsNull("ORDINAL_POSITION") == false)
                    {
                        this.OnActionInfo(new VelvimexActionInfoEventArgs("14"));
                        columnInfo.OrdinalPosition = Convert.ToInt64(columnSchemaRow["ORDINAL_POSITION"]);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(columnSchemaRow["ORDINAL_POSITION"].GetType().ToString()));
                    }
                }
            }

            this.OnActionEnd(new VelvimexActionEndEventArgs("End Survey Column")); return columnInfo;
        }

        /// <summary>
        /// GetTeraDataDataType_FullName maps a Teradata type code to its type name. Input is
        /// trimmed first, so padded codes such as "CV " still match. Any code not listed returns an
        /// empty string.
        /// </summary>
        private string GetTeraDataDataType_FullName(string strShortform)
        {
            string strFullname = "";
            // Matching is exact and case-sensitive after trimming, so "cv" gives an empty string
            // while "CV" gives VARCHAR.
            switch (strShortform.Trim())
            {
                case "CF":
                    strFullname = "CHAR";
                    break;
                case "BO":
                    strFullname =  "BLOB";
                    break;
                case "BF":
                    strFullname = "BYTE";
                    break;
                case "I1":
                    strFullname = "BYTEINT";
                    break;
                case "CO":
                    strFullname = "CLOB";
                    break;
                case "DA":
                    strFullname = "DATE";
                    break;
                // Single-letter codes match only as whole strings. "I" gives INTEGER, while an
                // unlisted code such as "I8" falls through to the default.
                case "D":
                    strFullname = "DECIMAL";
                    break;
                case "F":
                    strFullname = "FLOAT";
                    break;
                case "I":
                    strFullname = "INTEGER";
                    break;
                case "YR":
                    strFullname = "YEAR";
                    break;
                case "CV":
                    strFullname = "VARCHAR";
                    break;
                case "I2":
                    strFullname = "SMALLINT";
                    break;
                case "AT":
                    strFullname = "TIME";
                    break;
                case "TS":
                    strFullname = "TIMESTAMP";
                    break;
                case "BV":
                    strFullname = "VARBYTE";
                    break;
                case "YM":
                    strFullname = "YEAR TO MONTH";
                    break;
                case "MO":
                    strFullname = "MONTH";
                    break;
                case "DY":
                    strFullname = "DAY";
                    break;
                case "DH":
                    strFullname = "DAY TO HOUR";
                    break;
                case "DM":
                    strFullname = "DAY TO MINUTE";
                    break;
                case "DS":
                    strFullname = "DAY TO SECOND";
                    break;
                case "HR":
                    strFullname = "HOUR";
                    break;
                case "HM":
                    strFullname = "HOUR TO MINUTE";
                    break;
                case "HS":
                    strFullname = "HOUR TO SECOND";
                    break;
                case "MI":
                    strFullname = "MINUTE";
                    break;
                case "MS":
                    strFullname = "MINUTE TO SECOND";
                    break;
                case "SC":
                    strFullname = "SECOND";
                    break;
                case "TZ":
                    strFullname = "TIME WITH TIMEZONE";
                    break;
                case "SZ":
                    strFullname = "TIMESTAMP WITH TIMEZONE";
                    break;
                default:
                    strFullname = "";
                    break;
            }
            // Callers assign the result straight to ColumnType, so an unknown code leaves it empty
            // rather than at its earlier value.
            return strFullname;
        }

        /// <summary>
        /// 해당컬럼 정보 조사
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="tableInfo"></param>
        /// <param name="column"></param>
        /// <returns></returns>
        private IVelvimexColumnInfo SurveyColumn(DbConnection connection, IVelvimexTableInfo tableInfo, IVelvimexSessionColumn column)
        {
            this.OnActionBegin(new VelvimexActionBeginEventArgs("Begin Survey Column"));
            IVelvimexFactory factory = VelvimexRepository.Instance.Factory;
            IVelvimexColumnInfo columnInfo = factory.CreateColumnInfo();
            DataTable columnSchemaTable = null;

            // DataSource is compared with the literal TEXT to choose the restriction layout for
            // text-file sources.
            if (connection.DataSource != "TEXT")
            {
                columnSchemaTable = connection.GetSchema("Columns", new String[4] { null, tableInfo.SchemaName, tableInfo.TableName, column.Name });
            }
            else if (connection.DataSource == "TEXT")
            {
                // A text source is queried with a null schema restriction, because a file has no
                // schema.
                connection = (OdbcConnection)connection;
                columnSchemaTable = connection.GetSchema("Columns", new String[4] { null, null, tableInfo.TableName, column.Name });
            }

            // The provider name and type code are read after the lookup, and they select the block
            // that reads the row.
            string strProviderConn = VelvimexRepository.ProviderName(VelvimexRepository.Instance._connectionvalue);
            string ConnnectionType = VelvimexRepository.Instance.ConnectionType;

            VelvimexConnection.InitializeSourceProvider(connection.ConnectionString);
            string strProvider = VelvimexConnection.GetSourceProvider();
            string strQrySection = string.Empty;

            // Anything other than exactly one matching row leaves the column info at its factory
            // defaults, with ColumnSize 0.
            if (columnSchemaTable.Rows.Count == 1)
            {
                DataRow columnSchemaRow = columnSchemaTable.Rows[0];
                if (columnSchemaRow != null)
                {
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("Getting column information"));
                    // TableInfoID links the column to its table info, and ColumnID links it to the
                    // session column.
                    columnInfo.TableInfoID = tableInfo.TableInfoID;
                    columnInfo.ColumnID = column.ColumnID;
                    this.OnActionInfo(new VelvimexActionInfoEventArgs("Getting column information"));

                    // Unlike SurveyViewColumn, this method reads nothing from the row before this
                    // test, so a provider other than ODBC or OLE DB gets only the IDs and the
                    // ordinal.
                    if (strProviderConn == "System.Data.Odbc")
                    {
                        if (columnSchemaRow.IsNull("TABLE_NAME") == false)
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.TableName = columnSchemaRow["TABLE_NAME"].ToString();
                        }
                        if (columnSchemaRow.IsNull("COLUMN_NAME") == false)
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                        }


                        if (ConnnectionType == "ORA")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_OWNER"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_OWNER"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_OWNER"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                // The ORA template receives the schema from TABLE_OWNER, the table
                                // name from the row and the column name, and the text runs without
                                // stripping.
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeORA"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);

                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_LENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_LENGTH")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_PRECISION")) == false)
                                        {
                                            // A row with DATA_LENGTH 22 and a null DATA_PRECISION
                                            // keeps ColumnSize 22 and leaves Decimals unset.
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_PRECISION")));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("NULLABLE")).ToString().ToUpper() == "Y" ? 1 : 0);
                                        }

                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("DATA_LENGTH"))) && (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_PRECISION"))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        // Unlike the view version, the DB2 table query here runs only when
                        // DATA_TYPE is present.
                        if ((ConnnectionType == "DB2") || (ConnnectionType == "DB2.1"))
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEM"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_CAT"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_CAT"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeDB2"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);

                                strQrySection = strQrySection.Replace("\"", "");
                                strQrySection = strQrySection.Replace("\"", "");
                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = (double)dataReader.GetInt32(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")) == false)
                                        {
                                            if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == true)
                                            {
                                                columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                            }
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("IS_NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("IS_NULLABLE")).ToString().ToUpper() == "YES" ? 1 : 0);
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("TABLE_CATALOG")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("14"));
                                            columnInfo.CatalogName = dataReader.GetString(dataReader.GetOrdinal("TABLE_CATALOG"));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("15"));
                                            columnInfo.DatabaseName = dataReader.GetString(dataReader.GetOrdinal("TABLE_CATALOG"));

                                        }


                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }
                        // TERA through ODBC runs the DataTypeColSizeTERA template for tables,
                        // while the ODBC view block queries dbc.columns directly.
                        if (ConnnectionType == "TERA")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("1"));
                            // The catalog and database come from the parent table info, which
                            // SurveyTable filled from TABLE_SCHEM.
                            columnInfo.CatalogName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEM"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.TableName = columnSchemaRow["TABLE_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                
                                    

                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeTERA"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);
                               
                                strQrySection = strQrySection.Replace("\"", "");
                                strQrySection = strQrySection.Replace("\"", "");
                               
                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNTYPE")) == false)
                                        {
                                            columnInfo.ColumnType = GetTeraDataDataType_FullName(dataReader.GetString(dataReader.GetOrdinal("COLUMNTYPE")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNLENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("COLUMNLENGTH")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DECIMALTOTALDIGITS")) == false)
                                        {
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DECIMALTOTALDIGITS")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("NULLABLE")).ToString().ToUpper() == "Y" ? 1 : 0);
                                        }

                                        // Unlike the ODBC TERA view block, a null COLUMNLENGTH
                                        // here falls back to the type list, even when digits are
                                        // present.
                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNLENGTH"))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        // For SQL through ODBC, the schema and catalog come from TABLE_SCHEM and
                        // TABLE_CAT, and the sizes come from the DataTypeColSize template.
                        if (ConnnectionType == "SQL")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEM"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_CAT"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_CAT"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);


                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSize"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);
                                strQrySection = strQrySection.Replace("[", "");
                                strQrySection = strQrySection.Replace("]", "");

                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = (double)dataReader.GetInt32(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")) == false)
                                        {
                                            if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == true)
                                            {
                                                columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                            }
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("IS_NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("IS_NULLABLE")).ToString().ToUpper() == "YES" ? 1 : 0);
                                        }

                                        // A row with length 30 and a null precision gives
                                        // ColumnSize 30. A null length with precision 10 gives 10
                                        // for both the size and Decimals. When both are null, the
                                        // size falls back to the type list.
                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }
                        // TXT reads names and sizes only from the ODBC schema row, and no catalog
                        // query runs for a text file.
                        if (ConnnectionType == "TXT")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEM"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_CAT"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_CAT"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("10"));
                                // For text files, the type name and size come straight from the
                                // schema row. No catalog query is run.
                                columnInfo.ColumnType = columnSchemaRow["TYPE_NAME"].ToString();
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                // COLUMN_SIZE is parsed from its text form. An empty value throws
                                // a FormatException.
                                columnInfo.ColumnSize = (double)Convert.ToInt32(columnSchemaRow["COLUMN_SIZE"].ToString());
                            }
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            // REMARKS is read without a Contains check, so the text driver's row
                            // must have that column.
                            columnInfo.Description = columnSchemaRow["REMARKS"].ToString();
                        }
                    }





                    // For OLE DB table columns, the names are read first and then one block runs
                    // for each type code. A type code with no block keeps only the IDs, the names
                    // and the ordinal.
                    if (strProviderConn == "System.Data.OleDb")
                    {
                        if (columnSchemaRow.IsNull("TABLE_NAME") == false)
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.TableName = columnSchemaRow["TABLE_NAME"].ToString();
                        }
                        if (columnSchemaRow.IsNull("COLUMN_NAME") == false)
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                        }

                        if (ConnnectionType == "TERA")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("1"));
                            // TERA takes the catalog and database from the parent table info,
                            // which SurveyTable filled from TABLE_SCHEMA.
                            columnInfo.CatalogName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.TableName = columnSchemaRow["TABLE_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            columnInfo.Description = columnSchemaRow["DESCRIPTION"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));


                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);


                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeTERA"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);

                                strQrySection = strQrySection.Replace("\"", "");
                                strQrySection = strQrySection.Replace("\"", "");

                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNTYPE")) == false)
                                        {
                                            columnInfo.ColumnType = GetTeraDataDataType_FullName(dataReader.GetString(dataReader.GetOrdinal("COLUMNTYPE")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNLENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("COLUMNLENGTH")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DECIMALTOTALDIGITS")) == false)
                                        {
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DECIMALTOTALDIGITS")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("NULLABLE")).ToString().ToUpper() == "Y" ? 1 : 0);
                                        }


                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("COLUMNLENGTH"))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        if (ConnnectionType == "ORA")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.CatalogName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.DatabaseName = columnSchemaRow["TABLE_SCHEMA"].ToString();

                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            // ORA through OLE DB reads its description from DESCRIPTION. Its
                            // schema, catalog and database all come from TABLE_SCHEMA above.
                            columnInfo.Description = columnSchemaRow["DESCRIPTION"].ToString();

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeORA"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);

                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_LENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_LENGTH")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_PRECISION")) == false)
                                        {
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_PRECISION")));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("DATA_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("NULLABLE")).ToString().ToUpper() == "Y" ? 1 : 0);
                                        }

                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("DATA_LENGTH"))) && (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_PRECISION"))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        // Plain DB2 and DB2.1 are separate blocks because their catalog queries
                        // return different column names.
                        if (ConnnectionType == "DB2")
                        {
                            // Plain DB2 through OLE DB takes the catalog and database from the
                            // parent table info, which SurveyTable filled from TABLE_CATALOG.
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("1"));
                            columnInfo.CatalogName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.TableName = columnSchemaRow["TABLE_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            columnInfo.Description = columnSchemaRow["DESCRIPTION"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeDB2"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);

                                strQrySection = strQrySection.Replace("\"", "");
                                strQrySection = strQrySection.Replace("\"", "");
                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = (double)dataReader.GetInt32(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")) == false)
                                        {
                                            if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == true)
                                            {
                                                columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                            }
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("IS_NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("IS_NULLABLE")).ToString().ToUpper() == "YES" ? 1 : 0);
                                        }


                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        // DB2.1 reads COLTYPE, LENGTH, COLNO and NULLS, the columns that its
                        // DataTypeColSizeDB2.1 template returns.
                        if (ConnnectionType == "DB2.1")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("1"));
                            columnInfo.CatalogName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.TableName = columnSchemaRow["TABLE_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            columnInfo.Description = columnSchemaRow["DESCRIPTION"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeDB2.1"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);

                                strQrySection = strQrySection.Replace("\"", "");
                                strQrySection = strQrySection.Replace("\"", "");
                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLTYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("COLTYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("LENGTH")) == false)
                                        {
                                            // A row with LENGTH 20 and COLNO 3 gives ColumnSize 20
                                            // and Decimals 3.
                                            columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("LENGTH")));
                                        }

                                        // In the DB2.1 catalog result, COLNO is what fills
                                        // Decimals, and LENGTH is reused for the size.
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("COLNO")) == false)
                                        {
                                            if (dataReader.IsDBNull(dataReader.GetOrdinal("LENGTH")) == true)
                                            {
                                                columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("LENGTH")));
                                            }
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("COLNO")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NULLS")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            // NULLS is compared with "YES", so any other value
                                            // sets IsNullable to false.
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("NULLS")).ToString().ToUpper() == "YES" ? 1 : 0);
                                        }


                                        // The size comes from the type list only when both LENGTH
                                        // and COLNO are null.
                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("COLNO")))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        if (ConnnectionType == "AS400")
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("1"));
                            // AS400 takes the catalog and database from the parent table info,
                            // which SurveyTable filled from TABLE_SCHEMA.
                            columnInfo.CatalogName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.TableName = columnSchemaRow["TABLE_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            columnInfo.DatabaseName = tableInfo.DatabaseName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            columnInfo.Description = columnSchemaRow["DESCRIPTION"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));
                                columnInfo.SqlDataType = Convert.ToDouble(columnSchemaRow["DATA_TYPE"]);
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));

                                // The AS400 template result is read through the same column names
                                // as the SQL and DB2 queries, and quotes are stripped as for DB2.
                                strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeAS400"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);

                                strQrySection = strQrySection.Replace("\"", "");
                                strQrySection = strQrySection.Replace("\"", "");
                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == false)
                                        {
                                            columnInfo.ColumnSize = (double)dataReader.GetInt32(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")) == false)
                                        {
                                            if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == true)
                                            {
                                                columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                            }
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("IS_NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("IS_NULLABLE")).ToString().ToUpper() == "YES" ? 1 : 0);
                                        }

                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }

                        // SQL, POST and NETE share one OLE DB block and differ only in the places
                        // shown below.
                        if ((ConnnectionType == "SQL") || (ConnnectionType == "POST") || (ConnnectionType == "NETE"))
                        {
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("1"));
                            // TABLE_CATALOG fills the catalog here, and DatabaseName copies it a
                            // few steps later.
                            columnInfo.CatalogName = columnSchemaRow["TABLE_CATALOG"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("2"));
                            if (ConnnectionType == "POST")
                            {
                                // POST keeps the schema chosen for the table, so the catalog query
                                // uses the same name as the table lookup.
                                columnInfo.SchemaName = tableInfo.SchemaName;
                            }
                            else
                            {
                                columnInfo.SchemaName = columnSchemaRow["TABLE_SCHEMA"].ToString();
                            }
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("3"));
                            columnInfo.TableName = columnSchemaRow["TABLE_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("4"));
                            // DatabaseName mirrors the catalog just read, so for these three types
                            // the two fields always match on a column.
                            columnInfo.DatabaseName = columnInfo.CatalogName;
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("5"));
                            columnInfo.ColumnName = columnSchemaRow["COLUMN_NAME"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("6"));
                            columnInfo.Description = columnSchemaRow["DESCRIPTION"].ToString();
                            this.OnActionInfo(new VelvimexActionInfoEventArgs("7"));

                            if (columnSchemaRow.IsNull("DATA_TYPE") == false)
                            {
                                this.OnActionInfo(new VelvimexActionInfoEventArgs("8"));

                                // Unboxing needs the exact boxed type: NETE returns DATA_TYPE as a
                                // short, and the others as an int. A mismatch throws an
                                // InvalidCastException.
                                if (ConnnectionType == "NETE")
                                    columnInfo.SqlDataType = (double)(short)columnSchemaRow["DATA_TYPE"];
                                else
                                    columnInfo.SqlDataType = (double)(int)columnSchemaRow["DATA_TYPE"];

                                this.OnActionBegin(new VelvimexActionBeginEventArgs("Get DATA_TYPE & COLUMN SIZE"));

                                // NETE and the other two types use different templates but strip
                                // brackets the same way.
                                if (ConnnectionType == "NETE")
                                {
                                    strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSizeNETE"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);
                                    strQrySection = strQrySection.Replace("[", "");
                                    strQrySection = strQrySection.Replace("]", "");
                                }
                                else
                                {
                                    strQrySection = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp("DataTypeColSize"), columnInfo.SchemaName, columnInfo.TableName, columnInfo.ColumnName, strProvider);
                                    strQrySection = strQrySection.Replace("[", "");
                                    strQrySection = strQrySection.Replace("]", "");
                                }
                                this.OnActionInfo(new VelvimexActionInfoEventArgs(strQrySection));
                                IDbCommand command = connection.CreateCommand();
                                command.CommandType = CommandType.Text;
                                command.CommandText = strQrySection;
                                command.CommandTimeout = 0;
                                IDataReader dataReader = null;
                                try
                                {

                                    dataReader = command.ExecuteReader();
                                    if (dataReader.Read())
                                    {
                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("DATA_TYPE")) == false)
                                        {
                                            if (ConnnectionType == "NETE")
                                            {
                                                // NETE's catalog type text is not used. The type
                                                // name comes from the Provider_Types list, matched
                                                // by type code.
                                                VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                                columnInfo.ColumnType = datatype.TypeName;
                                            }
                                            else
                                            {
                                                columnInfo.ColumnType = dataReader.GetString(dataReader.GetOrdinal("DATA_TYPE"));
                                            }
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == false)
                                        {
                                            if (ConnnectionType == "POST")
                                            {
                                                // POST may return the length as a 64-bit value, so
                                                // it is converted rather than read with GetInt32.
                                                columnInfo.ColumnSize = (double)Convert.ToInt64(dataReader.GetValue(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")));
                                            }
                                            else
                                            {
                                                columnInfo.ColumnSize = (double)dataReader.GetInt32(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"));
                                            }
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")) == false)
                                        {
                                            if (dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH")) == true)
                                            {
                                                columnInfo.ColumnSize = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                            }
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("12"));
                                            if (ConnnectionType == "POST")
                                            {
                                                // For POST too, Decimals takes NUMERIC_PRECISION, not
                                                // NUMERIC_PRECISION_RADIX, the number base (2 or 10).
                                                columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                            }
                                            else
                                            {
                                                columnInfo.Decimals = Convert.ToDouble(dataReader.GetValue(dataReader.GetOrdinal("NUMERIC_PRECISION")));
                                            }
                                        }

                                        if (dataReader.IsDBNull(dataReader.GetOrdinal("IS_NULLABLE")) == false)
                                        {
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("13"));
                                            columnInfo.IsNullable = Convert.ToBoolean(dataReader.GetValue(dataReader.GetOrdinal("IS_NULLABLE")).ToString().ToUpper() == "YES" ? 1 : 0);
                                        }


                                        // For NETE, this fallback can run after the type name was
                                        // already taken from the list. Both calls look up the same
                                        // SqlDataType, so they return the same entry.
                                        if ((dataReader.IsDBNull(dataReader.GetOrdinal("CHARACTER_MAXIMUM_LENGTH"))) && ((dataReader.IsDBNull(dataReader.GetOrdinal("NUMERIC_PRECISION")))))
                                        {
                                            VelvimexDataTypeStruct datatype = this.FindMatchingDataType(Convert.ToString(columnInfo.SqlDataType));
                                            this.OnActionInfo(new VelvimexActionInfoEventArgs("11"));
                                            columnInfo.ColumnSize = datatype.ColumnSize;
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    throw ex;
                                }
                                finally
                                {
                                    if (dataReader != null)
                                    {
                                        if (dataReader.IsClosed == false)
                                        {
                                            dataReader.Close();
                                        }

                                        dataReader = null;
                                    }
                                }
                            }
                        }
                    }

                    if (columnSchemaRow.IsNull("ORDINAL_POSITION") == false)
                    {
                        this.OnActionInfo(new VelvimexActionInfoEventArgs("14"));
                        // ORDINAL_POSITION is copied for every provider and type, so even an
                        // unmapped type gets its position.
                        columnInfo.OrdinalPosition = Convert.ToInt64(columnSchemaRow["ORDINAL_POSITION"]);
                        this.OnActionInfo(new VelvimexActionInfoEventArgs(columnSchemaRow["ORDINAL_POSITION"].GetType().ToString()));
                    }
                }
            }

            this.OnActionEnd(new VelvimexActionEndEventArgs("End Survey Column"));
            return columnInfo;

        }

        /// <summary>
        /// 지정 SQL 명령문 수행
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="sqlStatement"></param>
        /// <returns></returns>
        private object GetValue(IDbConnection connection, string sqlStatement)
        {
            // The result starts as a boxed 0, and a failing query also leaves 0 after the error
            // event.
            object value = 0;

            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.Text;
            command.CommandText = sqlStatement;
            command.CommandTimeout = 0;

            this.OnActionBegin(new VelvimexActionBeginEventArgs("GetBooleanValue:" + sqlStatement));

            try
            {
                value = command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // The error goes to OnError and is not rethrown. The caller gets 0 and cannot tell
                // a failure apart from a real zero.
                this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
                value = 0;
            }

            // A query that succeeds but returns no row gives null here, and calling ToString on it
            // throws.
            this.OnActionInfo(new VelvimexActionInfoEventArgs("Result:" + value.ToString()));
            this.OnActionEnd(new VelvimexActionEndEventArgs("GetValue"));

            return value;
        }

        /// <summary>
        /// AddRiXrefForTable runs sp_fkeys for the table and attaches each foreign-key row to the
        /// primary-key column of the same name.
        /// </summary>
        private void AddRiXrefForTable(DbConnection connection, IVelvimexTableInfo tableInfo)
        {
            this.OnActionBegin(new VelvimexActionBeginEventArgs("Running sp_fkeys"));
            DbCommand command = connection.CreateCommand();
            string strconnection1 = VelvimexRepository.ProviderName(VelvimexRepository.Instance._connectionvalue);
            // Through OLE DB, sp_fkeys is named on its own, and the table name arrives only
            // through the parameter below.
            if (strconnection1 == "System.Data.OleDb")
            command.CommandText = "sp_fkeys";
            if (strconnection1 == "System.Data.Odbc")
            {
            string strKeyTbl = tableInfo.TableName.ToString();
            string strTable = "";
            // Through ODBC, the table name is split at spaces and joined again. For example,
            // "Order Details" becomes "OrderDetails".
            char[] delimiterChars = { ' ' };
            string[] TblArray = strKeyTbl.Split(delimiterChars);
            if (TblArray.Length > 0)
            {
                // The condition !(i > Length - 1) is the same as i < Length, so every piece is
                // appended in order.
                for (int i = 0; !(i > TblArray.Length - 1); i++)
                {
                    strTable = strTable + TblArray[i];
                }
            }
            else
                strTable = TblArray[0];
            command.CommandText = "sp_fkeys " + strTable;
            }
            // The command runs as a stored procedure, and the table name is also passed as the
            // single parameter.
            command.CommandType = CommandType.StoredProcedure;
            command.CommandTimeout = 0;

            // A single unnamed input parameter carries the table name as a string.
            DbParameter parameter = command.CreateParameter();
            parameter.Direction = ParameterDirection.Input;
            parameter.DbType = DbType.String;
            parameter.Value = tableInfo.TableName;
            command.Parameters.Add(parameter);

            DbDataReader dataReader = null;
            try
            {
                dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    IVelvimexRiXref xref = VelvimexRepository.Instance.Factory.CreateRiXref();
                    // These four values are read as 16-bit integers and widened to int.
                    xref.Deferrability = (int)dataReader.GetInt16(dataReader.GetOrdinal("DEFERRABILITY"));
                    xref.DeleteRule = (int)dataReader.GetInt16(dataReader.GetOrdinal("DELETE_RULE"));
                    xref.UpdateRule = (int)dataReader.GetInt16(dataReader.GetOrdinal("UPDATE_RULE"));
                    xref.KeySequence = (int)dataReader.GetInt16(dataReader.GetOrdinal("KEY_SEQ"));
                    xref.FkName = dataReader.GetString(dataReader.GetOrdinal("FK_NAME"));
                    xref.PkName = dataReader.GetString(dataReader.GetOrdinal("PK_NAME"));
                    xref.PkSchemaName = dataReader.GetString(dataReader.GetOrdinal("PKTABLE_OWNER"));
                    xref.PkTableName = dataReader.GetString(dataReader.GetOrdinal("PKTABLE_NAME"));
                    xref.PkColumnName = dataReader.GetString(dataReader.GetOrdinal("PKCOLUMN_NAME"));
                    // The QUALIFIER columns of the sp_fkeys result are stored as the catalog
                    // names.
                    xref.PkCatalogName = dataReader.GetString(dataReader.GetOrdinal("PKTABLE_QUALIFIER"));
                    xref.FkSchemaName = dataReader.GetString(dataReader.GetOrdinal("FKTABLE_OWNER"));
                    xref.FkTableName = dataReader.GetString(dataReader.GetOrdinal("FKTABLE_NAME"));
                    xref.FkColumnName = dataReader.GetString(dataReader.GetOrdinal("FKCOLUMN_NAME"));
                    xref.FkCatalogName = dataReader.GetString(dataReader.GetOrdinal("FKTABLE_QUALIFIER"));

                    foreach (IVelvimexColumnInfo columnInfo in tableInfo.ColumnInfoList)
                    {
                        // The match is case-sensitive and compares the PK column name, so a
                        // reference is added to every column in this table with that name.
                        if (columnInfo.ColumnName.Equals(xref.PkColumnName))
                        {
                            // The same xref object goes to every matching column, so its
                            // ColumnInfoID ends up as the ID of the last match.
                            xref.ColumnInfoID = columnInfo.ColumnInfoID;
                            columnInfo.RiXrefList.Add(xref);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // The error is logged and rethrown, which ends GetKeyInformation and, through
                // Survey's catch, the whole survey.
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                if (dataReader != null)
                {
                    if (dataReader.IsClosed == false)
                    {
                        dataReader.Close();
                    }

                    dataReader = null;
                }
            }
        }


        /// <summary>
        /// CreateDataType only builds a local array of type names. It changes no state.
        /// </summary>
        private void CreateDataType()
        {
            string[] TypeName = { "bigint",
                                "binary(50)",
                                "bit",
                                "char(10)",
                                "datetime",
                                "decimal(18, 0)",
                                "float",
                                "image",
                                "int",
                                "money",
                                "nchar(10)",
                                "ntext",
                                "numeric(18, 0)",
                                "nvarchar(50)",
                                "nvarchar(MAX)",
                                "real",
                                "smalldatetime",
                                "smallint",
                                "smallmoney",
                                "sql_variant",
                                "text",
                                "timestamp",
                                "tinyint",
                                "uniqueidentifier",
                                "varbinary(50)",
                                "varbinary(MAX)",
                                "varchar(50)",
                                "varchar(MAX)",
                                "xml",
                                "GRAPHIC"
                                };

        }

        /// <summary>
        /// PopulateDataTypesNETE rebuilds _dataTypes from OLE DB Provider_Types, replacing any
        /// earlier list.
        /// </summary>
        private void PopulateDataTypesNETE(IDbConnection connection)
        {
            CreateDataType();
            // The list is replaced before any row is read, so a failing Provider_Types lookup
            // leaves it empty rather than holding an earlier connection's types.
            this._dataTypes = null;
            this._dataTypes = new List<VelvimexDataTypeStruct>();

            // The new OleDbConnection is replaced by the cast on the next line, so only the
            // caller's connection is used.
            OleDbConnection oConn = new OleDbConnection();
            // The cast throws an InvalidCastException if the connection is not an OleDbConnection.
            oConn = (OleDbConnection)connection;

            // Provider_Types is requested with a single null restriction, so every type the
            // provider reports is returned.
            DataTable schemaTable = oConn.GetOleDbSchemaTable(OleDbSchemaGuid.Provider_Types, new Object[1]);
            string strProviderConn = VelvimexRepository.ProviderName(VelvimexRepository.Instance._connectionvalue);
            if (schemaTable.Rows.Count > 0)
            {
                foreach (DataRow datarow in schemaTable.Rows)
                {

                    try
                    {
                        VelvimexDataTypeStruct dataType = new VelvimexDataTypeStruct();
                        // Rows whose Column_Size or DATA_TYPE do not unbox to int or short are
                        // skipped silently by the empty catch, so those types cannot be matched
                        // later.
                        dataType.ColumnSize = (int)datarow["Column_Size"];                

                        // For Type_Name xml, the code comes from index 22 of the row's item array
                        // instead of from DATA_TYPE.
                        if (datarow["Type_Name"].ToString() != "xml")
                            dataType.ProviderDbType = (short)datarow["DATA_TYPE"];
                        else
                            dataType.ProviderDbType = Convert.ToDouble(datarow.ItemArray[22]);
                        dataType.TypeName = datarow["Type_Name"].ToString();
                        // Entries keep the provider's row order, which decides which entry
                        // FindMatchingDataType returns when two entries share a code.
                        this._dataTypes.Add(dataType);
                    }

                    catch
                    {

                    }
                }
            }
        }
        /// <summary>
        /// PopulateDataTypes rebuilds _dataTypes from the standard DataTypes metadata collection.
        /// Rows that fail to convert are skipped without notice.
        /// </summary>
        private void PopulateDataTypes(DbConnection connection)
        {
            CreateDataType();
            // As in the NETE loader, the list is replaced before the lookup, so a GetSchema
            // failure leaves it empty.
            this._dataTypes = null;
            this._dataTypes = new List<VelvimexDataTypeStruct>();
           
                // The standard DataTypes collection supplies ColumnSize, ProviderDbType and
                // TypeName for each provider type.
                DataTable schemaTable = connection.GetSchema(DbMetaDataCollectionNames.DataTypes);
                string strProviderConn = VelvimexRepository.ProviderName(VelvimexRepository.Instance._connectionvalue);
                if (schemaTable.Rows.Count > 0)
                {
                    foreach (DataRow datarow in schemaTable.Rows)
                    {

                        try
                        {
                            VelvimexDataTypeStruct dataType = new VelvimexDataTypeStruct();
                            // ColumnSize must be boxed as long. Providers that return another type
                            // lose that row through the catch.
                            dataType.ColumnSize = (long)datarow["ColumnSize"];
                          
                            if( datarow["TypeName"].ToString()!="xml")
                                 dataType.ProviderDbType= (int)datarow["ProviderDbType"];
                            else
                                dataType.ProviderDbType= Convert.ToDouble(datarow.ItemArray[22]);
                            dataType.TypeName = datarow["TypeName"].ToString();
                            this._dataTypes.Add(dataType);
                        }

                        catch
                        {

                        }
                    }
                }

        }

        /// <summary>
        /// 공급자 데이터 타입에 맞는 데이터 타입 검색
        /// </summary>
        /// <param name="providerDbType"></param>
        /// <returns></returns>
        private VelvimexDataTypeStruct FindMatchingDataType(string providerDbType)
        {
            VelvimexDataTypeStruct dataTypeStruct = new VelvimexDataTypeStruct();
            dataTypeStruct.TypeName = string.Empty;
            // The default has an empty name, size 0 and code 0. It is returned when nothing
            // matches, which is why unmatched columns add 0 to RowSize.
            dataTypeStruct.ColumnSize = 0;
            dataTypeStruct.ProviderDbType = 0;

            foreach (VelvimexDataTypeStruct dataType in this._dataTypes)
            {
                double dProvDbType = dataType.ProviderDbType;
                // Both sides are compared as text: the stored double through ToString and the
                // caller's value through Convert.ToString. For code 12, both read "12" and match.
                if (dProvDbType.ToString() == providerDbType)
                {
                    dataTypeStruct = dataType;
                    // The first match wins, so a later entry with the same code is never returned.
                    break;
                }
            }

            return dataTypeStruct;
        }

        /// <summary>
        /// 지정 테이블 정보 조사
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="tableInfo"></param>
        /// <returns></returns>
        private List<IVelvimexColumnInfo> GetKeyInformation(DbConnection connection, IVelvimexTableInfo tableInfo)
        {
            List<IVelvimexColumnInfo> columnInfoList = tableInfo.ColumnInfoList;
            string strconnection1 = VelvimexRepository.Instance.ConnectionType;

            StringBuilder builder = new StringBuilder();
           if (strconnection1 == "SQL")
            {
            // SQL Server's foreign keys that reference this table are its RI cross references.
            this.AddRiXrefForTable(connection, tableInfo);
            builder.Append("select\tCOLUMN_NAME,");
            // SQL Server's key type is taken from the first two characters of the constraint name.
            // For example, PK_Orders gives "PK". This works only where constraints follow that
            // naming.
            builder.Append("\tSUBSTRING(CONSTRAINT_NAME, 1, 2) AS [KEY_TYPE]");
            // The fragments run together as [KEY_TYPE]from. The closing bracket ends the
            // identifier, so the SQL still parses.
            builder.Append("from INFORMATION_SCHEMA.KEY_COLUMN_USAGE ");
            builder.Append("WHERE\tTABLE_SCHEMA = '");
            // Single quotes in names are doubled so that the literal stays closed. For example,
            // x'y becomes x''y.
            builder.Append((tableInfo.SchemaName ?? "").Replace("'", "''"));
            builder.Append("' ");
            builder.Append("AND TABLE_NAME = '");
            builder.Append((tableInfo.TableName ?? "").Replace("'", "''"));
            builder.Append("'");
           }
            // POST starts a new if chain, so for SQL none of the branches below adds text. The
            // POST query differs from the SQL one only in leaving KEY_TYPE unbracketed and in its
            // spacing.
            if (strconnection1 == "POST")
            {
                builder.Append("select\tCOLUMN_NAME,");
                builder.Append("\tSUBSTRING(CONSTRAINT_NAME, 1, 2) AS KEY_TYPE");
                builder.Append(" from INFORMATION_SCHEMA.KEY_COLUMN_USAGE ");
                builder.Append("WHERE\tTABLE_SCHEMA = '");
                builder.Append((tableInfo.SchemaName ?? "").Replace("'", "''"));
                builder.Append("' ");
                builder.Append("AND TABLE_NAME = '");
                builder.Append((tableInfo.TableName ?? "").Replace("'", "''"));
                builder.Append("'");
            }
            else if (strconnection1 == "ORA")
            {
            // ORA reads ALL_CONS_COLUMNS by OWNER and TABLE_NAME, with both names quoted in the
            // same way.
            builder.Append("select COLUMN_NAME,");
            // Oracle takes the key type from the end of the constraint name. For ORDERS_PK (length
            // 9), the substring starts at position 8, which gives "PK".
            builder.Append("\tSUBSTR(CONSTRAINT_NAME,LENGTH(CONSTRAINT_NAME)-1,LENGTH(CONSTRAINT_NAME)-2) AS KEY_TYPE");
            builder.Append(" FROM ALL_CONS_COLUMNS  ");
            builder.Append("WHERE  OWNER = '");
            builder.Append((tableInfo.SchemaName ?? "").Replace("'", "''"));
            builder.Append("' ");
            builder.Append("AND TABLE_NAME = '");
            builder.Append((tableInfo.TableName ?? "").Replace("'", "''"));
            builder.Append("'");
            }
            else if (strconnection1 == "DB2" || (strconnection1 == "DB2.1"))
            {
           


            // DB2 joins key columns to their constraints, so TYPE holds the constraint type
            // letter, such as P, F or U.
            builder.Append("select  COLNAME,TYPE from syscat.keycoluse A JOIN  syscat.tabconst B ON A.CONSTNAME=B.CONSTNAME AND A.TABNAME=B.TABNAME AND A.TABSCHEMA=B.TABSCHEMA");
            builder.Append(" WHERE  A.TABSCHEMA = '");
            builder.Append((tableInfo.SchemaName ?? "").Replace("'", "''"));
            builder.Append("' ");
            builder.Append(" AND A.TABNAME = '");
            builder.Append((tableInfo.TableName ?? "").Replace("'", "''"));
            builder.Append("'");
            }
            else if (strconnection1 == "TERA")
            {
                // Teradata matches by table name only, so tables of the same name in other
                // databases also contribute rows.
                builder.Append("SELECT ColumnName,indexType   FROM DBC.Indices WHERE TABLENAME='");
                builder.Append((tableInfo.TableName ?? "").Replace("'", "''"));
                builder.Append("'");
            }

            // Connection types with no branch above run an empty query.
            DbCommand command = connection.CreateCommand();
            command.CommandText = builder.ToString();
            command.CommandType = CommandType.Text;
            command.CommandTimeout = 0;

            this.OnActionBegin(new VelvimexActionBeginEventArgs("Getting key information"));
            this.OnActionInfo(new VelvimexActionInfoEventArgs(builder.ToString()));

            DbDataReader dataReader = null;
            try
            {
                // Each result row is compared with every column info, so the work grows as rows
                // times columns.
                dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    // In every branch's query, column 0 is the column name and column 1 is the key
                    // code, and both are read as strings.
                    string strColName = dataReader.GetString(0);
                    
                    foreach (IVelvimexColumnInfo columnInfo in columnInfoList)
                    {
                        // The column name match is case-sensitive, and the key type is read only
                        // for matching columns.
                        if (columnInfo.ColumnName.Equals(strColName))
                        {
                            string strKeyType = dataReader.GetString(1);
                            // Outside DB2, each matching row overwrites KeyType, so a column in
                            // several constraints ends up with the type from the last row read.
                            if (strconnection1 == "TERA")
                            {
                                if (strKeyType.Equals("K"))       //The K means the index is the primary key, and the I means that index is a secondary index.
                                {
                                    columnInfo.KeyType = "Primary Key";
                                }
                                else if (strKeyType.Equals("FK"))
                                {
                                    columnInfo.KeyType = "Foreign Key";
                                }
                                else
                                {
                                    // Any TERA index type other than K or FK lands here.
                                    columnInfo.KeyType = "Guess Key";
                                }                              
                            }

                            else if (strconnection1 == "DB2")
                            {
                               
                                if (strKeyType.Equals("P"))
                                {
                                    // DB2 can give a column several constraints, so its roles are
                                    // joined with commas, as in "Primary Key,Foreign Key". An
                                    // unknown type replaces the whole list with "Guess Key".
                                    columnInfo.KeyType = columnInfo.KeyType.Length > 0 ? columnInfo.KeyType+",Primary Key" : "Primary Key";
                                }
                                else if (strKeyType.Equals("F"))
                                {
                                    columnInfo.KeyType = columnInfo.KeyType.Length > 0 ? columnInfo.KeyType + ",Foreign Key" : "Foreign Key";
                                }
                                else if (strKeyType.Equals("U"))
                                {
                                    columnInfo.KeyType = columnInfo.KeyType.Length > 0 ? columnInfo.KeyType + ",Unique Key" : "Unique Key";
                                }
                                else
                                {
                                    columnInfo.KeyType = "Guess Key";
                                }
                            }
                            else
                            {

                                // Every other key code is treated as a guess, so unique
                                // constraints and names without a PK or FK prefix become "Guess
                                // Key".
                                if (strKeyType.Equals("PK"))
                                {
                                    // In the SQL query, a constraint named FK_Orders_Customers
                                    // yields FK, so this sets Foreign Key. A constraint named
                                    // UQ_Name yields UQ and sets Guess Key.
                                    columnInfo.KeyType = "Primary Key";
                                }
                                else if (strKeyType.Equals("FK"))
                                {
                                    columnInfo.KeyType = "Foreign Key";
                                }
                                else
                                {
                                    columnInfo.KeyType = "Guess Key";
                                }
                            }
                        }
                    }
                }

                // ActionEnd is raised only after every row has been processed.
                this.OnActionEnd(new VelvimexActionEndEventArgs("Getting key information"));
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                if (dataReader != null)
                {
                    if (dataReader.IsClosed == false)
                    {
                        dataReader.Close();
                    }

                    dataReader = null;
                }
            }

            return columnInfoList;
        }

        /// <summary>
        /// 지정 뷰 정보 조사
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="tableInfo"></param>
        /// <returns></returns>
        private List<IVelvimexViewColumnInfo> GetKeyInformation(DbConnection connection, IVelvimexViewInfo tableInfo)
        {
            // The view version differs from the table version: it adds no sp_fkeys cross
            // references, has no POST or DB2.1 branch, and does not join DB2 key types with
            // commas.
            List<IVelvimexViewColumnInfo> columnInfoList = tableInfo.ViewColumnInfoList;
            string strconnection1 = VelvimexRepository.Instance.ConnectionType;

            StringBuilder builder = new StringBuilder();
            if (strconnection1 == "SQL")
            {
                builder.Append("select\tCOLUMN_NAME,");
                builder.Append("\tSUBSTRING(CONSTRAINT_NAME, 1, 2) AS [KEY_TYPE]");
                builder.Append("from INFORMATION_SCHEMA.KEY_COLUMN_USAGE ");
                builder.Append("WHERE\tTABLE_SCHEMA = '");
                builder.Append((tableInfo.SchemaName ?? "").Replace("'", "''"));
                builder.Append("' ");
                builder.Append("AND TABLE_NAME = '");
                builder.Append((tableInfo.ViewName ?? "").Replace("'", "''"));
                builder.Append("'");
            }
            else if (strconnection1 == "ORA")
            {
                builder.Append("select COLUMN_NAME,");
                builder.Append("\tSUBSTR(CONSTRAINT_NAME,LENGTH(CONSTRAINT_NAME)-1,LENGTH(CONSTRAINT_NAME)-2) AS KEY_TYPE");
                builder.Append(" FROM ALL_CONS_COLUMNS  ");
                builder.Append("WHERE  OWNER = '");
                builder.Append((tableInfo.SchemaName ?? "").Replace("'", "''"));
                builder.Append("' ");
                builder.Append("AND TABLE_NAME = '");
                builder.Append((tableInfo.ViewName ?? "").Replace("'", "''"));
                builder.Append("'");
            }
            else if (strconnection1 == "DB2")
            {
                // For plain DB2 views the query uses ALL_CONS_COLUMNS, the same text as the Oracle
                // branch.
                builder.Append("select COLUMN_NAME,");
                builder.Append("\tSUBSTR(CONSTRAINT_NAME,LENGTH(CONSTRAINT_NAME)-1,LENGTH(CONSTRAINT_NAME)-2) AS KEY_TYPE");
                builder.Append(" FROM ALL_CONS_COLUMNS  ");
                builder.Append("WHERE  OWNER = '");
                builder.Append((tableInfo.SchemaName ?? "").Replace("'", "''"));
                builder.Append("' ");
                builder.Append("AND TABLE_NAME = '");
                builder.Append((tableInfo.ViewName ?? "").Replace("'", "''"));
                builder.Append("'");
            }
            else if (strconnection1 == "TERA")
            {
                // TERA views are matched by name alone in DBC.Indices, as tables are.
                builder.Append("SELECT ColumnName,indexType   FROM DBC.Indices WHERE TABLENAME='");
                builder.Append((tableInfo.ViewName ?? "").Replace("'", "''"));
                builder.Append("'");
            }

            DbCommand command = connection.CreateCommand();
            command.CommandText = builder.ToString();
            command.CommandType = CommandType.Text;
            command.CommandTimeout = 0;

            this.OnActionBegin(new VelvimexActionBeginEventArgs("Getting key information"));
            this.OnActionInfo(new VelvimexActionInfoEventArgs(builder.ToString()));

            DbDataReader dataReader = null;
            try
            {
                dataReader = command.ExecuteReader();
                while (dataReader.Read())
                {
                    string strColName = dataReader.GetString(0);
                    
                    foreach (IVelvimexViewColumnInfo columnInfo in columnInfoList)
                    {
                        // Matching is case-sensitive, as in the table version.
                        if (columnInfo.ColumnName.Equals(strColName))
                        {
                            string strKeyType = dataReader.GetString(1);
                            if (strconnection1 == "TERA")
                            {
                                if (strKeyType.Equals("K"))
                                {
                                    columnInfo.KeyType = "Primary Key";
                                }
                                else if (strKeyType.Equals("FK"))
                                {
                                    columnInfo.KeyType = "Foreign Key";
                                }
                                else
                                {
                                    columnInfo.KeyType = "Guess Key";
                                }                              
                            }
                            else
                            {

                                // Every non-TERA type, DB2 included, maps the two-letter codes PK
                                // and FK here.
                                if (strKeyType.Equals("PK"))
                                {
                                    columnInfo.KeyType = "Primary Key";
                                }
                                else if (strKeyType.Equals("FK"))
                                {
                                    columnInfo.KeyType = "Foreign Key";
                                }
                                else
                                {
                                    columnInfo.KeyType = "Guess Key";
                                }
                            }
                        }
                    }
                }

                this.OnActionEnd(new VelvimexActionEndEventArgs("Getting key information"));
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                if (dataReader != null)
                {
                    if (dataReader.IsClosed == false)
                    {
                        dataReader.Close();
                    }

                    dataReader = null;
                }
            }

            // The view's own list is returned with KeyType set in place, so Survey's assignment
            // keeps the same reference.
            return columnInfoList;
        }
    }
}
