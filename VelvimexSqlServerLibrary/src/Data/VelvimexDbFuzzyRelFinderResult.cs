/*
 * Moves fuzzy relationship finder results between the repository database and
 * IVelvimexFuzzyRelFinderResult objects, using one stored procedure per operation: read one row by
 * ID, insert and capture the new ID, overwrite a row, delete by ID, and list rows for a column and
 * map. Each method builds a command with typed input parameters, runs it, and on any exception
 * calls OnError with the full exception text before rethrowing the original exception. The two
 * reading methods copy columns by name and skip database NULLs, so those properties keep whatever
 * the new object starts with. The class has no fields, so calls share no state and need no
 * particular order.
 */
using System;
using System.Data;
using System.Collections.Generic;

using TelraVia.Base;
using TelraVia.Business;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Data.Interfaces;
using System.Data.SqlClient;

namespace TelraVia.Data{
	/// <summary>
	/// Repository access for fuzzy relationship results. Every method takes its own connection from
	/// VelvimexConnectionPool and hands it back to DestroyConnection in a finally block, so no
	/// connection outlives a call.
	/// </summary>
	public class VelvimexDbFuzzyRelFinderResult : IVelvimexDbFuzzyRelFinderResult
	{

		#region constructors and destructors
		/// <summary>
		/// Internal, so only code in this assembly can construct this class; there is no state to
		/// initialise.
		/// </summary>
		internal VelvimexDbFuzzyRelFinderResult ()
		{
		}
		#endregion

