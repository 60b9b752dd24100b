/*
 * Maps table-metadata records between IVelvimexTableInfo objects and a repository database through
 * five stored procedures: reading one record by key, inserting, updating, deleting, and listing
 * the records of a schema. Every method takes its own connection from
 * VelvimexConnectionPool.RepositoryConnection and builds a stored-procedure command with no
 * timeout. It passes that connection to VelvimexConnectionPool.DestroyConnection in a finally
 * block, so the class holds no state between calls. Failures are logged through VelvimexLogger and
 * rethrown unchanged. Read and the schema listing also fill each record's ColumnInfoList through
 * VelvimexColumnInfo.GetAllColumnInfoByTableInfoID, so a loaded table arrives with its columns.
 */
using System;
using System.Data;
using System.Collections.Generic;

using TelraVia.Utility;
using TelraVia.Business;
using TelraVia.Business.Interfaces;
using TelraVia.Data.Interfaces;

namespace TelraVia.Data
{
    /// <summary>
    /// Data-access class for table-metadata records. It declares no fields, so an instance carries
    /// nothing from one call to the next and can be reused. The constructor is internal, so only
    /// code in this assembly can create one.
    /// </summary>
    public class VelvimexDbTableInfo : IVelvimexDbTableInfo
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the VelvimexDbTableInfo class.
        /// </summary>
        internal VelvimexDbTableInfo()
        {
        }
        #endregion

        #region IVelvimexDbTableInfo Members

