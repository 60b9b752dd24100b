/*
 * Reads and writes job records through stored procedures, one command per call. Each method takes
 * a connection from VelvimexConnectionPool.RepositoryConnection, builds a stored-procedure command
 * with typed input parameters, runs it, and passes the connection to DestroyConnection in a
 * finally block, so it is released on success and on failure. Errors are first reported through
 * the inherited OnError with the full exception text and then rethrown unchanged, so callers get
 * both the event and the original exception. Result rows are copied into new VelvimexJob objects
 * column by column, and NULL columns are skipped. The class has no fields, so nothing is carried
 * from one call to the next.
 */
using System;
using System.Collections.Generic;

using System.Data;

using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business;
using TelraVia.Base;

namespace TelraVia.Data
{
    /// <summary>
    /// Defines the basic operations of a collection of VelvimexJobs persisted in a database
    /// </summary>
    public class VelvimexDbJob: IVelvimexDbJob
    {
        #region Constructor
        /// <summary>
        /// The constructor is internal, so instances can only be made inside this assembly. The
        /// methods are overrides, which makes IVelvimexDbJob a base class, and that base class
        /// supplies OnError.
        /// </summary>
        internal VelvimexDbJob() { }
        #endregion

        #region Database methods

        /// <summary>
        /// Get a job object from the database
        /// </summary>
        public override IVelvimexJob Read(int jobID)
        {
            // Open is never called here, so the command runs on the connection in whatever state
            // the pool hands it over.
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGJob";
            // A timeout of 0 lets the command wait without limit, so a slow procedure blocks the
            // caller instead of timing out.
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.ParameterName = "@JobID";
            param.Value = jobID;
            cmd.Parameters.Add(param);

            IDataReader rdr = null;
            IVelvimexJob job = null;
            try
            {
                rdr = cmd.ExecuteReader();
                // Only the first row is used. If the procedure returns no row, job stays null and
                // null is returned, and any further rows are ignored.
                if (rdr.Read())
                {
                    job = new VelvimexJob();
                    // JobID is taken from the argument, not from the result set, so velvimexGJob
                    // does not have to return that column.
                    job.JobID = jobID;

                    // MapID
                    if (!rdr.IsDBNull(rdr.GetOrdinal("MapID")))
                    {
                        // GetOrdinal throws IndexOutOfRangeException if the result set has no
                        // column of this name, and that ends in the catch below. GetInt32 also
                        // needs the column to be an int.
                        job.MapID = rdr.GetInt32(rdr.GetOrdinal("MapID"));
                    }

                    // ScheduledTime
                    if (!rdr.IsDBNull(rdr.GetOrdinal("ScheduledTime")))
                    {
                        // GetDateTime throws if the column is not a date type. A NULL column
                        // leaves the property at the VelvimexJob default.
                        job.ScheduledTime = rdr.GetDateTime(rdr.GetOrdinal("ScheduledTime"));
                    }

                    // StartTime
                    if (!rdr.IsDBNull(rdr.GetOrdinal("StartTime")))
                    {
                        job.StartTime = rdr.GetDateTime(rdr.GetOrdinal("StartTime"));
                    }

                    // EndTime
                    if (!rdr.IsDBNull(rdr.GetOrdinal("EndTime")))
                    {
                        job.EndTime = rdr.GetDateTime(rdr.GetOrdinal("EndTime"));
                    }
                }
            }
            catch (Exception excep)
            {
                // The full exception text, stack trace included, goes to the error event first.
                // The bare throw then rethrows the original exception with its stack intact.
                this.OnError(new VelvimexErrorEventArgs(excep.ToString()));
                throw;
            }
            finally
            {
                if (rdr != null)
                {
                    // The reader is closed before the connection is released, because a connection
                    // with an open reader cannot run another command.
                    if (!rdr.IsClosed)
                    {
                        rdr.Close();
                    }
                    rdr = null;
                }
                // This runs on every path, including when ExecuteReader itself throws, so the
                // connection never outlives the call.
                VelvimexConnectionPool.DestroyConnection(conn);
            }

            return job;
        }