		#region public methods
		/// <summary>
		/// Returns a populated object for the given ID, or null when the procedure returns no rows;
		/// if it returns several rows, only the first is used.
		/// </summary>
		public override IVelvimexFuzzyRelFinderResult Read(int fuzzyRelFinderResultID)
		{
			IDbConnection cn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexGFuzzyRelFndrRslt";
			// A CommandTimeout of 0 removes the time limit, so a slow procedure blocks the caller
			// for as long as the database takes instead of failing with a timeout.
			cmd.CommandTimeout = 0;
			IDbDataParameter p = cmd.CreateParameter();
			p.ParameterName = "@FuzzyRelFinderResultID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResultID;
			cmd.Parameters.Add(p);
			IDataReader rdr = null;
			IVelvimexFuzzyRelFinderResult retObj = null;
			try
			{
				rdr = cmd.ExecuteReader();
				// A single Read rather than a loop, so only the first row is mapped and any
				// further rows are ignored.
				if (rdr.Read())
				{
					retObj = new VelvimexFuzzyRelFinderResult();
					// Each column is found by name through GetOrdinal, so column order in the
					// procedure's result does not matter, but a missing column makes GetOrdinal
					// throw and ends up in the catch below; a NULL column is skipped and leaves
					// the property at its initial value.
					if (!rdr.IsDBNull(rdr.GetOrdinal("FuzzyRelFinderResultID"))) { retObj.FuzzyRelFinderResultID = rdr.GetInt32(rdr.GetOrdinal("FuzzyRelFinderResultID")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("JobID"))) { retObj.JobID = rdr.GetInt32(rdr.GetOrdinal("JobID")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverColumnID"))) { retObj.DriverColumnID = rdr.GetInt32(rdr.GetOrdinal("DriverColumnID")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverDatabaseName"))) { retObj.DriverDatabaseName = rdr.GetString(rdr.GetOrdinal("DriverDatabaseName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverSchemaName"))) { retObj.DriverSchemaName = rdr.GetString(rdr.GetOrdinal("DriverSchemaName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverTableName"))) { retObj.DriverTableName = rdr.GetString(rdr.GetOrdinal("DriverTableName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverColumnName"))) { retObj.DriverColumnName = rdr.GetString(rdr.GetOrdinal("DriverColumnName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverValue"))) { retObj.DriverValue = rdr.GetString(rdr.GetOrdinal("DriverValue")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchColumnID"))) { retObj.MatchColumnID = rdr.GetInt32(rdr.GetOrdinal("MatchColumnID")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchDatabaseName"))) { retObj.MatchDatabaseName = rdr.GetString(rdr.GetOrdinal("MatchDatabaseName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchSchemaName"))) { retObj.MatchSchemaName = rdr.GetString(rdr.GetOrdinal("MatchSchemaName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchTableName"))) { retObj.MatchTableName = rdr.GetString(rdr.GetOrdinal("MatchTableName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchColumnName"))) { retObj.MatchColumnName = rdr.GetString(rdr.GetOrdinal("MatchColumnName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchValue"))) { retObj.MatchValue = rdr.GetString(rdr.GetOrdinal("MatchValue")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("NumberMatches"))) { retObj.NumberMatches = rdr.GetInt32(rdr.GetOrdinal("NumberMatches")); }
					// GetDouble needs the column to come back as a double, for example SQL float;
					// another numeric type makes the typed getter throw rather than convert.
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchingPercent"))) { retObj.MatchingPercent = rdr.GetDouble(rdr.GetOrdinal("MatchingPercent")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("TimeRun"))) { retObj.TimeRun = rdr.GetDateTime(rdr.GetOrdinal("TimeRun")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverFilterComments"))) { retObj.DriverFilterComments = rdr.GetString(rdr.GetOrdinal("DriverFilterComments")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchFilterComments"))) { retObj.MatchFilterComments = rdr.GetString(rdr.GetOrdinal("MatchFilterComments")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("UserComments"))) { retObj.UserComments = rdr.GetString(rdr.GetOrdinal("UserComments")); }
				}
			}
			catch (Exception e)
			{
				// Raising OnError before rethrowing lets listeners see the full text including the
				// stack trace; the bare throw keeps the original exception and stack for the
				// caller, and the catch runs before the finally, so the connection is still open
				// while handlers run.
				this.OnError(new VelvimexErrorEventArgs(e.ToString()));
				throw;
			}
			finally
			{
				// The reader can still be null here when ExecuteReader itself threw, hence the
				// null check before closing it.
				if (rdr != null)
				{
					if (!rdr.IsClosed)
					{
						// The reader is closed before the connection is handed back, so the
						// connection is not returned while a reader still holds it.
						rdr.Close();
					}
					rdr=null;
				}
				// Runs on success and failure alike, so the connection is returned even when the
				// read throws.
				VelvimexConnectionPool.DestroyConnection(cn);
			}
			// Null here means no matching row; callers must check for it before using the result.
			return retObj;
		}

		/// <summary>
		/// Inserts every property except the ID, stores the ID returned by the procedure on the
		/// object passed in, and returns that same instance rather than a copy.
		/// </summary>
		public override IVelvimexFuzzyRelFinderResult Create(IVelvimexFuzzyRelFinderResult fuzzyRelFinderResult)
		{
			IDbConnection cn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexIFuzzyRelFndrRslt";
			cmd.CommandTimeout = 0;
			// The single variable is reused for each parameter; every CreateParameter call makes a
			// new parameter object, so the entries added to the collection stay distinct.
			IDbDataParameter p =null;

			p = cmd.CreateParameter();
			// Parameter names must match the stored procedure's parameter names exactly; the
			// database binds them by name, not by the order they are added here.
			p.ParameterName = "@JobID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.JobID;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverColumnID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverColumnID;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverDatabaseName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverDatabaseName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverSchemaName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverSchemaName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverTableName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverTableName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverColumnName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverColumnName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverValue";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverValue;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchColumnID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchColumnID;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchDatabaseName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchDatabaseName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchSchemaName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchSchemaName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchTableName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchTableName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchColumnName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchColumnName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchValue";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchValue;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@NumberMatches";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.NumberMatches;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchingPercent";
			// MatchingPercent is sent as a double, matching the GetDouble used when it is read
			// back.
			p.DbType = DbType.Double;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchingPercent;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@TimeRun";
			p.DbType = DbType.DateTime;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.TimeRun;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverFilterComments";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverFilterComments;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchFilterComments";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchFilterComments;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@UserComments";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.UserComments;
			cmd.Parameters.Add(p);


			try
			{
				// ExecuteScalar returns the first column of the first row; the unboxing cast only
				// succeeds when that value is a boxed int, so no row or another numeric type
				// throws, goes through the catch, and leaves the object's ID unchanged.
				fuzzyRelFinderResult.FuzzyRelFinderResultID=(int) cmd.ExecuteScalar();
			}
			catch (Exception e)
			{
				this.OnError(new VelvimexErrorEventArgs(e.ToString()));
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(cn);
			}
			// Same instance the caller passed in, now carrying the ID the database assigned.
			return fuzzyRelFinderResult;
		}

		/// <summary>
		/// Sends the ID plus every other property, so every one of the row's columns is overwritten
		/// with the object's current values, including ones the caller never changed.
		/// </summary>
		public override IVelvimexFuzzyRelFinderResult Update(IVelvimexFuzzyRelFinderResult fuzzyRelFinderResult)
		{
			IDbConnection cn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexUFuzzyRelFndrRslt";
			cmd.CommandTimeout = 0;
			IDbDataParameter p = null;

			p = cmd.CreateParameter();
			p.ParameterName = "@FuzzyRelFinderResultID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			// The ID selects the row to overwrite; it is normally the value stored by Create or
			// loaded by Read.
			p.Value = fuzzyRelFinderResult.FuzzyRelFinderResultID;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@JobID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.JobID;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverColumnID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverColumnID;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverDatabaseName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverDatabaseName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverSchemaName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverSchemaName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverTableName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverTableName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverColumnName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverColumnName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverValue";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverValue;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchColumnID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchColumnID;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchDatabaseName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchDatabaseName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchSchemaName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchSchemaName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchTableName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchTableName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchColumnName";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchColumnName;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchValue";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchValue;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@NumberMatches";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.NumberMatches;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchingPercent";
			p.DbType = DbType.Double;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchingPercent;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@TimeRun";
			p.DbType = DbType.DateTime;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.TimeRun;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@DriverFilterComments";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.DriverFilterComments;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MatchFilterComments";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.MatchFilterComments;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@UserComments";
			p.DbType = DbType.String;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResult.UserComments;
			cmd.Parameters.Add(p);

			try
			{
				// The affected-row count is discarded, so an ID that matches no row does not raise
				// an error here.
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				this.OnError(new VelvimexErrorEventArgs(e.ToString()));
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(cn);
			}
			// Returns the caller's own object unchanged; nothing is read back from the database
			// after the update.
			return fuzzyRelFinderResult;
		}

		/// <summary>
		/// Removes the row with the given ID through its own stored procedure and returns nothing;
		/// as with Update, the number of rows affected is not checked.
		/// </summary>
		public override void Delete(int fuzzyRelFinderResultID)
		{
			IDbConnection cn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexDFuzzyRelFinderRslt";
			cmd.CommandTimeout = 0;
			IDbDataParameter p = null;

			p = cmd.CreateParameter();
			p.ParameterName = "@FuzzyRelFinderResultID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = fuzzyRelFinderResultID;
			cmd.Parameters.Add(p);

			try
			{
				// Any database error, such as a constraint violation, is reported through OnError
				// and rethrown by the catch below.
				cmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				this.OnError(new VelvimexErrorEventArgs(e.ToString()));
				throw;
			}
			finally
			{
				// The connection is handed back whether or not the delete succeeded.
				VelvimexConnectionPool.DestroyConnection(cn);
			}
		}

		/// <summary>
		/// Returns every row the procedure yields for the column and map, in the order the
		/// procedure returns them; the list is never null and is empty when no rows come back.
		/// </summary>
		public override List<IVelvimexFuzzyRelFinderResult> GetLastFuzzyRelFinderResultsByColumnID(int columnID,int MapID)
		{
			// Created before the query runs, so a query with no rows still returns an empty list
			// rather than null.
			List<IVelvimexFuzzyRelFinderResult> retArray = new List<IVelvimexFuzzyRelFinderResult>();
			IDbConnection cn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = cn.CreateCommand();
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexGLstFzzyRelFndrRsltByColID";
			cmd.CommandTimeout = 0;
			IDbDataParameter p = null;

			// Both IDs are passed as Int32 inputs; which rows count as the latest is decided
			// entirely by the stored procedure, not by this method.
			p = cmd.CreateParameter();
			p.ParameterName = "@ColumnID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = columnID;
			cmd.Parameters.Add(p);

			p = cmd.CreateParameter();
			p.ParameterName = "@MapID";
			p.DbType = DbType.Int32;
			p.Direction = ParameterDirection.Input;
			p.Value = MapID;
			cmd.Parameters.Add(p);

			IDataReader rdr = null;
			// Declared outside the loop but replaced on each row, so each list entry refers to its
			// own object.
			IVelvimexFuzzyRelFinderResult retObj = null;
			try
			{
				rdr = cmd.ExecuteReader();
				while (rdr.Read())
				{
					// A fresh object per row is needed; reusing one instance would fill the list
					// with references to the same object, all showing the last row's values.
					retObj = new VelvimexFuzzyRelFinderResult();
					// Same by-name, NULL-skipping mapping as in Read; a change to the column set
					// has to be made in both places to keep them in step.
					if (!rdr.IsDBNull(rdr.GetOrdinal("FuzzyRelFinderResultID"))) { retObj.FuzzyRelFinderResultID = rdr.GetInt32(rdr.GetOrdinal("FuzzyRelFinderResultID")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("JobID"))) { retObj.JobID = rdr.GetInt32(rdr.GetOrdinal("JobID")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverColumnID"))) { retObj.DriverColumnID = rdr.GetInt32(rdr.GetOrdinal("DriverColumnID")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverDatabaseName"))) { retObj.DriverDatabaseName = rdr.GetString(rdr.GetOrdinal("DriverDatabaseName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverSchemaName"))) { retObj.DriverSchemaName = rdr.GetString(rdr.GetOrdinal("DriverSchemaName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverTableName"))) { retObj.DriverTableName = rdr.GetString(rdr.GetOrdinal("DriverTableName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverColumnName"))) { retObj.DriverColumnName = rdr.GetString(rdr.GetOrdinal("DriverColumnName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverValue"))) { retObj.DriverValue = rdr.GetString(rdr.GetOrdinal("DriverValue")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchColumnID"))) { retObj.MatchColumnID = rdr.GetInt32(rdr.GetOrdinal("MatchColumnID")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchDatabaseName"))) { retObj.MatchDatabaseName = rdr.GetString(rdr.GetOrdinal("MatchDatabaseName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchSchemaName"))) { retObj.MatchSchemaName = rdr.GetString(rdr.GetOrdinal("MatchSchemaName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchTableName"))) { retObj.MatchTableName = rdr.GetString(rdr.GetOrdinal("MatchTableName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchColumnName"))) { retObj.MatchColumnName = rdr.GetString(rdr.GetOrdinal("MatchColumnName")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchValue"))) { retObj.MatchValue = rdr.GetString(rdr.GetOrdinal("MatchValue")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("NumberMatches"))) { retObj.NumberMatches = rdr.GetInt32(rdr.GetOrdinal("NumberMatches")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchingPercent"))) { retObj.MatchingPercent = rdr.GetDouble(rdr.GetOrdinal("MatchingPercent")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("TimeRun"))) { retObj.TimeRun = rdr.GetDateTime(rdr.GetOrdinal("TimeRun")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("DriverFilterComments"))) { retObj.DriverFilterComments = rdr.GetString(rdr.GetOrdinal("DriverFilterComments")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("MatchFilterComments"))) { retObj.MatchFilterComments = rdr.GetString(rdr.GetOrdinal("MatchFilterComments")); }
					if (!rdr.IsDBNull(rdr.GetOrdinal("UserComments"))) { retObj.UserComments = rdr.GetString(rdr.GetOrdinal("UserComments")); }
					// Rows are appended as they are read, so the list keeps the procedure's row
					// order.
					retArray.Add(retObj);
				}
			}
			catch (Exception e)
			{
				// A failure partway through the rows discards the partially filled list, because
				// the exception is rethrown and nothing is returned.
				this.OnError(new VelvimexErrorEventArgs(e.ToString()));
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
					rdr=null;
				}
				// The reader is closed before the connection is handed back, on both the normal
				// and the failure path.
				VelvimexConnectionPool.DestroyConnection(cn);
			}
			return retArray;
		}
		
		#endregion
	}// end class VelvimexDbFuzzyRelFinderResult 
}// end namespace TelraVia.Data
