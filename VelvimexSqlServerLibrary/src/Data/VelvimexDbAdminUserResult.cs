/*
 * Stores and fetches admin user records through stored procedures on the repository connection.
 * Create inserts a record and writes the scalar result back as SerialID. Update sends only the
 * user ID, password and run time. Read and ReadByEmail fill a new result object from the first
 * returned row. UserID, Password, SecurityQuestion and Answer pass through
 * VelvimexRepository.EncryptPassword on the way in and DecryptPassword on the way out, while
 * UserName and Email travel as given. Every method takes its own connection, hands it to
 * DestroyConnection in a finally block, and reports any failure to OnError before rethrowing it.
 */
using System;
using System.Data;
using TelraVia.Business.Common;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Base;

namespace TelraVia.Data
{
    #region VelvimexDbAdminUserResult
    /// <summary>
    /// Default Sql Server implemetation for admin user result.
    /// </summary>
    public class VelvimexDbAdminUserResult :
        TelraVia.Data.Interfaces.Analysis.IVelvimexDbAdminUserResult
    {
        #region Constructor

        /// <summary>
        /// The constructor is internal, so instances can only be created from code within this
        /// assembly.
        /// </summary>
        internal VelvimexDbAdminUserResult()
        {
        }

        #endregion Constructor

        #region TelraVia.Data.Interfaces.Analysis.IVelvimexDbAdminUserResult Members

        /// <summary>
        /// Creates the specified admin result.
        /// </summary>
        /// <param name="adminResult">Admin user result.</param>
        /// <returns>Admin user result.</returns>
        public override Business.Interfaces.Analysis.IVelvimexAdminUserResult Create(
            Business.Interfaces.Analysis.IVelvimexAdminUserResult adminResult)
        {
            // A connection is taken for this call alone and handed to DestroyConnection in the
            // finally block below, whether the insert succeeds or throws.
            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexIUser";
            // A CommandTimeout of 0 lets the procedure run with no time limit, so a stalled call
            // blocks the caller instead of failing.
            dbCommand.CommandTimeout = 0;

            IDbDataParameter dbParameter = null;

            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@UserID";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            // UserID goes through EncryptPassword just like the password, so the read methods must
            // run it through DecryptPassword again, and Read encrypts the ID it is given so that
            // the value sent matches the stored form.
            dbParameter.Value = VelvimexRepository.EncryptPassword(adminResult.UserID);
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@Password";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.Value = VelvimexRepository.EncryptPassword(adminResult.Password);
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@UserName";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            // UserName and Email are sent unencrypted, which matches ReadByEmail: it passes the
            // plain address and reads the Email column without DecryptPassword.
            dbParameter.Value = adminResult.UserName;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@Email";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.Value = adminResult.EmailID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@SecurityQuestion";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.Value = VelvimexRepository.EncryptPassword(adminResult.SecurityQuestion);
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@Answer";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.Value = VelvimexRepository.EncryptPassword(adminResult.Answer);
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@TimeRun";
            dbParameter.DbType = DbType.DateTime;
            dbParameter.Direction = ParameterDirection.Input;
            // TimeRun is the only parameter typed as DateTime; every other value in this command
            // is sent as a string.
            dbParameter.Value = adminResult.TimeRun;
            dbCommand.Parameters.Add(dbParameter);

            try
            {
                // The first column of the first returned row becomes the new SerialID. The
                // unboxing cast needs that value to be a non-null int, and anything else throws
                // into the catch below. For example, a scalar of 42 sets adminResult.SerialID to
                // 42 on the same object the caller passed in.
                int returnValue = (int)dbCommand.ExecuteScalar();
                adminResult.SerialID = returnValue;
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, goes to OnError. The bare throw
                // then rethrows the original exception with its stack intact, so the caller still
                // sees the failure.
                this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(dbConnection);
            }
            // Returns the caller's own instance, now carrying the SerialID.
            return adminResult;
        }

        /// <summary>
        /// Updates the specified admin result.
        /// </summary>
        /// <param name="adminResult">Admin user result.</param>
        /// <returns>Admin user result.</returns>
        public override Business.Interfaces.Analysis.IVelvimexAdminUserResult Update(
            Business.Interfaces.Analysis.IVelvimexAdminUserResult adminResult)
        {
            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexUUser";
            dbCommand.CommandTimeout = 0;

            IDbDataParameter dbParameter = null;

            // Only UserID, Password and TimeRun are sent, so changes made on the object to
            // UserName, Email, SecurityQuestion or Answer are not written by this call.
            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@UserID";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.Value = VelvimexRepository.EncryptPassword(adminResult.UserID);
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@Password";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.Value = VelvimexRepository.EncryptPassword(adminResult.Password);
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@TimeRun";
            dbParameter.DbType = DbType.DateTime;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.Value = adminResult.TimeRun;
            dbCommand.Parameters.Add(dbParameter);

            try
            {
                // No affected-row count is checked, so an update that matches no record returns
                // normally unless the procedure itself raises an error.
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(dbConnection);
            }

            // The object comes back exactly as passed; nothing from the database is read into it.
            return adminResult;
        }

        /// <summary>
        /// Reads admin user result based on user id.
        /// </summary>
        /// <param name="userID">User id.</param>
        /// <returns>Admin User result.</returns>
        public override Business.Interfaces.Analysis.IVelvimexAdminUserResult Read(
            string userID)
        {
            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;
            IDataReader reader = null;

            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexGUserRslt";
            dbCommand.CommandTimeout = 0;

            IDbDataParameter dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@UserID";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            // The caller passes the plain user ID, and it is encrypted here the same way Create
            // stored it.
            dbParameter.Value = VelvimexRepository.EncryptPassword(userID);
            dbCommand.Parameters.Add(dbParameter);

            // The result is created before the query runs. When no row comes back, the caller gets
            // an object with default values instead of null, so a missing user cannot be detected
            // with a null check.
            IVelvimexAdminUserResult returnValue = new VelvimexAdminUserResult();

            try
            {
                reader = dbCommand.ExecuteReader();

                // Only the first row is used and any further rows are ignored. Each column is
                // copied only when it is not DBNull, so a NULL column leaves its property at the
                // default, and GetOrdinal throws if the result set lacks a named column.
                if (reader.Read())
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("SerialID")))
                        returnValue.SerialID = reader.GetInt32(reader.GetOrdinal("SerialID"));

                    // The columns that Create passed through EncryptPassword are passed through
                    // DecryptPassword here; UserName and Email are read as stored.
                    if (!reader.IsDBNull(reader.GetOrdinal("UserID")))
                        returnValue.UserID = VelvimexRepository.DecryptPassword(reader.GetString(reader.GetOrdinal("UserID")));

                    if (!reader.IsDBNull(reader.GetOrdinal("Password")))
                        returnValue.Password = VelvimexRepository.DecryptPassword(reader.GetString(reader.GetOrdinal("Password")));

                    if (!reader.IsDBNull(reader.GetOrdinal("UserName")))
                        returnValue.UserName = reader.GetString(reader.GetOrdinal("UserName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("Email")))
                        returnValue.EmailID = reader.GetString(reader.GetOrdinal("Email"));

                    if (!reader.IsDBNull(reader.GetOrdinal("SecurityQuestion")))
                        returnValue.SecurityQuestion = VelvimexRepository.DecryptPassword(reader.GetString(reader.GetOrdinal("SecurityQuestion")));

                    if (!reader.IsDBNull(reader.GetOrdinal("Answer")))
                        returnValue.Answer = VelvimexRepository.DecryptPassword(reader.GetString(reader.GetOrdinal("Answer")));

                    if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
                        returnValue.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
                }
            }
            catch (Exception ex)
            {
                this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                // The reader is still null if ExecuteReader threw, hence the check. When a reader
                // exists, it is closed before the connection is destroyed, so the connection is no
                // longer held by an open reader.
                if (reader != null)
                {
                    if (!reader.IsClosed)
                        reader.Close();

                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(dbConnection);
            }
            return returnValue;
        }

        /// <summary>
        /// Reads VelvimexAdminUserResult object based on Email Id
        /// </summary>
        /// <param name="email">Email Id</param>
        /// <returns>User Result object</returns>
        public override IVelvimexAdminUserResult ReadByEmail(string email)
        {
            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;
            IDataReader reader = null;

            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexGUserRsltByEmail";
            dbCommand.CommandTimeout = 0;

            IDbDataParameter dbParameter = dbCommand.CreateParameter();
            dbParameter.ParameterName = "@Email";
            dbParameter.DbType = DbType.String;
            dbParameter.Direction = ParameterDirection.Input;
            // The email is sent unencrypted, matching how Create stores the Email column.
            dbParameter.Value = email;
            dbCommand.Parameters.Add(dbParameter);

            // As in Read, an unmatched email yields an object with default values rather than
            // null, and only the first matching row is used.
            IVelvimexAdminUserResult returnValue = new VelvimexAdminUserResult();

            try
            {
                reader = dbCommand.ExecuteReader();

                if (reader.Read())
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("SerialID")))
                        returnValue.SerialID = reader.GetInt32(reader.GetOrdinal("SerialID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("UserID")))
                        returnValue.UserID = VelvimexRepository.DecryptPassword(reader.GetString(reader.GetOrdinal("UserID")));

                    if (!reader.IsDBNull(reader.GetOrdinal("Password")))
                        returnValue.Password = VelvimexRepository.DecryptPassword(reader.GetString(reader.GetOrdinal("Password")));

                    if (!reader.IsDBNull(reader.GetOrdinal("UserName")))
                        returnValue.UserName = reader.GetString(reader.GetOrdinal("UserName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("Email")))
                        returnValue.EmailID = reader.GetString(reader.GetOrdinal("Email"));

                    if (!reader.IsDBNull(reader.GetOrdinal("SecurityQuestion")))
                        returnValue.SecurityQuestion = VelvimexRepository.DecryptPassword(reader.GetString(reader.GetOrdinal("SecurityQuestion")));

                    if (!reader.IsDBNull(reader.GetOrdinal("Answer")))
                        returnValue.Answer = VelvimexRepository.DecryptPassword(reader.GetString(reader.GetOrdinal("Answer")));

                    if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
                        returnValue.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
                }
            }
            catch (Exception ex)
            {
                this.OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                if (reader != null)
                {
                    if (!reader.IsClosed)
                        reader.Close();

                    reader = null;
                }
                // The reader has already been closed above, before the connection is handed to
                // DestroyConnection.
                VelvimexConnectionPool.DestroyConnection(dbConnection);
            }
            return returnValue;
        }

        #endregion TelraVia.Data.Interfaces.Analysis.IVelvimexDbAdminUserResult Members
    }
    #endregion
}
