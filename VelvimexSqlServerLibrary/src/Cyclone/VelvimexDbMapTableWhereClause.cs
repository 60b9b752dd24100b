/*
 * Stores, loads, changes and removes filter-clause records through stored procedures on the
 * repository connection, with one procedure per method. Each record ties a map ID and a table ID
 * to a WHERE-clause text. Create writes a record and puts the database-assigned ID on the object
 * it was given, and Read, Update and Delete then use that ID as their key.
 * GetAllWhereClausesByMapID returns every clause stored for one map. Every method takes its own
 * connection and hands it back to VelvimexConnectionPool.DestroyConnection in a finally block, so
 * no connection is shared between calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.Collections.Generic;

using TelraVia;
using TelraVia.Data;
using TelraVia.Utility;

using VelvimexSystemDataProvider = System.Data.SqlClient;



namespace TelraVia.Cyclone
{
    /// <summary>
    /// Data-access class for the per-table filter clauses saved with a data map. Errors are logged
    /// through VelvimexLogger and then rethrown.
    /// </summary>
    public class VelvimexDbMapTableWhereClause : IVelvimexDbMapTableWhereClause
    {
        /// <summary>
        /// Inserts a record built from the argument's map ID, table ID and clause text. It returns
        /// that same instance with MapTableWhereClauseID set. The argument must not be null, since
        /// its properties are read while the parameters are built.
        /// </summary>
        public override IVelvimexMapTableWhereClause Create(IVelvimexMapTableWhereClause mapTableWhereClause)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
                IDbCommand command = connection.CreateCommand();

                command.CommandText = "velvimexIMapTblWhrClse";
                command.CommandType = CommandType.StoredProcedure;
                // A timeout of 0 removes the command time limit, so a slow procedure blocks the
                // caller instead of timing out.
                command.CommandTimeout = 0;
                IDbDataParameter param = null;

                param = command.CreateParameter();
                param.ParameterName = "@MAPID";
                param.DbType = DbType.String;
                param.Direction = ParameterDirection.Input;
                param.Value = mapTableWhereClause.MapID;
                command.Parameters.Add(param);

                param = command.CreateParameter();
                param.DbType = DbType.Int32;
                param.ParameterName = "@TableID";
                param.Value = mapTableWhereClause.TableID;
                param.Direction = ParameterDirection.Input;
                command.Parameters.Add(param);

                // The clause text goes in as a parameter value rather than as part of the command
                // text, so it reaches the procedure as data.
                param = command.CreateParameter();
                param.ParameterName = "@WHERECLAUSE";
                param.DbType = DbType.String;
                param.Direction = ParameterDirection.Input;
                param.Value = mapTableWhereClause.WhereClause;
                command.Parameters.Add(param);

                try
                {
                    // The procedure's first column of its first row must come back as a boxed int.
                    // A null, a DBNull or a differently typed result makes the cast throw, and
                    // that error is logged and rethrown.
                    int mapTableWhereClauseID = (int)command.ExecuteScalar();
                    mapTableWhereClause.MapTableWhereClauseID = mapTableWhereClauseID;

                }
                catch (Exception ex)
                {
                    VelvimexLogger.LogError(ex);
                    throw;
                }
                finally
                {
                    VelvimexConnectionPool.DestroyConnection(connection);
                }
                return mapTableWhereClause;
        }

        /// <summary>
        /// Removes one record by its ID. The affected-row count is ignored, so an unknown ID does
        /// not raise an error here.
        /// </summary>
        public override void Delete(int mapTableWhereClauseID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
                IDbCommand command = connection.CreateCommand();

                command.CommandText = "velvimexDMapTblWhereClse";
                command.CommandType = CommandType.StoredProcedure;
                command.CommandTimeout = 0;
                IDbDataParameter param = null;

                param = command.CreateParameter();
                param.ParameterName = "@MAPTABLEWHERECLAUSEID";
                param.DbType = DbType.String;
                param.Direction = ParameterDirection.Input;
                param.Value = mapTableWhereClauseID;
                command.Parameters.Add(param);

                try
                {
                    command.ExecuteNonQuery();

                }
                catch (Exception ex)
                {
                    VelvimexLogger.LogError(ex);
                    throw;
                }
                finally
                {
                    VelvimexConnectionPool.DestroyConnection(connection);
                }
        }

        

        /// <summary>
        /// This method creates its result before running the query, so a missing record comes back
        /// as an object with default values rather than null. Callers can only tell the two cases
        /// apart by the ID staying at its default.
        /// </summary>
        public override IVelvimexMapTableWhereClause Read(int mapTableWhereClauseID)
        {
             IVelvimexMapTableWhereClause mapTableWhereClause = null;
                IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
                IDbCommand command = connection.CreateCommand();

                command.CommandText = "velvimexGMapTblWhrClse";
                command.CommandType = CommandType.StoredProcedure;
                command.CommandTimeout = 0;
                // Direction is left unset, and the default for ADO.NET parameters is Input, which
                // is the same as in the other methods.
                IDbDataParameter param = command.CreateParameter();
                param.DbType = DbType.Int32;
                param.Value = mapTableWhereClauseID;
                param.ParameterName = "@MAPTABLEWHERECLAUSEID";
                command.Parameters.Add(param);

                IDataReader reader = null;

                mapTableWhereClause = new VelvimexMapTableWhereClause();

                try
                {
                    reader = command.ExecuteReader();
                    if (reader.Read())
                    {
                        // Columns are fetched by name, and GetOrdinal throws if a name is missing.
                        // A NULL column is skipped, so that property keeps its default.
                        if (!reader.IsDBNull(reader.GetOrdinal("MAPTABLEWHERECLAUSEID")))
                        {
                            mapTableWhereClause.MapTableWhereClauseID = reader.GetInt32(
                                reader.GetOrdinal("MAPTABLEWHERECLAUSEID"));
                        }
                        if (!reader.IsDBNull(reader.GetOrdinal("MAPID")))
                        {
                            mapTableWhereClause.MapID = reader.GetInt32(
                                reader.GetOrdinal("MAPID"));
                        }
                        if (!reader.IsDBNull(reader.GetOrdinal("TableID")))
                        {
                            mapTableWhereClause.TableID = reader.GetInt32(
                                reader.GetOrdinal("TableID"));
                        }
                        if (!reader.IsDBNull(reader.GetOrdinal("WHERECLAUSE")))
                        {
                            mapTableWhereClause.WhereClause = reader.GetString(
                                reader.GetOrdinal("WHERECLAUSE"));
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
                    // The reader is closed before the connection goes back to the pool, because an
                    // open reader still holds its connection. The reader is null here if
                    // ExecuteReader failed.
                    if (reader != null)
                    {
                        if (!reader.IsClosed)
                        {
                            reader.Close();
                        }
                        reader = null;
                    }
                    VelvimexConnectionPool.DestroyConnection(connection);
                }
            return mapTableWhereClause;
        }


        /// <summary>
        /// Writes the three data fields of the record keyed by MapTableWhereClauseID and returns
        /// the argument unchanged. That key must come from Create or Read.
        /// </summary>
        public override IVelvimexMapTableWhereClause Update(IVelvimexMapTableWhereClause mapTableWhereClause)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandText = "velvimexUMapTblWhrClse";
            command.CommandType = CommandType.StoredProcedure;
            command.CommandTimeout = 0;
            IDbDataParameter param = null;


            param = command.CreateParameter();
            param.ParameterName = "@MAPTABLEWHERECLAUSEID";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = mapTableWhereClause.MapTableWhereClauseID;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@MAPID";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = mapTableWhereClause.MapID;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@TableID";
            param.Value = mapTableWhereClause.TableID;
            param.Direction = ParameterDirection.Input;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@WHERECLAUSE";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = mapTableWhereClause.WhereClause;
            command.Parameters.Add(param);

            try
            {
                // The row count is not checked, so an update of a missing ID finishes without an
                // error unless the procedure raises one.
                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            return mapTableWhereClause;
        }


        /// <summary>
        /// Returns every filter clause stored for one map, one object per row, in the order the
        /// procedure returns them. The list is empty when the map has no clauses.
        /// </summary>
        public override List<IVelvimexMapTableWhereClause> GetAllWhereClausesByMapID(int mapID)
        {
            List<IVelvimexMapTableWhereClause> mapTblWhClsesColl = new List<IVelvimexMapTableWhereClause>();
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandText = "velvimexGAllMAPTblWhrClseSByID";
            command.CommandType = CommandType.StoredProcedure;
            command.CommandTimeout = 0;
            IDbDataParameter param = command.CreateParameter();
            param.DbType = DbType.Int32;
            param.Value = mapID;
            param.ParameterName = "@MAPID";
            command.Parameters.Add(param);

            IDataReader reader = null;

            IVelvimexMapTableWhereClause mapTblWhCls = null;

            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // A new object for each row keeps the list entries independent. The NULL and
                    // column-name rules are the same as in Read.
                    mapTblWhCls = new VelvimexMapTableWhereClause();

                    if (!reader.IsDBNull(reader.GetOrdinal("MAPTABLEWHERECLAUSEID")))
                    {
                        mapTblWhCls.MapTableWhereClauseID = reader.GetInt32(
                            reader.GetOrdinal("MAPTABLEWHERECLAUSEID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("MAPID")))
                    {
                        mapTblWhCls.MapID = reader.GetInt32(
                            reader.GetOrdinal("MAPID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TableID")))
                    {
                        mapTblWhCls.TableID = reader.GetInt32(
                            reader.GetOrdinal("TableID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("WHERECLAUSE")))
                    {
                        mapTblWhCls.WhereClause = reader.GetString(
                            reader.GetOrdinal("WHERECLAUSE"));
                    }

                    mapTblWhClsesColl.Add(mapTblWhCls);
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            // The returned list is never null, and a failure rethrows instead of returning a
            // partly filled list.
            return mapTblWhClsesColl;
        }
    }
}
