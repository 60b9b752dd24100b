/*
 * Maps replacement-type records to and from stored procedures on the repository connection, with
 * read-all, read-by-ID, create, update and delete. Each method takes a connection from
 * VelvimexConnectionPool.RepositoryConnection and builds a stored-procedure command. It runs the
 * command inside try/catch/finally, logs and rethrows any error, and hands the connection to
 * VelvimexConnectionPool.DestroyConnection in the finally block. No state is kept between calls.
 * Both readers copy the same four columns (TypeID, Name, Description, Active) into a new
 * VelvimexReplacementType, leaving a property at its default when its column is DBNull.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OracleClient;

using TelraVia.Utility;
using TelraVia.Business;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data.Interfaces.Analysis;


namespace TelraVia.Data
{
	public class VelvimexDbReplacementType : IVelvimexDbReplacementType
	{
		#region public methods
		public override List<IVelvimexReplacementType> GetAllReplacementTypes()
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = "velvimexGAllRepTyps";
			cmd.CommandType = CommandType.StoredProcedure;
			// A timeout of 0 lets the call wait with no time limit instead of the provider
			// default.
			cmd.CommandTimeout = 0;

			IDataReader reader = null;
			List<IVelvimexReplacementType> replacementTypeCol = new List<IVelvimexReplacementType>();
			IVelvimexReplacementType replacementType = null;

			try
			{
				reader = cmd.ExecuteReader();

				// Each row becomes a new object; with no rows the method returns an empty list,
				// not null.
				while(reader.Read())
				{
					replacementType = new VelvimexReplacementType();

					// GetOrdinal throws if the result set lacks the named column, so the stored
					// procedure must return all four names; a DBNull value only skips the
					// assignment.
					if (!reader.IsDBNull(reader.GetOrdinal("TypeID")))
					{
						replacementType.TypeID = reader.GetInt32(reader.GetOrdinal("TypeID"));
					}

					if (!reader.IsDBNull(reader.GetOrdinal("Name")))
					{
						replacementType.Name = reader.GetString(reader.GetOrdinal("Name"));
					}

					if (!reader.IsDBNull(reader.GetOrdinal("Description")))
					{
						replacementType.Description = reader.GetString(reader.GetOrdinal("Description"));
					}

					if (!reader.IsDBNull(reader.GetOrdinal("Active")))
					{
						replacementType.Active = reader.GetBoolean(reader.GetOrdinal("Active"));
					}

					replacementTypeCol.Add(replacementType);
				}				
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				// The bare throw keeps the original stack trace, and the finally block still runs
				// before the exception leaves the method.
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
			return replacementTypeCol;
		}

		public override IVelvimexReplacementType Create(IVelvimexReplacementType replacementType)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = "velvimexIRepTyp";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 0;

			IDbDataParameter parameter = null;

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.String;
			parameter.ParameterName = "@Name";
			// Parameter names must match the stored procedure's parameters; the values are sent as
			// they stand on the object.
			parameter.Value = replacementType.Name;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.String;
			parameter.ParameterName = "@DESCRIPTION";
			parameter.Value = replacementType.Description;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Boolean;
			parameter.ParameterName = "@ACTIVE";
			parameter.Value = replacementType.Active;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			try
			{
				// The first column of the first row must be a boxed int holding the new key; null
				// or any other type makes the unboxing cast throw, which is logged and rethrown.
				int results = (int)cmd.ExecuteScalar();
				// The caller's own object is changed in place and returned, so the new TypeID
				// shows on the instance that was passed in.
				replacementType.TypeID = results;
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			return replacementType;
		}

		public override void Delete(int replacementTypeID)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = "velvimexDReplTyp";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 0;

			IDbDataParameter parameter = null;

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Int32;
			parameter.ParameterName = "@TYPEID";
			parameter.Value = replacementTypeID;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			try
			{
				// The affected-row count is discarded, so nothing here reports whether any row
				// matched replacementTypeID.
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}
		}

		public override IVelvimexReplacementType Update(IVelvimexReplacementType replacementType)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = "velvimexURepTyp";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 0;

			IDbDataParameter parameter = null;

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Int32;
			parameter.ParameterName = "@TYPEID";
			parameter.Value = replacementType.TypeID;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.String;
			parameter.ParameterName = "@Name";
			parameter.Value = replacementType.Name;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.String;
			parameter.ParameterName = "@DESCRIPTION";
			parameter.Value = replacementType.Description;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Boolean;
			parameter.ParameterName = "@ACTIVE";
			parameter.Value = replacementType.Active;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			try
			{
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			// Returns the same instance it was given; nothing is read back from the database.
			return replacementType;
		}

		public override IVelvimexReplacementType Read(int replacementTypeID)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = "velvimexGRepTyp";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 0;

			IDbDataParameter parameter = null;

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Int32;
			parameter.ParameterName = "@TYPEID";
			parameter.Value = replacementTypeID;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			IDataReader reader = null;
			IVelvimexReplacementType replacementType = null;

			try
			{
				reader = cmd.ExecuteReader();

				// Only the first row is read; with no row the method returns null.
				if (reader.Read())
				{
					replacementType = new VelvimexReplacementType();

					if (!reader.IsDBNull(reader.GetOrdinal("TypeID")))
					{
						replacementType.TypeID = reader.GetInt32(reader.GetOrdinal("TypeID"));
					}

					if (!reader.IsDBNull(reader.GetOrdinal("Name")))
					{
						replacementType.Name = reader.GetString(reader.GetOrdinal("Name"));
					}

					if (!reader.IsDBNull(reader.GetOrdinal("Description")))
					{
						replacementType.Description = reader.GetString(reader.GetOrdinal("Description"));
					}

					if (!reader.IsDBNull(reader.GetOrdinal("Active")))
					{
						replacementType.Active = reader.GetBoolean(reader.GetOrdinal("Active"));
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

			return replacementType;
		}
		#endregion
	}
}
