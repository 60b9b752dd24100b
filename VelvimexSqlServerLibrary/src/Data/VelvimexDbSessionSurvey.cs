/*
 * Reads and writes session-survey records through stored procedures on the repository connection,
 * with read-by-ID, read-latest-by-session, create, update and delete. Each method takes a
 * connection from VelvimexConnectionPool.RepositoryConnection and binds named input parameters. It
 * runs the command inside try/catch/finally, so errors are logged and rethrown and the connection
 * reaches VelvimexConnectionPool.DestroyConnection on every path. Both readers copy the same six
 * columns into a new VelvimexSessionSurvey, leaving any DBNull column at its default. Read alone
 * then fills SchemaInfoList through VelvimexSchemaInfo, after its own connection has been
 * released.
 */
using System;  
using System.Data;

using TelraVia.Utility;
using TelraVia.Business;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data.Interfaces.Analysis;

namespace TelraVia.Data
{
	public class VelvimexDbSessionSurvey : IVelvimexDbSessionSurvey
	{
		/// <summary>
		/// The internal constructor keeps instances from being created outside this assembly.
		/// </summary>
		internal VelvimexDbSessionSurvey()
		{
		}

		public override IVelvimexSessionSurvey Read(int sessionSurveyID)
		{
			// Stays null unless the stored procedure returns a row, so the caller receives null
			// for an unknown ID.
			VelvimexSessionSurvey sessionSurvey = null;

			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexGSsionSurvey"; //SessionSurvey
			// A timeout of 0 lets the stored procedure run with no time limit.
			cmd.CommandTimeout = 0;

			IDbDataParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = "@SessionSurveyID";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.Int32;
			parameter.Value = sessionSurveyID;
			cmd.Parameters.Add(parameter);

			IDataReader reader = null;
			try
			{
				reader = cmd.ExecuteReader();
				// Only the first row is read; any further rows are ignored.
				if ( reader.Read() )
				{
					sessionSurvey = new VelvimexSessionSurvey();

					// GetOrdinal throws when a column is missing from the result set, so the
					// procedure must return all six names; a DBNull value merely skips that
					// property.
					if (!reader.IsDBNull(reader.GetOrdinal("Name")))
					{
						sessionSurvey.Name = reader.GetString(reader.GetOrdinal("Name"));
					}

					if (!reader.IsDBNull(reader.GetOrdinal("EndTime")))
					{
						sessionSurvey.EndTime = reader.GetDateTime(reader.GetOrdinal("EndTime"));
					}

					if (!reader.IsDBNull(reader.GetOrdinal("StartTime")))
					{
						sessionSurvey.StartTime = reader.GetDateTime(reader.GetOrdinal("StartTime"));
					}

                    if (!reader.IsDBNull(reader.GetOrdinal("ScheduledTime")))
                    {
                        sessionSurvey.ScheduledTime = reader.GetDateTime(reader.GetOrdinal("ScheduledTime"));
                    }

					if (!reader.IsDBNull(reader.GetOrdinal("SessionSurveyID")))
					{
						sessionSurvey.SessionSurveyID = reader.GetInt32(reader.GetOrdinal("SessionSurveyID"));
					}

					if (!reader.IsDBNull(reader.GetOrdinal("SessionID")))
					{
						sessionSurvey.SessionID = reader.GetInt32(reader.GetOrdinal("SessionID"));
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
				// The reader is closed before the connection is destroyed; the null check covers
				// ExecuteReader failing before it returned a reader.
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
			// Schema info is loaded only for a found survey, and only after the finally block, so
			// this method's connection has already been handed back before the second lookup
			// starts.
			if (sessionSurvey != null)
			{
				// The whole survey object is passed in, after all six columns have been copied
				// onto it.
				sessionSurvey.SchemaInfoList = new VelvimexSchemaInfo().GetAllSchemaInfoBySessionSurveyID(sessionSurvey);
			}
			return sessionSurvey;
		}

		public override IVelvimexSessionSurvey Create(IVelvimexSessionSurvey sessionSurvey)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexISsionSurvey"; //SessionSurvey
			cmd.CommandTimeout = 0;

			// The survey's own key is not sent; the new key comes back from ExecuteScalar instead.
			IDbDataParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = "@SESSIONID";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.Int32;
			parameter.Value = sessionSurvey.SessionID;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "@Name";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.String;
			parameter.Value = sessionSurvey.Name;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "@ScheduledTime";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.DateTime;
			parameter.Value = sessionSurvey.ScheduledTime;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "@StartTime";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.DateTime;
			parameter.Value = sessionSurvey.StartTime;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "@EndTime";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.DateTime;
			parameter.Value = sessionSurvey.EndTime;
			cmd.Parameters.Add(parameter);

			try
			{
				// The first column of the first row must be a boxed int holding the new key; null
				// or any other type makes the unboxing cast throw, which is logged and rethrown,
				// and the caller's object then keeps its old SessionSurveyID.
				int results = (int)cmd.ExecuteScalar();
				// The caller's instance is updated in place and also returned.
				sessionSurvey.SessionSurveyID = results;
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError( ex );
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}

			return sessionSurvey;
		}

		public override IVelvimexSessionSurvey Update(IVelvimexSessionSurvey sessionSurvey)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexUSsionSurvey";
			cmd.CommandTimeout = 0;

			// SessionSurveyID is sent along with every other field, so all six values reach the
			// procedure on each update.
			IDbDataParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = "@SessionSurveyID";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.Int32;
			parameter.Value = sessionSurvey.SessionSurveyID;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "@SessionID";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.Int32;
			parameter.Value = sessionSurvey.SessionID;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "@Name";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.String;
			parameter.Value = sessionSurvey.Name;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "@ScheduledTime";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.DateTime;
			parameter.Value = sessionSurvey.ScheduledTime;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "@StartTime";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.DateTime;
			parameter.Value = sessionSurvey.StartTime;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.ParameterName = "@EndTime";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.DateTime;
			parameter.Value = sessionSurvey.EndTime;
			cmd.Parameters.Add(parameter);

			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError( ex );
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}

			// The same instance is returned without reading anything back from the database.
			return sessionSurvey;
		}

