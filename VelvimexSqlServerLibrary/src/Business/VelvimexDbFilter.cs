/*
 * Reads and writes filter records through named stored procedures, mapping result columns onto
 * VelvimexFilter objects and filter properties onto input parameters. Each method follows one
 * pattern: take the repository connection from VelvimexConnectionPool, build a stored-procedure
 * command with typed parameters, run it inside try, and pass the connection to DestroyConnection
 * in finally. The two table-ID readers call the same procedure; one builds full filters, the other
 * collects only CheckColumnValue strings. Read, GetFiltersByTableID and GetCheckColumnByTableID
 * log failures through VelvimexLogger, while Create, Update and Delete raise OnError; each of the
 * six rethrows, so callers still receive the exception.
 */
#region Using Statements

using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Xml.XPath;
using Microsoft.Win32;

using System.Collections.Generic;

using TelraVia.Data.Interfaces;
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using TelraVia.Utility;
using TelraVia.Base;

#endregion

namespace TelraVia.Business
{
  /// <summary>
  /// Persists filters through stored procedures. Every method takes a pooled connection and
  /// releases it in finally, even when the call fails.
  /// </summary>
  internal class VelvimexDbFilter : IVelvimexDbFilter
  {
    #region Declarations
    #endregion

    #region Constructors
    /// <summary>
    /// The constructor is internal, so only code in this assembly creates instances, and the class
    /// holds no fields, so one instance can serve any number of calls.
    /// </summary>
    internal VelvimexDbFilter() { }
    #endregion

    #region Public Methods

    #region Read
    /// <summary>
    /// Returns null when no row matches. Only the first row is read.
    /// </summary>
    public override IVelvimexFilter Read(int filterID)
    {
            #region SQL
            //Get Connection through connection Factory
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            // The command is created from the pooled connection so it runs on it; nothing in this
            // class opens the connection, so RepositoryConnection must return one that is ready to
            // execute.
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexGFltrByFltrID";
            // A CommandTimeout of 0 lets the procedure run with no time limit, so a slow or
            // blocked call waits instead of failing.
            command.CommandTimeout = 0;
            IDbDataParameter param = null;
            param = command.CreateParameter();
            param.ParameterName = "@FilterID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            // The ID is passed through without checks, so zero or negative IDs reach the procedure
            // and simply match no row.
            param.Value = filterID;
            command.Parameters.Add(param);
            
            // Result stays null unless a row is read, which is how the no-match case reaches the
            // caller.
            IVelvimexFilter result = null;
            IDataReader reader = null;
            #endregion SQL


            try
            {
                reader = command.ExecuteReader();
                // An if rather than a while, so any further rows the procedure returns are ignored
                // without error.
                if (reader.Read())
                {
                    // The object is only created once a row exists, so a non-null return always
                    // carries data from the database.
                    result = new VelvimexFilter();

                    #region Load from Reader All Properties available


                    // The null check looks up lower-case column names while the read uses Pascal
                    // case. GetOrdinal matches either way because of its case-insensitive
                    // fallback.
                    if(!reader.IsDBNull(reader.GetOrdinal("filterID")))
                        result.FilterID = reader.GetInt32(reader.GetOrdinal("FilterID"));
                   
                    if(!reader.IsDBNull(reader.GetOrdinal("columnID")))
                        result.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));

                    // A column holding NULL leaves the matching property as the new object set it,
                    // so null and default values cannot be told apart after loading.
                    if(!reader.IsDBNull(reader.GetOrdinal("tableID")))
                        result.TableID = reader.GetInt32(reader.GetOrdinal("TableID"));

                    // The string columns are read with GetString, so they must hold character
                    // data; any other column type makes GetString throw into the catch below.
                    if (!reader.IsDBNull(reader.GetOrdinal("operatorValue")))
                        result.OperatorValue = reader.GetString(reader.GetOrdinal("OperatorValue"));

                    if (!reader.IsDBNull(reader.GetOrdinal("value")))
                        result.Value = reader.GetString(reader.GetOrdinal("Value"));


                    // This is the only check that uses the same casing as its read.
                    if (!reader.IsDBNull(reader.GetOrdinal("CheckColumnValue")))
                        result.CheckColumnValue = reader.GetString(reader.GetOrdinal("CheckColumnValue"));

                    if (!reader.IsDBNull(reader.GetOrdinal("sqlStatement")))
                        result.SqlStatement = reader.GetString(reader.GetOrdinal("SqlStatement"));

                    if (!reader.IsDBNull(reader.GetOrdinal("andOr")))
                        result.AndOr = reader.GetString(reader.GetOrdinal("AndOr"));

                    #endregion Load from Reader All Properties available

                }
            }
            catch (Exception ex)
            {
                // The error is logged before the bare throw, which keeps the original stack trace
                // for the caller.
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // Reader is still null here when ExecuteReader itself threw, so the null test
                // keeps the cleanup from failing on that path.
                if (reader != null)
                {
                    // The reader is closed before the connection is released, so the connection is
                    // not handed back while a result set is still open on it.
                    if (!reader.IsClosed)
                        reader.Close();
                    reader = null;
                }
                // Runs on both success and failure, so no path returns or throws with the
                // connection still held by this method.
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            // Returns either null or a filter built from the first row only.
            return result;

    }
    #endregion Read

