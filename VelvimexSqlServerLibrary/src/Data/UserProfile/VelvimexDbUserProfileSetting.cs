/*
 * Wraps the stored procedures for user profile settings: insert, delete, fetch all, fetch by
 * profile ID, fetch by setting ID, and update. Each method takes its own connection from
 * VelvimexConnectionPool.RepositoryConnection, builds a stored-procedure command with named input
 * parameters, runs it, and hands the connection to VelvimexConnectionPool.DestroyConnection in a
 * finally block. No connection or command is kept between calls. The three read methods copy the
 * same nine columns into a new VelvimexUserProfileSetting and skip any column that is DBNull.
 * Write failures go to VelvimexLogger.LogError, read failures go to OnError, and all of them are
 * rethrown.
 */
using System;
using System.Data;
using System.Data.Common;

using TelraVia.Base;
using TelraVia.Business.Interfaces.UserProfile;
using TelraVia.Utility;
using TelraVia.Data.Interfaces.UserProfile;
using TelraVia.Business.UserProfile;

namespace TelraVia.Data.UserProfile
{
	/// <summary>
	/// This class supports adding edit and delete operations in the
	/// UserProfileSetting module. 
	/// </summary>
	public class VelvimexDbUserProfileSetting : IVelvimexDbUserProfileSetting
	{
		#region interface function implimentation.
		
		/// <summary> Creates a new record in the database that contains all the properties of a particular
		/// User Profile Setting object that corresponds to the passed in parameter. 
		/// Input: an VelvimexUserProfileSetting object
		/// Output: The same VelvimexUserProfileSetting object
		/// </summary>
		/// <param name="userProfileSetting"></param>
		/// <returns>IVelvimexUserProfileSetting</returns>
		public override IVelvimexUserProfileSetting Create(IVelvimexUserProfileSetting userProfileSetting)
		{
			// The connection is used only inside this method and is released in the finally block
			// below, so no later call gets a connection left open by this one.
			IDbConnection conn  = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd      = conn.CreateCommand();

			cmd.CommandType     = CommandType.StoredProcedure;
			cmd.CommandText     = "velvimexIUsrPFileSttng";
			// A CommandTimeout of 0 lets the procedure run with no time limit, so a long insert
			// blocks the caller instead of timing out.
			cmd.CommandTimeout  = 0;

			// Parameters are matched by name, not position. There is no @USERPROFILESETTINGID here
			// because the procedure creates that ID and returns it.
			IDbDataParameter param = cmd.CreateParameter();			
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USERPROFILEID";
			param.Value = userProfileSetting.UserProfileID;
			cmd.Parameters.Add(param);
			// A new parameter object is created right after each Add. If the already-added object
			// were reused, setting its fields would overwrite the parameter that is already in the
			// collection.
			param = cmd.CreateParameter();

			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@LOGGINGDIRECTORY";
			param.Value = userProfileSetting.LoggingDirectory;
			cmd.Parameters.Add(param);
			param = cmd.CreateParameter();

			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USELOGGING";
			param.Value = userProfileSetting.UseLogging;
			cmd.Parameters.Add(param);
			param = cmd.CreateParameter();

			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@UIDEBUGMODE";
			param.Value = userProfileSetting.UIDebugMode;
			cmd.Parameters.Add(param);
			param = cmd.CreateParameter();

			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@DOMAINPATTERNUPPERBOUND";
			param.Value = userProfileSetting.DomainPatternUpperBound;
			cmd.Parameters.Add(param);
			param = cmd.CreateParameter();

			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@UNIQUEPERCENTUPPERBOUND";
			param.Value = userProfileSetting.UniquePercentUpperBound;
			cmd.Parameters.Add(param);
			param = cmd.CreateParameter();

			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USEFASTDOMAINMETHOD";
			param.Value = userProfileSetting.UseFastDomainMethod;
			cmd.Parameters.Add(param);
			param = cmd.CreateParameter();

			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USEFASTRELATIONSHIPMETHOD";
			param.Value = userProfileSetting.UseFastRelationshipMethod;
			cmd.Parameters.Add(param);
			param = cmd.CreateParameter();

			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@STANDARDIZEUPPERBOUND";
			param.Value = userProfileSetting.StandardizeUpperBound;
			cmd.Parameters.Add(param);

			try
			{
				// ExecuteScalar returns the first column of the first row. The unboxing cast works
				// only if the procedure returns a non-null Int32 there. Otherwise an
				// InvalidCastException or NullReferenceException is thrown, then logged and
				// rethrown below.
				int intUserProfileSettingID = (int)cmd.ExecuteScalar();
				// This changes the caller's object in place, so the caller sees the new ID even if
				// it ignores the return value.
				userProfileSetting.UserProfileSettingID = intUserProfileSettingID;
			}
			catch(Exception exc)
			{
				// Logging and then using a bare throw keeps the original stack trace for the
				// caller; the error is not swallowed.
				VelvimexLogger.LogError(exc);
				throw;
			}
			finally
			{
				// This runs on success and on failure, so the pooled connection is released even
				// when the insert throws.
				VelvimexConnectionPool.DestroyConnection(conn);
			}			
			
			// Returns the same reference that was passed in, now holding the generated ID.
			return userProfileSetting;
		}

