/*
 * Maps schema-info records to and from the repository database through stored procedures: one
 * procedure each for reading one row, inserting, updating, deleting and listing the rows of a
 * session survey. Every method takes a connection from VelvimexConnectionPool.RepositoryConnection
 * and builds a stored-procedure command with typed input parameters. It runs the command inside
 * try/catch/finally, logs and rethrows any exception, and hands the connection to
 * DestroyConnection in the finally block. The read methods copy columns into new
 * VelvimexSchemaInfo objects, skipping database nulls, then attach child lists from
 * VelvimexTableInfo or VelvimexViewInfo. No state is kept between calls; only the list method
 * reads the shared VelvimexRepository.Instance._viewtype.
 */
namespace TelraVia.Data
{
	using System;
	using System.Data;
	using TelraVia.Utility;
	using TelraVia.Business;
	using TelraVia.Business.Common;
	using TelraVia.Data.Interfaces;
	using TelraVia.Business.Interfaces;
	using System.Collections.Generic;
	using TelraVia.Business.Interfaces.Analysis;
	using System.Data.SqlClient;

	/// <summary>
	/// VelvimexDbSchemaInfo
	/// </summary>
	public class VelvimexDbSchemaInfo : Interfaces.IVelvimexDbSchemaInfo
	{
		#region Constructors