    #region Create
    /// <summary>
    /// Inserts the filter and writes back the new ID that the procedure returns as its scalar
    /// result.
    /// </summary>
    public override IVelvimexFilter Create(IVelvimexFilter filter)
    {
            #region SQL
         
            // Each call takes its own connection and releases it in finally, so Create keeps no
            // connection between calls.
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandType  = CommandType.StoredProcedure;
            command.CommandText  = "velvimexIFltr";
            command.CommandTimeout = 0;
            IDataParameter param = null;

            param = command.CreateParameter();
            param.ParameterName = "@ColumnID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            // The parameters are bound by name, so their order here does not have to match the
            // procedure.
            param.Value = filter.ColumnID;
            // Each parameter is added as soon as it is built, because the param variable is reused
            // for the next one.
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@TableID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.TableID;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@OperatorValue";
            // DbType.String sends the text as a Unicode variable-length string.
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            // A null property is sent as a null Value on the parameter, not as DBNull.
            param.Value = filter.OperatorValue;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@Value";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.Value;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@CheckColumnValue";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.CheckColumnValue;
            command.Parameters.Add(param);


            param = command.CreateParameter();
            param.ParameterName = "@SqlStatement";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.SqlStatement;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@AndOr";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.AndOr;
            command.Parameters.Add(param);
 
            #endregion SQL

            // Nothing else is changed on the filter before this call, so if the procedure fails
            // the filter keeps the FilterID it had.
            try
            {
                //Execute the command
                filter.FilterID = (int)command.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // OnError receives the full exception text from ToString, including the stack
                // trace, and the throw that follows still passes the exception to the caller.
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                //Close connection to the database
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            // The same instance the caller passed is returned, now carrying the new ID, so the
            // caller's reference and the return value are one object.
            return filter;
    }
    #endregion Create

    #region Update
    /// <summary>
    /// Every column is overwritten from the filter, so any fields left unset on the filter are
    /// written as they stand.
    /// </summary>
    public override IVelvimexFilter Update(IVelvimexFilter filter)
    {
            #region SQL
            //Get Connection through connection Factory
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            // The update procedure takes the same parameters as the insert plus @FilterID, which
            // chooses the row to overwrite.
            command.CommandText = "velvimexUFltr";
            command.CommandTimeout = 0;
            IDataParameter param = null;

            param = command.CreateParameter();
            param.ParameterName = "@FilterID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            // FilterID must already be set, as it is after Create or Read; an ID that matches no
            // row is sent all the same.
            param.Value = filter.FilterID;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@ColumnID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.ColumnID;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@TableID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.TableID;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@OperatorValue";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.OperatorValue;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@Value";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.Value;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@CheckColumnValue";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.CheckColumnValue;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@SqlStatement";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.SqlStatement;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@AndOr";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = filter.AndOr;
            command.Parameters.Add(param);
           

            #endregion SQL


            try
            {
                //Execute the command
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                //Close connection to the database
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            // The filter is returned unchanged; nothing is read back from the database after the
            // update.
            return filter;
    }
    #endregion Update

    #region Delete
    /// <summary>
    /// Deletes by ID. A missing ID raises no error here unless the procedure raises one.
    /// </summary>
    public override void Delete(int filterID)
    {
            #region SQL
            //Get Connection through connection Factory
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
                    
            command.CommandType = CommandType.StoredProcedure;
            // The procedure name is spelled out in full here, unlike the abbreviated names used by
            // the other methods.
            command.CommandText = "velvimexDFilter";
            command.CommandTimeout = 0;
            IDataParameter param = null;
            param = command.CreateParameter();
            param.ParameterName = "@FilterID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = filterID;
            command.Parameters.Add(param);
              #endregion SQL

            try
            {
                // As in Update, the row count is not checked, so the caller learns nothing about
                // how many rows were removed.
                command.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                //Close connection to the database
                VelvimexConnectionPool.DestroyConnection(connection);
            }
    }
    #endregion Delete

    #region GetFiltersByTableID
    /// <summary>
    /// Returns an empty list when the table has no filters.
    /// </summary>
    public override List<IVelvimexFilter> GetFiltersByTableID(int tableID)
    {
            // The list is created before the query runs, so a table with no filters yields an
            // empty list rather than null.
            List<IVelvimexFilter> result = new List<IVelvimexFilter>();
            #region SQL
            //Get Connection through connection Factory
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            
            command.CommandType = CommandType.StoredProcedure;
            // The same procedure is called by GetCheckColumnByTableID, so a change to its result
            // columns affects both methods.
            command.CommandText = "velvimexGFltrByTblID";
            command.CommandTimeout = 0;
            IDbDataParameter param = null;
            //---------------------------
            param = command.CreateParameter();
            param.ParameterName = "@TableID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            // The table ID is passed as given; an ID with no rows returns the empty list.
            param.Value = tableID;
            command.Parameters.Add(param);

            #endregion SQL

            IVelvimexFilter filter = null;
            IDataReader reader = null;
            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    // A new object is made for every row, so each entry in the list is a separate
                    // filter even though the variable is reused.
                    filter = new VelvimexFilter();

                    #region Load from Reader All Properties available

                    // The column reads match those in Read, so a change to the result columns has
                    // to be made in both places.
                    if (!reader.IsDBNull(reader.GetOrdinal("filterID")))
                        filter.FilterID = reader.GetInt32(reader.GetOrdinal("FilterID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("columnID")))
                        filter.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("tableID")))
                        filter.TableID = reader.GetInt32(reader.GetOrdinal("TableID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("operatorValue")))
                        filter.OperatorValue = reader.GetString(reader.GetOrdinal("OperatorValue"));

                    if (!reader.IsDBNull(reader.GetOrdinal("value")))
                        filter.Value = reader.GetString(reader.GetOrdinal("Value"));


                    if (!reader.IsDBNull(reader.GetOrdinal("CheckColumnValue")))
                        filter.CheckColumnValue = reader.GetString(reader.GetOrdinal("CheckColumnValue"));

                    if (!reader.IsDBNull(reader.GetOrdinal("sqlStatement")))
                        filter.SqlStatement = reader.GetString(reader.GetOrdinal("SqlStatement"));

                    if (!reader.IsDBNull(reader.GetOrdinal("andOr")))
                        filter.AndOr = reader.GetString(reader.GetOrdinal("AndOr"));

                    #endregion Load from Reader All Properties available
                    // Filters are added in the order the procedure returns rows, so for three rows
                    // the list holds three filters in that order.
                    result.Add(filter);
                }
           }
            catch (Exception ex)
            {
                // Logged and rethrown; filters already added are lost because the list is never
                // returned on this path.
                VelvimexLogger.LogError(ex);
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
             // The connection is released after the reader is closed, the same order as in Read.
             VelvimexConnectionPool.DestroyConnection(connection);
            }
            return result;
    }
    #endregion GetFiltersByTableID

    #region GetCheckColumnByTableID
    /// <summary>
    /// Uses the same procedure as GetFiltersByTableID but keeps only CheckColumnValue. Rows with a
    /// null value are skipped, and duplicates are kept.
    /// </summary>
    public override List<string> GetCheckColumnByTableID(int tableID)
    {
        List<string> result = new List<string>();
        #region SQL
        //Get Connection through connection Factory
        IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
        IDbCommand command = connection.CreateCommand();

        command.CommandType = CommandType.StoredProcedure;
        // Calling the full filter procedure means every column is fetched even though only one is
        // used.
        command.CommandText = "velvimexGFltrByTblID";
        command.CommandTimeout = 0;
        IDbDataParameter param = null;

        param = command.CreateParameter();
        param.ParameterName = "@TableID";
        param.DbType = DbType.Int32;
        param.Direction = ParameterDirection.Input;
        // An unknown table ID gives an empty result list, as in GetFiltersByTableID.
        param.Value = tableID;
        command.Parameters.Add(param);

        #endregion SQL

        IVelvimexFilter filter = null;
        IDataReader reader = null;
        try
        {
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                // This object is created on every row but never filled or returned.
                filter = new VelvimexFilter();

                #region Load from Reader All Properties available

                // For three rows whose CheckColumnValue is "A", NULL and "A", the list ends up as
                // "A", "A", in row order.
                if (!reader.IsDBNull(reader.GetOrdinal("CheckColumnValue")))
                    result.Add(reader.GetString(reader.GetOrdinal("CheckColumnValue")));

                #endregion Load from Reader All Properties available
            }
        }
        catch (Exception ex)
        {
            // Logged and rethrown, so a partial list is never returned.
            VelvimexLogger.LogError(ex);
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
            // Cleanup follows the same order as the other readers: reader first, then the
            // connection.
            VelvimexConnectionPool.DestroyConnection(connection);
        }
        // Returns only the strings gathered from non-null rows, which may be fewer than the rows
        // read.
        return result;
    }
    #endregion GetCheckColumnByTableID

    #endregion Public Methods
  



  }
}
