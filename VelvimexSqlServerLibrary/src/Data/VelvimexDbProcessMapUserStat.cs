/*
 * Stores and loads process map user statistic rows through stored procedures on the repository
 * connection. Every method takes a connection from VelvimexConnectionPool, builds a
 * stored-procedure command with typed input parameters and no time limit, runs it, and maps each
 * result row into a new VelvimexProcessMapUserStat, skipping null columns. On failure the error
 * text is raised through OnError and the exception is rethrown. The connection is released with
 * DestroyConnection in a finally block, except in GetAllProcessMapUserStatsByID, which hands its
 * open reader to the caller. Update reads the stored row before it writes.
 */
namespace TelraVia.Data
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using TelraVia.Business;
    using TelraVia.Base;
    using TelraVia.Business.Interfaces.Analysis;
    using TelraVia.Data.Interfaces.Analysis;


    /// <summary>Class <c>VelvimexDbProcessMapUserStat</c></summary>
    public class VelvimexDbProcessMapUserStat : TelraVia.Data.Interfaces.Analysis.IVelvimexDbProcessMapUserStat
    {
        /// <summary>
        /// Loads one row by ID and returns a new business object, or null when the procedure
        /// returns no row. Only the first row is used.
        /// </summary>
        public override IVelvimexProcessMapUserStat Read(int processMapUserStatID)
        {
            // RepositoryConnection hands out the connection that this method must release; every
            // exit below reaches DestroyConnection.
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGPrcsMapUsrStat";
            // A timeout of zero lets the command wait without limit.
            cmd.CommandTimeout = 0;
            
            IDbDataParameter prm = cmd.CreateParameter();
            prm.DbType = DbType.Int32;
            prm.Direction = ParameterDirection.Input;
            prm.ParameterName = "@ProcessMapUserStatID";
            prm.Value = processMapUserStatID;
            cmd.Parameters.Add(prm);
            
            IDataReader dr = null;
            IVelvimexProcessMapUserStat processMapUserStat = null;
            try
            {
                dr = cmd.ExecuteReader();
                if(dr.Read())
                {
                    processMapUserStat = new VelvimexProcessMapUserStat();
                    // The ID comes from the argument, not from the result row.
                    processMapUserStat.ProcessMapUserStatID = processMapUserStatID;
                    // Each column is read only when it is not null, so a null column leaves the
                    // property at the new object's default.
                    if( ! dr.IsDBNull(dr.GetOrdinal("Name")))
                        processMapUserStat.Name = dr.GetString(dr.GetOrdinal("Name"));
                    if( ! dr.IsDBNull(dr.GetOrdinal("SqlStatement")))
                        processMapUserStat.SqlStatement = dr.GetString(dr.GetOrdinal("SqlStatement"));
                    if( ! dr.IsDBNull(dr.GetOrdinal("OutputColumnName")))
                        processMapUserStat.OutputColumnName = dr.GetString(dr.GetOrdinal("OutputColumnName"));
                    // The unboxing cast needs the column's value to be of the enum's underlying
                    // type; otherwise it throws InvalidCastException.
                    if( ! dr.IsDBNull(dr.GetOrdinal("OutputColumnType")))
                        processMapUserStat.OutputColumnType = (ProcessMapUserStatDataType)dr.GetValue(dr.GetOrdinal("OutputColumnType"));
                    // Size is read with GetInt32, so the column must hold a 32-bit integer.
                    if( ! dr.IsDBNull(dr.GetOrdinal("OutputColumnSize")))
                        processMapUserStat.OutputColumnSize = dr.GetInt32(dr.GetOrdinal("OutputColumnSize"));
                    if( ! dr.IsDBNull(dr.GetOrdinal("Active")))
                        processMapUserStat.Active = dr.GetBoolean(dr.GetOrdinal("Active"));
                }
            }
            catch(Exception e)
            {
                // Raises the error event with the full exception text, then rethrows with the
                // original stack trace.
                OnError(new VelvimexErrorEventArgs(e.ToString()));
                throw;
            }
            finally
            {
                // Runs on success and on failure alike. It closes the reader if one was opened,
                // then releases the connection through DestroyConnection.
                if(dr != null)
                {
                    if(!dr.IsClosed)
                        dr.Close();
                    dr = null;
                }
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            return processMapUserStat;
        }

        /// <summary>
        /// Runs the same procedure as Read, but returns the open reader instead of mapping it.
        /// </summary>
        public override IDataReader GetAllProcessMapUserStatsByID(int processMapUserStatID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGPrcsMapUsrStat";
            cmd.CommandTimeout = 0;

            IDbDataParameter prm = cmd.CreateParameter();
            prm.DbType = DbType.Int32;
            prm.Direction = ParameterDirection.Input;
            prm.ParameterName = "@ProcessMapUserStatID";
            prm.Value = processMapUserStatID;
            cmd.Parameters.Add(prm);

            IDataReader dr = null;
            try
            {
                // On success neither the reader nor the connection is closed here; both stay open
                // for the caller.
                dr = cmd.ExecuteReader();
            }
            catch (Exception e)
            {
                // The connection is released here only on failure, before the error event is
                // raised and the exception rethrown.
                VelvimexConnectionPool.DestroyConnection(conn);
                OnError(new VelvimexErrorEventArgs(e.ToString()));
                throw;
            }
            finally
            {
                
            }
            return dr;
        }

        /// <summary>
        /// Inserts a new row, writes the key returned by the procedure into the given object, and
        /// returns that same object.
        /// </summary>
        public override IVelvimexProcessMapUserStat Create(IVelvimexProcessMapUserStat processMapUserStat)
        {
            
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexIPrcsMapUsrStat";
            cmd.CommandTimeout = 0;
            // One parameter variable is reused. Each CreateParameter call makes a new object,
            // which is added to the command before the next one is built.
            IDbDataParameter prm = null;

            // add params
            prm = cmd.CreateParameter();
            prm.ParameterName = "@Name";
            prm.DbType = DbType.String;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.Name;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@SqlStatement";
            prm.DbType = DbType.String;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.SqlStatement;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@OutputColumnName";
            prm.DbType = DbType.String;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.OutputColumnName;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@OutputColumnSize";
            prm.DbType = DbType.Int32;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.OutputColumnSize;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@OutputColumnType";
            prm.DbType = DbType.Int32;
            prm.Direction = ParameterDirection.Input;
            // The enum value is sent as an Int32 parameter.
            prm.Value = processMapUserStat.OutputColumnType;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@Active";
            prm.DbType = DbType.Boolean;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.Active;
            cmd.Parameters.Add(prm);
            try
            {
                // ExecuteScalar returns the first column of the first row. The cast needs that
                // value to be a boxed int; if no row comes back, the result is null and the cast
                // throws.
                processMapUserStat.ProcessMapUserStatID = (int)cmd.ExecuteScalar();
            }
            catch (Exception e)
            {
                OnError(new VelvimexErrorEventArgs(e.ToString()));
                throw;
            }
            finally
            {
                // Releases the connection whether the insert succeeded or failed.
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            // The caller's object is changed and returned, so the business Save copies its own
            // instance back onto itself.
            return processMapUserStat;
        }

        /// <summary>
        /// Writes every field of the given object to the row with its ID and returns the same
        /// object.
        /// </summary>
        public override IVelvimexProcessMapUserStat Update(IVelvimexProcessMapUserStat processMapUserStat)
        {
            // get the last setting
            IVelvimexProcessMapUserStat oldProcessMapUserStat = new VelvimexProcessMapUserStat();
            // Read opens and releases its own pooled connection before this method takes one. The
            // earlier state is kept in oldProcessMapUserStat.
            oldProcessMapUserStat.Read(processMapUserStat.ProcessMapUserStatID);

            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexUPrcsMapUsrStat";
            cmd.CommandTimeout = 0;
            IDbDataParameter prm = null;

            // add params
            prm = cmd.CreateParameter();
            // The ID selects the row to change. The other parameters carry the new values, in the
            // same order as in Create.
            prm.ParameterName = "@ProcessMapUserStatID";            
            prm.DbType = DbType.Int32;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.ProcessMapUserStatID;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@Name";
            prm.DbType = DbType.String;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.Name;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@SqlStatement";
            prm.DbType = DbType.String;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.SqlStatement;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@OutputColumnName";
            prm.DbType = DbType.String;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.OutputColumnName;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@OutputColumnSize";
            prm.DbType = DbType.Int32;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.OutputColumnSize;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@OutputColumnType";
            prm.DbType = DbType.Int32;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.OutputColumnType;
            cmd.Parameters.Add(prm);

            prm = cmd.CreateParameter();
            prm.ParameterName = "@Active";
            prm.DbType = DbType.Boolean;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStat.Active;
            cmd.Parameters.Add(prm);
            try
            {
                // The number of affected rows is not checked, so an ID with no matching row raises
                // no error here.
                cmd.ExecuteNonQuery();
                if ((oldProcessMapUserStat.OutputColumnName != processMapUserStat.OutputColumnName))
                {
                }

                if ((processMapUserStat.OutputColumnType != oldProcessMapUserStat.OutputColumnType || processMapUserStat.OutputColumnSize != oldProcessMapUserStat.OutputColumnSize))
                {
                }
            }
            catch (Exception e)
            {
                OnError(new VelvimexErrorEventArgs(e.ToString()));
                throw;
            }
            finally
            {
                // Released whether the update succeeded or failed.
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            // As with Create, the argument object itself is returned.
            return processMapUserStat;
        }

        /// <summary>
        /// Deletes the row with the given ID through a procedure that takes a single parameter.
        /// </summary>
        public override void Delete(int processMapUserStatID)
        {
          
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexDPrcsMapUsrStat";
            cmd.CommandTimeout = 0;
            IDbDataParameter prm = null;

            // add params
            prm = cmd.CreateParameter();
            prm.ParameterName = "@ProcessMapUserStatID";
            prm.DbType = DbType.Int32;
            prm.Direction = ParameterDirection.Input;
            prm.Value = processMapUserStatID;
            cmd.Parameters.Add(prm);
            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Failures reach the listeners of the error event first, and then the caller.
                OnError(new VelvimexErrorEventArgs(e.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conn);
            }
        }

        /// <summary>
        /// ActiveOnly is passed to the procedure, which decides the filtering. The rows come back
        /// as a new list; when there are no rows the list is empty, never null.
        /// </summary>
        public override List<IVelvimexProcessMapUserStat> GetAllProcessMapUserStats(bool ActiveOnly)
        {
            List<IVelvimexProcessMapUserStat> processMapUserStats = new List<IVelvimexProcessMapUserStat>();
          
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.CommandText = "velvimexGAllPrcsMapUsrStat";
            cmd.CommandTimeout = 0;
            IDataParameter aPrm = cmd.CreateParameter();
            aPrm.ParameterName = "@ActiveOnly";
            aPrm.Direction = ParameterDirection.Input;
            aPrm.DbType = System.Data.DbType.Boolean;
            aPrm.Value = ActiveOnly;
            cmd.Parameters.Add(aPrm);

            IDataReader dr = null;
            IVelvimexProcessMapUserStat processMapUserStat = null;
            try
            {
                dr = cmd.ExecuteReader();
                // Each row that is read adds one object, so the list keeps the procedure's row
                // order.
                while (dr.Read())
                {
                    // Creates a new object for each row. Unlike in Read, the ID comes from the
                    // row's own column.
                    processMapUserStat = new VelvimexProcessMapUserStat();
                    if( ! dr.IsDBNull(dr.GetOrdinal("ProcessMapUserStatID")))
                        processMapUserStat.ProcessMapUserStatID = dr.GetInt32(dr.GetOrdinal("ProcessMapUserStatID"));
                    if( ! dr.IsDBNull(dr.GetOrdinal("Name")))
                        processMapUserStat.Name = dr.GetString(dr.GetOrdinal("Name"));
                    if( ! dr.IsDBNull(dr.GetOrdinal("SqlStatement")))
                        processMapUserStat.SqlStatement = dr.GetString(dr.GetOrdinal("SqlStatement"));
                    if( ! dr.IsDBNull(dr.GetOrdinal("OutputColumnName")))
                        processMapUserStat.OutputColumnName = dr.GetString(dr.GetOrdinal("OutputColumnName"));
                    // The same unboxing rule as in Read applies: the value must match the enum's
                    // underlying type.
                    if( ! dr.IsDBNull(dr.GetOrdinal("OutputColumnType")))
                        processMapUserStat.OutputColumnType = (ProcessMapUserStatDataType)dr.GetValue(dr.GetOrdinal("OutputColumnType"));
                    if( ! dr.IsDBNull(dr.GetOrdinal("OutputColumnSize")))
                        processMapUserStat.OutputColumnSize = dr.GetInt32(dr.GetOrdinal("OutputColumnSize"));
                    // Active is read with GetBoolean, so the column must hold a bit or boolean
                    // value.
                    if( ! dr.IsDBNull(dr.GetOrdinal("Active")))
                        processMapUserStat.Active = dr.GetBoolean(dr.GetOrdinal("Active"));
                    // The object is added even when some columns were null, with defaults in their
                    // place.
                    processMapUserStats.Add(processMapUserStat);
                }
            }
            catch (Exception e)
            {
                OnError(new VelvimexErrorEventArgs(e.ToString()));
                throw;
            }
            finally
            {
                // Closes the reader and releases the connection whether the mapping finished or
                // failed.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr = null;
                }
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            // Returned only after the reader is closed and the connection released, so the list is
            // fully built.
            return processMapUserStats;
        }

    }
}
