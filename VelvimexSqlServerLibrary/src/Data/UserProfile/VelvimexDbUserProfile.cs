/*
 * Maps user profile records to stored procedure calls that insert, delete, list, fetch by ID and
 * update. Every method takes a fresh connection from VelvimexConnectionPool.RepositoryConnection
 * and builds a stored-procedure command with typed input parameters. It hands the connection to
 * DestroyConnection in a finally block on success and on failure. Write methods report failures
 * through VelvimexLogger and read methods through the OnError event, and all of them rethrow so
 * callers still get the original exception. Create stores the database-assigned UserProfileID on
 * the object it was given, and Read, Update and Delete take that ID as their key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using TelraVia.Base;
using TelraVia.Data;
using TelraVia.Data.Interfaces.UserProfile;
using TelraVia.Business;
using TelraVia.Business.Interfaces;
using TelraVia.Business.UserProfile;
using TelraVia.Business.Interfaces.UserProfile;
using TelraVia.Utility;

namespace TelraVia.Data.UserProfile
{
	public class VelvimexDbUserProfile: IVelvimexDbUserProfile
	{
		#region IVelvimexDbVelvimexUserProfile Members

		/// <summary>
		/// Inserts the profile's Name and Description and writes the new key back into the same
		/// object, which is also the one returned; any ID already on the object is not sent.
		/// </summary>
		public override IVelvimexUserProfile Create(IVelvimexUserProfile userProfile)
		{
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexIUsrPFile";
			// A timeout of zero lets the command run with no time limit; every method in this
			// class uses the same setting.
			command.CommandTimeout = 0;

			IDbDataParameter param = command.CreateParameter();

			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@Name";
			param.Value = userProfile.Name;
			command.Parameters.Add(param);

			param = command.CreateParameter();

			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@Description";
			param.Value = userProfile.Description;
			command.Parameters.Add(param);

			try
			{
				// The procedure must return the new key as an int in the first column of the first
				// row; a null or a value of another type makes this cast throw, and the catch
				// below logs and rethrows it.
				int newUserProfileID = (int)command.ExecuteScalar();
				userProfile.UserProfileID = newUserProfileID;
			}
			catch (Exception exp)
			{
				VelvimexLogger.LogError(exp);
				// A bare throw keeps the original stack trace for the caller.
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			return (IVelvimexUserProfile)userProfile;
		}
		
		/// <summary>
		/// Removes the profile with the given ID and returns nothing, so a missing ID goes
		/// unreported here unless the procedure itself raises an error.
		/// </summary>
		public override void Delete(int userProfileID)
		{
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexDUsrPFile";
			command.CommandTimeout = 0;

			IDataParameter param = command.CreateParameter();

			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@UserProfileID";
			param.Value = userProfileID;
			command.Parameters.Add(param);

			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception exp)
			{
				VelvimexLogger.LogError(exp);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(connection);
			}
		}

		/// <summary>
		/// Returns one profile object per result row, in the order the procedure yields them; an
		/// empty result gives an empty list, never null.
		/// </summary>
		public override List<IVelvimexUserProfile> GetAllUserProfiles()
		{
			List<IVelvimexUserProfile> userProfiles = new List<IVelvimexUserProfile>();
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGAllUsrPfile";
			command.CommandTimeout = 0;
			IDataReader dataReader = null;
			IVelvimexUserProfile  velvimexUserProfile = null;
			try
			{
				dataReader = command.ExecuteReader();
                while (dataReader.Read())
				{
					// Each row gets its own object, so list entries share no state; a NULL column
					// leaves that property at the value the constructor gave it.
					velvimexUserProfile = new VelvimexUserProfile();

					if (!dataReader.IsDBNull(dataReader.GetOrdinal("UserProfileID")))
						velvimexUserProfile.UserProfileID = dataReader.GetInt32(dataReader.GetOrdinal("UserProfileID"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("Name")))
						velvimexUserProfile.Name = dataReader.GetString(dataReader.GetOrdinal("Name"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("Description")))
						velvimexUserProfile.Description = dataReader.GetString(dataReader.GetOrdinal("Description"));

					userProfiles.Add(velvimexUserProfile);
				}
			}
			catch(Exception exp)
			{
				// Unlike the other methods, this one reports the error through the OnError event
				// instead of VelvimexLogger, and then rethrows.
				OnError(new VelvimexErrorEventArgs(exp.ToString()));
				throw;
			}
			finally
			{
				// The reader is closed before the connection is destroyed because an open reader
				// still occupies it; the null check covers an ExecuteReader that threw before the
				// reader was assigned.
				if (dataReader != null)
				{
					if (!dataReader.IsClosed) dataReader.Close();
					dataReader = null;
				}
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			return userProfiles;	
		}

        /// <summary>
        /// Fetches one profile by ID and returns null when no row comes back, so callers must check
        /// the result.
        /// </summary>
        public override IVelvimexUserProfile Read(int userProfileID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexGUsrPFile";
            command.CommandTimeout = 0;
            IDbDataParameter param = command.CreateParameter();

            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.ParameterName = "@UserProfileID";
            param.Value = userProfileID;
            command.Parameters.Add(param);

            IDataReader reader = null;
            IVelvimexUserProfile usrpFile = null;
            try
            {
                reader = command.ExecuteReader();
                // Only the first row is read, and any further rows are ignored.
                if (reader.Read())
                {
                    usrpFile = new VelvimexUserProfile();
                    // The ID comes from the argument rather than the row, so the result set only
                    // needs to carry Name and Description.
                    usrpFile.UserProfileID = userProfileID;

                    if (!reader.IsDBNull(reader.GetOrdinal("Name")))
                        usrpFile.Name = reader.GetString(reader.GetOrdinal("Name"));
                    if (!reader.IsDBNull(reader.GetOrdinal("Description")))
                        usrpFile.Description = reader.GetString(reader.GetOrdinal("Description"));
                }
            }
            catch (Exception exp)
            {
                OnError(new VelvimexErrorEventArgs(exp.ToString()));
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed) reader.Close();
                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            return usrpFile;
        }
		
		/// <summary>
		/// Sends ID, Name and Description together and returns the object as passed, with nothing
		/// read back from the database.
		/// </summary>
		public override IVelvimexUserProfile Update(IVelvimexUserProfile userProfile)
		{
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;

			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexUUsrPFile";
			command.CommandTimeout = 0;

			IDbDataParameter param = command.CreateParameter();

			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@UserProfileID";
			// The ID selects the row to change and is sent as is, so it has to be one produced by
			// Create or returned by Read.
			param.Value = userProfile.UserProfileID;
			command.Parameters.Add(param);

			param = command.CreateParameter();

			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@Name";
			param.Value = userProfile.Name;
			command.Parameters.Add(param);

			param = command.CreateParameter();

			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.ParameterName = "@Description";
			param.Value = userProfile.Description;
			command.Parameters.Add(param);

			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception exp)
			{
				VelvimexLogger.LogError(exp);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			return userProfile;
		}

		#endregion
	}
}
