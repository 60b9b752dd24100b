/*
 * Loads and stores regular-expression definitions. Each definition has an ID, a type, a name, the
 * pattern value, a description and an active flag. Every method builds a stored-procedure command
 * on VelvimexConnectionPool.RepositoryConnection, logs any exception through VelvimexLogger and
 * rethrows it, and hands the connection to DestroyConnection in a finally block after closing any
 * reader. The two list methods and Read map result columns to properties the same way, skipping DB
 * NULL values. GetRegularExpressionByID fetches only the pattern text with a scalar query, and
 * Create and Update write the object and return the same instance.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TelraVia.Utility;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business;

namespace TelraVia.Data
{
    /// <summary>
    /// The class overrides the members of IVelvimexDbRegex and holds no fields. Each call stands
    /// alone and takes its connection from the pool.
    /// </summary>
    public class VelvimexDbRegex : IVelvimexDbRegex
    {
        /// <summary>
        /// Method to get all regexes of a given type
        /// </summary>
        /// <param name="regexType"></param>
        /// <returns></returns>
        public override List<IVelvimexRegex> GetAllRegexesByType(VelvimexRegexType regexType)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexGAllRgxByTypID";
            dbCmd.CommandType = CommandType.StoredProcedure;
            // A timeout of 0 means no time limit in ADO.NET, and every command in this class sets
            // it, so a slow query blocks the caller.
            dbCmd.CommandTimeout = 0;
            IDbDataParameter dbParam = dbCmd.CreateParameter();
            dbParam.DbType = DbType.Int32;
            // The enum is passed as its value for an Int32 parameter, so the numbers behind
            // VelvimexRegexType must match the REGEXTYPEID values stored in the table.
            dbParam.Value = regexType;
            dbParam.ParameterName = "@RegexTypeID";
            dbCmd.Parameters.Add(dbParam);
            IDataReader dataReader = null;
            // The list starts empty and is returned empty when no regex has the given type, never
            // null on success.
            List<IVelvimexRegex> regexes = new List<IVelvimexRegex>();
            IVelvimexRegex regex = null;
            try
            {
                dataReader = dbCmd.ExecuteReader();
                while (dataReader.Read())
                {
                    // A fresh object is made per row. A DB NULL column leaves its property as the
                    // new VelvimexRegex set it, because every Get call is guarded by IsDBNull,
                    // which those calls need since they throw on DB NULL.
                    regex = new VelvimexRegex();
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("REGEXID")))
                    {
                        regex.RegexID = dataReader.GetInt32(dataReader.GetOrdinal("REGEXID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("REGEXTYPEID")))
                    {
                        // The cast to the enum does no range check. A stored 99 becomes
                        // (VelvimexRegexType)99 even if no member has that value, and no exception
                        // is raised.
                        regex.RegexTypeID = (VelvimexRegexType)dataReader.GetInt32(dataReader.GetOrdinal("REGEXTYPEID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("NAME")))
                    {
                        regex.Name = dataReader.GetString(dataReader.GetOrdinal("NAME"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("VALUE")))
                    {
                        regex.Value = dataReader.GetString(dataReader.GetOrdinal("VALUE"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("DESCRIPTION")))
                    {
                        regex.Description = dataReader.GetString(dataReader.GetOrdinal("DESCRIPTION"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ACTIVE")))
                    {
                        // GetBoolean does not convert, so ACTIVE must be a bit column; another
                        // type throws InvalidCastException and is logged and rethrown below.
                        regex.Active = dataReader.GetBoolean(dataReader.GetOrdinal("ACTIVE"));
                    }

                    regexes.Add(regex);
                }
            }
            catch (Exception ex)
            {
                // A failure partway through the rows loses those already built, since the list is
                // only returned when the loop ends normally.
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // On both paths the reader is closed first, then the connection is handed back
                // through DestroyConnection.
                if (dataReader != null)
                {
                    if (!dataReader.IsClosed)
                    {
                        dataReader.Close();
                    }
                    dataReader = null;
                }
                VelvimexConnectionPool.DestroyConnection(dbConn);
            }
            return regexes;
        }

        /// <summary>
        /// Method to read an existing regex 
        /// </summary>
        /// <param name="regexID"></param>
        /// <returns></returns>
        public override IVelvimexRegex Read(int regexID)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexGRgx";
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandTimeout = 0;
            IDbDataParameter dbParam = dbCmd.CreateParameter();
            dbParam.DbType = DbType.Int32;
            dbParam.Value = regexID;
            dbParam.ParameterName = "@RegexID";
            dbCmd.Parameters.Add(dbParam);
            IDataReader dataReader = null;
            // The result stays null unless a row comes back, so a missing ID yields null. The
            // lookup Read in VelvimexDbDeDupingStandardizeTypeFromTo instead returns an unfilled
            // object.
            IVelvimexRegex regex = null;
            try
            {
                dataReader = dbCmd.ExecuteReader();
                // Only the first row is mapped, even if the procedure returns more than one.
                if (dataReader.Read())
                {
                    regex = new VelvimexRegex();
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("REGEXID")))
                    {
                        regex.RegexID = dataReader.GetInt32(dataReader.GetOrdinal("REGEXID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("REGEXTYPEID")))
                    {
                        regex.RegexTypeID = (VelvimexRegexType)dataReader.GetInt32(dataReader.GetOrdinal("REGEXTYPEID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("NAME")))
                    {
                        regex.Name = dataReader.GetString(dataReader.GetOrdinal("NAME"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("VALUE")))
                    {
                        regex.Value = dataReader.GetString(dataReader.GetOrdinal("VALUE"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("DESCRIPTION")))
                    {
                        regex.Description = dataReader.GetString(dataReader.GetOrdinal("DESCRIPTION"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ACTIVE")))
                    {
                        regex.Active = dataReader.GetBoolean(dataReader.GetOrdinal("ACTIVE"));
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
                if (dataReader != null)
                {
                    if (!dataReader.IsClosed)
                    {
                        dataReader.Close();
                    }
                    dataReader = null;
                }
                VelvimexConnectionPool.DestroyConnection(dbConn);
            }
            
            return regex;
        }

        /// <summary>
        /// Method to read an existing regex expn. Do not want to 
        /// read the entire object because multiple reads have to be done to get
        /// other properties.
        /// </summary>
        /// <param name="regexID"></param>
        /// <returns></returns>
        public override string GetRegularExpressionByID(int regexID)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexGRegExpsnByID";
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandTimeout = 0;
            IDbDataParameter dbParam = dbCmd.CreateParameter();
            dbParam.DbType = DbType.Int32;
            dbParam.Value = regexID;
            dbParam.ParameterName = "@RegexID";
            dbCmd.Parameters.Add(dbParam);
            string val = string.Empty;
            try
            {
                // Returns null when no row is found or the expression is DB NULL, since
                // ExecuteScalar gives null or DBNull in those cases. A DBNull value is mapped to
                // null before the cast. Any non-string first column throws.
                object result = dbCmd.ExecuteScalar();
                val = result == DBNull.Value ? null : (string)result;
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // The connection is released on every path, including when the cast of the scalar
                // result throws.
                VelvimexConnectionPool.DestroyConnection(dbConn);
            }
            return val;
        }

        /// <summary>
        /// Method to delete an existing regex.
        /// </summary>
        /// <param name="regexID"></param>
        public override void Delete(int regexID)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandText = "velvimexDRgx";
            dbCmd.CommandTimeout = 0;
            IDbDataParameter dbParam = dbCmd.CreateParameter();
            dbParam.ParameterName = "@RegexID";
            dbParam.Direction = ParameterDirection.Input;
            dbParam.Value = regexID;
            dbParam.DbType = DbType.Int32;
            dbCmd.Parameters.Add(dbParam);
            try
            {
                // The row count is discarded, so deleting a RegexID that does not exist is not
                // reported by this method.
                dbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(dbConn);
            }
        }

        /// <summary>
        /// Method to insert a new regex
        /// </summary>
        /// <param name="regex"></param>
        /// <returns></returns>
        public override IVelvimexRegex Create(IVelvimexRegex regex)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexIRgx";
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            // Only type, name, value and description are sent. An Active value or RegexID already
            // set on the object is not saved by this call.
            param = dbCmd.CreateParameter();
            param.ParameterName = "@REGEXTYPEID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = regex.RegexTypeID;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@Name";
            param.Value = regex.Name;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@Value";
            param.Value = regex.Value;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@DESCRIPTION";
            param.Value = regex.Description;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            try
            {
                // The unboxing cast needs the procedure to select the new key as a non-null int in
                // its first column. A decimal, a DBNull or an empty result throws here.
                int regexID = (int)dbCmd.ExecuteScalar();
                // The key goes into the object passed in, which is also the instance returned, so
                // the caller's reference sees the new ID.
                regex.RegexID = regexID;
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(dbConn);
            }
            
            return regex;
        }

        /// <summary>
        /// Method to update an existing regex
        /// </summary>
        /// <param name="regex"></param>
        /// <returns></returns>
        public override IVelvimexRegex Update(IVelvimexRegex regex)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandType = CommandType.StoredProcedure ;
            dbCmd.CommandText = "velvimexURgx";
            dbCmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = dbCmd.CreateParameter();
            // RegexID picks the row, and the other five values, Active included, are all sent.
            // Every property of the object should hold the value meant to be stored.
            param.ParameterName = "@RegexID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = regex.RegexID;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.ParameterName = "@RegexTypeID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = regex.RegexTypeID;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.ParameterName = "@Name";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = regex.Name;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.ParameterName = "@Value";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = regex.Value;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.ParameterName = "@Description";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = regex.Description;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.ParameterName = "@Active";
            param.DbType = DbType.Boolean;
            param.Direction = ParameterDirection.Input;
            param.Value = regex.Active;
            dbCmd.Parameters.Add(param);
            try
            {
                // The row count is not checked, so updating a RegexID that does not exist is not
                // reported here.
                dbCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(dbConn);
            }
            
            // The method returns the same instance it was given, with no property changed by this
            // call.
            return regex;
        }

        /// <summary>
        /// Method to get all regexes of a given group
        /// </summary>
        /// <param name="groupID"></param>
        /// <returns></returns>
        public override List<IVelvimexRegex> GetAllRegexesByGroupID(int groupID)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexGAllRgxByGrpID";
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandTimeout = 0;
            IDbDataParameter dbParam = dbCmd.CreateParameter();
            dbParam.DbType = DbType.Int32;
            dbParam.Value = groupID;
            // The group ID is the only filter, and which regexes belong to a group is settled by
            // the procedure. Rows are mapped exactly as in GetAllRegexesByType.
            dbParam.ParameterName = "@RegexGroupID";
            dbCmd.Parameters.Add(dbParam);
            IDataReader dataReader = null;
            List<IVelvimexRegex> regexes = new List<IVelvimexRegex>();
            IVelvimexRegex regex = null;
            try
            {
                dataReader = dbCmd.ExecuteReader();
                while (dataReader.Read())
                {
                    regex = new VelvimexRegex();
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("REGEXID")))
                    {
                        regex.RegexID = dataReader.GetInt32(dataReader.GetOrdinal("REGEXID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("REGEXTYPEID")))
                    {
                        regex.RegexTypeID = (VelvimexRegexType)dataReader.GetInt32(dataReader.GetOrdinal("REGEXTYPEID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("NAME")))
                    {
                        regex.Name = dataReader.GetString(dataReader.GetOrdinal("NAME"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("VALUE")))
                    {
                        regex.Value = dataReader.GetString(dataReader.GetOrdinal("VALUE"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("DESCRIPTION")))
                    {
                        regex.Description = dataReader.GetString(dataReader.GetOrdinal("DESCRIPTION"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("ACTIVE")))
                    {
                        regex.Active = dataReader.GetBoolean(dataReader.GetOrdinal("ACTIVE"));
                    }

                    // Each row adds one entry, so a group with no regexes gives an empty list
                    // rather than null.
                    regexes.Add(regex);
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                if (dataReader != null)
                {
                    if (!dataReader.IsClosed)
                    {
                        dataReader.Close();
                    }
                    dataReader = null;
                }
                // Cleanup follows the same order as the other reader methods: the reader is closed
                // first, then the connection is released, on success and failure alike.
                VelvimexConnectionPool.DestroyConnection(dbConn);
            }
            return regexes;
        }
    }
}
