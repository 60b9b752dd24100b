/*
 * Persists preview records through stored procedures, each holding a map column action ID, a run
 * time and a run-standardize flag. Records can be created, read by preview ID or by map column
 * action ID, updated, and deleted by either ID. Every method takes a repository connection from
 * VelvimexConnectionPool, runs one stored procedure, logs and rethrows any failure, and releases
 * the connection in finally. The two read methods build their result object before the query runs.
 * They therefore return that object even when no row matches, so a missing record is not reported
 * as null.
 */
using System;
using System.Data;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business;
using TelraVia.Utility;

namespace TelraVia.Data
{
    public class VelvimexDbStandardizePreview : IVelvimexDbStandardizePreview
    {
        #region IVelvimexDbStandardizePreview implementation
        /// <summary>
        /// Deletes by preview ID. The affected-row count is discarded, so an unknown ID completes
        /// without error unless the procedure raises one.
        /// </summary>
        public override void Delete(Int32 previewID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexDStndRizPrview";
            cmd.CommandTimeout = 0;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@PreviewID";
            param.Direction = ParameterDirection.Input;
            param.Value = previewID;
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
        public override IVelvimexStandardizePreview Read(Int32 previewID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexGStndRizPrview";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;
            IDbDataParameter param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Value = previewID;
            param.ParameterName = "@PreviewID";
            cmd.Parameters.Add(param);
            IDataReader reader = null;
            IVelvimexStandardizePreview _preview = null;
            // Constructed before the query, so when no row matches, this default object is
            // returned instead of null, with every property left as the
            // VelvimexStandardardizePreview constructor set it.
            _preview = new VelvimexStandardardizePreview();
            try
            {
                reader = cmd.ExecuteReader();
                // Only the first row is mapped; extra rows are ignored.
                if (reader.Read())
                {
                    // Each column is copied only when it is not NULL; otherwise the property keeps
                    // its constructor default. A column name the procedure does not return makes
                    // GetOrdinal throw.
                    if (!reader.IsDBNull(reader.GetOrdinal("PREVIEWID")))
                    {
                        _preview.PreviewID = reader.GetInt32(reader.GetOrdinal("PREVIEWID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("MAPCOLUMNACTIONID")))
                    {
                        _preview.MapColumnActionID = reader.GetInt32(reader.GetOrdinal("MAPCOLUMNACTIONID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TIMERUN")))
                    {
                        // GetDateTime requires TIMERUN to be a date/time column; any other type
                        // makes the read throw, and the error is logged and rethrown.
                        _preview.TimeRun = reader.GetDateTime(reader.GetOrdinal("TIMERUN"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("RUNSTANDARDIZE")))
                    {
                        _preview.RunStandardize = reader.GetBoolean(reader.GetOrdinal("RUNSTANDARDIZE"));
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
                // The reader is null when ExecuteReader threw. Otherwise it is closed before the
                // connection is released.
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
            // Never null: callers cannot tell from a null check whether the preview exists and
            // must inspect the returned properties.
            return _preview;
        }
        public override IVelvimexStandardizePreview Create(IVelvimexStandardizePreview preview)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexIStndRizPrview";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@MapColumnActionID";
            // No preview ID is sent; the procedure supplies it and returns it as the scalar
            // result.
            param.Value = preview.MapColumnActionID;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            // TimeRun is sent as DbType.DateTime, so the database column's own date range and
            // precision apply to the stored value.
            param.DbType = DbType.DateTime;
            param.ParameterName = "@TimeRun";
            param.Value = preview.TimeRun;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.Boolean;
            param.ParameterName = "@RunStandardize";
            param.Value = preview.RunStandardize;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            try
            {
                // The scalar must be a boxed Int32; a null or a non-Int32 numeric type throws
                // here, before PreviewID is set.
                Int32 _previewID = (Int32)cmd.ExecuteScalar();
                // Writes the new ID onto the caller's object, which is then returned.
                preview.PreviewID = _previewID;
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
            return preview;
        }
        public override IVelvimexStandardizePreview Update(IVelvimexStandardizePreview preview)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexUStndRizPrview";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@PreviewID";
            // PreviewID picks the row, and all three other fields are sent and overwritten, so the
            // object must be fully populated before calling.
            param.Value = preview.PreviewID;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@MapColumnActionID";
            param.Value = preview.MapColumnActionID;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.DateTime;
            param.ParameterName = "@TimeRun";
            param.Value = preview.TimeRun;
            param.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(param);
            param = cmd.CreateParameter();
            param.DbType = DbType.Boolean;
            param.ParameterName = "@RunStandardize";
            param.Value = preview.RunStandardize;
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
            // Returns the same instance it was given; no value is read back from the database.
            return preview;
        }
        public override IVelvimexStandardizePreview GetByMapColumnActionID(Int32 mapColumnActionID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            // Looks up a preview by its map column action ID rather than its own ID. Only the
            // first returned row is used, so if several previews share that ID, the procedure's
            // row order decides which one comes back.
            cmd.CommandText = "velvimexGStndRizPrviewByMcaID";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;
            IDbDataParameter param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Value = mapColumnActionID;
            param.ParameterName = "@MAPCOLUMNACTIONID";
            cmd.Parameters.Add(param);
            IDataReader reader = null;
            IVelvimexStandardizePreview _preview = null;
            // As in Read, the object exists before the query runs, so a map column action ID with
            // no preview still yields a non-null default object.
            _preview = new VelvimexStandardardizePreview();
            try
            {
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("PREVIEWID")))
                    {
                        _preview.PreviewID = reader.GetInt32(reader.GetOrdinal("PREVIEWID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("MAPCOLUMNACTIONID")))
                    {
                        _preview.MapColumnActionID = reader.GetInt32(reader.GetOrdinal("MAPCOLUMNACTIONID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TIMERUN")))
                    {
                        _preview.TimeRun = reader.GetDateTime(reader.GetOrdinal("TIMERUN"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("RUNSTANDARDIZE")))
                    {
                        _preview.RunStandardize = reader.GetBoolean(reader.GetOrdinal("RUNSTANDARDIZE"));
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
            // Never null, even when no row was found.
            return _preview;
        }
        public override void DeleteByMapColumnActionID(Int32 mapColumnActionID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            // Sends only the map column action ID, so the procedure decides how many preview rows
            // are removed; the count is not checked here.
            cmd.CommandText = "velvimexDPrviewByMapColActID";
            cmd.CommandTimeout = 0;
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@MAPCOLUMNACTIONID";
            param.Direction = ParameterDirection.Input;
            param.Value = mapColumnActionID;
            param.DbType = DbType.Int32;
            cmd.Parameters.Add(param);
            try
            {
                // Errors raised by the procedure surface here, are logged in the catch below and
                // rethrown to the caller.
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
