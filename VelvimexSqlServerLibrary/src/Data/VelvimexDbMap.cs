/*
 * Reads and writes map records through stored procedures, and fills in each map's column actions
 * and jobs when reading. As in the job class, each method takes its own connection from
 * VelvimexConnectionPool, runs one stored-procedure command, reports failures through the
 * inherited OnError, rethrows, and releases the connection in a finally block. The two read
 * methods first copy the map rows. Only after the reader and connection are released do they fill
 * MapColumnActions and Jobs, by calling GetAllMapColumnActionsByMapID on a new
 * VelvimexMapColumnAction and GetAllJobsByMapID on a new VelvimexJob. Create and Update write only
 * the map's own fields, never its column actions or jobs.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.Data;

using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Base;

namespace TelraVia.Data
{
    /// <summary>
    /// Instances can only be made inside this assembly, through the internal constructor. Read,
    /// Create, Update and Delete override members of IVelvimexDbMap, which is therefore a base
    /// class.
    /// </summary>
    public class VelvimexDbMap:  TelraVia.Data.Interfaces.Analysis.IVelvimexDbMap
    {
        #region Constructor
        internal VelvimexDbMap() { }
        #endregion

        #region Database methods
        /// <summary>
        /// Read a map object from the database
        /// </summary>
        public override IVelvimexMap Read(int mapID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGMap";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@MapID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = mapID;
            cmd.Parameters.Add(param);

            IVelvimexMap map = null;
            IDataReader rdr = null;
            try
            {
                rdr = cmd.ExecuteReader();
                // The map is created before checking for a row. So an unknown mapID returns a map
                // with default fields and MapID unset, not null, unlike the job Read, which
                // returns null.
                map = new VelvimexMap();
                if (rdr.Read())
                {
                    // MapID comes from the argument, so velvimexGMap does not have to return it.
                    map.MapID = mapID;

                    // A NULL column leaves the property at whatever default VelvimexMap gives it.
                    if (!rdr.IsDBNull(rdr.GetOrdinal("Name")))
                    {
                        map.Name = rdr.GetString(rdr.GetOrdinal("Name"));
                    }

                    if (!rdr.IsDBNull(rdr.GetOrdinal("SessionID")))
                    {
                        map.SessionID = rdr.GetInt32(rdr.GetOrdinal("SessionID"));
                    }

                    if (!rdr.IsDBNull(rdr.GetOrdinal("MapType")))
                    {
                        // The stored integer is cast straight to VelvimexMapType. A value with no
                        // named member still converts without error.
                        map.MapType = (VelvimexMapType)rdr.GetInt32(rdr.GetOrdinal("MapType"));
                    }
                }
            }
            catch (Exception excep)
            {
                this.OnError(new VelvimexErrorEventArgs(excep.ToString()));
                throw;
            }
            finally
            {
                if (rdr != null)
                {
                    if (!rdr.IsClosed)
                    {
                        rdr.Close();
                    }
                    rdr = null;
                }
                VelvimexConnectionPool.DestroyConnection(conn);
            }

            // Get the mapColumnActions
            map.MapColumnActions = new VelvimexMapColumnAction().GetAllMapColumnActionsByMapID(mapID);

            // Get the columnjobs
            map.Jobs = new VelvimexJob().GetAllJobsByMapID(mapID);

            // The two child loads just above run outside this method's try block, so their
            // failures reach the caller without going through this method's OnError. Both start
            // only after the connection here has been released.
            return map;
        }

        /// <summary>
        /// Create a new map object on the database
        /// </summary>
        public override IVelvimexMap Create(IVelvimexMap map)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexIMap";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = null;

            param = cmd.CreateParameter();
            param.ParameterName = "@SessionID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = map.SessionID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@Name";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            // A null Name is passed as DBNull.Value, because the ADO.NET providers treat a null
            // reference as an unset value, not as SQL NULL.
            param.Value = (object)map.Name ?? DBNull.Value;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@MapType";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            // The enum is passed boxed as VelvimexMapType while DbType says Int32, so the
            // conversion is left to the provider.
            param.Value = map.MapType;
            cmd.Parameters.Add(param);

            try
            {
                // The scalar result must be a boxed int. A NULL, an empty result or another
                // numeric type makes the cast throw, and MapID then keeps its old value.
                map.MapID = (int)cmd.ExecuteScalar();
            }
            catch (Exception excep)
            {
                this.OnError(new VelvimexErrorEventArgs(excep.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conn);
            }

            // Only the map row is inserted. The argument's MapColumnActions and Jobs are not
            // written.
            return map;
        }

        /// <summary>
        /// Update a map object to the database
        /// </summary>
        public override IVelvimexMap Update(IVelvimexMap map)
        {
           IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

           IDbCommand cmd = conn.CreateCommand();
           cmd.CommandType = CommandType.StoredProcedure;
           cmd.CommandText = "velvimexUMap";
           cmd.CommandTimeout = 0;

           IDbDataParameter param = null;
           
           param = cmd.CreateParameter();
           param.ParameterName = "@MapID";
           param.DbType = DbType.Int32;
           param.Direction = ParameterDirection.Input;
           // MapID picks the row to overwrite. The affected-row count from ExecuteNonQuery is
           // ignored, so an unknown MapID is not reported.
           param.Value = map.MapID;
           cmd.Parameters.Add(param);

           param = cmd.CreateParameter();
           param.ParameterName = "@SessionID";
           param.DbType = DbType.Int32;
           param.Direction = ParameterDirection.Input;
           param.Value = map.SessionID;
           cmd.Parameters.Add(param);

           param = cmd.CreateParameter();
           param.ParameterName = "@Name";
           param.DbType = DbType.String;
           param.Direction = ParameterDirection.Input;
           param.Value = (object)map.Name ?? DBNull.Value;
           cmd.Parameters.Add(param);

           param = cmd.CreateParameter();
           param.ParameterName = "@MapType";
           param.DbType = DbType.Int32;
           param.Direction = ParameterDirection.Input;
           param.Value = map.MapType;
           cmd.Parameters.Add(param);

           try
           {
               cmd.ExecuteNonQuery();
               
           }
           catch (Exception excep)
           {
               this.OnError(new VelvimexErrorEventArgs(excep.ToString()));
               throw;
           }
           finally
           {
               VelvimexConnectionPool.DestroyConnection(conn);
           }

           // As with Create, this writes no column actions or jobs and reads nothing back from the
           // database.
           return map;
        }

        /// <summary>
        /// delete a map in the database
        /// </summary>
        public override void Delete(int mapID)
        {
              IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

              IDbCommand cmd = conn.CreateCommand();
              cmd.CommandType = CommandType.StoredProcedure;
              cmd.CommandText = "velvimexDMap";
              cmd.CommandTimeout = 0;

              IDbDataParameter param = cmd.CreateParameter();
              param.ParameterName = "@MapID";
              param.DbType = DbType.Int32;
              param.Direction = ParameterDirection.Input;
              param.Value = mapID;
              cmd.Parameters.Add(param);

              try
              {
                  // Whether dependent jobs and column actions are removed depends on velvimexDMap.
                  // An unknown ID raises no error here.
                  cmd.ExecuteNonQuery();
              }
              catch (Exception excep)
              {
                  this.OnError(new VelvimexErrorEventArgs(excep.ToString()));
                  throw;
              }
              finally
              {
                  VelvimexConnectionPool.DestroyConnection(conn);
              }
        }

        /// <summary>
        /// Loads all the map objects of a session from the database
        /// </summary>
        public override List<IVelvimexMap> GetAllMapsBySessionID(int sessionID)
        {
            // A session with no maps gets an empty list, never null.
            List<IVelvimexMap> maps = new List<IVelvimexMap>();

            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGAllMapBySsionID";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@SessionID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = sessionID;
            cmd.Parameters.Add(param);

            IDataReader rdr = null;
            // This variable is declared outside the loop and reused for each new row, and again in
            // the child-loading loop below.
            IVelvimexMap map;
            try
            {
                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    map = new VelvimexMap();

                    if (!rdr.IsDBNull(rdr.GetOrdinal("MapID")))
                    {
                        map.MapID = rdr.GetInt32(rdr.GetOrdinal("MapID"));
                    }

                    if (!rdr.IsDBNull(rdr.GetOrdinal("Name")))
                    {
                        map.Name = rdr.GetString(rdr.GetOrdinal("Name"));
                    }

                    if (!rdr.IsDBNull(rdr.GetOrdinal("SessionID")))
                    {
                        map.SessionID = rdr.GetInt32(rdr.GetOrdinal("SessionID"));
                    }

                    if (!rdr.IsDBNull(rdr.GetOrdinal("MapType")))
                    {
                        map.MapType = (VelvimexMapType)rdr.GetInt32(rdr.GetOrdinal("MapType"));
                    }

                    maps.Add(map);
                }
            }
            catch (Exception excep)
            {
                this.OnError(new VelvimexErrorEventArgs(excep.ToString()));
                throw;
            }
            finally
            {
                if (rdr != null)
                {
                    if (!rdr.IsClosed)
                    {
                        rdr.Close();
                    }
                    rdr = null;
                }
                VelvimexConnectionPool.DestroyConnection(conn);
            }

            // Get the mapColumnActions for each map after the datareader was closed
            foreach (IVelvimexMap m in maps)
            {
                // Each map costs two more lookups, so a session with 5 maps makes 10 calls beyond
                // the first query.
                map = m;
                map.MapColumnActions = new VelvimexMapColumnAction().GetAllMapColumnActionsByMapID(map.MapID);

                // Get the jobs
                map.Jobs = new VelvimexJob().GetAllJobsByMapID(map.MapID);
            }

            // Every map in the list has its MapColumnActions and Jobs set by this point. If a
            // child load throws, the list is never returned.
            return maps;
        }

        #endregion
    }
}
