/*
 * Reads and writes domain-analysis results in the repository through stored procedures, using one
 * ADO.NET command per call. Every method follows the same steps: take a connection from
 * VelvimexConnectionPool.RepositoryConnection, build a stored-procedure command with typed input
 * parameters, and execute it. Any exception is reported through OnError and rethrown, and a
 * finally block closes the reader and passes the connection to
 * VelvimexConnectionPool.DestroyConnection. The readers map result columns onto
 * IVelvimexDomainResult objects and skip DBNull values, while Create, Update and Delete send an
 * object's fields or key as parameters. No state is kept between calls, so the methods can be
 * called in any order, and GetDomainPatternValuesByColumnID is the only one that can open more
 * than one connection in a call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using TelraVia.Business;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Base;
using TelraVia.Data;
using TelraVia.Data.Interfaces.Analysis;

namespace TelraVia.Data
{
	/// <summary>
	/// Performs the data actions for Domain Results in the repository
	/// </summary>
	public class VelvimexDbDomainResult : Data.Interfaces.Analysis.IVelvimexDbDomainResult
	{
		/// <summary>
		/// Internal, so only code in this assembly can create instances. The class declares no
		/// fields, so one instance can serve any number of calls.
		/// </summary>
		internal VelvimexDbDomainResult()
		{
		}
		/// <summary>
		/// Returns the VelvimexDomainResult that matches the domainResultID.
		/// </summary>
		/// <returns>DomainResult</returns>
        public override TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult Read(int domainResultID)
		{
			// Looks up one domain result by its key. It returns null when the stored procedure
			// yields no row, and when it yields several rows only the first is mapped and the rest
			// are left unread. The connection taken here is released in the finally block below
			// whether or not execution succeeds.
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGDmnRslt";
			// A timeout of 0 lets the command wait without limit, so a slow procedure blocks the
			// caller instead of timing out. Every command in this class uses the same setting.
			command.CommandTimeout = 0;
			IDbDataParameter param = command.CreateParameter();
			param.ParameterName = "@DomainResultID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResultID;
			command.Parameters.Add(param);
			IDataReader reader = null;
            TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult domainResult = null;
			try
			{
				reader = command.ExecuteReader();
				// Read is called only once here. The first row becomes the result, and otherwise
				// domainResult stays null, which is how a caller can tell that the ID matched
				// nothing.
				if (reader.Read())
				{
					// Every column named below must exist in the procedure's result set even when
					// its value is NULL, because GetOrdinal throws for an unknown name. A NULL
					// value only skips the assignment and leaves the property at whatever a new
					// VelvimexDomainResult starts with.
					domainResult = new VelvimexDomainResult();
					// Populate the domain result properties.
					if (!reader.IsDBNull(reader.GetOrdinal("DomainResultID")))
					{
						domainResult.DomainResultID = reader.GetInt32(reader.GetOrdinal("DomainResultID"));
					}
                    if (!reader.IsDBNull(reader.GetOrdinal("JobID")))
                    {
                        domainResult.JobID = reader.GetInt32(reader.GetOrdinal("JobID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
                    {
                        domainResult.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
                    {
                        // The four name columns locate the analysed column by database, schema,
                        // table and column. ReadDomainInfoByColID returns only these fields plus
                        // the two IDs.
                        domainResult.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
                    {
                        domainResult.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TableName")))
                    {
                        domainResult.TableName = reader.GetString(reader.GetOrdinal("TableName"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnName")))
                    {
                        domainResult.ColumnName = reader.GetString(reader.GetOrdinal("ColumnName"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Value")))
                    {
                        domainResult.Value = reader.GetString(reader.GetOrdinal("Value"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("ValueLength")))
                    {
                        // The four numeric measures, from ValueLength to DistributionPCT, are read
                        // with GetDouble, matching the DbType.Double parameters that Create and
                        // Update send for them.
                        domainResult.ValueLength = reader.GetDouble(reader.GetOrdinal("ValueLength"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Frequency")))
                    {
                        domainResult.Frequency = reader.GetDouble(reader.GetOrdinal("Frequency"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DiscretePCT")))
                    {
                        domainResult.DiscretePCT = reader.GetDouble(reader.GetOrdinal("DiscretePCT"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DistributionPCT")))
                    {
                        domainResult.DistributionPCT = reader.GetDouble(reader.GetOrdinal("DistributionPCT"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("SoundX")))
                    {
                        // The result column and the parameter are spelled SoundX while the
                        // property is SoundEx. Both spellings have to stay as written, or the
                        // mapping to the procedure no longer lines up.
                        domainResult.SoundEx = reader.GetString(reader.GetOrdinal("SoundX"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Pattern")))
                    {
                        domainResult.Pattern = reader.GetString(reader.GetOrdinal("Pattern"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment")))
                    {
                        domainResult.UserComment = reader.GetString(reader.GetOrdinal("UserComment"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
                    {
                        // TimeRun is read with GetDateTime, the counterpart of the DbType.DateTime
                        // parameter that Create and Update send.
                        domainResult.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
                    }
                    // DomainComments and DomainSigma are read here as well, so the object this
                    // method returns carries their stored values.
                    if (!reader.IsDBNull(reader.GetOrdinal("DomainComments")))
                    {
                        domainResult.DomainComment = reader.GetString(reader.GetOrdinal("DomainComments"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DomainSigma")))
                    {
                        domainResult.DomainSigma = reader.GetDouble(reader.GetOrdinal("DomainSigma"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("FilterComments")))
                    {
                        // FilterComments is the last field mapped here and the last parameter in
                        // Create and Update, so the three methods stay in step.
                        domainResult.FilterComments = reader.GetString(reader.GetOrdinal("FilterComments"));
                    }
				}
			}
			catch (Exception ex)
			{
				// ex.ToString() passes the full exception text, stack trace included, to OnError.
				// The bare throw then rethrows the original exception with its stack intact, so
				// callers still see the failure.
				OnError(new VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
				// Clean up time
				if (reader != null)
				{
					// The reader is closed before the connection is released, because an open
					// reader keeps its connection busy. The null test covers ExecuteReader having
					// thrown before any reader existed, and the IsClosed test avoids a second
					// close.
					if (!reader.IsClosed)
					{
						reader.Close();
					}
					reader = null;
				}
				// Runs on success and on failure alike, so each call gives up the connection it
				// took at the top of the method.
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			return domainResult;
		}
		/// <summary>
		/// Creates a new Domain Result in the repository
		/// </summary>
		/// <param name="domainResult">The domain result object to be created</param>
		/// <returns>the domain Result object that was created</returns>
        public override TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult Create(TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult domainResult)
		{
			// Inserts a new row from the object's fields and writes the key the database returns
			// back into that same object, which is also what the method returns. DomainResultID is
			// not sent, because the procedure supplies the new key.
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexIDmnRslt";
			command.CommandTimeout = 0;
			// One param variable is reused: each CreateParameter call makes a new parameter
			// object, and Add attaches it to the command before the variable moves on. Every name
			// must match a parameter that the procedure declares.
			IDbDataParameter param = null;
			param = command.CreateParameter();
			param.ParameterName = "@JobID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			// JobID and ColumnID tie the result to its job and its analysed column, and the
			// by-column and by-job reads further down look results up through these same IDs.
			param.Value = domainResult.JobID;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@ColumnID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.ColumnID;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@DatabaseName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.DatabaseName;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@SchemaName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.SchemaName;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@TableName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.TableName;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@ColumnName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.ColumnName;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@Value";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.Value;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@ValueLength";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			// The numeric measures go out as Double, the same type that Read and
			// GetLastDomainResultByColumnID use to read them back with GetDouble.
			param.Value = domainResult.ValueLength;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@Frequency";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
            param.Value = domainResult.Frequency;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@DiscretePCT";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.DiscretePCT;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@DistributionPCT";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.DistributionPCT;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@SoundX";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.SoundEx;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@Pattern";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.Pattern;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@UserComment";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.UserComment;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@TimeRun";
			param.DbType = DbType.DateTime;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.TimeRun;
			command.Parameters.Add(param);
            param = command.CreateParameter();
            param.ParameterName = "@DomainComments";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            // The property is DomainComment while the parameter and result column are
            // DomainComments. Keep both spellings as they are when editing.
            param.Value = domainResult.DomainComment;
			command.Parameters.Add(param);
            param = command.CreateParameter();
            param.ParameterName = "@DomainSigma";
            param.DbType = DbType.Double;
            param.Direction = ParameterDirection.Input;
            param.Value = domainResult.DomainSigma;
            command.Parameters.Add(param);
            param = command.CreateParameter();
            param.ParameterName = "@FilterComments";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            // FilterComments is the last parameter, matching its position in Update; Read maps it
            // back from the column of the same name.
            param.Value = domainResult.FilterComments;
            command.Parameters.Add(param);
			try
			{
				// The procedure must return the new key as a boxed int in the first column of the
				// first row. A null result or another numeric type makes the unboxing cast throw,
				// and that exception goes through the catch below like any other failure.
				int domainResultId = (int)command.ExecuteScalar();
				// The key is written into the caller's own object, so the caller sees the new ID
				// through its existing reference as well as through the return value.
				domainResult.DomainResultID = domainResultId;
			}
			catch (Exception ex)
			{
				OnError(new VelvimexErrorEventArgs(ex.ToString()));
				// Because the exception is rethrown before the assignment above runs, a failed
				// insert leaves DomainResultID on the object as it was.
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			return domainResult;
		}
		/// <summary>
		/// This method is used to update an existing Domain Result object in the repository
		/// </summary>
		/// <param name="domainResult">The Domain Result object to be updated</param>
		/// <returns>the updated Domain Result</returns>
        public override TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult Update(TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult domainResult)
		{
			// Sends every field, key included, to the update procedure and returns the same object
			// unchanged. Nothing is read back from the database.
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexUDmnRslt";
			command.CommandTimeout = 0;
			IDbDataParameter param = null;
			param = command.CreateParameter();
			// @DomainResultID selects the row to change, so the object must carry the key that
			// Create or Read put on it.
			param.ParameterName = "@DomainResultID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.DomainResultID;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@JobID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.JobID;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@ColumnID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.ColumnID;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@DatabaseName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.DatabaseName;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@SchemaName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.SchemaName;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@TableName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.TableName;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@ColumnName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.ColumnName;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@Value";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.Value;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@ValueLength";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.ValueLength;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@Frequency";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.Frequency;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@DiscretePCT";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.DiscretePCT;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@DistributionPCT";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.DistributionPCT;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@SoundX";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.SoundEx;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@Pattern";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.Pattern;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@UserComment";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.UserComment;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@TimeRun";
			param.DbType = DbType.DateTime;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.TimeRun;
			command.Parameters.Add(param);
            param = command.CreateParameter();
            param.ParameterName = "@DomainComments";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = domainResult.DomainComment;
            command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@DomainSigma";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResult.DomainSigma;
			command.Parameters.Add(param);
			param = command.CreateParameter();
			param.ParameterName = "@FilterComments";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
            param.Value = domainResult.FilterComments;
			command.Parameters.Add(param);
			try
			{
				// The affected-row count from ExecuteNonQuery is discarded, so an ID that matches
				// no row raises no error from this method.
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				OnError(new VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			// The argument is returned as it was passed in; any value the procedure computes is
			// not reflected in it.
			return domainResult;
		}
		/// <summary>
		/// This method is used to delete a domain Result
		/// </summary>
		/// <param name="domainResultID">The ID of the domain result to be deleted</param>
		public override void Delete(int domainResultID)
		{
			// Removes the row with the given key. Like Update, it ignores the number of affected
			// rows, so deleting an unknown or already deleted ID completes without error.
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexDDomainRslt";
			command.CommandTimeout = 0;
			IDbDataParameter param = null;
			param = command.CreateParameter();
			param.ParameterName = "@DomainResultID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = domainResultID;
			command.Parameters.Add(param);
			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				OnError(new VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(connection);
			}
		}
		/// <summary>
		/// Returns DatabaseName , SchemaName, TableName and ColumnName for a given ColumnID
		/// </summary>
		/// <param name="columnID">ID of the column to get the information for</param>
		/// <returns>A domain result containing the relevant domain result information</returns>
        public override TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult ReadDomainInfoByColID(int columnID)
		{
			// Fetches only the location fields for a column: job, column, database, schema, table
			// and column name. The key, statistics and text fields of the returned object stay as
			// a new VelvimexDomainResult sets them.
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGDmnInfoRsltByColID";
			command.CommandTimeout = 0;
			IDbDataParameter param = command.CreateParameter();
			param.ParameterName = "@ColumnID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = columnID;
			command.Parameters.Add(param);
			IDataReader reader = null;
            // The result object exists before the query runs, so this method never returns null;
            // with no rows the caller gets an object whose fields are all at their initial values.
            TelraVia.Business.Interfaces.Analysis.IVelvimexDomainResult domainResult = new VelvimexDomainResult();
			try
			{
				reader = command.ExecuteReader();
				// Every row writes into the same object, so when several rows come back the last
				// one wins. For example, rows for jobs 4 and then 9 leave JobID at 9, and a column
				// that is NULL in the last row keeps the earlier row's value.
				while (reader.Read())
				{
					// Populate the domain result properties.
					if (!reader.IsDBNull(reader.GetOrdinal("JobID")))
					{
						domainResult.JobID = reader.GetInt32(reader.GetOrdinal("JobID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
					{
						domainResult.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
					{
						domainResult.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
					{
						domainResult.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TableName")))
					{
						domainResult.TableName = reader.GetString(reader.GetOrdinal("TableName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnName")))
					{
						domainResult.ColumnName = reader.GetString(reader.GetOrdinal("ColumnName"));
					}
				}
			}
			catch (Exception ex)
			{
				OnError(new VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
				// Clean up time
				if (reader != null)
				{
					if (!reader.IsClosed)
					{
						reader.Close();
					}
					reader = null;
				}
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			// Callers cannot use null to detect an unknown column ID, because an unmatched ID
			// returns the untouched object created above.
			return domainResult;
		}
        /// <summary>
        /// Returns the last ColumnID in JOB and all Domain Result data for that column
        /// </summary>
        /// <param name="columnID">ColumnID of the column to get the domain result for</param>
        /// <returns>the domain results for the column</returns>
        public override List<IVelvimexDomainResult> GetLastDomainResultByColumnID(int columnID)
        {
            // Builds one object per row, so the list holds every row the procedure returns, in the
            // procedure's order. The list is empty rather than null when there are no rows.
            List<IVelvimexDomainResult> domainResults = new List<IVelvimexDomainResult>();

            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            // HasSpecialCharacters runs this same procedure and scans its Value column, so any
            // change to this procedure's result set affects both methods.
            command.CommandText = "velvimexGLstDmnRsltByColID";
            command.CommandTimeout = 0;
            IDbDataParameter param = command.CreateParameter();
            param.ParameterName = "@ColumnID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = columnID;
            command.Parameters.Add(param);
            IDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // A new instance is created for each row. Reusing one would leave every list
                    // entry pointing at a single object that holds the last row.
                    IVelvimexDomainResult domainResult = new VelvimexDomainResult();
                    // Populate the domain result properties.
                    if (!reader.IsDBNull(reader.GetOrdinal("DomainResultID")))
                    {
                        domainResult.DomainResultID = reader.GetInt32(reader.GetOrdinal("DomainResultID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("JobID")))
                    {
                        domainResult.JobID = reader.GetInt32(reader.GetOrdinal("JobID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
                    {
                        domainResult.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
                    {
                        domainResult.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
                    {
                        domainResult.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TableName")))
                    {
                        domainResult.TableName = reader.GetString(reader.GetOrdinal("TableName"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnName")))
                    {
                        domainResult.ColumnName = reader.GetString(reader.GetOrdinal("ColumnName"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Value")))
                    {
                        domainResult.Value = reader.GetString(reader.GetOrdinal("Value"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("ValueLength")))
                    {
                        domainResult.ValueLength = reader.GetDouble(reader.GetOrdinal("ValueLength"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Frequency")))
                    {
                        domainResult.Frequency = reader.GetDouble(reader.GetOrdinal("Frequency"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DiscretePCT")))
                    {
                        domainResult.DiscretePCT = reader.GetDouble(reader.GetOrdinal("DiscretePCT"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DistributionPCT")))
                    {
                        domainResult.DistributionPCT = reader.GetDouble(reader.GetOrdinal("DistributionPCT"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("SoundX")))
                    {
                        domainResult.SoundEx = reader.GetString(reader.GetOrdinal("SoundX"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Pattern")))
                    {
                        domainResult.Pattern = reader.GetString(reader.GetOrdinal("Pattern"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("UserComment")))
                    {
                        domainResult.UserComment = reader.GetString(reader.GetOrdinal("UserComment"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
                    {
                        domainResult.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
                    }
                    // Like Read, this method also fills DomainComment and DomainSigma, so both
                    // columns must be in this stored procedure's result.
                    if (!reader.IsDBNull(reader.GetOrdinal("DomainComments")))
                    {
                        domainResult.DomainComment = reader.GetString(reader.GetOrdinal("DomainComments"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("DomainSigma")))
                    {
                        domainResult.DomainSigma = reader.GetDouble(reader.GetOrdinal("DomainSigma"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("FilterComments")))
                    {
                        domainResult.FilterComments = reader.GetString(reader.GetOrdinal("FilterComments"));
                    }
                    // The object is added only after all of its fields are mapped, so a failure on
                    // a row leaves that row out, and the exception then abandons the whole list.
                    domainResults.Add(domainResult);
                }
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                // Clean up time
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            // Each call builds and returns its own list, so callers may change it freely.
            return domainResults;
        }
        /// <summary>
        /// This function returns all the patterns that have been found for a specific
        /// ColumnID in the database.
        /// </summary>
        /// <param name="columnID">ColumnID of the domain to be analyzed</param>
        /// <returns>the pattern value collection</returns>
        public override List<VelvimexDomainPatternValue> GetDomainPatternValuesByColumnID(int columnID, int upperBound)
        {
            // Works in two phases. First it reads the column's patterns on one connection and
            // releases it; then it runs one values query per pattern, each on its own connection,
            // so a call makes one round trip plus one for each pattern found.
            List<VelvimexDomainPatternValue> domainPatterns = new List<VelvimexDomainPatternValue>();

            // Get the patterns for the column from the repository.
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexGLstPtByColID";
            command.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = command.CreateParameter();
            param.ParameterName = "@ColumnID";
            param.DbType = System.Data.DbType.Int32;
            param.Direction = System.Data.ParameterDirection.Input;
            param.Value = columnID;
            command.Parameters.Add(param);

            IDataReader reader = null;
            // count caps the rows taken. Because the test is count <= upperBound, up to upperBound
            // + 1 entries are kept: upperBound 2 admits counts 0, 1 and 2, giving three patterns,
            // and a negative upperBound gives none.
            int count = 0;
            try
            {
                reader = command.ExecuteReader();
                // reader.Read() runs before the count test, so when the cap is reached one more
                // row is advanced but not used.
                while (reader.Read() && count <= upperBound)
                {
                    // NULL patterns are skipped and do not count toward the cap.
                    if (!reader.IsDBNull(reader.GetOrdinal("PATTERN")))
                    {
                        VelvimexDomainPatternValue domainPattern = new VelvimexDomainPatternValue();
                        domainPattern.Pattern = reader.GetString(reader.GetOrdinal("PATTERN"));
                        domainPatterns.Add(domainPattern);
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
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
                // The pattern reader and its connection are released before the second phase
                // starts, so only one connection is held at any time.
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            //For each pattern get the corresponding values
            foreach (VelvimexDomainPatternValue domainPatternValue in domainPatterns)
            {
                // Get the values for the pattern from the repository.
                VelvimexDomainPatternValue tempDomainValue = domainPatternValue as VelvimexDomainPatternValue;
                // The connection variable is reused here. The previous connection has already gone
                // to DestroyConnection in a finally block, so each pass through the loop takes a
                // fresh one.
                connection = VelvimexConnectionPool.RepositoryConnection;
                command = connection.CreateCommand();
                command.CommandText = "velvimexGLstValuesByColIDAndPt";
                command.CommandType = System.Data.CommandType.StoredProcedure;
                command.CommandTimeout = 0;
                param = command.CreateParameter();
                param.ParameterName = "@COLUMNID";
                param.DbType = DbType.Int32;
                param.Direction = System.Data.ParameterDirection.Input;
                param.Value = columnID;
                // Both the column ID and the pattern text are passed, so the values are looked up
                // per pattern within this column.
                command.Parameters.Add(param);

                param = command.CreateParameter();
                param.ParameterName = "@Pattern";
                param.DbType = DbType.String;
                param.Direction = ParameterDirection.Input;
                param.Value = tempDomainValue.Pattern;
                command.Parameters.Add(param);
                reader = null;
                // The cap restarts for each pattern, so every pattern gets up to upperBound + 1
                // values of its own, and NULL values are skipped without counting.
                count = 0;
                try
                {
                    reader = command.ExecuteReader();
                    while (reader.Read() && count <= upperBound)
                    {
                        if (!reader.IsDBNull(reader.GetOrdinal("VALUE")))
                        {
                            // Values go into the list held by the object that already sits in
                            // domainPatterns, which is how the returned list ends up carrying both
                            // the patterns and their values.
                            tempDomainValue.Values.Add(reader.GetString(reader.GetOrdinal("VALUE")));
                            count++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    // A failure for any pattern rethrows and ends the method; the values already
                    // gathered for earlier patterns are lost with it, because nothing is returned.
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
                    VelvimexConnectionPool.DestroyConnection(connection);
                }
            }

            // Patterns keep the order of the first query, and each pattern's values keep the order
            // of its own query.
            return domainPatterns;
        }
        /// <summary>
        /// Checks to see if the domain result has any special characters in it
        /// </summary>
        /// <param name="columnID">ColumnID of the domain column to analyse</param>
        /// <returns>True if there are any special characters in the domain</returns>
        public override bool HasSpecialCharacters(int columnID)
        {
            // Matches any single character that is not an ASCII letter, an ASCII digit or a space.
            // So 'AB 12' has no match, 'AB-12' matches on the hyphen, and tabs or accented letters
            // such as 'é' also count as special.
            System.Text.RegularExpressions.Regex myRegExp = new System.Text.RegularExpressions.Regex("[^A-Za-z0-9 ]");
            List<IVelvimexDomainResult> domainResults = new List<IVelvimexDomainResult>();

            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            // Runs the same procedure as GetLastDomainResultByColumnID but reads only its Value
            // column.
            command.CommandText = "velvimexGLstDmnRsltByColID";
            command.CommandTimeout = 0;
            IDbDataParameter param = command.CreateParameter();
            param.ParameterName = "@ColumnID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = columnID;
            command.Parameters.Add(param);
            IDataReader reader = null;
            // Starts false, so a column with no rows, or with only NULL values, reports no special
            // characters.
            bool retVal = false;
            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("Value")))
                    {
                        // The NULL check comes first because GetString cannot return a database
                        // NULL as a string.
                        string value = reader.GetString(reader.GetOrdinal("Value"));
                        if (myRegExp.IsMatch(value))
                        {
                            retVal = true;
                            // Stops at the first match. The finally block still closes the reader
                            // with its remaining rows unread and releases the connection.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                // Clean up time
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            return retVal;
        }


        /// <summary>
        /// Returns the IDs of the columns that have domain results for a job
        /// </summary>
        /// <param name="jobID">ID of the job to get the column IDs for</param>
        /// <returns>the column IDs</returns>
        public override List<int> ReadColumnIDsinDomain(int jobID)
        {          
            // Lists the column IDs for a job in the order the procedure returns them. NULL IDs are
            // skipped, duplicates are kept, and a job with no rows gives an empty list.
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexGColIDsinDomainRslt";
            command.CommandTimeout = 0;
            IDbDataParameter param = command.CreateParameter();
            param.ParameterName = "@JobID";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = jobID;
            command.Parameters.Add(param);
            IDataReader reader = null;
            List<int> columnIDs = new List<int>();
            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
                    {
                        columnIDs.Add(reader.GetInt32(reader.GetOrdinal("ColumnID")));
                    }
                }
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                // Clean up time
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            // A new list is returned on every call, empty rather than null when nothing is found.
            return columnIDs;
        }
	}
}
