/*
 * Adds and removes links between a regex and a regex group through stored procedures, following
 * the same pattern as the other data classes here. Each method takes a repository connection from
 * VelvimexConnectionPool, sets up a stored-procedure command with Int32 input parameters and runs
 * it. Failures are logged and rethrown, and the connection is always handed back in finally. A
 * link can be removed in three ways: by its own ID, by group ID, or by the pair of regex ID and
 * group ID. Only Create returns data, namely the link's new ID.
 */
using System;
using System.Data;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business;
using TelraVia.Utility;

namespace TelraVia.Data
{
    public class VelvimexDbRegexGroupMap : IVelvimexDbRegexGroupMap
    {
        #region IVelvimexDbRegexGroupMap implementation
        public override IVelvimexRegexGroupMap Create(IVelvimexRegexGroupMap regexGroupMap)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexIRgxGrpMap";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@RegexID";
            // RegexID and GroupID are the only values sent; the new link's own ID comes back from
            // the procedure.
            param.Value = regexGroupMap.RegexID;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@GroupID";
            param.Value = regexGroupMap.GroupID;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            try
            {
                // ExecuteScalar must yield a boxed Int32; a null result or a different numeric
                // type makes this cast throw before the ID is assigned.
                Int32 _regexGroupMapID = (Int32)cmd.ExecuteScalar();
                // Sets the ID on the caller's object, which is also the value returned.
                regexGroupMap.RegexGroupMapID = _regexGroupMapID;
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
            return regexGroupMap;
        }
        public override void Delete(Int32 regexGroupMapID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexDRgxGrpMap";
            cmd.CommandTimeout = 0;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@RegexGroupMapID";
            param.Direction = ParameterDirection.Input;
            param.Value = regexGroupMapID;
            param.DbType = DbType.Int32;
            cmd.Parameters.Add(param);
            try
            {
                // The row count is ignored, so deleting an ID that matches nothing completes
                // silently unless the procedure raises an error.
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
        public override void DeleteByGroupID(Int32 groupID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // Sends only the group ID, so which link rows are removed is decided entirely by the
            // procedure.
            cmd.CommandText = "velvimexDRgxGrpMapByGrpID";
            cmd.CommandTimeout = 0;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@GroupID";
            param.Direction = ParameterDirection.Input;
            param.Value = groupID;
            param.DbType = DbType.Int32;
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
        }
        public override void DeleteByRegexAndGroupID(Int32 regexID, Int32 groupID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // Both IDs are sent, so the procedure can narrow the delete to links that match the
            // regex and the group together. As with the other deletes, the count of removed rows
            // is not checked.
            cmd.CommandText = "velvimexDRgxGrpMapByRgxIDAndGrpID";
            cmd.CommandTimeout = 0;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@RegexID";
            param.Direction = ParameterDirection.Input;
            param.Value = regexID;
            param.DbType = DbType.Int32;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.ParameterName = "@GroupID";
            param.Direction = ParameterDirection.Input;
            param.Value = groupID;
            param.DbType = DbType.Int32;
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
        }
        #endregion
    }
}
