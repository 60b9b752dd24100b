/*
 * Stores and fetches regex-group rows through stored procedures, one procedure per operation, for
 * create, delete, list, read by ID and update. Each method takes a connection from
 * VelvimexConnectionPool.RepositoryConnection, builds a stored-procedure command with typed
 * parameters, and runs it. Any exception is logged with VelvimexLogger and then rethrown. The
 * connection is handed to VelvimexConnectionPool.DestroyConnection in a finally block, so it is
 * released whether the call succeeds or fails. The methods share no state, so they can be called
 * in any order.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business;
using TelraVia.Utility;

namespace TelraVia.Data
{
    /// <summary>
    /// Has no fields: every call builds its own command on its own connection, so an instance
    /// carries nothing from one call to the next.
    /// </summary>
    public class VelvimexDbRegexGroup : IVelvimexDbRegexGroup
    {
        #region IVelvimexDbRegexGroup implementation      
        public override IVelvimexRegexGroup Create(IVelvimexRegexGroup regexGroup)
        {
            // The connection is obtained outside the try block, so a failure here is neither
            // logged nor followed by DestroyConnection.
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexIRgxGrp";
            cmd.CommandType = CommandType.StoredProcedure;
            // A CommandTimeout of 0 means no time limit, so a slow or blocked procedure holds the
            // calling thread until the database returns.
            cmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = cmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@GroupName";
            param.Value = regexGroup.GroupName;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@DESCRIPTION";
            param.Value = regexGroup.Description;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            try
            {
                // The unboxing cast needs the first column of the first row to be a boxed Int32; a
                // null result or any other numeric type throws here, and that exception is then
                // logged and rethrown.
                Int32 _regexGroupID = (Int32)cmd.ExecuteScalar();
                // The new ID is written into the caller's own object, which is also the object
                // returned, so the caller's reference sees the new ID.
                regexGroup.RegexGroupID = _regexGroupID;
            }
            catch (Exception err)
            {
                VelvimexLogger.LogError(err);
                // A bare throw keeps the original stack trace; the finally block below still runs
                // before the exception leaves the method.
                throw;
            }
            finally
            {
                // Runs on both the success path and the rethrow path, so every connection this
                // method took is handed back exactly once.
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            return regexGroup;
        }
        public override void Delete(Int32 regexGroupID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexDRgxGrp";
            cmd.CommandTimeout = 0;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@regexGroupID";
            param.Direction = ParameterDirection.Input;
            param.Value = regexGroupID;
            param.DbType = DbType.Int32;
            cmd.Parameters.Add(param);
            try
            {
                // The affected-row count is discarded, so an ID that matches no row completes
                // without error unless the procedure itself raises one.
                cmd.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                VelvimexLogger.LogError(err);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conn);
            }
        }        
        public override List<IVelvimexRegexGroup> GetAllRegexGroups()
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexGAllRgxGrpS";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;
            IDataReader reader = null;
            // Created before the query runs, so a result with no rows returns an empty list, not
            // null.
            List<IVelvimexRegexGroup> _regexGroups = new List<IVelvimexRegexGroup>();
            IVelvimexRegexGroup _regexGroup = null;
            try
            {
                reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // A new object is built for every row; a NULL column leaves that property at
                    // whatever the VelvimexRegexGroup constructor set.
                    _regexGroup = new VelvimexRegexGroup();
                    // Columns are looked up by name on every row; if the procedure returns no
                    // column with one of these names, GetOrdinal throws and the whole call fails.
                    if (!reader.IsDBNull(reader.GetOrdinal("REGEXGROUPID")))
                    {
                        _regexGroup.RegexGroupID = reader.GetInt32(reader.GetOrdinal("REGEXGROUPID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("GROUPNAME")))
                    {
                        _regexGroup.GroupName = reader.GetString(reader.GetOrdinal("GROUPNAME"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DESCRIPTION")))
                    {
                        _regexGroup.Description = reader.GetString(reader.GetOrdinal("DESCRIPTION"));
                    }                                        
                    _regexGroups.Add(_regexGroup);
                }
            }
            catch (Exception err)
            {
                VelvimexLogger.LogError(err);
                throw;
            }
            finally
            {
                // The reader stays null when ExecuteReader itself threw, so the check prevents a
                // second exception in cleanup. The reader is closed before the connection is
                // released.
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            return _regexGroups;
        }
        public override IVelvimexRegexGroup Read(Int32 regexGroupID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexGRgxGrp";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;
            IDbDataParameter param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Value = regexGroupID;
            param.ParameterName = "@RegexGroupID";
            cmd.Parameters.Add(param);
            IDataReader reader = null;
            IVelvimexRegexGroup _regexGroup = null;
            try
            {
                reader = cmd.ExecuteReader();
                // Only the first row is read; any further rows returned by the procedure are
                // ignored.
                if (reader.Read())
                {
                    _regexGroup = new VelvimexRegexGroup();
                    if (!reader.IsDBNull(reader.GetOrdinal("REGEXGROUPID")))
                    {
                        _regexGroup.RegexGroupID = reader.GetInt32(reader.GetOrdinal("REGEXGROUPID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("GROUPNAME")))
                    {
                        _regexGroup.GroupName = reader.GetString(reader.GetOrdinal("GROUPNAME"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DESCRIPTION")))
                    {
                        _regexGroup.Description = reader.GetString(reader.GetOrdinal("DESCRIPTION"));
                    }  
                }
            }
            catch (Exception err)
            {
                VelvimexLogger.LogError(err);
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
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            // Null when the procedure returned no row, so callers must check for null before using
            // the result.
            return _regexGroup;
        }        
        public override IVelvimexRegexGroup Update(IVelvimexRegexGroup regexGroup)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexURgxGrp";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@RegexGroupID";
            // The ID selects the row to change, and the name and description are sent in full, so
            // a property left unset on the object is written as it stands.
            param.Value = regexGroup.RegexGroupID;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);          
            param = cmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@GroupName";
            param.Value = regexGroup.GroupName;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@DESCRIPTION";
            param.Value = regexGroup.Description;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            try
            {
                cmd.ExecuteNonQuery();                
            }
            catch (Exception err)
            {
                VelvimexLogger.LogError(err);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            // Returns the same instance it was given, unchanged, because nothing is read back from
            // the database.
            return regexGroup;
        }
        #endregion
    }
}