        /// <summary>
        /// Create a new job object on the database
        /// </summary>
        public override IVelvimexJob Create(IVelvimexJob job)
        { 
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexIJob";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = null;

            param = cmd.CreateParameter();
            param.ParameterName = "@MapID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = job.MapID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@ScheduledTime";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = job.ScheduledTime;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@StartTime";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            // Whatever StartTime and EndTime hold is sent as is, so a job that has not started yet
            // stores its default, the time the job object was made, rather than NULL.
            param.Value = job.StartTime;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@EndTime";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = job.EndTime;
            cmd.Parameters.Add(param);

            try
            {
                // ExecuteScalar returns the first column of the first row, and the cast needs that
                // value to be a boxed int. A NULL, an empty result or another numeric type such as
                // decimal throws and goes through the catch. For example, a procedure that returns
                // 42 sets job.JobID to 42.
                int ID = (int)cmd.ExecuteScalar();
                // The caller's own object is changed in place, so the returned reference is the
                // argument itself.
                job.JobID = ID;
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

            return job;
        }

        /// <summary>
        /// Update a job object to the database
        /// </summary>
        public override IVelvimexJob Update(IVelvimexJob job)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexUJob";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = null;
            // ID
            param = cmd.CreateParameter();
            // JobID picks the row to change, and the four parameters after it overwrite that row's
            // values as given.
            param.ParameterName = "@JobID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = job.JobID; // The primary key
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@MapID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = job.MapID;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@ScheduledTime";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = job.ScheduledTime;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@StartTime";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = job.StartTime;
            cmd.Parameters.Add(param);

            param = cmd.CreateParameter();
            param.ParameterName = "@EndTime";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = job.EndTime;
            cmd.Parameters.Add(param);

            try
            {
                // The affected-row count is thrown away, so an unknown JobID is not reported as an
                // error here.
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

            // No values are read back, so the returned job is exactly the argument.
            return job;
        }

        /// <summary>
        /// Removes one job by ID through velvimexDJob. As in Update, the affected-row count is
        /// ignored, so an unknown ID passes silently.
        /// </summary>
        public override void Delete(int jobID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexDJob";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = "@JobID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = jobID;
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
        }

        /// <summary>
        /// Load all data of jobs of a certain map
        /// </summary>
        public override List<IVelvimexJob> GetAllJobsByMapID(int mapID)
        {
            // The list is created before the query runs, so a map with no jobs gets an empty list,
            // never null.
            List<IVelvimexJob> columnJobs = new List<IVelvimexJob>();

            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGAllJobByMapID";
            cmd.CommandTimeout = 0;

            IDbDataParameter param = cmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.ParameterName = "@MapID";
            param.Value = mapID;
            cmd.Parameters.Add(param);

            IDataReader rdr = null;
            try
            {
                rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    // Each row gets a fresh object, and any NULL column keeps that object's
                    // default.
                    IVelvimexJob columnJob = new VelvimexJob();

                    // JobID
                    if (!rdr.IsDBNull(rdr.GetOrdinal("JobID")))
                    {
                        // Unlike Read, JobID comes from the result set here, so
                        // velvimexGAllJobByMapID must return a JobID column.
                        columnJob.JobID = rdr.GetInt32(rdr.GetOrdinal("JobID"));
                    }

                    // MapID
                    if (!rdr.IsDBNull(rdr.GetOrdinal("MapID")))
                    {
                        columnJob.MapID = rdr.GetInt32(rdr.GetOrdinal("MapID"));
                    }

                    // ScheduledTime
                    if (!rdr.IsDBNull(rdr.GetOrdinal("ScheduledTime")))
                    {
                        columnJob.ScheduledTime = rdr.GetDateTime(rdr.GetOrdinal("ScheduledTime"));
                    }

                    // StartTime
                    if (!rdr.IsDBNull(rdr.GetOrdinal("StartTime")))
                    {
                        columnJob.StartTime = rdr.GetDateTime(rdr.GetOrdinal("StartTime"));
                    }

                    // EndTime
                    if (!rdr.IsDBNull(rdr.GetOrdinal("EndTime")))
                    {
                        columnJob.EndTime = rdr.GetDateTime(rdr.GetOrdinal("EndTime"));
                    }

                    columnJobs.Add(columnJob);
                }
            }
            catch (Exception excep)
            {
                // If a row fails partway through the loop, the rows collected so far are
                // discarded, because the list is never returned.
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

            return columnJobs;
        }

        #endregion
    }
}
