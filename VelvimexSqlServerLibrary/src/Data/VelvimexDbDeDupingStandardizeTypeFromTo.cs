/*
 * Reads and writes rows of the value-standardization lookup by calling SQL Server stored
 * procedures. Each row maps a from-value to a to-value under a standardization type and group. The
 * reader method leaves the connection open and ties it to the reader it returns, and
 * GetAllDupingStandFromToByTypeID builds on that reader to map each row to an object. The other
 * methods that run a command build it, run it and hand the connection to
 * VelvimexConnectionPool.DestroyConnection in a finally block. DataSetSave saves a whole DataSet
 * in bulk through a SqlDataAdapter and then runs a follow-up procedure on the same connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using TelraVia.Utility;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business;

namespace TelraVia.Data
{
    /// <summary>
    /// Data access for from/to value-standardization mappings, held in the
    /// VelvimexDupingStandFromToLookup table. Every method runs on the repository connection from
    /// VelvimexConnectionPool, logs any failure and then rethrows it unchanged, so callers see the
    /// same exception the provider raised.
    /// </summary>
    public class VelvimexDbDeDupingStandardizeTypeFromTo : IVelvimexDbDeDupingStandTypeFromTo 
    {

        /// <summary>
        /// Method to get All deduping standardize from and to values
        /// </summary>
        /// <param name="dupingStandTypeID"></param>
        /// <returns></returns>
        public override IDataReader GetAllDupingStandFromToReader(int dupingStandTypeID)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexGAllDupStdLkUpValsByTypID";
            dbCmd.CommandType = CommandType.StoredProcedure;
            // A timeout of 0 means no time limit in ADO.NET, and every command in this class sets
            // it. A slow procedure therefore blocks the caller and never fails on time.
            dbCmd.CommandTimeout = 0;
            // The type ID is the only filter sent. Which rows of that type come back, and in what
            // order, is settled by the procedure.
            IDbDataParameter dbParam = dbCmd.CreateParameter();
            dbParam.DbType = DbType.Int32;
            dbParam.Value = dupingStandTypeID;
            dbParam.ParameterName = "@DupingStandTypeId";
            dbCmd.Parameters.Add(dbParam);
            // The reader is returned open; closing it closes its connection too (but for the shared
            // SSIS connection, which DestroyConnection also leaves open), so the caller must close
            // the reader.
            IDataReader dataReader = null;

            try
            {

                dataReader = dbCmd.ExecuteReader(VelvimexConnectionPool.UseSSISRepositoryConnection ? CommandBehavior.Default : CommandBehavior.CloseConnection);
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            // The reader starts before the first row, so the caller must call Read before taking
            // any value, as GetAllDupingStandFromToByTypeID does in its loop.
            return dataReader;
            
        }

        /// <summary>
        /// Oracle variant of the reader; not supported here, always returns null
        /// </summary>
        /// <param name="dupingStandTypeID"></param>
        /// <returns></returns>
        public override System.Data.Common.DbDataReader GetAllDupingStandFromToReaderOracle(int dupingStandTypeID)
        {
            // No command is built or run here, so a caller that uses the result must test it for
            // null before reading from it.
            return null;
        }

            /// <summary>
        /// Method to get All deduping standardize from and to values
        /// </summary>
        /// <param name="dupingStandTypeID"></param>
        /// <returns></returns>
        public override List<IVelvimexDeDupingStandardizeTypeFromTo> GetAllDupingStandFromToByTypeID(int dupingStandTypeID)
        {
            // The list starts empty and is returned empty when the type has no rows, so this
            // method returns a list and not null on success.
            List<IVelvimexDeDupingStandardizeTypeFromTo> dupingStandardizeFromToValues = new List<IVelvimexDeDupingStandardizeTypeFromTo>();

            IVelvimexDeDupingStandardizeTypeFromTo dupingStandardizeFromTo = null;
            IDataReader dataReader = null;
            try
            {
                // Reuses the reader method above, so this method must close that reader itself,
                // which closes its connection.
                dataReader = GetAllDupingStandFromToReader(dupingStandTypeID);

                while(dataReader.Read())
                {
                    // A fresh object is made for each row, so list entries never share an
                    // instance. A column that is DB NULL leaves the matching property as the new
                    // object set it.
                    dupingStandardizeFromTo = new VelvimexDeDupingStandardizeTypeFromTo();

                    // Each column is found by name and tested with IsDBNull first, because
                    // GetInt32, GetString and GetBoolean throw on a DB NULL value. A column name
                    // missing from the result set makes GetOrdinal throw instead, and that is
                    // logged and rethrown below.
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("FROMTOID")))
                    {
                        dupingStandardizeFromTo.FromToID = dataReader.GetInt32(dataReader.GetOrdinal("FROMTOID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("FROMVALUE")))
                    {
                        dupingStandardizeFromTo.FromValue = dataReader.GetString(dataReader.GetOrdinal("FROMVALUE"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("TOVALUE")))
                    {
                        dupingStandardizeFromTo.ToValue = dataReader.GetString(dataReader.GetOrdinal("TOVALUE"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("DUPINGSTANDTYPEID")))
                    {
                        dupingStandardizeFromTo.DupingStandTypeID = dataReader.GetInt32(dataReader.GetOrdinal("DUPINGSTANDTYPEID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("DUPINGSTANDGROUPID")))
                    {
                        dupingStandardizeFromTo.DupingStandGroupID = dataReader.GetInt32(dataReader.GetOrdinal("DUPINGSTANDGROUPID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("Active")))
                    {
                        // GetBoolean does not convert, so Active must come back as a bit column;
                        // any other type throws InvalidCastException here.
                        dupingStandardizeFromTo.Active = dataReader.GetBoolean(dataReader.GetOrdinal("Active"));
                    }
                    dupingStandardizeFromToValues.Add(dupingStandardizeFromTo);
                }

            }
            catch (Exception ex)
            {
                // If Read or the mapping fails partway, the rows already added are lost, since the
                // list is only returned on the success path.
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // The finally block runs on success and on failure alike. The IsClosed test keeps
                // the reader from being closed twice, and clearing the local variable has no
                // effect outside this method.
                if (dataReader != null)
                {
                    if (!dataReader.IsClosed)
                    {
                        dataReader.Close();
                    }
                    dataReader = null;
                }
            }
            return dupingStandardizeFromToValues;
        }

        /// <summary>
        /// This method is used to save all the data from the given dataset into the database
        /// </summary>
        /// <param name="datavalue"></param>
        /// <returns></returns>
        public override IVelvimexDeDupingStandardizeTypeFromTo DataSetSave(DataSet datavalue)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            SqlConnection sqlConn = new SqlConnection();
            DataSet dts1 = new DataSet();
            try
            {
                // The cast throws InvalidCastException unless the pool hands out a SqlConnection,
                // and the SqlClient adapter and builder below need one.
                sqlConn = (SqlConnection)dbConn;

                // SqlCommandBuilder derives the adapter's insert, update and delete commands from
                // this select. Only these four columns can therefore be written by the save, and
                // the table must come back with these column names.
                SqlDataAdapter sqlAdp = new SqlDataAdapter("SELECT DupingStandTypeID,Active, FromValue ,ToValue  FROM VelvimexDupingStandFromToLookup", sqlConn);
                SqlCommandBuilder sqlBuilder = new SqlCommandBuilder(sqlAdp);
                // Fill runs the select once and loads the lookup table into dts1. Clear then
                // empties it, and the next line swaps dts1 for a copy of the caller's data.
                sqlAdp.Fill(dts1);
                dts1.Clear();
                // Copy keeps each row's RowState, and that state decides what Update sends. For
                // example, a table with two Added rows, one Modified row and five Unchanged rows
                // sends two inserts and one update, and nothing for the five.
                dts1 = datavalue.Copy();
                //We do not want to save fromto id in the dataset
                dts1.Tables[0].TableName = "VelvimexDupingStandFromToLookup"; // giving a table name to the first table in our dataset
                // DataColumnCollection.Remove throws ArgumentException when the column is absent,
                // so the first table of the DataSet passed in must have a FromToID column.
                dts1.Tables[0].Columns.Remove("FromToID");
                // Update finds its source table by the name given just above. Without that rename
                // it finds no table of this name and throws InvalidOperationException.
                sqlAdp.Update(dts1, "VelvimexDupingStandFromToLookup");
                // After the save, AcceptChanges marks every row of the copy Unchanged, so nothing
                // in dts1 is left pending.
                dts1.AcceptChanges();
                //After Saving all the values we have to 
                //generate new deduping standardization group name to all the records
                SqlCommand updateCmd = sqlConn.CreateCommand();
                // This procedure takes no parameters. It must run after Update so that the rows
                // just written are already in the table when it runs.
                updateCmd.CommandText = "VelvimexGenDupingStandGroupName";
                updateCmd.CommandType = CommandType.StoredProcedure;
                updateCmd.CommandTimeout = 0;
                updateCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // No transaction wraps the save. Rows that Update wrote before a failure stay in
                // the table, and the exception is logged and rethrown.
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // The finally block releases the connection and disposes both DataSets, including
                // the one the caller passed in. This method therefore takes ownership of that
                // DataSet, and the caller must not rely on it afterwards.
                VelvimexConnectionPool.DestroyConnection(dbConn);
                dts1.Tables.Remove("VelvimexDupingStandFromToLookup");
                dts1.Dispose();
                datavalue.Dispose();
            }
            // The method always returns null. The saved rows and their generated FromToID values
            // are not handed back.
            return null;
        }

        /// <summary>
        /// This method is used to insert individual FromToLookup value into database. 
        /// The primary key generated is set in the given object
        /// </summary>
        /// <param name="dupingStandTypeFromTo"></param>
        /// <returns></returns>
        public override IVelvimexDeDupingStandardizeTypeFromTo Create(IVelvimexDeDupingStandardizeTypeFromTo dupingStandTypeFromTo)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexIDupingStandFrmToLkUp";
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            // Every field except FromToID is sent. The new key comes back from the procedure and
            // is not supplied by the caller.
            param = dbCmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@DUPINGSTANDTYPEID";
            param.Value = dupingStandTypeFromTo.DupingStandTypeID;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@DUPINGSTANDGROUPID";
            param.Value = dupingStandTypeFromTo.DupingStandGroupID;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@FROMVALUE";
            param.Value = dupingStandTypeFromTo.FromValue;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@TOVALUE";
            param.Value = dupingStandTypeFromTo.ToValue;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.Boolean;
            param.ParameterName = "@ACTIVE";
            param.Value = dupingStandTypeFromTo.Active;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            try
            {
                // ExecuteScalar yields the first column of the first row, and the unboxing cast
                // needs exactly a non-null int. A decimal key, a DBNull or an empty result throws
                // here instead of setting the ID.
                int fromToID = (int)dbCmd.ExecuteScalar();
                // The key is written into the object passed in, and that same instance is
                // returned, so the caller's reference already holds the new ID.
                dupingStandTypeFromTo.FromToID = fromToID;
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
            return dupingStandTypeFromTo;
        }
         /// <summary>
        /// This method is inteneded to use for adding a new duping standardize to new attributes (StreetName etc.,) so
        /// the ColumnID is passed into the sp instead of "0"
        /// </summary>
        /// <param name="dupingStandTypeFromTo"></param>
        /// <returns></returns>
        public override IVelvimexDeDupingStandardizeTypeFromTo CreateDupingColumn(IVelvimexDeDupingStandardizeTypeFromTo dupingStandTypeFromTo)
                {
                    IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
                    IDbCommand dbCmd = dbConn.CreateCommand();
                    dbCmd.CommandText = "velvimexIDupingStandFrmToLkUpNew";
                    dbCmd.CommandType = CommandType.StoredProcedure;
                    dbCmd.CommandTimeout = 0;
                    IDbDataParameter param = null;
                    param = dbCmd.CreateParameter();
                    param.DbType = DbType.Int32;
                    param.ParameterName = "@ColumnID";
                    // ColumnID is sent here, which Create does not do. The procedure gets only two
                    // values and no from-value, to-value or Active flag.
                    param.Value = dupingStandTypeFromTo.ColumnID;
                    param.Direction = ParameterDirection.Input;
                    dbCmd.Parameters.Add(param);
                    param = dbCmd.CreateParameter();
                    param.DbType = DbType.Int32;
                    param.ParameterName = "@DupingStandTypeID";
                    param.Value = dupingStandTypeFromTo.DupingStandGroupID;
                    param.Direction = ParameterDirection.Input;
                    dbCmd.Parameters.Add(param);
                    try
                    {
                        // Whatever the procedure selects is discarded and no key is read back, so
                        // the returned object is the argument as it came in.
                        dbCmd.ExecuteScalar();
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
                    return dupingStandTypeFromTo;
                }

        /// <summary>
        /// Method to update individual FromTo lookup attribute
        /// </summary>
        /// <param name="dupingStandTypeFromTo"></param>
        /// <returns></returns>
        public override IVelvimexDeDupingStandardizeTypeFromTo Update(IVelvimexDeDupingStandardizeTypeFromTo dupingStandTypeFromTo)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexUDupingStandFrmToLkUp";
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = dbCmd.CreateParameter();
            param.DbType = DbType.Int32;
            // FromToID picks the row to change, and all five other values are sent with it. A
            // caller that loaded the object with Read should change only the properties it means
            // to alter.
            param.ParameterName = "@FROMTOID";
            param.Value = dupingStandTypeFromTo.FromToID;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@DUPINGSTANDTYPEID";
            param.Value = dupingStandTypeFromTo.DupingStandTypeID;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@DUPINGSTANDGROUPID";
            param.Value = dupingStandTypeFromTo.DupingStandGroupID;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@FROMVALUE";
            param.Value = dupingStandTypeFromTo.FromValue;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.String;
            param.ParameterName = "@TOVALUE";
            param.Value = dupingStandTypeFromTo.ToValue;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            param = dbCmd.CreateParameter();
            param.DbType = DbType.Boolean;
            param.ParameterName = "@ACTIVE";
            param.Value = dupingStandTypeFromTo.Active;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            try
            {
                // The row count from ExecuteNonQuery is discarded, so this method does not report
                // whether a row with that FromToID existed.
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
            return dupingStandTypeFromTo;
        }

        /// <summary>
        /// This method is used to delete an VelvimexDupingStandFromToLookup record. 
        /// </summary>
        /// <param name="dupingStandTypeFromToID"></param>
        public override void Delete(int dupingStandTypeFromToID)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexDDupingStandFrmToLkUp";
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = dbCmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@FROMTOID";
            param.Value = dupingStandTypeFromToID;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            try
            {
                // As in Update, the row count is discarded. Deleting an ID that does not exist is
                // not reported by this method.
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
        /// Method to read an individual FromTo lookup record
        /// </summary>
        /// <param name="dupingStandTypeFromToID"></param>
        /// <returns></returns>
        public override IVelvimexDeDupingStandardizeTypeFromTo Read(int dupingStandTypeFromToID)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            dbCmd.CommandText = "velvimexGDupingStandFrmToLkUp";
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandTimeout = 0;
            IDbDataParameter dbParam = dbCmd.CreateParameter();
            dbParam.DbType = DbType.Int32;
            dbParam.Value = dupingStandTypeFromToID;
            dbParam.ParameterName = "@FromToID";
            dbCmd.Parameters.Add(dbParam);
            IDataReader dataReader = null;
            // The object is created before the query, so when no row matches, the method still
            // returns it with nothing filled in from the database. Callers cannot test the result
            // for null to spot a missing ID.
            IVelvimexDeDupingStandardizeTypeFromTo dupingStandardizeFromTo = new VelvimexDeDupingStandardizeTypeFromTo();
            try
            {
                // Unlike the reader method above, this reader uses default behavior. The
                // connection is released separately through DestroyConnection in the finally
                // block, after the reader is closed.
                dataReader = dbCmd.ExecuteReader();
                // Only the first row is mapped; any further rows the procedure returns are
                // ignored.
                if (dataReader.Read())
                {
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("FROMTOID")))
                    {
                        dupingStandardizeFromTo.FromToID = dataReader.GetInt32(dataReader.GetOrdinal("FROMTOID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("FROMVALUE")))
                    {
                        dupingStandardizeFromTo.FromValue = dataReader.GetString(dataReader.GetOrdinal("FROMVALUE"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("TOVALUE")))
                    {
                        dupingStandardizeFromTo.ToValue = dataReader.GetString(dataReader.GetOrdinal("TOVALUE"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("DUPINGSTANDTYPEID")))
                    {
                        dupingStandardizeFromTo.DupingStandTypeID = dataReader.GetInt32(dataReader.GetOrdinal("DUPINGSTANDTYPEID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("DUPINGSTANDGROUPID")))
                    {
                        dupingStandardizeFromTo.DupingStandGroupID = dataReader.GetInt32(dataReader.GetOrdinal("DUPINGSTANDGROUPID"));
                    }
                    if (!dataReader.IsDBNull(dataReader.GetOrdinal("Active")))
                    {
                        dupingStandardizeFromTo.Active = dataReader.GetBoolean(dataReader.GetOrdinal("Active"));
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
            return dupingStandardizeFromTo;
        }

        /// <summary>
        /// This method used to delete everything from this table for a given dupingstandtypeID
        /// </summary>
        /// <param name="dupingStandTypeID"></param>
        public override void DeleteAllByDupingStandTypeID(int dupingStandTypeID)
        {
            IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dbCmd = dbConn.CreateCommand();
            // One procedure call removes every lookup row of the given type, and how many rows
            // went is not read back.
            dbCmd.CommandText = "velvimexDAllDupStdFrmToLkUpByTypID";
            dbCmd.CommandType = CommandType.StoredProcedure;
            dbCmd.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = dbCmd.CreateParameter();
            param.DbType = DbType.Int32;
            param.ParameterName = "@DUPINGSTANDTYPEID";
            param.Value = dupingStandTypeID;
            param.Direction = ParameterDirection.Input;
            dbCmd.Parameters.Add(param);
            try
            {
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
        /// Checks whether the given column ID is present in the domain results
        /// </summary>
        /// <param name="ColumnID"></param>
        /// <returns></returns>
      public override int IsDataExistInDmnRslt(int ColumnID)
      {
          int intValue = 0;

          IDbConnection dbConn = VelvimexConnectionPool.RepositoryConnection;
          IDbCommand dbCmd = dbConn.CreateCommand();
          dbCmd.CommandText = "velvimexGDupColumnIDInDomain";
          dbCmd.CommandType = CommandType.StoredProcedure;
          dbCmd.CommandTimeout = 0;
          IDbDataParameter param = null;
          param = dbCmd.CreateParameter();
          param.DbType = DbType.Int32;
          param.ParameterName = "@ColumnID";
          param.Value = ColumnID;
          param.Direction = ParameterDirection.Input;
          dbCmd.Parameters.Add(param);

          try
          {
              // The result is unboxed straight to int, so the procedure must select a non-null int
              // in the first column of its first row. An empty result or a NULL throws here and is
              // logged and rethrown.
              intValue = (int)dbCmd.ExecuteScalar();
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

          // The int is passed back as the procedure produced it; this method does not reduce it to
          // a yes or no.
          return intValue;
      }
    }
}