		/// <summary>
		/// Internal, so only code in this assembly can create the accessor; it holds no fields, so
		/// one instance can serve any number of calls.
		/// </summary>
		internal VelvimexDbSchemaInfo()
		{
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Loads one schema-info row by its key and reads only the first row the procedure returns.
		/// If there is no row, the result is still a new, empty VelvimexSchemaInfo rather than
		/// null. For example, Read(99) with no match yields an object whose SchemaInfoID is left at
		/// its default, whose strings are unset and whose TableInfoList is never assigned.
		/// </summary>
		public override IVelvimexSchemaInfo Read(int schemaInfoID)
		{
			// The connection is taken before the try block; every path through the try ends in the
			// finally that destroys it.
			IDbConnection thisConnection = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = thisConnection.CreateCommand();

			// set up the command object used to execute the stored procedure
			cmd.CommandType = CommandType.StoredProcedure;

			// procedure for read
			cmd.CommandText = "velvimexGSchInfo";
			// A timeout of 0 lets the procedure run with no time limit, so a slow call blocks the
			// caller instead of failing.
			cmd.CommandTimeout = 0;
			IDbDataParameter param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SchemaInfoID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfoID;

			cmd.Parameters.Add(param);

			// finish parameters

			IVelvimexSchemaInfo schemaInfo = null;
			// Declared outside the try so the finally block can see it and close it, and stays
			// null when ExecuteReader itself throws.
			IDataReader reader = null;
			try
			{

				// Execute the command
				reader = cmd.ExecuteReader();
				// Created before the row check, which is why an empty result set still returns an
				// object.
				schemaInfo = new VelvimexSchemaInfo();
				// populate the entity
				if (reader.Read())
				{
					// Columns are looked up by name, so the result set must contain each of these
					// ten names or GetOrdinal throws. A database null leaves that property as the
					// new object already holds it.
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaInfoID")))
					{
						schemaInfo.SchemaInfoID = (int)reader.GetInt32(reader.GetOrdinal("SchemaInfoID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SessionSurveyID")))
					{
						schemaInfo.SessionSurveyID = (int)reader.GetInt32(reader.GetOrdinal("SessionSurveyID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SessionSourceID")))
					{
						schemaInfo.SessionSourceID = (int)reader.GetInt32(reader.GetOrdinal("SessionSourceID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaID")))
					{
						schemaInfo.SchemaID = (int)reader.GetInt32(reader.GetOrdinal("SchemaID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
					{
						schemaInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("CatalogName")))
					{
						schemaInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
					{
						schemaInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TableCount")))
					{
						schemaInfo.TableCount = (int)reader.GetInt32(reader.GetOrdinal("TableCount"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment1")))
					{
						schemaInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment2")))
					{
						schemaInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
					}
					// Child tables are loaded only when a row was found, while this reader is
					// still open and before the connection is destroyed. Unlike the list method,
					// this does not consult _viewtype, so Read never fills ViewInfoList.
					schemaInfo.TableInfoList = new VelvimexTableInfo().GetAllTableInfoBySchemaInfoID(schemaInfo);
				}

			}
			catch (Exception ex)
			{
				// Logging followed by a bare throw keeps the original stack trace for the caller;
				// the finally block still runs afterwards.
				VelvimexLogger.LogError(ex);
				// re-throw exception
				throw;
			}
			finally
			{
				// close the reader after all
				if (reader != null)
				{
					// The null check covers the case where ExecuteReader failed and no reader was
					// assigned.
					if (!reader.IsClosed)
						reader.Close();
					reader = null;
				}
				// Runs on success and on failure, after the reader is closed, so the reader is
				// never left open once its connection is destroyed.
				VelvimexConnectionPool.DestroyConnection(thisConnection);
			}
			return schemaInfo;
		}


		/// <summary>
		/// Create
		/// </summary>
		/// <param name="schemaInfo"></param>
		/// <returns></returns>
		public override IVelvimexSchemaInfo Create(IVelvimexSchemaInfo schemaInfo)
		{
			// Create inserts a row from the nine non-key properties and writes the key the
			// procedure returns back onto the same object it returns.
			IDbConnection thisConnection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = thisConnection.CreateCommand();

			// set up the command object used to execute the stored procedure
			cmd.CommandType = CommandType.StoredProcedure;

			// procedure for Insert
			cmd.CommandText = "velvimexISchInfo";
			cmd.CommandTimeout = 0;
			// One parameter variable is reused: each block fills a fresh parameter and adds it to
			// the command before the variable is reassigned. Names and DbTypes must match the
			// parameters the procedure declares.
			IDbDataParameter param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SessionSurveyID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.SessionSurveyID;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SessionSourceID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.SessionSourceID;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SchemaID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.SchemaID;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@DatabaseName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.DatabaseName;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@CatalogName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.CatalogName;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SchemaName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.SchemaName;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@TableCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.TableCount;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@UserComment1";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.UserComment1;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@UserComment2";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.UserComment2;

			cmd.Parameters.Add(param);

			// finish parameters

			try
			{
				// ExecuteScalar returns the first column of the first row, so the procedure must
				// select the new key as an int. Unboxing a null result, or a value of another
				// numeric type such as decimal, throws here; the exception is then logged and
				// rethrown.
				int schemaInfoID = (int)cmd.ExecuteScalar();
				// For example, an object passed in with SchemaInfoID 0 comes back with
				// SchemaInfoID 42 if the procedure selects 42, and the caller's own reference sees
				// the same change.
				schemaInfo.SchemaInfoID = schemaInfoID;
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				// re-throw exception
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(thisConnection);
			}
			return schemaInfo;
		}


		/// <summary>
		/// Update
		/// </summary>
		/// <param name="schemaInfo"></param>
		/// <returns></returns>
		public override IVelvimexSchemaInfo Update(IVelvimexSchemaInfo schemaInfo)
		{
			// Update sends the key plus the same nine fields and returns the object it was given
			// without changing it.
			IDbConnection thisConnection = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = thisConnection.CreateCommand();

			// set up the command object used to execute the stored procedure
			cmd.CommandType = CommandType.StoredProcedure;

			// procedure for update
			cmd.CommandText = "velvimexUSchInfo";
			cmd.CommandTimeout = 0;
			IDbDataParameter param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SchemaInfoID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			// The key selects the row; every other column receives the object's current value, so
			// any property the caller left unset is written exactly as it stands.
			param.Value = schemaInfo.SchemaInfoID;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SessionSurveyID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.SessionSurveyID;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SessionSourceID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.SessionSourceID;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SchemaID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.SchemaID;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@DatabaseName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.DatabaseName;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@CatalogName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.CatalogName;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SchemaName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.SchemaName;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@TableCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.TableCount;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@UserComment1";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.UserComment1;

			cmd.Parameters.Add(param);

			// next parameter
			param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@UserComment2";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfo.UserComment2;

			cmd.Parameters.Add(param);

			// finish parameters

			try
			{
				// The affected-row count is discarded, so updating a key that matches no row
				// returns normally.
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				// re-throw exception
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(thisConnection);
			}
			return schemaInfo;
		}


		/// <summary>
		/// Delete
		/// </summary>
		/// <param name="schemaInfoID"></param>
		public override void Delete(int schemaInfoID)
		{
			// Delete removes by key only and returns nothing to the caller.
			IDbConnection thisConnection = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = thisConnection.CreateCommand();

			// set up the command object used to execute the stored procedure
			cmd.CommandType = CommandType.StoredProcedure;

			// procedure for delete
			cmd.CommandText = "velvimexDSchInfo";
			cmd.CommandTimeout = 0;
			IDbDataParameter param = cmd.CreateParameter();


			// create each parameter
			param.ParameterName = "@SchemaInfoID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = schemaInfoID;

			cmd.Parameters.Add(param);

			// finish parameters

			try
			{
				// As in Update, the row count is ignored, so a key with no matching row does not
				// cause this method to throw.
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				// re-throw exception
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(thisConnection);
			}
		}

		/// <summary>
		/// Lists every schema-info row for the survey, using only sessionSurvey.SessionSurveyID.
		/// All rows are read first and the reader and connection are released. Only then are child
		/// lists attached to each item, so those lookups run after this method's connection has
		/// been handed back.
		/// </summary>
		public override List<IVelvimexSchemaInfo> GetAllSchemaInfoBySessionSurveyID(IVelvimexSessionSurvey sessionSurvey)
		{
			// Created before the query, so a survey with no rows yields an empty list and both
			// child-loading loops then do nothing.
			List<IVelvimexSchemaInfo> schemaInfoList = new List<IVelvimexSchemaInfo>();

			IDbConnection thisConnection = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand cmd = thisConnection.CreateCommand();

			// set up the command object used to execute the stored procedure
			cmd.CommandType = CommandType.StoredProcedure;

			// procedure for read
			cmd.CommandText = "velvimexGAllSchInfoBySsionSurveyID";
			cmd.CommandTimeout = 0;
			IDbDataParameter param = cmd.CreateParameter();

			// create each parameter
			param.ParameterName = "@SessionSurveyID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = sessionSurvey.SessionSurveyID;

			cmd.Parameters.Add(param);

			// finish parameters

			IDataReader reader = null;
			try
			{

				// Execute the command
				reader = cmd.ExecuteReader();

				IVelvimexSchemaInfo schemaInfo;
				// populate the entity
				while (reader.Read())
				{
					// A new object for each row keeps the list entries independent. The column
					// mapping is the same as in Read, but no child list is loaded inside this
					// loop.
					schemaInfo = new VelvimexSchemaInfo();

					if (!reader.IsDBNull(reader.GetOrdinal("SchemaInfoID")))
					{
						schemaInfo.SchemaInfoID = (int)reader.GetInt32(reader.GetOrdinal("SchemaInfoID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SessionSurveyID")))
					{
						schemaInfo.SessionSurveyID = (int)
							reader.GetInt32(
							reader.GetOrdinal("SessionSurveyID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SessionSourceID")))
					{
						schemaInfo.SessionSourceID = (int)
							reader.GetInt32(
							reader.GetOrdinal("SessionSourceID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaID")))
					{
						schemaInfo.SchemaID = (int)reader.GetInt32(reader.GetOrdinal("SchemaID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
					{
						schemaInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("CatalogName")))
					{
						schemaInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
					{
						schemaInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TableCount")))
					{
						schemaInfo.TableCount = (int)reader.GetInt32(reader.GetOrdinal("TableCount"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment1")))
					{
						schemaInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment2")))
					{
						schemaInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
					}

					// Entries keep the order in which the procedure returns its rows.
					schemaInfoList.Add(schemaInfo);
				}
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				// re-throw exception
				throw;
			}
			finally
			{
				// close the reader after all
				if (reader != null)
				{
					if (!reader.IsClosed)
						reader.Close();
					reader = null;
				}
				VelvimexConnectionPool.DestroyConnection(thisConnection);
			}
			// _viewtype decides which child list is filled: exactly "view" loads views, and any
			// other value loads tables. The comparison is ordinal and case-sensitive, so "View" or
			// a null value takes the table branch.
			if (VelvimexRepository.Instance._viewtype != "view")
			{
				foreach (IVelvimexSchemaInfo item in schemaInfoList)
				{
					IVelvimexSchemaInfo iSchemaInfo = item;
					// One call per item; for a list of three schemas,
					// GetAllTableInfoBySchemaInfoID runs three times, each time with that item.
					iSchemaInfo.TableInfoList =
						new VelvimexTableInfo().GetAllTableInfoBySchemaInfoID(iSchemaInfo);
				}
				return schemaInfoList;
			}
			else 
			{
				foreach (IVelvimexSchemaInfo item in schemaInfoList)
				{
					IVelvimexSchemaInfo iSchemaInfo = item;
					// Only ViewInfoList is set in this branch; TableInfoList stays as the new
					// object left it.
					iSchemaInfo.ViewInfoList =
						new VelvimexViewInfo().GetAllViewInfoBySchemaInfoID(iSchemaInfo);
				}
				return schemaInfoList;
			}
		}
		#endregion
	}
}
