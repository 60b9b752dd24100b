/*
 * Moves RelFinderResult records between stored procedures in the repository database and
 * IVelvimexRelFinderResult objects: Read fetches one by ID, Create inserts one, Update rewrites
 * one, Delete removes one, and GetLastRelFinderResultsByColumnID lists those for a column and map.
 * Every method follows the same sequence: take a connection from
 * VelvimexConnectionPool.RepositoryConnection, build a stored-procedure command with no timeout,
 * add typed input parameters, execute, and pass the connection to DestroyConnection in a finally
 * block. The two reading methods copy the same eighteen result columns into a new
 * VelvimexRelFinderResult, skipping DBNull values. Create sends seventeen fields and takes the new
 * ID from the procedure's scalar result, while Update sends those plus the ID. No state is kept
 * between calls, and every failure is passed to OnError and then rethrown.
 */
using System;
using System.Data;
using TelraVia.Base;
using TelraVia.Business;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Data
{
	/// <summary>Summary description for VelvimexDbRelFinderResult.</summary>
	public class VelvimexDbRelFinderResult : Interfaces.Analysis.IVelvimexDbRelFinderResult
	{
		#region constructors

		/// <summary>Summary description constructor.</summary>
		/// <remarks>Internal constructor to prevent other classes from instantiating it directly.</remarks>
		internal VelvimexDbRelFinderResult()
		{
		}
		#endregion

		#region reads
		/// <summary>Read a stored RelFinderResult.</summary>
		/// <param name="relFinderResultID">The ID of the RelFinderResult to read.</param>
		/// <returns>A RelFinderResult, or null if none was found.</returns>
		/// <remarks>Invokes velvimexGRelFndrRslt.</remarks>
		public override IVelvimexRelFinderResult Read(int relFinderResultID)
		{
            // Stays null unless the procedure returns a row, so an unknown ID gives the caller
            // null rather than an exception.
            IVelvimexRelFinderResult relFinderResult = null;
			// Each call takes its own connection and releases it in the finally block below, so no
			// connection is held by this object between calls.
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = conn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGRelFndrRslt";
			// A timeout of zero makes the command wait without limit instead of failing after the
			// provider's default interval, so a slow procedure blocks the caller rather than
			// raising a timeout error.
			command.CommandTimeout = 0;

			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@RelFinderResultID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			// The ID goes in as a typed Int32 parameter, never as part of the command text.
			parameter.Value = relFinderResultID;
			command.Parameters.Add(parameter);

			IDataReader reader = null;
			try 
			{
				reader = command.ExecuteReader();
				// Only the first row is used; if the procedure returned more than one row, the
				// others are discarded when the reader is closed.
				if (reader.Read())
				{
					// Created only once a row exists. For example, a row whose DriverValue is NULL
					// and whose other columns hold values yields an object with those values
					// copied and DriverValue left as constructed.
					relFinderResult = new VelvimexRelFinderResult();
					// Each column is read only when not DBNull, so a null column leaves the
					// property at whatever the VelvimexRelFinderResult constructor sets. GetOrdinal
					// throws if the procedure stops returning a column of this name, so renaming a
					// result column breaks the read.
					if(!reader.IsDBNull(reader.GetOrdinal("RelFinderResultID")))
					{
						// GetInt32 needs the column to arrive as a 32-bit integer; a column of
						// another numeric type throws, and the exception goes through the catch
						// below.
						relFinderResult.RelFinderResultID = reader.GetInt32(reader.GetOrdinal("RelFinderResultID"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("JobID")))
					{
						relFinderResult.JobID = reader.GetInt32(reader.GetOrdinal("JobID"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverColumnID")))
					{
						relFinderResult.DriverColumnID = reader.GetInt32(reader.GetOrdinal("DriverColumnID"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverDatabaseName")))
					{
						relFinderResult.DriverDatabaseName = reader.GetString(reader.GetOrdinal("DriverDatabaseName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverSchemaName")))
					{
						relFinderResult.DriverSchemaName = reader.GetString(reader.GetOrdinal("DriverSchemaName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverTableName")))
					{
						relFinderResult.DriverTableName = reader.GetString(reader.GetOrdinal("DriverTableName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverColumnName")))
					{
						relFinderResult.DriverColumnName = reader.GetString(reader.GetOrdinal("DriverColumnName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverValue")))
					{
						relFinderResult.DriverValue = reader.GetString(reader.GetOrdinal("DriverValue"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchColumnID")))
					{
						relFinderResult.MatchColumnID = reader.GetInt32(reader.GetOrdinal("MatchColumnID"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchDatabaseName")))
					{
						relFinderResult.MatchDatabaseName = reader.GetString(reader.GetOrdinal("MatchDatabaseName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchSchemaName")))
					{
						relFinderResult.MatchSchemaName = reader.GetString(reader.GetOrdinal("MatchSchemaName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchTableName")))
					{
						relFinderResult.MatchTableName = reader.GetString(reader.GetOrdinal("MatchTableName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchColumnName")))
					{
						relFinderResult.MatchColumnName = reader.GetString(reader.GetOrdinal("MatchColumnName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("NumberMatches")))
					{
						relFinderResult.NumberMatches = reader.GetInt32(reader.GetOrdinal("NumberMatches"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
					{
						// TimeRun must come back as a date/time column for GetDateTime; Create and
						// Update send the same field as DbType.DateTime.
						relFinderResult.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverFilterComments")))
					{
						relFinderResult.DriverFilterComments = reader.GetString(reader.GetOrdinal("DriverFilterComments"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchFilterComments")))
					{
						relFinderResult.MatchFilterComments = reader.GetString(reader.GetOrdinal("MatchFilterComments"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("UserComments")))
					{
						relFinderResult.UserComments = reader.GetString(reader.GetOrdinal("UserComments"));
					}
				}
			} 
			catch (Exception exc)
			{
				// The full exception text, including its stack trace, is passed to OnError first;
				// the bare throw then rethrows the same exception with its original stack, so
				// callers see the provider's exception and not a wrapper.
				this.OnError(new VelvimexErrorEventArgs(exc.ToString()));
				throw;
			}
			finally 
			{
				if (reader != null) 
				{
					if (!reader.IsClosed)
					{
						// The reader is closed before the connection is passed to
						// DestroyConnection, so the connection no longer has an open result set;
						// the IsClosed check prevents a second close.
						reader.Close();
					}
					reader = null;
				}
				// This runs after success, after an empty result and after an exception, so the
				// connection is released on every path out of the method.
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			// Returns the filled object, or null when the procedure produced no row.
			return relFinderResult;
		}
		#endregion

		#region inserts
		/// <summary>Insert a new record for a RelFinderResult.</summary>
		/// <param name="relFinderResult">The RelFinderResult to insert.</param>
		/// <returns>The RelFinderResult with its new ID.</returns>
		/// <remarks>Invokes velvimexIRelFndrRslt.</remarks>
		public override IVelvimexRelFinderResult Create(IVelvimexRelFinderResult relFinderResult)
		{                  
			// This follows the same connection pattern as Read: one connection per call, always
			// released in the finally block.
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = conn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexIRelFndrRslt";
			command.CommandTimeout = 0;

			// RelFinderResultID is left out of the inputs because the procedure supplies it as its
			// scalar result, which is assigned below.
			IDbDataParameter parameter = null;
			parameter = command.CreateParameter();
			parameter.ParameterName = "@JobID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			// Property values go straight into Value with no null check or conversion, so what the
			// procedure receives is exactly what the object holds.
			parameter.Value = relFinderResult.JobID;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverColumnID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverColumnID;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverDatabaseName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			// A null string property is assigned as a plain null reference, not DBNull.Value, so
			// how it reaches the procedure is left to the provider.
			parameter.Value = relFinderResult.DriverDatabaseName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverSchemaName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverSchemaName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverTableName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverTableName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverColumnName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverColumnName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverValue";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverValue;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchColumnID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchColumnID;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchDatabaseName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchDatabaseName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchSchemaName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchSchemaName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchTableName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchTableName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchColumnName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchColumnName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@NumberMatches";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.NumberMatches;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@TimeRun";
			parameter.DbType = DbType.DateTime;
			parameter.Direction = ParameterDirection.Input;
			// TimeRun is a DateTime value type, so it can never be null here; a value that was
			// never set is sent as the DateTime default.
			parameter.Value = relFinderResult.TimeRun;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverFilterComments";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverFilterComments;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchFilterComments";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchFilterComments;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@UserComments";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.UserComments;
			command.Parameters.Add(parameter);

			try 
			{
				// ExecuteScalar returns the first column of the first row. The cast requires that
				// value to be a boxed int, so a null result or another numeric type throws and is
				// reported through the catch. For example, if the procedure returns 17, the passed
				// object's RelFinderResultID becomes 17.
				relFinderResult.RelFinderResultID = (int) command.ExecuteScalar();
			} 
			catch (Exception exc)
			{
				// Failures are reported and rethrown as in Read; if an exception is thrown, the ID
				// on the caller's object is left unchanged.
				this.OnError(new VelvimexErrorEventArgs(exc.ToString()));
				throw;
			}
			finally 
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			// The caller's own instance is returned after the ID is set on it, so any other
			// reference to that object also sees the new ID.
			return relFinderResult;
		}
		#endregion

		#region updates
		/// <summary>Update a stored RelFinderResult.  </summary>
		/// <param name="relFinderResult">The RelFinderResult to update.</param>
		/// <returns>The updated RelFinderResult.</returns>
		/// <remarks>Invokes velvimexURelFndrRslt.</remarks>
		public override IVelvimexRelFinderResult Update(IVelvimexRelFinderResult relFinderResult)
		{
			// This uses the same connection and timeout pattern as Create, so the procedure may
			// run without a time limit.
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = conn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexURelFndrRslt";
			command.CommandTimeout = 0;

			IDbDataParameter parameter = null;
			// Unlike Create, the ID is sent first so the procedure can find the row. All remaining
			// fields follow, including those the caller did not change, so the stored values end
			// up matching the whole object.
			parameter = command.CreateParameter();
			parameter.ParameterName = "@RelFinderResultID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.RelFinderResultID;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@JobID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.JobID;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverColumnID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverColumnID;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverDatabaseName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverDatabaseName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverSchemaName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverSchemaName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverTableName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverTableName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverColumnName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverColumnName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverValue";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverValue;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchColumnID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchColumnID;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchDatabaseName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchDatabaseName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchSchemaName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchSchemaName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchTableName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchTableName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchColumnName";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchColumnName;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@NumberMatches";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.NumberMatches;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@TimeRun";
			parameter.DbType = DbType.DateTime;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.TimeRun;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@DriverFilterComments";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.DriverFilterComments;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MatchFilterComments";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.MatchFilterComments;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@UserComments";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = relFinderResult.UserComments;
			command.Parameters.Add(parameter);

			try 
			{
				// The affected-row count is discarded, so an ID that matches no row completes
				// without any error or sign to the caller.
				command.ExecuteNonQuery();
			} 
			catch (Exception exc)
			{
				this.OnError(new VelvimexErrorEventArgs(exc.ToString()));
				throw;
			}
			finally 
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			// The same object is returned as passed; nothing is read back from the database after
			// the update.
			return relFinderResult;
		}
		#endregion

		#region deletes
		/// <summary>Delete a stored RelFinderResult.</summary>
		/// <param name="relFinderResultID">The RelFinderResult to delete from the server.</param>
		/// <remarks>Invokes velvimexDRelFinderRslt.</remarks>
		public override void Delete(int relFinderResultID)
		{
			// Delete takes only the ID, not an object, so a caller does not need to read a record
			// before removing it.
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = conn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexDRelFinderRslt";
			command.CommandTimeout = 0;

			IDbDataParameter parameter = null;
			parameter = command.CreateParameter();
			parameter.ParameterName = "@RelFinderResultID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			// The ID is the only input; nothing else about the record is checked before the
			// procedure runs.
			parameter.Value = relFinderResultID;
			command.Parameters.Add(parameter);
				
			try 
			{
				// As in Update, the affected-row count is not checked, so deleting an ID that does
				// not exist returns normally.
				command.ExecuteNonQuery();
			} 
			catch (Exception exc)
			{
				this.OnError(new VelvimexErrorEventArgs(exc.ToString()));
				throw;
			}
			finally 
			{
				// Delete has no reader to close, so releasing the connection is the only cleanup
				// needed.
				VelvimexConnectionPool.DestroyConnection(conn);
			}
		}
		#endregion

		#region Lists
		/// <summary>Load a list of the last RelFinderResults for a Driver column.</summary>
		/// <param name="columnID">Driver column ID</param>
		/// <param name="MapID">Map ID</param>
		/// <returns>A list of RelFinderResults.</returns>
		/// <remarks>Invokes velvimexGLstRelFndrRsltsByColID.</remarks>
		public override System.Collections.Generic.List<IVelvimexRelFinderResult> GetLastRelFinderResultsByColumnID(int columnID, int MapID)
		{
			// The list is created before the query, so a procedure that returns no rows yields an
			// empty list and never null.
			System.Collections.Generic.List<IVelvimexRelFinderResult> collection = new System.Collections.Generic.List<IVelvimexRelFinderResult>();
			
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = conn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGLstRelFndrRsltsByColID";
			command.CommandTimeout = 0;

			IDbDataParameter parameter = null;
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = columnID;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@MapID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			// Both the column ID and the map ID go to the procedure; which rows count as the last
			// results is decided there, and this method adds no filtering.
			parameter.Value = MapID;
			command.Parameters.Add(parameter);

			IDataReader reader = null;
			// Although declared outside the loop, a new instance is assigned on each row, so every
			// entry in the list is a separate object.
			IVelvimexRelFinderResult relFinderResult = null;
			try 
			{
				reader = command.ExecuteReader();
				// Rows are appended in the order the procedure returns them; this method does no
				// sorting or removal of duplicates.
				while (reader.Read())
				{
					relFinderResult = new VelvimexRelFinderResult();
					// This uses the same column mapping as Read: a DBNull column leaves the
					// property as constructed, and a missing column name throws.
					if(!reader.IsDBNull(reader.GetOrdinal("RelFinderResultID")))
					{
						relFinderResult.RelFinderResultID = reader.GetInt32(reader.GetOrdinal("RelFinderResultID"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("JobID")))
					{
						relFinderResult.JobID = reader.GetInt32(reader.GetOrdinal("JobID"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverColumnID")))
					{
						relFinderResult.DriverColumnID = reader.GetInt32(reader.GetOrdinal("DriverColumnID"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverDatabaseName")))
					{
						relFinderResult.DriverDatabaseName = reader.GetString(reader.GetOrdinal("DriverDatabaseName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverSchemaName")))
					{
						relFinderResult.DriverSchemaName = reader.GetString(reader.GetOrdinal("DriverSchemaName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverTableName")))
					{
						relFinderResult.DriverTableName = reader.GetString(reader.GetOrdinal("DriverTableName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverColumnName")))
					{
						relFinderResult.DriverColumnName = reader.GetString(reader.GetOrdinal("DriverColumnName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverValue")))
					{
						relFinderResult.DriverValue = reader.GetString(reader.GetOrdinal("DriverValue"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchColumnID")))
					{
						relFinderResult.MatchColumnID = reader.GetInt32(reader.GetOrdinal("MatchColumnID"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchDatabaseName")))
					{
						relFinderResult.MatchDatabaseName = reader.GetString(reader.GetOrdinal("MatchDatabaseName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchSchemaName")))
					{
						relFinderResult.MatchSchemaName = reader.GetString(reader.GetOrdinal("MatchSchemaName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchTableName")))
					{
						relFinderResult.MatchTableName = reader.GetString(reader.GetOrdinal("MatchTableName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchColumnName")))
					{
						relFinderResult.MatchColumnName = reader.GetString(reader.GetOrdinal("MatchColumnName"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("NumberMatches")))
					{
						relFinderResult.NumberMatches = reader.GetInt32(reader.GetOrdinal("NumberMatches"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
					{
						relFinderResult.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("DriverFilterComments")))
					{
						relFinderResult.DriverFilterComments = reader.GetString(reader.GetOrdinal("DriverFilterComments"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("MatchFilterComments")))
					{
						relFinderResult.MatchFilterComments = reader.GetString(reader.GetOrdinal("MatchFilterComments"));
					}
					if(!reader.IsDBNull(reader.GetOrdinal("UserComments")))
					{
						relFinderResult.UserComments = reader.GetString(reader.GetOrdinal("UserComments"));
					}
					// A row is added only after all eighteen columns have been copied, so the list
					// never holds a half-filled object.
					collection.Add(relFinderResult);
				}
			} 
			catch (Exception exc)
			{
				// If any row fails, the partly built list is dropped, because the exception is
				// rethrown and nothing is returned.
				this.OnError(new VelvimexErrorEventArgs(exc.ToString()));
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
				// The reader is closed before the connection is released, as in Read, on both the
				// normal and the exception path.
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			// Returns the collected objects, one per returned row, in the order the procedure
			// produced them.
			return collection;
		}	
		#endregion

		
	}
}
