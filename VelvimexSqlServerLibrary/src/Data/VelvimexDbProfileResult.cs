/*
 * Stores and loads profile result rows in a SQL Server repository through ADO.NET. Stored
 * procedures handle the fixed fields, and hand-built SQL handles a variable set of user-defined
 * statistic columns on the BrariTixesult table. Each public method takes a connection from
 * VelvimexConnectionPool.RepositoryConnection, runs its command, reports failures through the
 * inherited OnError before rethrowing, and passes the connection to DestroyConnection in a finally
 * block. Create and Update write the fixed fields first, then call UpdateResultWithUserStats,
 * which selects the row by ProfileResultID, so that ID must be set beforehand. Read(int) and
 * GetLastProfileResultByColumnID reload the user statistics through GetUserStat; Read(int, string)
 * does not.
 */
using System;
using System.Data;
using TelraVia.Business;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Base;
using System.Collections.Generic;
using System.Text;

namespace TelraVia.Data
{
	/// <summary>
	/// Declares no fields, so instances keep no state between calls and each method stands alone:
	/// it acquires its own connection, builds its own command and releases the connection before
	/// returning. The public members use override, so their signatures are fixed by the type this
	/// class derives from, and OnError comes from that same base.
	/// </summary>
	public class VelvimexDbProfileResult: IVelvimexDbProfileResult
	{
        /// <summary>
        /// Internal, so only code in the same assembly can create instances; there is nothing to
        /// initialise because the class holds no fields.
        /// </summary>
        internal VelvimexDbProfileResult()
        {
        }
        /// <summary>
        /// Reads the current values of every user-defined statistic column for result's row and
        /// appends one VelvimexUserStatResult per statistic to result.UserStatResults. It takes the
        /// statistic definitions, turns their OutputColumnName values into a bracket-quoted SELECT
        /// list, runs one query keyed by result.ProfileResultID, and pairs each definition with the
        /// value found under its column name. It returns the same object it was given. Callers must
        /// have set ProfileResultID first, since that ID is the only key in the WHERE clause.
        /// </summary>
        private IBrariTixesult GetUserStat(IBrariTixesult result)
        {
            // This one list drives both the SELECT list and the value lookups further down, so
            // both loops see the same definitions in the same order. When the list is empty, no
            // query is built, no connection is taken and result comes back unchanged.
            List<IVelvimexUserStat> userStatList = new VelvimexUserStat().GetAllUserStats(true);
            if (userStatList.Count > 0)
            {
                // Acquired only when there is at least one statistic to read, and released in the
                // finally block below. Read(int) calls this method while holding its own
                // connection and an open reader, so this is a separate acquisition from the pool.
                IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
                IDbCommand command = dbConn.CreateCommand();
                command.CommandType = CommandType.Text;
                StringBuilder sb = new StringBuilder();
                foreach (IVelvimexUserStat item in userStatList)
                {
                    // The separator goes before every name except the first, which is detected by
                    // the builder still being empty; this avoids a trailing comma without a second
                    // pass.
                    if(sb.Length > 0)
                    {
                        sb.Append(" , ");
                    }
                    // Each name is wrapped in square brackets with any closing bracket doubled,
                    // which is T-SQL's rule for quoting identifiers. A name such as Score]X
                    // therefore becomes [Score]]X] and cannot end the identifier early. A null
                    // OutputColumnName is treated as an empty string before quoting.
                    sb.Append("[" + (item.OutputColumnName ?? string.Empty).Replace("]", "]]") + "]");
                }
                // With two statistics named A and B and a ProfileResultID of 42, the text becomes
                // Select [A] , [B] FROM [BrariTixesult] WHERE [ProfileResultID] = 42. The ID is
                // written into the statement as text, not passed as a parameter.
                command.CommandText = "Select "+sb.ToString()+" FROM [BrariTixesult] WHERE [ProfileResultID] = "+result.ProfileResultID;
                // A timeout of 0 tells ADO.NET to wait without limit, so a slow query blocks the
                // caller instead of failing with a timeout. Every command in this class uses the
                // same setting.
                command.CommandTimeout = 0;
                IDataReader rdr = null;
                try
                {
                    rdr = command.ExecuteReader();
                    // Only the first row is used. If no row has this ID, nothing is added to
                    // UserStatResults and result is returned exactly as it came in.
                    if (rdr.Read())
                    {
                        foreach (IVelvimexUserStat item in userStatList)
                        {
                            object val = null;
                            // The ordinal is looked up by the raw OutputColumnName, not the
                            // bracketed form, because the reader reports column names unquoted.
                            // For a SQL NULL, GetValue returns DBNull.Value rather than null, and
                            // that value is passed on unchanged to the result object.
                            val = rdr.GetValue(rdr.GetOrdinal(item.OutputColumnName));
                            // Values are appended to whatever UserStatResults already holds and
                            // the list is never cleared here, so calling this method twice on the
                            // same object adds every statistic twice.
                            result.UserStatResults.Add(new VelvimexUserStatResult(item, val));
                        }                        
                    }
                }
                catch (Exception ex)
                {
                    // The full exception text, including the stack trace, goes to OnError. The
                    // bare throw then rethrows the original exception with its stack intact.
                    // Read(int) calls this method inside its own try, so its catch block reports
                    // the same failure a second time.
                    this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    throw;
                }
                finally
                {
                    // The reader is closed before DestroyConnection receives the connection. It is
                    // checked for null because ExecuteReader may have thrown before assigning it,
                    // and IsClosed is checked so an already-closed reader is left alone.
                    if (rdr != null)
                    {
                        if (!rdr.IsClosed)
                        {
                            rdr.Close();
                        }
                        rdr = null;
                    }
                    // Because this runs in finally, every path through the try above, success or
                    // exception, ends with the connection passed to DestroyConnection.
                    VelvimexConnectionPool.DestroyConnection(dbConn);
                }
            }
            // This is the same object passed in, now carrying any statistic values that were read,
            // so callers can use either the argument or the return value.
            return result;
        }
		/// <summary>
		/// Writes the values held in result.UserStatResults back to the user statistic columns of
		/// the BrariTixesult row whose ProfileResultID matches, as a single UPDATE statement. It
		/// does nothing when the collection is empty, so no connection is taken then. Create and
		/// Update call it only after their main procedure has run. Create also sets the ID just
		/// before the call, because the WHERE clause depends on it. An ID that matches no row
		/// updates nothing, and no error is raised for that here.
		/// </summary>
		private void UpdateResultWithUserStats(IBrariTixesult result)
        {
            #region Update userstat results
            if (result.UserStatResults.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                // The foreach casts each element to VelvimexUserStatResult, so an element of any
                // other type in UserStatResults throws InvalidCastException before any SQL is
                // sent.
                foreach (VelvimexUserStatResult item in result.UserStatResults)
                { 
                    if(sb.Length > 0)
                    {
                        // The separator has two spaces after the comma, unlike the one in
                        // GetUserStat; SQL Server ignores the difference.
                        sb.Append(" ,  ");
                    }
                    // ColumnName and DelimitedColumnValue are pasted into the SQL exactly as
                    // VelvimexUserStatResult provides them. Any bracket quoting of the name and
                    // any quoting or escaping of the value must therefore already be present in
                    // those two strings. With two entries the builder holds name1 = value1 ,
                    // name2 = value2.
                    sb.Append(item.ColumnName + " = " + item.DelimitedColumnValue);
                }

                StringBuilder sbUpdate = new StringBuilder();
                sbUpdate.Append(" Update [BrariTixesult] SET ");
                sbUpdate.Append(sb.ToString());
                // The finished statement looks like Update [BrariTixesult] SET name1 = value1 ,
                // name2 = value2 Where [ProfileResultID] = 42, with the ID converted to text as in
                // GetUserStat.
                sbUpdate.Append(" Where [ProfileResultID] = " + result.ProfileResultID);
                // The connection is taken only after the text is built and only when there are
                // values to write. Create and Update still hold the connection they took for their
                // own procedure, so this is a second acquisition from the pool.
                IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
                IDbCommand command = dbConn.CreateCommand();
                command.CommandType = CommandType.Text;
                command.CommandText = sbUpdate.ToString();
                command.CommandTimeout = 0;
                try
                {
                    // The affected-row count is discarded, so a statement that matched no row
                    // looks the same as one that updated a row.
                    command.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Reported here, then reported again by the catch block of Create or Update,
                    // because both call this method inside their try.
                    this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
                    throw;
                }
                finally
                {                    
                    // Releases this method's own connection; the caller's connection is released
                    // separately by the caller's finally block.
                    VelvimexConnectionPool.DestroyConnection(dbConn);
                }
            }
            #endregion
        }
		/// <summary>
		/// Loads one profile result by ID through the velvimexGPFileRslt procedure, then fills its
		/// user statistics through GetUserStat. It returns null when the procedure yields no row,
		/// and in that case GetUserStat is skipped. Only the first row is read. Every column named
		/// below must be present in the result set, because GetOrdinal fails on an unknown name
		/// even when that column's value would have been NULL.
		/// </summary>
		public override IBrariTixesult Read(int profileResultID)
		{
			
			// This connection is held for the whole method, including the nested GetUserStat call,
			// which acquires its own connection while this one and its reader are still open.
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = dbConn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGPFileRslt";
            command.CommandTimeout = 0;
			// The ID is sent as a typed Int32 input parameter, so the procedure receives it as an
			// integer and no SQL text is built from it.
			IDbDataParameter param = command.CreateParameter();
			param.ParameterName = "@ProfileResultID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResultID;
			command.Parameters.Add(param);
			
			IDataReader rdr=null;
			// result stays null unless a row is read; that null is how callers of this overload
			// learn that no profile result has the requested ID.
			IBrariTixesult result=null;
			try
			{																						
				rdr = command.ExecuteReader();
				// Without a row, none of the mapping runs, result stays null, and the null check
				// before GetUserStat then skips the user statistics.
				if(rdr.Read())
				{
				    // A field whose column is NULL keeps whatever value a new BrariTixesult starts
				    // with, so a stored NULL and a never-set value look the same to the caller.
				    result = new BrariTixesult();
					// Every field follows the same pattern. IsDBNull guards the read, because the
					// typed getters throw on a NULL value. The typed getter then requires the
					// column's stored type to match, since SQL Server's reader does no conversion:
					// an int column read with GetDouble, for example, throws InvalidCastException.
					if (!rdr.IsDBNull(rdr.GetOrdinal("profileResultID")))
					{
						result.ProfileResultID = rdr.GetInt32(rdr.GetOrdinal("profileResultID"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("jobID")))
					{
						result.JobID = rdr.GetInt32(rdr.GetOrdinal("JobID"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ColumnID")))
					{
						result.ColumnID = rdr.GetInt32(rdr.GetOrdinal("ColumnID"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("timeRun")))
					{
						// TimeRun is read with GetDateTime, so the procedure must return a date or
						// time type for this column, not a string.
						result.TimeRun = rdr.GetDateTime(rdr.GetOrdinal("timeRun"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("maximumValue")))
					{
                        // Maximum and minimum are read with GetString, so they arrive as text and
                        // the procedure must return a character column for them.
                        result.MaximumValue = rdr.GetString(rdr.GetOrdinal("maximumValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("minimumValue")))
					{
						result.MinimumValue = rdr.GetString(rdr.GetOrdinal("minimumValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("AverageValue")))
					{
						// AverageValue is the only field read with GetInt64, so its column must be
						// bigint; its percentage and weightage, like the other percentages and
						// weightages, are read as doubles.
						result.AverageValue = rdr.GetInt64(rdr.GetOrdinal("AverageValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("AverageValuePercentage")))
					{
						result.AverageValuePercentage = rdr.GetDouble(rdr.GetOrdinal("AverageValuePercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("AverageValueWeightage")))
					{
						result.AverageValueWeightage = rdr.GetDouble(rdr.GetOrdinal("AverageValueWeightage"));
					}
				
					// MeanValue is read as a double, unlike the 64-bit integer AverageValue just
					// above, so the two columns have different SQL types even though they are
					// mapped side by side.
					if (!rdr.IsDBNull(rdr.GetOrdinal("MeanValue")))
					{
						result.MeanValue = rdr.GetDouble(rdr.GetOrdinal("MeanValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MeanValuePercentage")))
					{
						result.MeanValuePercentage = rdr.GetDouble(rdr.GetOrdinal("MeanValuePercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MeanValueWeightage")))
					{
						result.MeanValueWeightage = rdr.GetDouble(rdr.GetOrdinal("MeanValueWeightage"));
					}
					
					// From here on, most measures come as a triple: a count read with GetInt32,
					// then a Percentage and a Weightage read with GetDouble. The same shape
					// repeats for the duplicate, row, null, blank, zero, domain, max-bytes, unique
					// and mode groups.
					if (!rdr.IsDBNull(rdr.GetOrdinal("duplicateCount")))
					{
						result.DuplicateCount = rdr.GetInt32(rdr.GetOrdinal("duplicateCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DuplicateCountPercentage")))
					{
						result.DuplicateCountPercentage = rdr.GetDouble(rdr.GetOrdinal("DuplicateCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DuplicateCountWeightage")))
					{
						result.DuplicateCountWeightage = rdr.GetDouble(rdr.GetOrdinal("DuplicateCountWeightage"));
					}
					
					// The reader columns are named rowCnt, RowCntPercentage and RowCntWeightage,
					// while the properties are RowCnt, RowCountPercentage and RowCountWeightage.
					// The strings here must follow the procedure's column names, not the property
					// names.
					if (!rdr.IsDBNull(rdr.GetOrdinal("rowCnt")))
					{
						result.RowCnt = rdr.GetInt32(rdr.GetOrdinal("rowCnt"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RowCntPercentage")))
					{
						result.RowCountPercentage = rdr.GetDouble(rdr.GetOrdinal("RowCntPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RowCntWeightage")))
					{
						result.RowCountWeightage = rdr.GetDouble(rdr.GetOrdinal("RowCntWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("nullCount")))
					{
						result.NullCount = rdr.GetInt32(rdr.GetOrdinal("nullCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("NullCountPercentage")))
					{
						result.NullCountPercentage = rdr.GetDouble(rdr.GetOrdinal("NullCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("NullCountWeightage")))
					{
						result.NullCountWeightage = rdr.GetDouble(rdr.GetOrdinal("NullCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("blankCount")))
					{
						result.BlankCount = rdr.GetInt32(rdr.GetOrdinal("blankCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("BlankCountPercentage")))
					{
						result.BlankCountPercentage = rdr.GetDouble(rdr.GetOrdinal("BlankCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("BlankCountWeightage")))
					{
						result.BlankCountWeightage = rdr.GetDouble(rdr.GetOrdinal("BlankCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("zeroCount")))
					{
						result.ZeroCount = rdr.GetInt32(rdr.GetOrdinal("zeroCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ZeroCountPercentage")))
					{
						result.ZeroCountPercentage = rdr.GetDouble(rdr.GetOrdinal("ZeroCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ZeroCountWeightage")))
					{
						result.ZeroCountWeightage = rdr.GetDouble(rdr.GetOrdinal("ZeroCountWeightage"));
					}
				
					// trimWhiteSpace is read with GetBoolean, which needs a bit column. Like
					// exceedsThreshold, embeddedSpaces, recommendStandardization,
					// standardizeMaintenance and HasSpecialCharacters below, it is followed by a
					// string Value column and a double weightage, not by a percentage.
					if (!rdr.IsDBNull(rdr.GetOrdinal("trimWhiteSpace")))
					{
						result.TrimWhiteSpace = rdr.GetBoolean(rdr.GetOrdinal("trimWhiteSpace"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("TrimWhiteSpaceValue")))
					{
						// The property is spelled TrimwhiteSpaceValue with a lower-case w, and
						// TrimwhiteSpaceWeightage likewise, while the column names use an
						// upper-case W; searches for the property need the exact spelling.
						result.TrimwhiteSpaceValue = rdr.GetString(rdr.GetOrdinal("TrimWhiteSpaceValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("TrimWhiteSpaceWeightage")))
					{
						result.TrimwhiteSpaceWeightage = rdr.GetDouble(rdr.GetOrdinal("TrimWhiteSpaceWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("domainCount")))
					{
						result.DomainCount = rdr.GetInt32(rdr.GetOrdinal("domainCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DomainCountPercentage")))
					{
						result.DomainCountPercentage = rdr.GetDouble(rdr.GetOrdinal("DomainCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DomainCountWeightage")))
					{
						result.DomainCountWeightage = rdr.GetDouble(rdr.GetOrdinal("DomainCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("maxBytesUsed")))
					{
						result.MaxBytesUsed = rdr.GetInt32(rdr.GetOrdinal("maxBytesUsed"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MaxBytesUsedPercentage")))
					{
						result.MaxBytesUsedPercentage = rdr.GetDouble(rdr.GetOrdinal("MaxBytesUsedPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MaxBytesUsedWeightage")))
					{
						result.MaxBytesUsedWeightage = rdr.GetDouble(rdr.GetOrdinal("MaxBytesUsedWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("uniqueCount")))
					{
						result.UniqueCount = rdr.GetInt32(rdr.GetOrdinal("uniqueCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueCountPercentage")))
					{
						result.UniqueCountPercentage = rdr.GetDouble(rdr.GetOrdinal("UniqueCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueCountWeightage")))
					{
						result.UniqueCountWeightage = rdr.GetDouble(rdr.GetOrdinal("UniqueCountWeightage"));
					}
					
					// The database, schema, table and column names are read as independent
					// strings. Nothing here checks that they agree with the numeric ColumnID read
					// earlier.
					if (!rdr.IsDBNull(rdr.GetOrdinal("databaseName")))
					{
						result.DatabaseName = rdr.GetString(rdr.GetOrdinal("databaseName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("schemaName")))
					{
						result.SchemaName = rdr.GetString(rdr.GetOrdinal("schemaName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("tableName")))
					{
						result.TableName = rdr.GetString(rdr.GetOrdinal("tableName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("columnName")))
					{
						result.ColumnName = rdr.GetString(rdr.GetOrdinal("columnName"));
					}
				
					// modeValue is text and modeCount is an integer, so the mode is returned as a
					// string whatever kind of data it came from.
					if (!rdr.IsDBNull(rdr.GetOrdinal("modeValue")))
					{
						result.ModeValue = rdr.GetString(rdr.GetOrdinal("modeValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("modeCount")))
					{
						result.ModeCount = rdr.GetInt32(rdr.GetOrdinal("modeCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ModeCountPercentage")))
					{
						result.ModeCountPercentage = rdr.GetDouble(rdr.GetOrdinal("ModeCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ModeCountWeightage")))
					{
						result.ModeCountWeightage = rdr.GetDouble(rdr.GetOrdinal("ModeCountWeightage"));
					}
					
					// percentUnique is read directly as a double, and it has its own Percentage
					// and Weightage doubles, so all three of its columns are floating point.
					if (!rdr.IsDBNull(rdr.GetOrdinal("percentUnique")))
					{
						result.PercentUnique = rdr.GetDouble(rdr.GetOrdinal("percentUnique"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("PercentUniquePercentage")))
					{
						result.PercentUniquePercentage = rdr.GetDouble(rdr.GetOrdinal("PercentUniquePercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("PercentUniqueWeightage")))
					{
						result.PercentUniqueWeightage = rdr.GetDouble(rdr.GetOrdinal("PercentUniqueWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("exceedsThreshold")))
					{
						result.ExceedsThreshold = rdr.GetBoolean(rdr.GetOrdinal("exceedsThreshold"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ExceedsThresholdValue")))
					{
						result.ExceedsThresholdValue = rdr.GetString(rdr.GetOrdinal("ExceedsThresholdValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ExceedsThresholdWeightage")))
					{
						result.ExceedsThresholdWeightage = rdr.GetDouble(rdr.GetOrdinal("ExceedsThresholdWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("embeddedSpaces")))
					{
						result.EmbeddedSpaces = rdr.GetBoolean(rdr.GetOrdinal("embeddedSpaces"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("EmbeddedSpacesValue")))
					{
						result.EmbeddedSpacesValue = rdr.GetString(rdr.GetOrdinal("EmbeddedSpacesValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("EmbeddedSpacesWeightage")))
					{
						result.EmbeddedSpacesWeightage = rdr.GetDouble(rdr.GetOrdinal("EmbeddedSpacesWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("recommendStandardization")))
					{
						result.RecommendStandardization = rdr.GetBoolean(rdr.GetOrdinal("recommendStandardization"));
					}
				
					// The columns RecommendStandardizationVal and RecommendStandardizationWight
					// fill the properties RecommendStandardizationValue and
					// RecommendStandardizationWeightage. The shorter strings must stay exactly as
					// they are to match the result set.
					if (!rdr.IsDBNull(rdr.GetOrdinal("RecommendStandardizationVal")))
					{
						result.RecommendStandardizationValue = rdr.GetString(rdr.GetOrdinal("RecommendStandardizationVal"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RecommendStandardizationWight")))
					{
						result.RecommendStandardizationWeightage = rdr.GetDouble(rdr.GetOrdinal("RecommendStandardizationWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("standardizeMaintenance")))
					{
						result.StandardizeMaintenance = rdr.GetBoolean(rdr.GetOrdinal("standardizeMaintenance"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardizeMaintenanceVal")))
					{
						result.StandardizeMaintenanceValue = rdr.GetString(rdr.GetOrdinal("StandardizeMaintenanceVal"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardizeMaintenanceWight")))
					{
						result.StandardizeMaintenanceWeightage = rdr.GetDouble(rdr.GetOrdinal("StandardizeMaintenanceWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharacters")))
					{
						result.HasSpecialCharacters = rdr.GetBoolean(rdr.GetOrdinal("HasSpecialCharacters"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharactersValue")))
					{
						result.HasSpecialCharactersValue = rdr.GetString(rdr.GetOrdinal("HasSpecialCharactersValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharactersWeightage")))
					{
						result.HasSpecialCharactersWeightage = rdr.GetDouble(rdr.GetOrdinal("HasSpecialCharactersWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueDomainPatternCount")))
					{
						result.UniqueDomainPatternCount = rdr.GetInt32(rdr.GetOrdinal("UniqueDomainPatternCount"));
					}
				
					// UniqueDomainPatternCountPert and UniqueDomainPatternCountWight are further
					// shortened column names that fill the Percentage and Weightage properties. As
					// with the others, renaming a property does not change which column is read.
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueDomainPatternCountPert")))
					{
						result.UniqueDomainPatternCountPercentage = rdr.GetDouble(rdr.GetOrdinal("UniqueDomainPatternCountPert"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueDomainPatternCountWight")))
					{
						result.UniqueDomainPatternCountWeightage = rdr.GetDouble(rdr.GetOrdinal("UniqueDomainPatternCountWight"));
					}
					
					// MedianValue has no percentage or weightage column, unlike
					// StandardDeviationValue right after it.
					if (!rdr.IsDBNull(rdr.GetOrdinal("MedianValue")))
					{
						result.MedianValue = rdr.GetDouble(rdr.GetOrdinal("MedianValue"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardDeviationValue")))
					{
						result.StandardDeviationValue = rdr.GetDouble(rdr.GetOrdinal("StandardDeviationValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardDeviationValuePerct")))
					{
						// The properties StandardDeviationvaluePercentage and
						// StandardDeviationvalueWeightage use a lower-case v and are filled from
						// the columns StandardDeviationValuePerct and StandardDeviationValueWight.
						result.StandardDeviationvaluePercentage = rdr.GetDouble(rdr.GetOrdinal("StandardDeviationValuePerct"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardDeviationValueWight")))
					{
						result.StandardDeviationvalueWeightage = rdr.GetDouble(rdr.GetOrdinal("StandardDeviationValueWight"));
					}
					
					// FilterComments, UserComments and InStreamProfile are plain strings with no
					// flag or weightage attached; a NULL leaves the property at its initial value.
					if (!rdr.IsDBNull(rdr.GetOrdinal("FilterComments")))
					{
						result.FilterComments = rdr.GetString(rdr.GetOrdinal("FilterComments"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UserComments")))
					{
						result.UserComments = rdr.GetString(rdr.GetOrdinal("UserComments"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("InStreamProfile")))
					{
						result.InStreamProfile = rdr.GetString(rdr.GetOrdinal("InStreamProfile"));
					}
					
					// The mapping ends with eight SourceData strings. Their column names match
					// their property names exactly, which is also true of the parameter names
					// Create and Update send for them.
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueCountSourceData")))
					{
						result.UniqueCountSourceData = rdr.GetString(rdr.GetOrdinal("UniqueCountSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("BlankCountSourceData")))
					{
						result.BlankCountSourceData = rdr.GetString(rdr.GetOrdinal("BlankCountSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DuplicateCountSourceData")))
					{
						result.DuplicateCountSourceData = rdr.GetString(rdr.GetOrdinal("DuplicateCountSourceData"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("TrimWhiteSpaceSourceData")))
					{
						result.TrimWhiteSpaceSourceData = rdr.GetString(rdr.GetOrdinal("TrimWhiteSpaceSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("NullCountSourceData")))
					{
						result.NullCountSourceData = rdr.GetString(rdr.GetOrdinal("NullCountSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ZeroCountSourceData")))
					{
						result.ZeroCountSourceData = rdr.GetString(rdr.GetOrdinal("ZeroCountSourceData"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("EmbeddedSpacesSourceData")))
					{
						result.EmbeddedSpacesSourceData = rdr.GetString(rdr.GetOrdinal("EmbeddedSpacesSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharSourceData")))
					{
						result.HasSpecialCharSourceData = rdr.GetString(rdr.GetOrdinal("HasSpecialCharSourceData"));
					}
				}
                // GetUserStat runs only when a row was found. It runs while this reader is still
                // open and before this method's connection is released, which is why it fetches
                // its own connection. Its return value is assigned back to result, but it is the
                // same object with statistics appended.
                if (result != null)
                {
                    result = GetUserStat(result);
                }

			}
			catch (Exception ex)
			{
				// Failures from both the mapping and GetUserStat land here; a failure from
				// GetUserStat has already been passed to OnError once by its own catch, so it is
				// reported twice.
				this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
				// Closes the reader whether the mapping finished or threw partway. The null check
				// covers an exception from ExecuteReader before the reader existed.
				if (rdr != null)
				{
					if (!rdr.IsClosed)
					{
						rdr.Close();
					}
					rdr = null;
				}
                // The connection goes to DestroyConnection only after GetUserStat has finished
                // with its own connection, so for a moment this method holds two.
                VelvimexConnectionPool.DestroyConnection(dbConn);                
			}
			
			// Returns null when no row matched; otherwise returns the filled object, with one
			// entry per user statistic appended when the statistics query found the row.
			return result;
		}
		
        /// <summary>
        /// Looks up a profile result by table ID and column name through
        /// velvimexGLstPFileRsltByTblIDColName. It maps the same columns as Read(int) but never
        /// calls GetUserStat, so UserStatResults is not filled. Only the first row is read, so when
        /// several results exist, the procedure's ordering decides which one is returned. It
        /// returns null when there is no row.
        /// </summary>
        public override IBrariTixesult Read(int tableID, string ColumnName)
		{
			
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = dbConn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGLstPFileRsltByTblIDColName";
            command.CommandTimeout = 0;
			IDbDataParameter param = null;			
			
			param = command.CreateParameter();
			param.ParameterName = "@TableID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = tableID;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@ColumnName";
			// DbType.String is a variable-length Unicode parameter, so the column name is sent
			// as-is without any bracket quoting.
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = ColumnName;
			command.Parameters.Add(param);

			IDataReader rdr = null;
            IBrariTixesult result = null;
			try
			{
				
				rdr = command.ExecuteReader();
				// The object is created only once a row exists, as in Read(int). A miss therefore
				// returns null, unlike GetLastProfileResultByColumnID, which returns an empty
				// object.
				if(rdr.Read())
				{
                    result = new BrariTixesult();
					// This mapping repeats the one in Read(int) field for field, and
					// GetLastProfileResultByColumnID repeats it again. A column added, renamed or
					// retyped in the procedures has to be changed in all three places. Reordering
					// columns needs no change, because every lookup is by name.
					if (!rdr.IsDBNull(rdr.GetOrdinal("profileResultID")))
					{
						result.ProfileResultID = rdr.GetInt32(rdr.GetOrdinal("profileResultID"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("jobID")))
					{
						result.JobID = rdr.GetInt32(rdr.GetOrdinal("JobID"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ColumnID")))
					{
						result.ColumnID = rdr.GetInt32(rdr.GetOrdinal("ColumnID"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("timeRun")))
					{
						result.TimeRun = rdr.GetDateTime(rdr.GetOrdinal("timeRun"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("maximumValue")))
					{
						result.MaximumValue = rdr.GetString(rdr.GetOrdinal("maximumValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("minimumValue")))
					{
						result.MinimumValue = rdr.GetString(rdr.GetOrdinal("minimumValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("AverageValue")))
					{
						// GetInt64 again requires a bigint column. A procedure returning a plain
						// int here would throw InvalidCastException even though the value would
						// fit.
						result.AverageValue = rdr.GetInt64(rdr.GetOrdinal("AverageValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("AverageValuePercentage")))
					{
						result.AverageValuePercentage = rdr.GetDouble(rdr.GetOrdinal("AverageValuePercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("AverageValueWeightage")))
					{
						result.AverageValueWeightage = rdr.GetDouble(rdr.GetOrdinal("AverageValueWeightage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MeanValue")))
					{
						result.MeanValue = rdr.GetDouble(rdr.GetOrdinal("MeanValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MeanValuePercentage")))
					{
						result.MeanValuePercentage = rdr.GetDouble(rdr.GetOrdinal("MeanValuePercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MeanValueWeightage")))
					{
						result.MeanValueWeightage = rdr.GetDouble(rdr.GetOrdinal("MeanValueWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("duplicateCount")))
					{
						result.DuplicateCount = rdr.GetInt32(rdr.GetOrdinal("duplicateCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DuplicateCountPercentage")))
					{
						result.DuplicateCountPercentage = rdr.GetDouble(rdr.GetOrdinal("DuplicateCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DuplicateCountWeightage")))
					{
						result.DuplicateCountWeightage = rdr.GetDouble(rdr.GetOrdinal("DuplicateCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("rowCnt")))
					{
						// The counts are read with GetInt32, so these columns must be int. A
						// bigint or decimal count column throws InvalidCastException here,
						// whatever size the stored number has.
						result.RowCnt = rdr.GetInt32(rdr.GetOrdinal("rowCnt"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RowCntPercentage")))
					{
						result.RowCountPercentage = rdr.GetDouble(rdr.GetOrdinal("RowCntPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RowCntWeightage")))
					{
						result.RowCountWeightage = rdr.GetDouble(rdr.GetOrdinal("RowCntWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("nullCount")))
					{
						result.NullCount = rdr.GetInt32(rdr.GetOrdinal("nullCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("NullCountPercentage")))
					{
						result.NullCountPercentage = rdr.GetDouble(rdr.GetOrdinal("NullCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("NullCountWeightage")))
					{
						result.NullCountWeightage = rdr.GetDouble(rdr.GetOrdinal("NullCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("blankCount")))
					{
						result.BlankCount = rdr.GetInt32(rdr.GetOrdinal("blankCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("BlankCountPercentage")))
					{
						result.BlankCountPercentage = rdr.GetDouble(rdr.GetOrdinal("BlankCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("BlankCountWeightage")))
					{
						result.BlankCountWeightage = rdr.GetDouble(rdr.GetOrdinal("BlankCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("zeroCount")))
					{
						result.ZeroCount = rdr.GetInt32(rdr.GetOrdinal("zeroCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ZeroCountPercentage")))
					{
						result.ZeroCountPercentage = rdr.GetDouble(rdr.GetOrdinal("ZeroCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ZeroCountWeightage")))
					{
						result.ZeroCountWeightage = rdr.GetDouble(rdr.GetOrdinal("ZeroCountWeightage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("trimWhiteSpace")))
					{
						// GetBoolean needs a bit column. An integer 0 or 1 is not converted, so
						// the flag columns must keep their bit type in every procedure this class
						// reads from.
						result.TrimWhiteSpace = rdr.GetBoolean(rdr.GetOrdinal("trimWhiteSpace"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("TrimWhiteSpaceValue")))
					{
						result.TrimwhiteSpaceValue = rdr.GetString(rdr.GetOrdinal("TrimWhiteSpaceValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("TrimWhiteSpaceWeightage")))
					{
						result.TrimwhiteSpaceWeightage = rdr.GetDouble(rdr.GetOrdinal("TrimWhiteSpaceWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("domainCount")))
					{
						result.DomainCount = rdr.GetInt32(rdr.GetOrdinal("domainCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DomainCountPercentage")))
					{
						result.DomainCountPercentage = rdr.GetDouble(rdr.GetOrdinal("DomainCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DomainCountWeightage")))
					{
						result.DomainCountWeightage = rdr.GetDouble(rdr.GetOrdinal("DomainCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("maxBytesUsed")))
					{
						result.MaxBytesUsed = rdr.GetInt32(rdr.GetOrdinal("maxBytesUsed"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MaxBytesUsedPercentage")))
					{
						result.MaxBytesUsedPercentage = rdr.GetDouble(rdr.GetOrdinal("MaxBytesUsedPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MaxBytesUsedWeightage")))
					{
						result.MaxBytesUsedWeightage = rdr.GetDouble(rdr.GetOrdinal("MaxBytesUsedWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("uniqueCount")))
					{
						result.UniqueCount = rdr.GetInt32(rdr.GetOrdinal("uniqueCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueCountPercentage")))
					{
						result.UniqueCountPercentage = rdr.GetDouble(rdr.GetOrdinal("UniqueCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueCountWeightage")))
					{
						result.UniqueCountWeightage = rdr.GetDouble(rdr.GetOrdinal("UniqueCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("databaseName")))
					{
						result.DatabaseName = rdr.GetString(rdr.GetOrdinal("databaseName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("schemaName")))
					{
						result.SchemaName = rdr.GetString(rdr.GetOrdinal("schemaName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("tableName")))
					{
						result.TableName = rdr.GetString(rdr.GetOrdinal("tableName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("columnName")))
					{
						result.ColumnName = rdr.GetString(rdr.GetOrdinal("columnName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("modeValue")))
					{
						result.ModeValue = rdr.GetString(rdr.GetOrdinal("modeValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("modeCount")))
					{
						result.ModeCount = rdr.GetInt32(rdr.GetOrdinal("modeCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ModeCountPercentage")))
					{
						result.ModeCountPercentage = rdr.GetDouble(rdr.GetOrdinal("ModeCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ModeCountWeightage")))
					{
						result.ModeCountWeightage = rdr.GetDouble(rdr.GetOrdinal("ModeCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("percentUnique")))
					{
						result.PercentUnique = rdr.GetDouble(rdr.GetOrdinal("percentUnique"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("PercentUniquePercentage")))
					{
						result.PercentUniquePercentage = rdr.GetDouble(rdr.GetOrdinal("PercentUniquePercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("PercentUniqueWeightage")))
					{
						result.PercentUniqueWeightage = rdr.GetDouble(rdr.GetOrdinal("PercentUniqueWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("exceedsThreshold")))
					{
						result.ExceedsThreshold = rdr.GetBoolean(rdr.GetOrdinal("exceedsThreshold"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ExceedsThresholdValue")))
					{
						result.ExceedsThresholdValue = rdr.GetString(rdr.GetOrdinal("ExceedsThresholdValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ExceedsThresholdWeightage")))
					{
						result.ExceedsThresholdWeightage = rdr.GetDouble(rdr.GetOrdinal("ExceedsThresholdWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("embeddedSpaces")))
					{
						result.EmbeddedSpaces = rdr.GetBoolean(rdr.GetOrdinal("embeddedSpaces"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("EmbeddedSpacesValue")))
					{
						result.EmbeddedSpacesValue = rdr.GetString(rdr.GetOrdinal("EmbeddedSpacesValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("EmbeddedSpacesWeightage")))
					{
						result.EmbeddedSpacesWeightage = rdr.GetDouble(rdr.GetOrdinal("EmbeddedSpacesWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("recommendStandardization")))
					{
						result.RecommendStandardization = rdr.GetBoolean(rdr.GetOrdinal("recommendStandardization"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RecommendStandardizationVal")))
					{
						result.RecommendStandardizationValue = rdr.GetString(rdr.GetOrdinal("RecommendStandardizationVal"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RecommendStandardizationWight")))
					{
						result.RecommendStandardizationWeightage = rdr.GetDouble(rdr.GetOrdinal("RecommendStandardizationWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("standardizeMaintenance")))
					{
						result.StandardizeMaintenance = rdr.GetBoolean(rdr.GetOrdinal("standardizeMaintenance"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardizeMaintenanceVal")))
					{
						result.StandardizeMaintenanceValue = rdr.GetString(rdr.GetOrdinal("StandardizeMaintenanceVal"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardizeMaintenanceWight")))
					{
						result.StandardizeMaintenanceWeightage = rdr.GetDouble(rdr.GetOrdinal("StandardizeMaintenanceWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharacters")))
					{
						result.HasSpecialCharacters = rdr.GetBoolean(rdr.GetOrdinal("HasSpecialCharacters"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharactersValue")))
					{
						result.HasSpecialCharactersValue = rdr.GetString(rdr.GetOrdinal("HasSpecialCharactersValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharactersWeightage")))
					{
						result.HasSpecialCharactersWeightage = rdr.GetDouble(rdr.GetOrdinal("HasSpecialCharactersWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueDomainPatternCount")))
					{
						result.UniqueDomainPatternCount = rdr.GetInt32(rdr.GetOrdinal("UniqueDomainPatternCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueDomainPatternCountPert")))
					{
						result.UniqueDomainPatternCountPercentage = rdr.GetDouble(rdr.GetOrdinal("UniqueDomainPatternCountPert"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueDomainPatternCountWight")))
					{
						result.UniqueDomainPatternCountWeightage = rdr.GetDouble(rdr.GetOrdinal("UniqueDomainPatternCountWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("MedianValue")))
					{
						result.MedianValue = rdr.GetDouble(rdr.GetOrdinal("MedianValue"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardDeviationValue")))
					{
						result.StandardDeviationValue = rdr.GetDouble(rdr.GetOrdinal("StandardDeviationValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardDeviationValuePerct")))
					{
						result.StandardDeviationvaluePercentage = rdr.GetDouble(rdr.GetOrdinal("StandardDeviationValuePerct"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardDeviationValueWight")))
					{
						result.StandardDeviationvalueWeightage = rdr.GetDouble(rdr.GetOrdinal("StandardDeviationValueWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("FilterComments")))
					{
						result.FilterComments = rdr.GetString(rdr.GetOrdinal("FilterComments"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UserComments")))
					{
						result.UserComments = rdr.GetString(rdr.GetOrdinal("UserComments"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("InStreamProfile")))
					{
						result.InStreamProfile = rdr.GetString(rdr.GetOrdinal("InStreamProfile"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueCountSourceData")))
					{
						result.UniqueCountSourceData = rdr.GetString(rdr.GetOrdinal("UniqueCountSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("BlankCountSourceData")))
					{
						result.BlankCountSourceData = rdr.GetString(rdr.GetOrdinal("BlankCountSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DuplicateCountSourceData")))
					{
						result.DuplicateCountSourceData = rdr.GetString(rdr.GetOrdinal("DuplicateCountSourceData"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("TrimWhiteSpaceSourceData")))
					{
						result.TrimWhiteSpaceSourceData = rdr.GetString(rdr.GetOrdinal("TrimWhiteSpaceSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("NullCountSourceData")))
					{
						result.NullCountSourceData = rdr.GetString(rdr.GetOrdinal("NullCountSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ZeroCountSourceData")))
					{
						result.ZeroCountSourceData = rdr.GetString(rdr.GetOrdinal("ZeroCountSourceData"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("EmbeddedSpacesSourceData")))
					{
						result.EmbeddedSpacesSourceData = rdr.GetString(rdr.GetOrdinal("EmbeddedSpacesSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharSourceData")))
					{
						result.HasSpecialCharSourceData = rdr.GetString(rdr.GetOrdinal("HasSpecialCharSourceData"));
					}
				}

			}
			catch (Exception ex)
			{
				this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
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
                VelvimexConnectionPool.DestroyConnection(dbConn);
			}
			
            // Returns null or the filled object; in both cases the reader is closed and the
            // connection is released by the finally block above.
            return result;
		}
                
        /// <summary>
        /// Inserts a new profile result through velvimexIPFileRslt, copies the ID that the
        /// procedure returns into profileResult.ProfileResultID, then writes the user statistic
        /// columns with UpdateResultWithUserStats. The fixed fields go in as one typed input
        /// parameter per property. The caller's object is changed in place and also returned.
        /// </summary>
        public override IBrariTixesult Create(IBrariTixesult profileResult)
		{		
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = dbConn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexIPFileRslt";
            command.CommandTimeout = 0;
			IDbDataParameter param = null;			
			
			// ProfileResultID is not sent, because the procedure produces the new row's ID and
			// returns it through ExecuteScalar below.
			param = command.CreateParameter();
			param.ParameterName = "@JobID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.JobID;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@ColumnID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ColumnID;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@TimeRun";
			// TimeRun is sent as DbType.DateTime to match the date or time column that the readers
			// fetch with GetDateTime.
			param.DbType = DbType.DateTime;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TimeRun;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MaximumValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MaximumValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MinimumValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MinimumValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@AverageValue";
			// Sent as Int64 to match the bigint column that the readers fetch with GetInt64.
			param.DbType = DbType.Int64;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.AverageValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MeanValue";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MeanValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DuplicateCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DuplicateCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			// @RowCnt is filled from RowCnt, but the percentage and weightage parameters further
			// down are filled from RowCountPercentage and RowCountWeightage.
			param.ParameterName = "@RowCnt";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RowCnt;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@NullCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.NullCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@BlankCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.BlankCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ZeroCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ZeroCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			// @trimWhiteSpace is the only parameter here whose name starts with a lower-case
			// letter; it carries the Boolean flag, and the string value and weightage follow later
			// as @TrimWhiteSpaceValue and @TrimWhiteSpaceWeightage.
			param.ParameterName = "@trimWhiteSpace";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TrimWhiteSpace;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DomainCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DomainCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MaxBytesUsed";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MaxBytesUsed;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DatabaseName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DatabaseName;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@SchemaName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.SchemaName;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@TableName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TableName;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ColumnName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ColumnName;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ModeValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ModeValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ModeCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ModeCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@PercentUnique";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.PercentUnique;
			command.Parameters.Add(param);
							
			param = command.CreateParameter();
			param.ParameterName = "@ExceedsThreshold";
			// The flags are sent as DbType.Boolean, matching the bit columns that the readers
			// fetch with GetBoolean.
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ExceedsThreshold;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@EmbeddedSpaces";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.EmbeddedSpaces;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@RecommendStandardization";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RecommendStandardization;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@StandardizeMaintenance";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardizeMaintenance;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueDomainPatternCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueDomainPatternCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@HasSpecialCharacters";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.HasSpecialCharacters;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MedianValue";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MedianValue;
			command.Parameters.Add(param);
						
			param = command.CreateParameter();
			param.ParameterName = "@StandardDeviationValue";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardDeviationValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@FilterComments";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.FilterComments;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UserComments";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UserComments;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@InStreamProfile";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.InStreamProfile;
			command.Parameters.Add(param);
				

			// The second group sends each measure's percentage and weightage, plus the string
			// values of the flag checks, in the same grouping the readers use. Each parameter name
			// must match the procedure's declaration, which is why some differ from the property
			// they take.
			param = command.CreateParameter();
			param.ParameterName = "@AverageValuePercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.AverageValuePercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@AverageValueWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.AverageValueWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MeanValuePercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MeanValuePercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MeanValueWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MeanValueWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DuplicateCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DuplicateCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DuplicateCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DuplicateCountWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@RowCntPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RowCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@RowCntWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RowCountWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@NullCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.NullCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@NullCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.NullCountWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@BlankCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.BlankCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@BlankCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.BlankCountWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ZeroCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ZeroCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ZeroCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ZeroCountWeightage;
			command.Parameters.Add(param);
				

			// The trim-white-space pair is sent as a string value and a weightage, not as a
			// percentage, matching the columns that the readers fetch for it.
			param = command.CreateParameter();
			param.ParameterName = "@TrimWhiteSpaceValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TrimwhiteSpaceValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@TrimWhiteSpaceWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TrimwhiteSpaceWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DomainCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DomainCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DomainCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DomainCountWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@MaxBytesUsedPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MaxBytesUsedPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MaxBytesUsedWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MaxBytesUsedWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueCountWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@ModeCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ModeCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ModeCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ModeCountWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@PercentUniquePercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.PercentUniquePercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@PercentUniqueWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.PercentUniqueWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@ExceedsThresholdValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ExceedsThresholdValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ExceedsThresholdWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ExceedsThresholdWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@EmbeddedSpacesValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.EmbeddedSpacesValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@EmbeddedSpacesWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.EmbeddedSpacesWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			// @RecommendStandardizationVal, @RecommendStandardizationWight and the similar
			// shortened names below must keep the procedure's spelling; the property names on the
			// right are longer.
			param.ParameterName = "@RecommendStandardizationVal";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RecommendStandardizationValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@RecommendStandardizationWight";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RecommendStandardizationWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@StandardizeMaintenanceVal";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardizeMaintenanceValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@StandardizeMaintenanceWight";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardizeMaintenanceWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@UniqueDomainPatternCountPert";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueDomainPatternCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueDomainPatternCountWight";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueDomainPatternCountWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@HasSpecialCharactersValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.HasSpecialCharactersValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@HasSpecialCharactersWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.HasSpecialCharactersWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@StandardDeviationValuePerct";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardDeviationvaluePercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@StandardDeviationValueWight";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardDeviationvalueWeightage;
			command.Parameters.Add(param);

            // The SourceData strings are sent last. Their parameter names match the reader column
            // names exactly, so this block maps one to one.
            param = command.CreateParameter();
            param.ParameterName = "@UniqueCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.UniqueCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@BlankCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.BlankCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@DuplicateCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.DuplicateCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@TrimWhiteSpaceSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.TrimWhiteSpaceSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@NullCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.NullCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@ZeroCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.ZeroCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@EmbeddedSpacesSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.EmbeddedSpacesSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@HasSpecialCharSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.HasSpecialCharSourceData;
            command.Parameters.Add(param);
			// Everything above only builds the command; this try is the first point where the
			// database is touched.
			try
			{
                // ExecuteScalar returns the first column of the first row. The cast unboxes it, so
                // it must be a boxed int: a null, DBNull.Value or any other numeric type, such as
                // decimal, makes the cast throw, and the exception is then reported and rethrown
                // below.
                int ProfileResultId = (int)command.ExecuteScalar();
				// The new ID is written into the caller's object before the user statistics are
				// saved, because UpdateResultWithUserStats finds the row by this ID.
				profileResult.ProfileResultID = ProfileResultId;
                #region adding the userstats                
                // This runs after the insert on a separately acquired connection, and this method
                // opens no transaction around the two steps. If it fails, the inserted row
                // remains, the exception is reported and rethrown, and the caller's object already
                // carries the new ID.
                UpdateResultWithUserStats(profileResult);
                #endregion
			}
			catch (Exception ex)
			{
				this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
                // Releases the connection used for the insert; the user statistic update has
                // already released its own.
                VelvimexConnectionPool.DestroyConnection(dbConn);
			}
			
			
			// The same object that came in, now carrying the new ProfileResultID; its
			// UserStatResults list is left as it was.
			return profileResult;
			
		}
		
		/// <summary>
		/// Overwrites the stored fields of the row identified by profileResult.ProfileResultID
		/// through velvimexUPFileRslt. It sends the same parameters in the same order as Create,
		/// plus that ID first, then rewrites the user statistic columns. Nothing in this method
		/// checks that a row was affected, so an unknown ID leaves the database unchanged without
		/// an error from here.
		/// </summary>
		public override IBrariTixesult Update(IBrariTixesult profileResult)
		{
			
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = dbConn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexUPFileRslt";
            command.CommandTimeout = 0;
			IDbDataParameter param = null;			
			
			param = command.CreateParameter();
			param.ParameterName = "@ProfileResultID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			// The key comes from the object itself, so it must hold the ID of an existing row,
			// such as one set by Create or loaded by one of the readers.
			param.Value = profileResult.ProfileResultID;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@JobID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.JobID;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@ColumnID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ColumnID;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@TimeRun";
			param.DbType = DbType.DateTime;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TimeRun;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MaximumValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MaximumValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MinimumValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MinimumValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@AverageValue";
			// Int64 again, matching the bigint AverageValue column.
			param.DbType = DbType.Int64;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.AverageValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MeanValue";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MeanValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DuplicateCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DuplicateCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@RowCnt";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RowCnt;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@NullCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.NullCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@BlankCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.BlankCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ZeroCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ZeroCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@trimWhiteSpace";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TrimWhiteSpace;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DomainCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DomainCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MaxBytesUsed";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MaxBytesUsed;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DatabaseName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DatabaseName;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@SchemaName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.SchemaName;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@TableName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TableName;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ColumnName";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ColumnName;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ModeValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ModeValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ModeCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ModeCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@PercentUnique";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.PercentUnique;
			command.Parameters.Add(param);
							
			param = command.CreateParameter();
			param.ParameterName = "@ExceedsThreshold";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ExceedsThreshold;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@EmbeddedSpaces";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.EmbeddedSpaces;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@RecommendStandardization";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RecommendStandardization;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@StandardizeMaintenance";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardizeMaintenance;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueDomainPatternCount";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueDomainPatternCount;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@HasSpecialCharacters";
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.HasSpecialCharacters;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MedianValue";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MedianValue;
			command.Parameters.Add(param);
						
			param = command.CreateParameter();
			param.ParameterName = "@StandardDeviationValue";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardDeviationValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@FilterComments";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.FilterComments;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UserComments";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UserComments;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@InStreamProfile";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.InStreamProfile;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@AverageValuePercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.AverageValuePercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@AverageValueWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.AverageValueWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MeanValuePercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MeanValuePercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MeanValueWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MeanValueWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DuplicateCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DuplicateCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DuplicateCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DuplicateCountWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@RowCntPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RowCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@RowCntWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RowCountWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@NullCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.NullCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@NullCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.NullCountWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@BlankCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.BlankCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@BlankCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.BlankCountWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ZeroCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ZeroCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ZeroCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ZeroCountWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@TrimWhiteSpaceValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TrimwhiteSpaceValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@TrimWhiteSpaceWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.TrimwhiteSpaceWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DomainCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DomainCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@DomainCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.DomainCountWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@MaxBytesUsedPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MaxBytesUsedPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@MaxBytesUsedWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.MaxBytesUsedWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueCountWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@ModeCountPercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ModeCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ModeCountWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ModeCountWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@PercentUniquePercentage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.PercentUniquePercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@PercentUniqueWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.PercentUniqueWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@ExceedsThresholdValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ExceedsThresholdValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@ExceedsThresholdWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.ExceedsThresholdWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@EmbeddedSpacesValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.EmbeddedSpacesValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@EmbeddedSpacesWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.EmbeddedSpacesWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@RecommendStandardizationVal";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RecommendStandardizationValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@RecommendStandardizationWight";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.RecommendStandardizationWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@StandardizeMaintenanceVal";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardizeMaintenanceValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@StandardizeMaintenanceWight";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardizeMaintenanceWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@UniqueDomainPatternCountPert";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueDomainPatternCountPercentage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@UniqueDomainPatternCountWight";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.UniqueDomainPatternCountWeightage;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@HasSpecialCharactersValue";
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.HasSpecialCharactersValue;
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@HasSpecialCharactersWeightage";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.HasSpecialCharactersWeightage;
			command.Parameters.Add(param);
				

			param = command.CreateParameter();
			param.ParameterName = "@StandardDeviationValuePerct";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardDeviationvaluePercentage;
			// Like the property reads in the readers, the lower-case v in
			// StandardDeviationvaluePercentage and StandardDeviationvalueWeightage has to be kept
			// when these lines are edited.
			command.Parameters.Add(param);
				
			param = command.CreateParameter();
			param.ParameterName = "@StandardDeviationValueWight";
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResult.StandardDeviationvalueWeightage;
			command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@UniqueCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.UniqueCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@BlankCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.BlankCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@DuplicateCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.DuplicateCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@TrimWhiteSpaceSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.TrimWhiteSpaceSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@NullCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.NullCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@ZeroCountSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.ZeroCountSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@EmbeddedSpacesSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.EmbeddedSpacesSourceData;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@HasSpecialCharSourceData";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = profileResult.HasSpecialCharSourceData;
            command.Parameters.Add(param);
			// As in Create, the command is fully built before the try, so a failure while building
			// it bypasses OnError and the connection release in the finally block.
			try
			{
				// The affected-row count is discarded; see the method comment for what that means
				// for an unknown ID.
				command.ExecuteNonQuery();
                #region adding the userstats
                // With an empty UserStatResults this writes nothing, so statistic values stored
                // earlier stay in place rather than being cleared.
                UpdateResultWithUserStats(profileResult);
                #endregion
			}
			catch (Exception ex)
			{
				// An exception from the user statistic update reaches here after it has already
				// been reported once inside UpdateResultWithUserStats.
				this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
                VelvimexConnectionPool.DestroyConnection(dbConn);
			}
			
			
			// Returns the caller's object unchanged; no field is reloaded from the database after
			// the update.
			return profileResult;
			
		}
		
		/// <summary>
		/// Removes the profile result with the given ID through velvimexDPFileRslt. The
		/// affected-row count is ignored, so deleting an ID that does not exist is not reported as
		/// an error by this method.
		/// </summary>
		public override void Delete(int profileResultID)
		{
			
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = dbConn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexDPFileRslt";
            command.CommandTimeout = 0;
			IDbDataParameter param = null;			
			
			param = command.CreateParameter();
			param.ParameterName = "@ProfileResultID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = profileResultID;
			// The ID is the only input, sent as a typed Int32 parameter like the key in Read(int)
			// and Update.
			command.Parameters.Add(param);
			
			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
                // Released in finally, so the connection is passed to DestroyConnection whether or
                // not the procedure call succeeded.
                VelvimexConnectionPool.DestroyConnection(dbConn);
			}
		}
		
		/// <summary>
		/// Fetches the first row that velvimexGLstPFileRsltByColID returns for a column ID, then
		/// loads that result's user statistics. Unlike both Read overloads, it never returns null.
		/// The object is created before the row is read, so when there is no row the caller gets a
		/// BrariTixesult with initial field values, and GetUserStat still runs against that
		/// object's initial ProfileResultID.
		/// </summary>
		public override IBrariTixesult GetLastProfileResultByColumnID(int ColumnID)
		{
			
			IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = dbConn.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGLstPFileRsltByColID";
            command.CommandTimeout = 0;
			IDbDataParameter param = null;		
			param = command.CreateParameter();
			param.ParameterName = "@ColumnID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = ColumnID;
			command.Parameters.Add(param);

            IBrariTixesult result = null;
            IDataReader rdr = null;
            try
			{
				
				rdr = command.ExecuteReader();
                // Created before Read so that the later GetUserStat call always has an object to
                // work on; a missing row therefore shows up as initial values, not as null.
                result = new BrariTixesult();
                if (rdr.Read ())
				{				
					// Same mapping as the two Read methods. Because the object already exists, a
					// failed typed read partway through leaves it partly filled, but the exception
					// propagates and the object is not returned.
					if (!rdr.IsDBNull(rdr.GetOrdinal("profileResultID")))
					{
						result.ProfileResultID = rdr.GetInt32(rdr.GetOrdinal("profileResultID"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("JobID")))
					{
						result.JobID = rdr.GetInt32(rdr.GetOrdinal("JobID"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ColumnID")))
					{
						result.ColumnID = rdr.GetInt32(rdr.GetOrdinal("ColumnID"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("timeRun")))
					{
						result.TimeRun = rdr.GetDateTime(rdr.GetOrdinal("timeRun"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("maximumValue")))
					{
						result.MaximumValue = rdr.GetString(rdr.GetOrdinal("maximumValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("minimumValue")))
					{
						result.MinimumValue = rdr.GetString(rdr.GetOrdinal("minimumValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("AverageValue")))
					{
						result.AverageValue = rdr.GetInt64(rdr.GetOrdinal("AverageValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("AverageValuePercentage")))
					{
						result.AverageValuePercentage = rdr.GetDouble(rdr.GetOrdinal("AverageValuePercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("AverageValueWeightage")))
					{
						result.AverageValueWeightage = rdr.GetDouble(rdr.GetOrdinal("AverageValueWeightage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MeanValue")))
					{
						result.MeanValue = rdr.GetDouble(rdr.GetOrdinal("MeanValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MeanValuePercentage")))
					{
						result.MeanValuePercentage = rdr.GetDouble(rdr.GetOrdinal("MeanValuePercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MeanValueWeightage")))
					{
						result.MeanValueWeightage = rdr.GetDouble(rdr.GetOrdinal("MeanValueWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("duplicateCount")))
					{
						result.DuplicateCount = rdr.GetInt32(rdr.GetOrdinal("duplicateCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DuplicateCountPercentage")))
					{
						result.DuplicateCountPercentage = rdr.GetDouble(rdr.GetOrdinal("DuplicateCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DuplicateCountWeightage")))
					{
						result.DuplicateCountWeightage = rdr.GetDouble(rdr.GetOrdinal("DuplicateCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("rowCnt")))
					{
						result.RowCnt = rdr.GetInt32(rdr.GetOrdinal("rowCnt"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RowCntPercentage")))
					{
						result.RowCountPercentage = rdr.GetDouble(rdr.GetOrdinal("RowCntPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RowCntWeightage")))
					{
						result.RowCountWeightage = rdr.GetDouble(rdr.GetOrdinal("RowCntWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("nullCount")))
					{
						result.NullCount = rdr.GetInt32(rdr.GetOrdinal("nullCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("NullCountPercentage")))
					{
						result.NullCountPercentage = rdr.GetDouble(rdr.GetOrdinal("NullCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("NullCountWeightage")))
					{
						result.NullCountWeightage = rdr.GetDouble(rdr.GetOrdinal("NullCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("blankCount")))
					{
						result.BlankCount = rdr.GetInt32(rdr.GetOrdinal("blankCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("BlankCountPercentage")))
					{
						result.BlankCountPercentage = rdr.GetDouble(rdr.GetOrdinal("BlankCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("BlankCountWeightage")))
					{
						result.BlankCountWeightage = rdr.GetDouble(rdr.GetOrdinal("BlankCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("zeroCount")))
					{
						result.ZeroCount = rdr.GetInt32(rdr.GetOrdinal("zeroCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ZeroCountPercentage")))
					{
						result.ZeroCountPercentage = rdr.GetDouble(rdr.GetOrdinal("ZeroCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ZeroCountWeightage")))
					{
						result.ZeroCountWeightage = rdr.GetDouble(rdr.GetOrdinal("ZeroCountWeightage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("trimWhiteSpace")))
					{
						result.TrimWhiteSpace = rdr.GetBoolean(rdr.GetOrdinal("trimWhiteSpace"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("TrimWhiteSpaceValue")))
					{
						result.TrimwhiteSpaceValue = rdr.GetString(rdr.GetOrdinal("TrimWhiteSpaceValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("TrimWhiteSpaceWeightage")))
					{
						result.TrimwhiteSpaceWeightage = rdr.GetDouble(rdr.GetOrdinal("TrimWhiteSpaceWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("domainCount")))
					{
						result.DomainCount = rdr.GetInt32(rdr.GetOrdinal("domainCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DomainCountPercentage")))
					{
						result.DomainCountPercentage = rdr.GetDouble(rdr.GetOrdinal("DomainCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DomainCountWeightage")))
					{
						result.DomainCountWeightage = rdr.GetDouble(rdr.GetOrdinal("DomainCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("maxBytesUsed")))
					{
						result.MaxBytesUsed = rdr.GetInt32(rdr.GetOrdinal("maxBytesUsed"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MaxBytesUsedPercentage")))
					{
						result.MaxBytesUsedPercentage = rdr.GetDouble(rdr.GetOrdinal("MaxBytesUsedPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("MaxBytesUsedWeightage")))
					{
						result.MaxBytesUsedWeightage = rdr.GetDouble(rdr.GetOrdinal("MaxBytesUsedWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("uniqueCount")))
					{
						result.UniqueCount = rdr.GetInt32(rdr.GetOrdinal("uniqueCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueCountPercentage")))
					{
						result.UniqueCountPercentage = rdr.GetDouble(rdr.GetOrdinal("UniqueCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueCountWeightage")))
					{
						result.UniqueCountWeightage = rdr.GetDouble(rdr.GetOrdinal("UniqueCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("databaseName")))
					{
						result.DatabaseName = rdr.GetString(rdr.GetOrdinal("databaseName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("schemaName")))
					{
						result.SchemaName = rdr.GetString(rdr.GetOrdinal("schemaName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("tableName")))
					{
						result.TableName = rdr.GetString(rdr.GetOrdinal("tableName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("columnName")))
					{
						result.ColumnName = rdr.GetString(rdr.GetOrdinal("columnName"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("modeValue")))
					{
						result.ModeValue = rdr.GetString(rdr.GetOrdinal("modeValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("modeCount")))
					{
						result.ModeCount = rdr.GetInt32(rdr.GetOrdinal("modeCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ModeCountPercentage")))
					{
						result.ModeCountPercentage = rdr.GetDouble(rdr.GetOrdinal("ModeCountPercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ModeCountWeightage")))
					{
						result.ModeCountWeightage = rdr.GetDouble(rdr.GetOrdinal("ModeCountWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("percentUnique")))
					{
						result.PercentUnique = rdr.GetDouble(rdr.GetOrdinal("percentUnique"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("PercentUniquePercentage")))
					{
						result.PercentUniquePercentage = rdr.GetDouble(rdr.GetOrdinal("PercentUniquePercentage"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("PercentUniqueWeightage")))
					{
						result.PercentUniqueWeightage = rdr.GetDouble(rdr.GetOrdinal("PercentUniqueWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("exceedsThreshold")))
					{
						// The flag and its Value and Weightage columns are read independently, so
						// a NULL flag with a non-NULL value, or the reverse, is passed through
						// exactly as stored.
						result.ExceedsThreshold = rdr.GetBoolean(rdr.GetOrdinal("exceedsThreshold"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ExceedsThresholdValue")))
					{
						result.ExceedsThresholdValue = rdr.GetString(rdr.GetOrdinal("ExceedsThresholdValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ExceedsThresholdWeightage")))
					{
						result.ExceedsThresholdWeightage = rdr.GetDouble(rdr.GetOrdinal("ExceedsThresholdWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("embeddedSpaces")))
					{
						result.EmbeddedSpaces = rdr.GetBoolean(rdr.GetOrdinal("embeddedSpaces"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("EmbeddedSpacesValue")))
					{
						result.EmbeddedSpacesValue = rdr.GetString(rdr.GetOrdinal("EmbeddedSpacesValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("EmbeddedSpacesWeightage")))
					{
						result.EmbeddedSpacesWeightage = rdr.GetDouble(rdr.GetOrdinal("EmbeddedSpacesWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("recommendStandardization")))
					{
						result.RecommendStandardization = rdr.GetBoolean(rdr.GetOrdinal("recommendStandardization"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RecommendStandardizationVal")))
					{
						result.RecommendStandardizationValue = rdr.GetString(rdr.GetOrdinal("RecommendStandardizationVal"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("RecommendStandardizationWight")))
					{
						result.RecommendStandardizationWeightage = rdr.GetDouble(rdr.GetOrdinal("RecommendStandardizationWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("standardizeMaintenance")))
					{
						result.StandardizeMaintenance = rdr.GetBoolean(rdr.GetOrdinal("standardizeMaintenance"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardizeMaintenanceVal")))
					{
						result.StandardizeMaintenanceValue = rdr.GetString(rdr.GetOrdinal("StandardizeMaintenanceVal"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardizeMaintenanceWight")))
					{
						result.StandardizeMaintenanceWeightage = rdr.GetDouble(rdr.GetOrdinal("StandardizeMaintenanceWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharacters")))
					{
						result.HasSpecialCharacters = rdr.GetBoolean(rdr.GetOrdinal("HasSpecialCharacters"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharactersValue")))
					{
						result.HasSpecialCharactersValue = rdr.GetString(rdr.GetOrdinal("HasSpecialCharactersValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharactersWeightage")))
					{
						result.HasSpecialCharactersWeightage = rdr.GetDouble(rdr.GetOrdinal("HasSpecialCharactersWeightage"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueDomainPatternCount")))
					{
						result.UniqueDomainPatternCount = rdr.GetInt32(rdr.GetOrdinal("UniqueDomainPatternCount"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueDomainPatternCountPert")))
					{
						result.UniqueDomainPatternCountPercentage = rdr.GetDouble(rdr.GetOrdinal("UniqueDomainPatternCountPert"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueDomainPatternCountWight")))
					{
						result.UniqueDomainPatternCountWeightage = rdr.GetDouble(rdr.GetOrdinal("UniqueDomainPatternCountWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("MedianValue")))
					{
						result.MedianValue = rdr.GetDouble(rdr.GetOrdinal("MedianValue"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardDeviationValue")))
					{
						result.StandardDeviationValue = rdr.GetDouble(rdr.GetOrdinal("StandardDeviationValue"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardDeviationValuePerct")))
					{
						result.StandardDeviationvaluePercentage = rdr.GetDouble(rdr.GetOrdinal("StandardDeviationValuePerct"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("StandardDeviationValueWight")))
					{
						result.StandardDeviationvalueWeightage = rdr.GetDouble(rdr.GetOrdinal("StandardDeviationValueWight"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("FilterComments")))
					{
						result.FilterComments = rdr.GetString(rdr.GetOrdinal("FilterComments"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("UserComments")))
					{
						result.UserComments = rdr.GetString(rdr.GetOrdinal("UserComments"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("InStreamProfile")))
					{
						result.InStreamProfile = rdr.GetString(rdr.GetOrdinal("InStreamProfile"));
					}
					
					// These SourceData reads end the row. Nothing after the row is read checks
					// whether the procedure returned more than one row, so any further rows are
					// ignored.
					if (!rdr.IsDBNull(rdr.GetOrdinal("UniqueCountSourceData")))
					{
						result.UniqueCountSourceData = rdr.GetString(rdr.GetOrdinal("UniqueCountSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("BlankCountSourceData")))
					{
						result.BlankCountSourceData = rdr.GetString(rdr.GetOrdinal("BlankCountSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("DuplicateCountSourceData")))
					{
						result.DuplicateCountSourceData = rdr.GetString(rdr.GetOrdinal("DuplicateCountSourceData"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("TrimWhiteSpaceSourceData")))
					{
						result.TrimWhiteSpaceSourceData = rdr.GetString(rdr.GetOrdinal("TrimWhiteSpaceSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("NullCountSourceData")))
					{
						result.NullCountSourceData = rdr.GetString(rdr.GetOrdinal("NullCountSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("ZeroCountSourceData")))
					{
						result.ZeroCountSourceData = rdr.GetString(rdr.GetOrdinal("ZeroCountSourceData"));
					}
					
					if (!rdr.IsDBNull(rdr.GetOrdinal("EmbeddedSpacesSourceData")))
					{
						result.EmbeddedSpacesSourceData = rdr.GetString(rdr.GetOrdinal("EmbeddedSpacesSourceData"));
					}
				
					if (!rdr.IsDBNull(rdr.GetOrdinal("HasSpecialCharSourceData")))
					{
						result.HasSpecialCharSourceData = rdr.GetString(rdr.GetOrdinal("HasSpecialCharSourceData"));
					}
				}				
			}
			catch (Exception ex)
			{
				this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
				// The reader is closed here, before GetUserStat runs, so this method never has two
				// readers open at once.
				if (rdr != null)
				{
					if (!rdr.IsClosed)
					{
						rdr.Close();
					}
					rdr = null;
				}
                // The connection is released before the user statistics are loaded, unlike
                // Read(int), which holds its connection through the GetUserStat call.
                VelvimexConnectionPool.DestroyConnection(dbConn);
			}
			// Runs outside the try, so an exception from GetUserStat is reported only once, by
			// GetUserStat itself. When no row was found, it queries with the new object's initial
			// ProfileResultID and adds whatever that query returns.
			result = GetUserStat(result);
			// The same object created at the start of the try, with mapped fields and any appended
			// user statistics; never null once ExecuteReader has succeeded.
			return result;
			
		}
	}
		
}
