/*
 * Maps session-column records between the repository database and IVelvimexSessionColumn objects
 * through stored procedures for read, insert, update, delete and list-by-table. Every method
 * follows one pattern: take a connection from VelvimexConnectionPool.RepositoryConnection, build a
 * stored-procedure command with no timeout and typed input parameters, run it inside try, log and
 * rethrow any failure, and hand the connection to DestroyConnection in finally. Both readers copy
 * the same six fields from each row into a new VelvimexSessionColumn, skipping DBNull values, and
 * the list reader also links each column back to the table it was given. Create and Update change
 * and return the object passed in.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Utility;

namespace TelraVia.Data
{
    /// <summary>
    /// A strongly typed SqlSessionColumn.
    /// </summary>
    public class VelvimexDbSessionColumn : Interfaces.IVelvimexDbSessionColumn
    {
        /// <summary>
        /// Internal, so instances can only be constructed from inside this assembly.
        /// </summary>
        internal VelvimexDbSessionColumn() { }

        /// <summary>
        /// Returns null when the procedure yields no row; only the first row is read. Fields whose
        /// column is DBNull keep the default value of a new VelvimexSessionColumn.
        /// </summary>
        public override IVelvimexSessionColumn Read(int columnID)
        {
            // Stays null unless the reader yields a row, and that null is what the caller
            // receives.
            IVelvimexSessionColumn column = null;

            
            // A connection is taken for this one call, and the finally block below passes it to
            // DestroyConnection whether the command succeeds or throws.
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexGCol";
            cmd.CommandType = CommandType.StoredProcedure;
            // In ADO.NET a CommandTimeout of 0 means the command waits without limit.
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();

            param.DbType = DbType.Int32;
            param.Value = columnID;

            param.ParameterName = "@ColumnID";
            cmd.Parameters.Add(param);


            IDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    column = new VelvimexSessionColumn();
                    // Columns are found by name through GetOrdinal, so the procedure's result set
                    // must contain all six names; a missing one throws, and the catch logs and
                    // rethrows it. Each value is copied only when it is not DBNull.
                    if (!dr.IsDBNull(dr.GetOrdinal("ColumnID")))
                        column.ColumnID = dr.GetInt32(dr.GetOrdinal("ColumnID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                        column.Name = dr.GetString(dr.GetOrdinal("Name"));

                    if (!dr.IsDBNull(dr.GetOrdinal("TableID")))
                        column.TableID = dr.GetInt32(dr.GetOrdinal("TableID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("schemaName")))
                        column.SchemaName = dr.GetString(dr.GetOrdinal("schemaName"));

                    if (!dr.IsDBNull(dr.GetOrdinal("tableName")))
                        column.TableName = dr.GetString(dr.GetOrdinal("tableName"));

                    if (!dr.IsDBNull(dr.GetOrdinal("databaseName")))
                        column.DatabaseName = dr.GetString(dr.GetOrdinal("databaseName"));
                    
                }
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                // The bare throw rethrows the same exception with its stack trace intact, so
                // logging here does not hide the failure from the caller.
                throw;
            }
            finally
            {
                // dr is still null when ExecuteReader itself threw, which is why the close is
                // guarded.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr = null;
                }
                // The reader is closed before its connection is released, and both happen on
                // success and on failure.
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }

            return column;
        }



        /// <summary>
        /// Sends the column to velvimexICol and stores the identity it returns in ColumnID; the same
        /// object is returned, not a copy.
        /// </summary>
        public override IVelvimexSessionColumn Create(IVelvimexSessionColumn column)
        {
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();

            cmd.CommandText = "velvimexICol";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            IDbDataParameter param = null;

            param = cmd.CreateParameter();
            param.ParameterName = "@TableName";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = column.TableName;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@TableID";

            param.Value = column.TableID;
            param.Direction = ParameterDirection.Input;

            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@Name";

            param.Value = column.Name;
            param.Direction = ParameterDirection.Input;

            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@DatabaseName";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;

            // With connection type "TERA", @DatabaseName is filled from SchemaName, so it and
            // @SchemaName carry the same trimmed text; any other type sends the trimmed
            // DatabaseName.
            if (VelvimexRepository.Instance._connectiontype == "TERA")
            {
                // Trim is called directly, so the chosen name must not be null.
                param.Value = column.SchemaName.Trim();
            }
            else
            {
                param.Value = column.DatabaseName.Trim();
            }

            cmd.Parameters.Add(param);
            

            param = cmd.CreateParameter();
            param.ParameterName = "@SchemaName";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            // @SchemaName is trimmed whichever branch ran above, so SchemaName is needed non-null
            // for every connection type.
            param.Value = column.SchemaName.Trim();
            cmd.Parameters.Add(param);

            try
            {
                // New identity returned
                int newIdentity = (int)cmd.ExecuteScalar();
                // ExecuteScalar returns the first column of the first row, and the cast requires
                // that value to be a boxed int. The identity is written into the caller's object
                // in place.
                column.ColumnID = newIdentity;
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }
            return column;
        }


        public override IVelvimexSessionColumn Update(IVelvimexSessionColumn column)
        {
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexUCol";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();

            param.ParameterName = "@ColumnID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = column.ColumnID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();

            param.ParameterName = "@TableID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = column.TableID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();

            param.ParameterName = "@Name";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = column.Name;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@DatabaseName";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = column.DatabaseName;


            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();


            param.ParameterName = "@SchemaName";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = column.SchemaName;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();

            param.ParameterName = "@TableName";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = column.TableName;
            cmd.Parameters.Add(param);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }

            return column;
        }

        /// <summary>
        /// Deletes by ID through velvimexDCol. Nothing is returned and the affected-row count is
        /// not checked.
        /// </summary>
        public override void Delete(int columnID)
        {
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexDCol";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@ColumnID";
            param.Direction = ParameterDirection.Input;
            param.Value = columnID;
            param.DbType = DbType.Int32;
            cmd.Parameters.Add(param);

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }
        }

        /// <summary>
        /// Lists the columns of the given table, looked up by table.TableID, and sets each column's
        /// Parent to that same table object. The result is an empty list, never null, when the
        /// procedure yields no rows.
        /// </summary>
        public override List<IVelvimexSessionColumn> GetAllColumnsByTableID(IVelvimexSessionTable table)
        {

            IVelvimexSessionColumn column = null;


            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexGAllColByTblID";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();

            param.DbType = DbType.Int32;
            param.Value = table.TableID;

            param.ParameterName = "@TableID";
            cmd.Parameters.Add(param);


            IDataReader dr = null;

            // Created before the try, so it exists, empty, when the reader returns no rows.
            List<IVelvimexSessionColumn> result = new List<IVelvimexSessionColumn>();


            try
            {
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Each row gets a new object, so a field skipped for DBNull keeps its default
                    // and never carries over a value from the previous row.
                    column = new VelvimexSessionColumn();
                    if (!dr.IsDBNull(dr.GetOrdinal("ColumnID")))
                        column.ColumnID = dr.GetInt32(dr.GetOrdinal("ColumnID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                        column.Name = dr.GetString(dr.GetOrdinal("Name"));

                    if (!dr.IsDBNull(dr.GetOrdinal("TableID")))
                        column.TableID = dr.GetInt32(dr.GetOrdinal("TableID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("schemaName")))
                        column.SchemaName = dr.GetString(dr.GetOrdinal("schemaName"));

                    if (!dr.IsDBNull(dr.GetOrdinal("tableName")))
                        column.TableName = dr.GetString(dr.GetOrdinal("tableName"));

                    if (!dr.IsDBNull(dr.GetOrdinal("databaseName")))
                        column.DatabaseName = dr.GetString(dr.GetOrdinal("databaseName"));

                    // Shares the caller's table instance as Parent rather than building one from
                    // the row's TableID.
                    column.Parent = table;
                    result.Add(column);
                }
            }
            catch (Exception Ex)
            {
                VelvimexLogger.LogError(Ex);
                throw;
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr = null;
                }
                VelvimexConnectionPool.DestroyConnection(cnVelviMexRepo);
            }



            return result;
        }
    }
}