		public override void Delete(int sessionSurveyID)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexDSsionSurvey";
			cmd.CommandTimeout = 0;

			IDbDataParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = "@SessionSurveyID";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.Int32;
			parameter.Value = sessionSurveyID;
			cmd.Parameters.Add(parameter);

			try
			{
				// The affected-row count is discarded, so nothing here reports whether a row
				// matched sessionSurveyID.
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError( ex );
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}
		}

        /// <summary>
        /// Retrieves the last session survey for a given session.
        /// </summary>
        public override IVelvimexSessionSurvey GetLastSessionSurveyBySessionID(IVelvimexSession session)
        {
            // Stays null when the procedure returns no row for the session.
            VelvimexSessionSurvey sessionSurvey = null;

            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "velvimexGLstSsionSurveyBySsionID"; 
            cmd.CommandTimeout = 0;

            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = "@SessionID";
            parameter.Direction = ParameterDirection.Input;
            parameter.DbType = DbType.Int32;
            // session must not be null; its SessionID is the only value sent.
            parameter.Value = session.SessionID;
            cmd.Parameters.Add(parameter);

            IDataReader reader = null;
            try
            {
                reader = cmd.ExecuteReader();
                // Only the first row is read, so which survey counts as the last one is decided
                // entirely by the rows the stored procedure returns and their order.
                if (reader.Read())
                {
                    sessionSurvey = new VelvimexSessionSurvey();

                    if (!reader.IsDBNull(reader.GetOrdinal("Name")))
                    {
                        sessionSurvey.Name = reader.GetString(reader.GetOrdinal("Name"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("EndTime")))
                    {
                        sessionSurvey.EndTime = reader.GetDateTime(reader.GetOrdinal("EndTime"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("StartTime")))
                    {
                        sessionSurvey.StartTime = reader.GetDateTime(reader.GetOrdinal("StartTime"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("ScheduledTime")))
                    {
                        sessionSurvey.ScheduledTime = reader.GetDateTime(reader.GetOrdinal("ScheduledTime"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("SessionSurveyID")))
                    {
                        sessionSurvey.SessionSurveyID = reader.GetInt32(reader.GetOrdinal("SessionSurveyID"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("SessionID")))
                    {
                        sessionSurvey.SessionID = reader.GetInt32(reader.GetOrdinal("SessionID"));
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

            // Unlike Read, this method leaves SchemaInfoList unset, so callers that need schema
            // info must load it separately or call Read with the returned SessionSurveyID.
            return sessionSurvey;
        }
	}
}