        /// <summary>
        /// Loads one record by its TableInfoID. When no row comes back, the result is still a new,
        /// empty VelvimexTableInfo rather than null. Callers must check a field such as TableInfoID
        /// to tell a miss from a hit. When a row is found, its column list is loaded as well.
        /// </summary>
        public override IVelvimexTableInfo Read(int tableInfoID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGTblInfo";
            // A timeout of zero means no limit for the command, as in every method here, so a slow
            // procedure keeps the caller waiting instead of failing.
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@TableInfoID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = tableInfoID;
            cmd.Parameters.Add(param);

            // Both start as null so the finally block can tell whether ExecuteReader got as far as
            // returning a reader.
            IVelvimexTableInfo tableInfo = null;
            IDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();
                // The object is created before the row check, which is why a missing row yields an
                // empty object instead of null.
                tableInfo = new VelvimexTableInfo();
                // Only the first row is read; any further rows the procedure returns are ignored.
                if (reader.Read())
                {

                    // Each field is looked up by column name and copied only when it is not
                    // DBNull, so a NULL column leaves that property as the freshly built object
                    // has it. A column name absent from the result set makes GetOrdinal throw,
                    // which is logged and rethrown below.
                    if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID"))) tableInfo.TableInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID"));
                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaInfoID"))) tableInfo.SchemaInfoID = reader.GetInt32(reader.GetOrdinal("SchemaInfoID"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TableID"))) tableInfo.TableID = reader.GetInt32(reader.GetOrdinal("TableID"));
                    if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName"))) tableInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
                    if (!reader.IsDBNull(reader.GetOrdinal("CatalogName"))) tableInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaName"))) tableInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TableName"))) tableInfo.TableName = reader.GetString(reader.GetOrdinal("TableName"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TableType"))) tableInfo.TableType = reader.GetString(reader.GetOrdinal("TableType"));
                    if (!reader.IsDBNull(reader.GetOrdinal("Description"))) tableInfo.Description = reader.GetString(reader.GetOrdinal("Description"));
                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnCount"))) tableInfo.ColumnCount = reader.GetInt32(reader.GetOrdinal("ColumnCount"));
                    // The count is read with GetInt32 and widened to long, so this column has to
                    // come back as a 32-bit integer.
                    if (!reader.IsDBNull(reader.GetOrdinal("Row_Count_Out"))) tableInfo.Row_Count_Out = (long)reader.GetInt32(reader.GetOrdinal("Row_Count_Out"));
                    if (!reader.IsDBNull(reader.GetOrdinal("RowSize"))) tableInfo.RowSize = reader.GetDouble(reader.GetOrdinal("RowSize"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TableSize"))) tableInfo.TableSize = reader.GetDouble(reader.GetOrdinal("TableSize"));
                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment1"))) tableInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment2"))) tableInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TimeRun"))) tableInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
                    // The column list is fetched inside the row check while this reader is still
                    // open, so it is only loaded when a record was found. The lookup is passed the
                    // object just filled from the row.
                    tableInfo.ColumnInfoList = new VelvimexColumnInfo().GetAllColumnInfoByTableInfoID(tableInfo);
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                // The bare throw rethrows the original exception with its stack trace intact, so
                // callers see the provider's error after it has been logged.
                throw;
            }
            finally
            {
                // The reader is closed before the connection is handed back, and both steps run on
                // success and on failure alike.
                if (reader != null) { if (!reader.IsClosed) reader.Close(); reader = null; }
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            // Reached only when no exception escaped, so the returned object is never null.
            return tableInfo;
        }

        /// <summary>
        /// Inserts a new record from every field of tableInfo except TableInfoID, which comes back
        /// from the procedure. The same object is given that key and returned, so the caller's
        /// instance and the result are one object.
        /// </summary>
        public override IVelvimexTableInfo Create(IVelvimexTableInfo tableInfo)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexITblInfo";
            cmd.CommandTimeout = 0;

            // Parameters are built one at a time by reusing the param variable. Each one must be
            // added to the command before the variable is pointed at the next, so create, set and
            // Add stay in that order for every block.
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@SchemaInfoID";
            param.Value = tableInfo.SchemaInfoID;
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TableID";
            param.Value = tableInfo.TableID;
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@DatabaseName";
            param.Value = tableInfo.DatabaseName;

            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@CatalogName";
            param.Value = tableInfo.CatalogName;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@SchemaName";
            param.Value = tableInfo.SchemaName;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TableName";
            param.Value = tableInfo.TableName;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TableType";
            param.Value = tableInfo.TableType;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@Description";
            param.Value = tableInfo.Description;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@ColumnCount";
            param.Value = tableInfo.ColumnCount;
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@Row_Count_Out";
            param.Value = tableInfo.Row_Count_Out;
            // Sent with DbType.Int32, matching how Read and the schema listing take this column
            // back with GetInt32.
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@RowSize";
            param.Value = tableInfo.RowSize;
            param.DbType = DbType.Double;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TableSize";
            param.Value = tableInfo.TableSize;
            param.DbType = DbType.Double;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@UserComment1";
            param.Value = tableInfo.UserComment1;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@UserComment2";
            param.Value = tableInfo.UserComment2;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TimeRun";
            param.Value = tableInfo.TimeRun;
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            try
            {
                // ExecuteScalar returns the first column of the first row the procedure yields.
                // The cast needs that value to be a boxed int, so a null result or another numeric
                // type throws here, is logged and rethrown, and leaves tableInfo.TableInfoID
                // unchanged.
                int tableInfoID = (int)cmd.ExecuteScalar();
                tableInfo.TableInfoID = tableInfoID;
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // The connection is released whether or not the insert succeeded; a failed insert
                // leaves tableInfo exactly as it was passed in.
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            return tableInfo;
        }


        /// <summary>
        /// Writes every field of tableInfo, keyed by TableInfoID, through the update procedure and
        /// returns the same object unchanged. The affected-row count from ExecuteNonQuery is
        /// discarded, so an ID with no matching record is not reported by this method.
        /// </summary>
        public override IVelvimexTableInfo Update(IVelvimexTableInfo tableInfo)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexUTblInfo";
            cmd.CommandTimeout = 0;

            // TableInfoID comes first here as the key; the parameters after it carry the same
            // names, values and types as in Create.
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@TableInfoID";
            param.Value = tableInfo.TableInfoID;
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@SchemaInfoID";
            param.Value = tableInfo.SchemaInfoID;
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TableID";
            param.Value = tableInfo.TableID;
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@DatabaseName";
            param.Value = tableInfo.DatabaseName;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@CatalogName";
            param.Value = tableInfo.CatalogName;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@SchemaName";
            param.Value = tableInfo.SchemaName;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TableName";
            param.Value = tableInfo.TableName;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TableType";
            param.Value = tableInfo.TableType;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@Description";
            param.Value = tableInfo.Description;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@ColumnCount";
            param.Value = tableInfo.ColumnCount;
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@Row_Count_Out";
            param.Value = tableInfo.Row_Count_Out;
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@RowSize";
            param.Value = tableInfo.RowSize;
            param.DbType = DbType.Double;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TableSize";
            param.Value = tableInfo.TableSize;
            param.DbType = DbType.Double;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@UserComment1";
            param.Value = tableInfo.UserComment1;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@UserComment2";
            param.Value = tableInfo.UserComment2;
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@TimeRun";
            param.Value = tableInfo.TimeRun;
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // Released on every exit path, as in the other methods, so a failed update does
                // not keep the connection.
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            return tableInfo;
        }

        /// <summary>
        /// Removes the record with the given TableInfoID through the delete procedure. Nothing is
        /// returned and the affected-row count is ignored, so deleting an ID that does not exist is
        /// not reported here.
        /// </summary>
        public override void Delete(int tableInfoID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexDTblInfo";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@TableInfoID";
            param.Value = tableInfoID;
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conn);
            }
        }

        /// <summary>
        /// Returns every record the procedure lists for schemaInfo.SchemaInfoID, each with its
        /// column list loaded; only that one property of schemaInfo is read. An empty result gives
        /// an empty list, never null.
        /// </summary>
        public override List<IVelvimexTableInfo> GetAllTableInfoBySchemaInfoID(IVelvimexSchemaInfo schemaInfo)
        {
            // Created before the query so that a schema with no records still returns an empty
            // list rather than null.
            List<IVelvimexTableInfo> listTableInfo = new List<IVelvimexTableInfo>();

            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGAllTblInfoBySchInfoID";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@SchemaInfoID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = schemaInfo.SchemaInfoID;
            cmd.Parameters.Add(param);

            IDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();
                // Unlike Read, every row is mapped, one new object per row, with the same
                // null-skipping field copies.
                while (reader.Read())
                {
                    IVelvimexTableInfo tableInfo = new VelvimexTableInfo();
                    if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID"))) tableInfo.TableInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID"));
                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaInfoID"))) tableInfo.SchemaInfoID = reader.GetInt32(reader.GetOrdinal("SchemaInfoID"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TableID"))) tableInfo.TableID = reader.GetInt32(reader.GetOrdinal("TableID"));
                    if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName"))) tableInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
                    if (!reader.IsDBNull(reader.GetOrdinal("CatalogName"))) tableInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaName"))) tableInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TableName"))) tableInfo.TableName = reader.GetString(reader.GetOrdinal("TableName"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TableType"))) tableInfo.TableType = reader.GetString(reader.GetOrdinal("TableType"));
                    if (!reader.IsDBNull(reader.GetOrdinal("Description"))) tableInfo.Description = reader.GetString(reader.GetOrdinal("Description"));
                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnCount"))) tableInfo.ColumnCount = reader.GetInt32(reader.GetOrdinal("ColumnCount"));
                    // Read as a 32-bit integer and widened to long, the same as in Read.
                    if (!reader.IsDBNull(reader.GetOrdinal("Row_Count_Out"))) tableInfo.Row_Count_Out = (long)reader.GetInt32(reader.GetOrdinal("Row_Count_Out"));
                    if (!reader.IsDBNull(reader.GetOrdinal("RowSize"))) tableInfo.RowSize = reader.GetDouble(reader.GetOrdinal("RowSize"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TableSize"))) tableInfo.TableSize = reader.GetDouble(reader.GetOrdinal("TableSize"));
                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment1"))) tableInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment2"))) tableInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
                    if (!reader.IsDBNull(reader.GetOrdinal("TimeRun"))) tableInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
                    // Column lists are not fetched inside this loop; that waits until the reader
                    // is closed and the connection released.
                    listTableInfo.Add(tableInfo);
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // Same cleanup as in Read: close the reader if it is still open, then release the
                // connection, whether the loop finished or threw.
                if (reader != null) { if (!reader.IsClosed) reader.Close(); reader = null; }
                VelvimexConnectionPool.DestroyConnection(conn);
            }

            // Column lists are loaded only after the finally block has closed the reader and
            // released this connection, so nothing from this method stays open during the
            // per-table lookups. This costs one lookup per table: a schema with 20 tables makes 20
            // further calls after the single listing query. An exception in any lookup escapes
            // without being logged here, and the list built so far is lost.
            foreach (IVelvimexTableInfo tableInfo in listTableInfo)
            {
                tableInfo.ColumnInfoList = new VelvimexColumnInfo().GetAllColumnInfoByTableInfoID(tableInfo);
            }
            return listTableInfo;
        }


        #endregion
    }
}
