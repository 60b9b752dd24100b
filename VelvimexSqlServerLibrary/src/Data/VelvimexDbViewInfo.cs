/*
 * Maps view metadata records between the repository database and IVelvimexViewInfo objects through
 * stored procedures. It reads one record by ID, creates, updates and deletes records, and lists
 * the records belonging to a schema info. Each method takes a connection from
 * VelvimexConnectionPool and builds a stored-procedure command with typed input parameters. It
 * runs the command, logs and rethrows any exception, and passes the connection to
 * DestroyConnection in a finally block. The procedures use table-style names (TableInfoID,
 * TableName, TableSize and so on), and these are copied to and from the View-named properties.
 * Both read paths also fill each result's ViewColumnInfoList by passing the populated object to
 * VelvimexViewColumnInfo.GetAllColumnInfoByViewInfoID.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using TelraVia.Data;
using TelraVia;
using TelraVia.Data.Interfaces;
using TelraVia.Utility;
using TelraVia.Business;
using TelraVia.Business.Interfaces;

using System.Data.OleDb;
using System.Data.Odbc;
using System.Data.OracleClient;
using System.Data.SqlClient;


namespace TelraVia.Data
{
    /// <summary>
    /// Data-access class for view info records. It keeps no fields, so each method gets its own
    /// connection and command and nothing is shared between calls.
    /// </summary>
    public class VelvimexDbViewInfo : IVelvimexDbViewInfo
    {



        /// <summary>
        /// Internal, so instances can only be created by code in this assembly. The constructor
        /// sets nothing because the class holds no state.
        /// </summary>
        internal VelvimexDbViewInfo()
        { }

        #region IVelvimexDbTableInfo Members

        /// <summary>
        /// Loads one view info by ID through velvimexGTblInfo on the RepositoryConnectionSql
        /// connection and maps only the first row. When the method returns normally the result is
        /// never null: if no row matches, it returns an empty VelvimexViewInfo with its initial
        /// property values, so callers cannot test for null to detect a missing record.
        /// </summary>
        public override IVelvimexViewInfo Read(int tableInfoID)
        {
            IDbConnection conRepository = VelvimexConnectionPool.RepositoryConnectionSql;
            IDbCommand cmdRepository = (IDbCommand)conRepository.CreateCommand();

            cmdRepository.CommandType = CommandType.StoredProcedure;
            cmdRepository.CommandText = "velvimexGTblInfo";

            IDbDataParameter parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "TableInfoID";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = tableInfoID;
            cmdRepository.Parameters.Add(parameter);

            IVelvimexViewInfo tableInfo = null;

            IDataReader reader = null;
            try
            {
                reader = cmdRepository.ExecuteReader();
                // The result object is created before the row is tested. That ordering is why a
                // missing record produces an empty object instead of null.
                tableInfo = new VelvimexViewInfo();
                if (reader.Read())
                {

                    // Each column is checked with IsDBNull before its typed getter runs, and a
                    // null column leaves the property as the new object set it. Every column name
                    // must appear in the procedure's result set, because GetOrdinal throws for an
                    // unknown name and the whole call then fails after logging.
                    if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID"))) { tableInfo.ViewInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaInfoID"))) { tableInfo.SchemaInfoID = reader.GetInt32(reader.GetOrdinal("SchemaInfoID")); }

                    // The table-named columns feed the View-named properties: TableID goes to
                    // ViewID, TableName to ViewName, TableType to ViewType and, further down,
                    // TableSize to ViewSize.
                    if (!reader.IsDBNull(reader.GetOrdinal("TableID"))) { tableInfo.ViewID = reader.GetInt32(reader.GetOrdinal("TableID")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName"))) { tableInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("CatalogName"))) { tableInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaName"))) { tableInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("TableName"))) { tableInfo.ViewName = reader.GetString(reader.GetOrdinal("TableName")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("TableType"))) { tableInfo.ViewType = reader.GetString(reader.GetOrdinal("TableType")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("Description"))) { tableInfo.Description = reader.GetString(reader.GetOrdinal("Description")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnCount"))) { tableInfo.ColumnCount = reader.GetInt32(reader.GetOrdinal("ColumnCount")); }


                    if (!reader.IsDBNull(reader.GetOrdinal("Row_Count_Out")))
                    {

                        // The value is fetched with GetInt32 and then widened to long. The
                        // property can hold a long, but this path only ever sets values within the
                        // int range.
                        tableInfo.Row_Count_Out = (long)reader.GetInt32(reader.GetOrdinal("Row_Count_Out"));

                    }

                    // RowSize and TableSize are fetched with GetDouble, so the procedure must
                    // return them as floating-point values.
                    if (!reader.IsDBNull(reader.GetOrdinal("RowSize"))) { tableInfo.RowSize = reader.GetDouble(reader.GetOrdinal("RowSize")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("TableSize"))) { tableInfo.ViewSize = reader.GetDouble(reader.GetOrdinal("TableSize")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment1"))) { tableInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment2"))) { tableInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("TimeRun"))) { tableInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun")); }

                    // Column details are loaded while this reader is still open, by passing the
                    // just-populated object, with its ViewInfoID, to VelvimexViewColumnInfo. This
                    // runs only when a row was found. An empty result keeps whatever
                    // ViewColumnInfoList the new object starts with.
                    tableInfo.ViewColumnInfoList = new TelraVia.Business.VelvimexViewColumnInfo().GetAllColumnInfoByViewInfoID(tableInfo);
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                // After logging, throw; rethrows the same exception with its original stack trace,
                // so callers see the database error itself and the finally block still runs.
                throw;
            }
            finally
            {
                // The reader is closed before DestroyConnection runs. The reader is still null
                // here if ExecuteReader itself threw, and the null check covers that case.
                if (reader != null) { if (!reader.IsClosed) { reader.Close(); } reader = null; }

                VelvimexConnectionPool.DestroyConnection(conRepository);
            }

            return tableInfo;
        }

        /// <summary>
        /// Inserts a record through velvimexITblInfo, sending all fifteen mapped fields that Read
        /// fills except ViewInfoID. It then stores the ID returned by the procedure on the same
        /// object and returns that same reference. ViewColumnInfoList is not written here.
        /// </summary>
        public override IVelvimexViewInfo Create(IVelvimexViewInfo tableInfo)
        {
            // Read uses RepositoryConnectionSql, while Create, Update, Delete and the schema
            // listing take RepositoryConnection.
            IDbConnection conRepository = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmdRepository = (IDbCommand)conRepository.CreateCommand();

            cmdRepository.CommandType = CommandType.StoredProcedure;
            cmdRepository.CommandText = "velvimexITblInfo";

            #region parameters

            // Parameter names carry the @ prefix and use the procedure's table-style argument
            // names, while the values come from the View-named properties. This mirrors the column
            // mapping in Read.
            IDbDataParameter parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@SchemaInfoID";
            parameter.Value = tableInfo.SchemaInfoID;
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableID";
            parameter.Value = tableInfo.ViewID;
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@DatabaseName";
            parameter.Value = tableInfo.DatabaseName;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@CatalogName";
            parameter.Value = tableInfo.CatalogName;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@SchemaName";
            parameter.Value = tableInfo.SchemaName;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableName";
            parameter.Value = tableInfo.ViewName;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableType";
            parameter.Value = tableInfo.ViewType;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@Description";
            parameter.Value = tableInfo.Description;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@ColumnCount";
            parameter.Value = tableInfo.ColumnCount;
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@Row_Count_Out";
            parameter.Value = tableInfo.Row_Count_Out;
            // Row_Count_Out is a long on the object but is declared here as DbType.Int32, matching
            // the GetInt32 read in Read. The value is therefore expected to fit in the int range,
            // as it always does when it was loaded by Read.
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@RowSize";
            parameter.Value = tableInfo.RowSize;
            parameter.DbType = DbType.Double;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableSize";
            parameter.Value = tableInfo.ViewSize;
            parameter.DbType = DbType.Double;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@UserComment1";
            parameter.Value = tableInfo.UserComment1;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@UserComment2";
            parameter.Value = tableInfo.UserComment2;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TimeRun";
            parameter.Value = tableInfo.TimeRun;
            parameter.DbType = DbType.DateTime;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            #endregion
            try
            {
                // ExecuteScalar returns the first column of the first row the procedure selects,
                // and that value must be a boxed int. The unboxing cast throws if the procedure
                // selects nothing (null) or another numeric type such as decimal, and that
                // exception is logged and rethrown like any database error.
                int tableInfoID = (int)cmdRepository.ExecuteScalar();

                // The caller's object is changed in place, so the instance passed in already
                // carries the new ID before it is returned. This happens only when the insert and
                // the cast both succeed.
                tableInfo.ViewInfoID = tableInfoID;

            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // This method has no reader, so the finally block only releases the connection,
                // whether or not the insert succeeded.
                VelvimexConnectionPool.DestroyConnection(conRepository);
            }
            return tableInfo;
        }

        /// <summary>
        /// Sends every field through velvimexUTblInfo, which receives the same parameters as Create
        /// plus the record ID. The affected-row count is ignored, so this method raises nothing of
        /// its own when the ID matches no record. It returns the same object unchanged.
        /// </summary>
        public override IVelvimexViewInfo Update(IVelvimexViewInfo tableInfo)
        {
            IDbConnection conRepository = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmdRepository = (IDbCommand)conRepository.CreateCommand();

            cmdRepository.CommandType = CommandType.StoredProcedure;
            cmdRepository.CommandText = "velvimexUTblInfo";

            #region Prameters

            // ViewInfoID, set earlier by Create or Read, is the one parameter here that Create
            // does not send.
            IDbDataParameter parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableInfoID";
            parameter.Value = tableInfo.ViewInfoID;
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@SchemaInfoID";
            parameter.Value = tableInfo.SchemaInfoID;
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableID";
            parameter.Value = tableInfo.ViewID;
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@DatabaseName";
            parameter.Value = tableInfo.DatabaseName;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@CatalogName";
            parameter.Value = tableInfo.CatalogName;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@SchemaName";
            parameter.Value = tableInfo.SchemaName;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableName";
            parameter.Value = tableInfo.ViewName;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableType";
            parameter.Value = tableInfo.ViewType;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@Description";
            parameter.Value = tableInfo.Description;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@ColumnCount";
            parameter.Value = tableInfo.ColumnCount;
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@Row_Count_Out";
            parameter.Value = tableInfo.Row_Count_Out;
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@RowSize";
            parameter.Value = tableInfo.RowSize;
            parameter.DbType = DbType.Double;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableSize";
            parameter.Value = tableInfo.ViewSize;
            parameter.DbType = DbType.Double;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@UserComment1";
            parameter.Value = tableInfo.UserComment1;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@UserComment2";
            parameter.Value = tableInfo.UserComment2;
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TimeRun";
            parameter.Value = tableInfo.TimeRun;
            parameter.DbType = DbType.DateTime;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);


            #endregion

            try
            {
                cmdRepository.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conRepository);
            }
            return tableInfo;
        }

        /// <summary>
        /// Deletes by ID through velvimexDTblInfo. Like Update, it discards the affected-row count.
        /// It makes no call for column info records.
        /// </summary>
        public override void Delete(int tableInfoID)
        {
            IDbConnection conRepository = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmdRepository = (IDbCommand)conRepository.CreateCommand();

            cmdRepository.CommandType = CommandType.StoredProcedure;
            cmdRepository.CommandText = "velvimexDTblInfo";

            IDbDataParameter parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@TableInfoID";
            parameter.Value = tableInfoID;
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            cmdRepository.Parameters.Add(parameter);

            try
            {
                cmdRepository.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conRepository);
            }
        }

        #endregion IVelvimexDbTableInfo Members

        /// <summary>
        /// Returns the view infos that velvimexGAllTblInfoBySchInfoID yields for the schema info's
        /// SchemaInfoID, and it reads no other member of schemaInfo. The work runs in two phases.
        /// First every row is mapped, the reader is closed and the connection destroyed. Only after
        /// that is each item's column list loaded.
        /// </summary>
        public override List<IVelvimexViewInfo> GetAllViewInfoBySchemaInfoID(IVelvimexSchemaInfo schemaInfo)
        {
            // When the procedure yields no rows, the method returns this list empty (never null),
            // and the column loop afterwards does nothing.
            List<IVelvimexViewInfo> viewInfoList = new List<IVelvimexViewInfo>();

            IDbConnection conRepository = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmdRepository = (IDbCommand)conRepository.CreateCommand();

            cmdRepository.CommandType = CommandType.StoredProcedure;
            cmdRepository.CommandText = "velvimexGAllTblInfoBySchInfoID";

            IDbDataParameter parameter = cmdRepository.CreateParameter();
            parameter.ParameterName = "@SchemaInfoID";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = schemaInfo.SchemaInfoID;
            cmdRepository.Parameters.Add(parameter);

            IDataReader reader = null;
            try
            {
                reader = cmdRepository.ExecuteReader();
                // Unlike Read, which maps only the first row, every row is mapped and added in the
                // order the reader returns them.
                while (reader.Read())
                {
                    // A new object is created for each row because the list stores references.
                    // Reusing one instance would make every entry point to the last row's values.
                    IVelvimexViewInfo viewInfo = new VelvimexViewInfo();

                    // Uses the same null-checked mapping as Read, including the table-named
                    // columns that feed View-named properties. A column missing from the result
                    // set makes GetOrdinal throw, and the call fails after logging.
                    if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID"))) { viewInfo.ViewInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaInfoID"))) { viewInfo.SchemaInfoID = reader.GetInt32(reader.GetOrdinal("SchemaInfoID")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("TableID"))) { viewInfo.ViewID = reader.GetInt32(reader.GetOrdinal("TableID")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName"))) { viewInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("CatalogName"))) { viewInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaName"))) { viewInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("TableName"))) { viewInfo.ViewName = reader.GetString(reader.GetOrdinal("TableName")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("TableType"))) { viewInfo.ViewType = reader.GetString(reader.GetOrdinal("TableType")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("Description"))) { viewInfo.Description = reader.GetString(reader.GetOrdinal("Description")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnCount"))) { viewInfo.ColumnCount = reader.GetInt32(reader.GetOrdinal("ColumnCount")); }

                    // As in Read, the value is fetched as a 32-bit int and then widened to long.
                    if (!reader.IsDBNull(reader.GetOrdinal("Row_Count_Out"))) { viewInfo.Row_Count_Out = (long)reader.GetInt32(reader.GetOrdinal("Row_Count_Out")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("RowSize"))) { viewInfo.RowSize = reader.GetDouble(reader.GetOrdinal("RowSize")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("TableSize"))) { viewInfo.ViewSize = reader.GetDouble(reader.GetOrdinal("TableSize")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment1"))) { viewInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment2"))) { viewInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2")); }

                    if (!reader.IsDBNull(reader.GetOrdinal("TimeRun"))) { viewInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun")); }

                    viewInfoList.Add(viewInfo);
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // Cleanup runs before any column lists are loaded, so the repository connection
                // has already been released when the per-item calls begin.
                if (reader != null) { if (!reader.IsClosed) { reader.Close(); } reader = null; }

                VelvimexConnectionPool.DestroyConnection(conRepository);
            }

            // Each call receives a fully mapped viewInfo, including its ViewInfoID. If one call
            // throws, the exception leaves the loop and the partly filled list is never returned.
            foreach (IVelvimexViewInfo viewInfo in viewInfoList)
            {
                viewInfo.ViewColumnInfoList = new VelvimexViewColumnInfo().GetAllColumnInfoByViewInfoID(viewInfo);
            }

            // By this point every item in the list has had its ViewColumnInfoList assigned from
            // GetAllColumnInfoByViewInfoID.
            return viewInfoList;
        }


    }//end of class
}//end of namespace