		/// <summary> Deletes a User Profile Setting object associated with the passed in userProfileSettingID from the
		/// database; 
		/// Input: an VelvimexUserProfileSetting Id
		/// Output: void
		/// </summary>
		/// <param name="userProfileSettingID"></param>
		public override void Delete(int userProfileSettingID)
		{
			// Same connection lifetime as Create: taken here and released in the finally block,
			// whatever the outcome.
			IDbConnection conn  = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd      = conn.CreateCommand();

			cmd.CommandType     = CommandType.StoredProcedure;
			cmd.CommandText     = "velvimexDUsrPFileSttng";
			cmd.CommandTimeout  = 0;

			IDataParameter param = cmd.CreateParameter();			
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@UserProfileSettingID";
			// Only the ID is sent. Which rows the procedure removes depends on its own logic, and
			// ExecuteNonQuery's row count is not checked, so an ID with no matching record returns
			// normally.
			param.Value = userProfileSettingID;
			cmd.Parameters.Add(param);
			try
			{
				cmd.ExecuteNonQuery();
			}
			catch(Exception exc)
			{
				// Failures are logged and rethrown, so a failed delete reaches the caller as an
				// exception, not a silent no-op.
				VelvimexLogger.LogError(exc);
				throw;
				 
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}		
		}

