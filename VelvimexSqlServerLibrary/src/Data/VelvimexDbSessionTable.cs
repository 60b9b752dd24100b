/*
 * Maps session-table records between the repository database and IVelvimexSessionTable objects
 * through stored procedures. Each call takes a repository connection, runs a no-timeout
 * stored-procedure command, logs and rethrows failures, and passes the connection to
 * DestroyConnection in finally. Tables can be read by ID, read by name within a source, or listed
 * by schema; every read copies Name, TableID and SchemaID, then fills Columns through
 * VelvimexSessionColumn once the reader is closed and the connection released. Listed tables get
 * the given schema as Parent, and Create stores the returned identity on the object passed in.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using TelraVia.Business;
using TelraVia.Business.Interfaces;
using TelraVia.Utility;

namespace TelraVia.Data
{
    /// <summary>
    /// A strongly typed SqlSessionTable.
    /// </summary>
    public class VelvimexDbSessionTable : Interfaces.IVelvimexDbSessionTable
    {
        /// <summary>
        /// Internal, so only code in this assembly can construct it.
        /// </summary>
        internal VelvimexDbSessionTable() { }

        /// <summary>
        /// Returns null when velvimexGTbl yields no row. Otherwise the table comes back with
        /// Columns filled but Parent not set.
        /// </summary>
        public override IVelvimexSessionTable Read(int tableID)
        {
            IVelvimexSessionTable table = null;
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexGTbl";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;


            IDbDataParameter param = cmd.CreateParameter();

            param.ParameterName = "@TableID";
            param.Direction = ParameterDirection.Input;
            param.DbType = DbType.Int32;
            param.Value = tableID;
            cmd.Parameters.Add(param);

            IDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();

                // Only the first row is read.
                if (dr.Read())
                {
                    table = new VelvimexSessionTable();

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                        table.Name = dr.GetString(dr.GetOrdinal("Name"));

                    if (!dr.IsDBNull(dr.GetOrdinal("TableID")))
                        table.TableID = dr.GetInt32(dr.GetOrdinal("TableID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("SchemaID")))
                        table.SchemaID = dr.GetInt32(dr.GetOrdinal("SchemaID"));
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


            // Column loading waits until this reader is closed and its connection released, and is
            // skipped entirely when no table was found.
            if (table != null)
            {
                table.Columns = new VelvimexSessionColumn().GetAllColumnsByTableID(table);
            }

            return table;
        }

        /// <summary>
        /// Looks a table up by name within a source through velvimexGTblByTabName, passing the name
        /// untrimmed; how names are matched is up to the procedure. Returns null when no row comes
        /// back, and otherwise fills Columns, as the read by ID does.
        /// </summary>
        public override IVelvimexSessionTable Read(string tableName, int sourceID)
        {

            IVelvimexSessionTable table = null;
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexGTblByTabName";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;


            IDbDataParameter param = null;
            param = cmd.CreateParameter();
            param.ParameterName = "@TableName";
            param.Direction = ParameterDirection.Input;
            param.DbType = DbType.String;
            param.Value = tableName;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@SourceID";
            param.Direction = ParameterDirection.Input;
            param.DbType = DbType.Int32;
            param.Value = sourceID;
            cmd.Parameters.Add(param);

            IDataReader dr = null;
            try
            {
                dr = cmd.ExecuteReader();

                // If several tables match, only the first row returned is used.
                if (dr.Read())
                {
                     table = new VelvimexSessionTable();

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                        table.Name = dr.GetString(dr.GetOrdinal("Name"));

                    if (!dr.IsDBNull(dr.GetOrdinal("TableID")))
                        table.TableID = dr.GetInt32(dr.GetOrdinal("TableID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("SchemaID")))
                        table.SchemaID = dr.GetInt32(dr.GetOrdinal("SchemaID"));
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

            if (table != null)
            {
                table.Columns = new VelvimexSessionColumn().GetAllColumnsByTableID(table);
            }

            return table;
        }

        /// <summary>
        /// Sends only SchemaID and Name to velvimexITbl; any Columns on the object are not written
        /// here.
        /// </summary>
        public override IVelvimexSessionTable Create(IVelvimexSessionTable table)
        {
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexITbl";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();


            param.DbType = DbType.Int32;
            param.ParameterName = "@SchemaID";

            param.Value = table.SchemaID;
            param.Direction = ParameterDirection.Input;

            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();

            param.DbType = DbType.String;
            param.ParameterName = "@Name";

            param.Value = table.Name;
            param.Direction = ParameterDirection.Input;

            cmd.Parameters.Add(param);

            try
            {
                // New identity returned
                int newIdentity = (int)cmd.ExecuteScalar();
                // The scalar must be a boxed int for the cast. The identity is stored in the
                // passed table, which is the object returned.
                table.TableID = newIdentity;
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

            return table;
        }

        /// <summary>
        /// Updates SchemaID and Name for the row keyed by TableID through velvimexUTbl. The
        /// affected-row count is not checked, and Columns are not written.
        /// </summary>
        public override IVelvimexSessionTable Update(IVelvimexSessionTable table)
        {
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();

            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexUTbl";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();

            param.ParameterName = "@TableID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = table.TableID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();

            param.ParameterName = "@SchemaID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = table.SchemaID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();

            param.ParameterName = "@Name";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = table.Name;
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

            return table;
        }

        /// <summary>
        /// Deletes by ID through velvimexDTbl. Nothing is returned, and the outcome is not checked
        /// beyond the absence of an exception.
        /// </summary>
        public override void Delete(int tableID)
        {
            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexDTbl";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();

            param.ParameterName = "@TableID";
            param.Direction = ParameterDirection.Input;
            param.DbType = DbType.Int32;
            param.Value = tableID;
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
        /// Lists the tables of a schema by schema.SchemaID, sets each Parent to the given schema,
        /// and then loads each table's Columns. Returns an empty list, not null, when there are no
        /// rows.
        /// </summary>
        public override List<IVelvimexSessionTable> GetAllTablesBySchemaID(IVelvimexSessionSchema schema)
        {
            List<IVelvimexSessionTable> resultSetCollection = new List<IVelvimexSessionTable>();

            IDbConnection cnVelviMexRepo = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = cnVelviMexRepo.CreateCommand();
            cmd.CommandText = "velvimexGAllTblsBySchID";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();

            param.ParameterName = "@SchemaID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = schema.SchemaID;
            cmd.Parameters.Add(param);

            IDataReader dr = null;
            // Declared outside the try so the same variable can serve both the row loop and the
            // column-loading pass below.
            IVelvimexSessionTable table;

            try
            {
                dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    table = new VelvimexSessionTable();

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                        table.Name = dr.GetString(dr.GetOrdinal("Name"));

                    if (!dr.IsDBNull(dr.GetOrdinal("TableID")))
                        table.TableID = dr.GetInt32(dr.GetOrdinal("TableID"));

                    if (!dr.IsDBNull(dr.GetOrdinal("SchemaID")))
                        table.SchemaID = dr.GetInt32(dr.GetOrdinal("SchemaID"));
                    // Parent is the caller's schema instance, not one rebuilt from the row's
                    // SchemaID.
                    table.Parent = schema;

                    resultSetCollection.Add(table);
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


            // A second pass after the connection is released, with one column load per table, so N
            // tables lead to N further calls.
            foreach (IVelvimexSessionTable sessionResult in resultSetCollection)
            {
                table = sessionResult;
                // table is the same reference as the list entry, so assigning Columns updates the
                // object already held in resultSetCollection.
                table.Columns = new VelvimexSessionColumn().GetAllColumnsByTableID(table);
            }


            return resultSetCollection;
        }
    }
}