		/// <summary> Retrieves all IVelvimexUserProfileSetting records
		/// Input: no input
		/// Output: a list of IVelvimexUserProfileSetting
		/// </summary>
		/// <returns>List<IVelvimexUserProfileSetting></returns>
		public override System.Collections.Generic.List<IVelvimexUserProfileSetting> GetAllUserProfileSettings()
		{
			// The list is created before the query runs, so an empty result set returns an empty
			// list, never null.
			System.Collections.Generic.List<IVelvimexUserProfileSetting> userProfileSettingList =
				new System.Collections.Generic.List<IVelvimexUserProfileSetting>();

			IDbConnection conn  =          VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd      = conn.CreateCommand();

			cmd.CommandType     = CommandType.StoredProcedure;
			cmd.CommandText     = "velvimexGAllUsrPFileSttng";
			cmd.CommandTimeout  = 0;

			IDataReader reader = null;
			IVelvimexUserProfileSetting userProfileSetting = null;
			
			try
			{				
				// The reader keeps the connection busy until it is closed in the finally block.
				reader = cmd.ExecuteReader();
				while(reader.Read())
				{
                    // A fresh object is built for each row. Reusing one instance would leave every
                    // list entry pointing to the values of the last row.
                    userProfileSetting = new VelvimexUserProfileSetting();

					// Each column is checked against DBNull before the typed getter is called,
					// because GetInt32 and similar calls throw on a null value. A NULL column
					// leaves that property as construction set it. For example, a row with
					// USELOGGING = 1 and STANDARDIZEUPPERBOUND NULL gives UseLogging true and
					// leaves StandardizeUpperBound unchanged. GetOrdinal throws if the result set
					// has no column with that name.
					if (reader[reader.GetOrdinal("USERPROFILESETTINGID")] != DBNull.Value) 
					{
						userProfileSetting.UserProfileSettingID = reader.GetInt32(reader.GetOrdinal("USERPROFILESETTINGID")); 
					}
					
					if (reader[reader.GetOrdinal("USERPROFILEID")] != DBNull.Value) 
					{
						userProfileSetting.UserProfileID = reader.GetInt32(reader.GetOrdinal("USERPROFILEID")); 
					}					
					
					if (reader[reader.GetOrdinal("LOGGINGDIRECTORY")] != DBNull.Value) 
					{
						userProfileSetting.LoggingDirectory = reader.GetString(reader.GetOrdinal("LOGGINGDIRECTORY")); 
					}					
					
					if (reader[reader.GetOrdinal("USELOGGING")] != DBNull.Value) 
					{
						userProfileSetting.UseLogging = reader.GetBoolean(reader.GetOrdinal("USELOGGING")); 
					}					
					
					if( reader[reader.GetOrdinal("UIDEBUGMODE")] != DBNull.Value) 
					{
						userProfileSetting.UIDebugMode = reader.GetBoolean(reader.GetOrdinal("UIDEBUGMODE")); 
					}					
					
					if (reader[reader.GetOrdinal("DOMAINPATTERNUPPERBOUND")] != DBNull.Value) 
					{
						userProfileSetting.DomainPatternUpperBound = reader.GetInt32(reader.GetOrdinal("DOMAINPATTERNUPPERBOUND")); 
					}					
					
					if (reader[reader.GetOrdinal("UNIQUEPERCENTUPPERBOUND")] != DBNull.Value) 
					{
						userProfileSetting.UniquePercentUpperBound = reader.GetInt32(reader.GetOrdinal("UNIQUEPERCENTUPPERBOUND")); 
					}					

					if (reader[reader.GetOrdinal("USEFASTDOMAINMETHOD")] != DBNull.Value) 
					{
						userProfileSetting.UseFastDomainMethod = reader.GetBoolean(reader.GetOrdinal("USEFASTDOMAINMETHOD")); 
					}					
					
					if (reader[reader.GetOrdinal("USEFASTRELATIONSHIPMETHOD")] != DBNull.Value) 
					{
						userProfileSetting.UseFastRelationshipMethod = reader.GetBoolean(reader.GetOrdinal("USEFASTRELATIONSHIPMETHOD")); 
					}					
					
					if (reader[reader.GetOrdinal("STANDARDIZEUPPERBOUND")] != DBNull.Value) 
					{
						userProfileSetting.StandardizeUpperBound = reader.GetInt32(reader.GetOrdinal("STANDARDIZEUPPERBOUND")); 
					}					
					// Rows are added in the order the procedure returns them; no sorting or
					// duplicate filtering is done here.
					userProfileSettingList.Add(userProfileSetting);		
				}            
			}
			catch(Exception exc)
			{
				// Read errors go to OnError with the full exception text, not to VelvimexLogger as
				// in the write methods. They are still rethrown, so no partial list is ever
				// returned.
				OnError(new VelvimexErrorEventArgs(exc.ToString()));
				throw;
			}
			finally
			{
				// The reader is null if ExecuteReader threw. It is closed before the connection is
				// handed to DestroyConnection, so the connection is released only after nothing is
				// reading from it.
				if(reader != null)
				{
					if(!reader.IsClosed)	
					{
						reader.Close();
					}
					reader = null;
				}
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			// Reached only when the loop finishes without an exception.
			return userProfileSettingList;
		} 

		/// <summary> Retrieves a IVelvimexUserProfileSetting record by userProfileID 
		/// Input: ID of a user profile
		/// Output: An IVelvimexUserProfileSetting object
		/// </summary>
		/// <param name="userProfileID"></param>
		/// <returns> IVelvimexUserProfileSetting </returns>
		public override IVelvimexUserProfileSetting GetUserProfileSettingByUserProfileID(int userProfileID)
		{
			IDbConnection conn  =          VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd      = conn.CreateCommand();
			IDataReader reader = null;
			// Stays null unless a row is found, and null is what the caller gets when the profile
			// has no setting.
			IVelvimexUserProfileSetting userProfileSetting = null;

			cmd.CommandType     = CommandType.StoredProcedure;
			cmd.CommandText     = "velvimexGUsrPFileSttngByUsrPFileID";
			cmd.CommandTimeout  = 0;

			IDataParameter param = cmd.CreateParameter();			
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USERPROFILEID";
			param.Value = userProfileID;
			cmd.Parameters.Add(param);

			try 
			{

				
				reader = cmd.ExecuteReader();
				// Uses if rather than while, so only the first row is read. Any further rows for
				// the same profile are ignored.
				if( reader.Read() )
				{					
					userProfileSetting = new VelvimexUserProfileSetting();

					// Unlike Read, USERPROFILESETTINGID comes from the result set here, because
					// the lookup key is the profile ID.
					if (reader[reader.GetOrdinal("USERPROFILESETTINGID")] != DBNull.Value) 
					{
						userProfileSetting.UserProfileSettingID = reader.GetInt32(reader.GetOrdinal("USERPROFILESETTINGID")); 
					}
					
					if (reader[reader.GetOrdinal("USERPROFILEID")] != DBNull.Value) 
					{
						userProfileSetting.UserProfileID = reader.GetInt32(reader.GetOrdinal("USERPROFILEID")); 
					}					
					
					if (reader[reader.GetOrdinal("LOGGINGDIRECTORY")] != DBNull.Value) 
					{
						userProfileSetting.LoggingDirectory = reader.GetString(reader.GetOrdinal("LOGGINGDIRECTORY")); 
					}					
					
					if (reader[reader.GetOrdinal("USELOGGING")] != DBNull.Value) 
					{
						userProfileSetting.UseLogging = reader.GetBoolean(reader.GetOrdinal("USELOGGING")); 
					}					
					
					if( reader[reader.GetOrdinal("UIDEBUGMODE")] != DBNull.Value) 
					{
						userProfileSetting.UIDebugMode = reader.GetBoolean(reader.GetOrdinal("UIDEBUGMODE")); 
					}					
					
					if (reader[reader.GetOrdinal("DOMAINPATTERNUPPERBOUND")] != DBNull.Value) 
					{
						userProfileSetting.DomainPatternUpperBound = reader.GetInt32(reader.GetOrdinal("DOMAINPATTERNUPPERBOUND")); 
					}					
					
					if (reader[reader.GetOrdinal("UNIQUEPERCENTUPPERBOUND")] != DBNull.Value) 
					{
						userProfileSetting.UniquePercentUpperBound = reader.GetInt32(reader.GetOrdinal("UNIQUEPERCENTUPPERBOUND")); 
					}					

					if (reader[reader.GetOrdinal("USEFASTDOMAINMETHOD")] != DBNull.Value) 
					{
						userProfileSetting.UseFastDomainMethod = reader.GetBoolean(reader.GetOrdinal("USEFASTDOMAINMETHOD")); 
					}					
					
					if (reader[reader.GetOrdinal("USEFASTRELATIONSHIPMETHOD")] != DBNull.Value) 
					{
						userProfileSetting.UseFastRelationshipMethod = reader.GetBoolean(reader.GetOrdinal("USEFASTRELATIONSHIPMETHOD")); 
					}					
					
					if (reader[reader.GetOrdinal("STANDARDIZEUPPERBOUND")] != DBNull.Value) 
					{
						userProfileSetting.StandardizeUpperBound = reader.GetInt32(reader.GetOrdinal("STANDARDIZEUPPERBOUND")); 
					}					
				}
			}
			catch(Exception exc)
			{
				// Handled like GetAllUserProfileSettings: the error text goes to OnError, then the
				// exception is rethrown.
				OnError(new VelvimexErrorEventArgs(exc.ToString()));
				throw;
			}
			finally
			{
				if(reader != null)
				{
					if(!reader.IsClosed)	
					{
						reader.Close();
					}
					reader = null;
				}
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			// Returns null when no row matched; otherwise the object holds the first matching row.
			return userProfileSetting;
		}

		/// <summary> Retrieves a record that corresponds to the passed in UserProfileSettingID
		/// Input: the ID of a UserProfileSetting record
		/// Output: an VelvimexUserProfileSetting object.
		/// </summary>
		/// <param name="userProfileSettingID"></param>
		/// <returns> IVelvimexUserProfileSetting </returns>
		public override IVelvimexUserProfileSetting Read(int userProfileSettingID)
		{
			IDbConnection conn  =          VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd      = conn.CreateCommand();

			cmd.CommandType     = CommandType.StoredProcedure;
			cmd.CommandText     = "velvimexGUsrPFileSttng";
			cmd.CommandTimeout  = 0;

			IDbDataParameter param = cmd.CreateParameter();			
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@UserProfileSettingID";
			param.Value = userProfileSettingID;
			cmd.Parameters.Add(param);

			IDataReader reader = null;
			// Stays null if the procedure returns no row, so the caller must check for null before
			// using the result.
			IVelvimexUserProfileSetting userProfileSetting = null;

			try 
			{

				
				reader = cmd.ExecuteReader();
				// Only the first row is read; any further rows are ignored.
				if( reader.Read() )
				{					
					userProfileSetting = new VelvimexUserProfileSetting();
					// The ID is taken from the argument rather than from the result set, so this
					// method needs no USERPROFILESETTINGID column and never reads one.
					userProfileSetting.UserProfileSettingID = userProfileSettingID;

					// The remaining columns use the same DBNull guards as the other readers; a
					// NULL leaves the property as construction set it.
					if (reader[reader.GetOrdinal("USERPROFILEID")] != DBNull.Value) 
					{
						userProfileSetting.UserProfileID = reader.GetInt32(reader.GetOrdinal("USERPROFILEID")); 
					}					
					
					if (reader[reader.GetOrdinal("LOGGINGDIRECTORY")] != DBNull.Value) 
					{
						userProfileSetting.LoggingDirectory = reader.GetString(reader.GetOrdinal("LOGGINGDIRECTORY")); 
					}					
					
					if (reader[reader.GetOrdinal("USELOGGING")] != DBNull.Value) 
					{
						userProfileSetting.UseLogging = reader.GetBoolean(reader.GetOrdinal("USELOGGING")); 
					}					
					
					if( reader[reader.GetOrdinal("UIDEBUGMODE")] != DBNull.Value) 
					{
						userProfileSetting.UIDebugMode = reader.GetBoolean(reader.GetOrdinal("UIDEBUGMODE")); 
					}					
					
					if (reader[reader.GetOrdinal("DOMAINPATTERNUPPERBOUND")] != DBNull.Value) 
					{
						userProfileSetting.DomainPatternUpperBound = reader.GetInt32(reader.GetOrdinal("DOMAINPATTERNUPPERBOUND")); 
					}					
					
					if (reader[reader.GetOrdinal("UNIQUEPERCENTUPPERBOUND")] != DBNull.Value) 
					{
						userProfileSetting.UniquePercentUpperBound = reader.GetInt32(reader.GetOrdinal("UNIQUEPERCENTUPPERBOUND")); 
					}					

					if (reader[reader.GetOrdinal("USEFASTDOMAINMETHOD")] != DBNull.Value) 
					{
						userProfileSetting.UseFastDomainMethod = reader.GetBoolean(reader.GetOrdinal("USEFASTDOMAINMETHOD")); 
					}					
					
					if (reader[reader.GetOrdinal("USEFASTRELATIONSHIPMETHOD")] != DBNull.Value) 
					{
						userProfileSetting.UseFastRelationshipMethod = reader.GetBoolean(reader.GetOrdinal("USEFASTRELATIONSHIPMETHOD")); 
					}					
					
					if (reader[reader.GetOrdinal("STANDARDIZEUPPERBOUND")] != DBNull.Value) 
					{
						userProfileSetting.StandardizeUpperBound = reader.GetInt32(reader.GetOrdinal("STANDARDIZEUPPERBOUND")); 
					}					
				}
			}
			catch(Exception exc)
			{
				// Read errors are reported through OnError and rethrown, so a failed lookup never
				// returns null by mistake.
				OnError(new VelvimexErrorEventArgs(exc.ToString()));
				throw;
			}
			finally
			{
				if(reader != null)
				{
					if(!reader.IsClosed)	
					{
						reader.Close();
					}
					reader = null;
				}
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			// Returns null when no record matched the ID.
			return userProfileSetting;
		}

		/// <summary> Updates the database with the passed in VelvimexUserProfileSetting object.
		/// Input: an VelvimexUserProfileSetting object
		/// Output: the same VelvimexUserProfileSetting object
		/// </summary>
		/// <param name="userProfileSetting"></param>
		/// <returns> IVelvimexUserProfileSetting </returns>
		public override IVelvimexUserProfileSetting Update(IVelvimexUserProfileSetting userProfileSetting)
		{
			IDbConnection conn  = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd      = conn.CreateCommand();

			cmd.CommandType     = CommandType.StoredProcedure;
			cmd.CommandText     = "velvimexUUsrPFileSttng";
			cmd.CommandTimeout  = 0;

			// Unlike Create, the setting ID is sent, and the procedure uses it to find the record
			// to update. Each of the ten parameters gets its own object, created before its fields
			// are set.
			IDbDataParameter param = cmd.CreateParameter();			
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USERPROFILESETTINGID";
			param.Value = userProfileSetting.UserProfileSettingID;
			cmd.Parameters.Add(param);

			param = cmd.CreateParameter();
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USERPROFILEID";
			param.Value = userProfileSetting.UserProfileID;
			cmd.Parameters.Add(param);

			param = cmd.CreateParameter();
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@LOGGINGDIRECTORY";
			param.Value = userProfileSetting.LoggingDirectory;
			cmd.Parameters.Add(param);

			param = cmd.CreateParameter();
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USELOGGING";
			param.Value = userProfileSetting.UseLogging;
			cmd.Parameters.Add(param);

			param = cmd.CreateParameter();
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@UIDEBUGMODE";
			param.Value = userProfileSetting.UIDebugMode;
			cmd.Parameters.Add(param);

			param = cmd.CreateParameter();
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@DOMAINPATTERNUPPERBOUND";
			param.Value = userProfileSetting.DomainPatternUpperBound;
			cmd.Parameters.Add(param);

			param = cmd.CreateParameter();
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@UNIQUEPERCENTUPPERBOUND";
			param.Value = userProfileSetting.UniquePercentUpperBound;
			cmd.Parameters.Add(param);

			param = cmd.CreateParameter();
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USEFASTDOMAINMETHOD";
			param.Value = userProfileSetting.UseFastDomainMethod;
			cmd.Parameters.Add(param);

			param = cmd.CreateParameter();
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@USEFASTRELATIONSHIPMETHOD";
			param.Value = userProfileSetting.UseFastRelationshipMethod;
			cmd.Parameters.Add(param);

			param = cmd.CreateParameter();
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@STANDARDIZEUPPERBOUND";
			param.Value = userProfileSetting.StandardizeUpperBound;
			// All nine setting fields are sent whether they changed or not, so the stored record
			// ends up matching the object exactly.
			cmd.Parameters.Add(param);

			try
			{
				// The affected-row count is ignored, so updating an ID with no matching record
				// finishes without an error.
				cmd.ExecuteNonQuery();
			}
			catch(Exception exc)
			{
				// Update failures are logged through VelvimexLogger, as in Create and Delete, and
				// then rethrown.
				VelvimexLogger.LogError(exc);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(conn);
			}			
			
			// Returns the same instance it was given, unchanged; nothing is read back from the
			// database.
			return userProfileSetting;
		}
		#endregion
	}
}
