/*
 * Stores and reads replacement from/to pairs, each a FromValue mapped to a ToValue under a
 * replacement type and group, through stored procedures on connections from
 * VelvimexConnectionPool.RepositoryConnection. Most methods take a connection, build a command
 * with typed input parameters, run it, log and rethrow any failure, and destroy the connection in
 * finally. GetAllReplacementFromToByTypeID passes its own connection to the private reader method
 * so it can close reader and connection itself, while the public reader method leaves both open
 * for the caller. DataSetSave casts the connection to SqlConnection, lets SqlDataAdapter insert a
 * table, then has a procedure regenerate group names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Collections.Generic;
using TelraVia.Utility;
using TelraVia.Data;
using TelraVia.Data.Interfaces;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Data
{
    /// <summary>
    /// Data access for replacement from/to pairs, backed by stored procedures on the repository
    /// connection from VelvimexConnectionPool.
    /// </summary>
    public class VelvimexDbReplacementTypeFromTo : TelraVia.Data.Interfaces.Analysis.IVelvimexDbReplacementTypeFromTo
    {
        #region Read All ReplacementTypeFromTo
        /// <summary>
        /// Returns an open reader over a connection taken here and never destroyed here; the caller
        /// owns both and must close the reader and release the connection, since nothing else keeps
        /// a reference to it.
        /// </summary>
        public override IDataReader GetAllReplacementFromToReader(int replacementTypeID)
        {
            return GetAllReplacementFromToReader(replacementTypeID, VelvimexConnectionPool.RepositoryConnection);
        }

        /// <summary>
        /// Does not open, close or destroy conn; whoever passes it in keeps that duty. The reader
        /// comes back positioned before the first row.
        /// </summary>
        private IDataReader GetAllReplacementFromToReader(int replacementTypeID, IDbConnection conn)
        {
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexGAllRepLkUpValuesByTypID";
            cmd.CommandType = CommandType.StoredProcedure;
            // Zero means no time limit, here and in every command of this file.
            cmd.CommandTimeout = 0;

            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.Value = replacementTypeID;
            parameter.ParameterName = "@ReplacementTypeID";
            // No Direction is set, so the parameter keeps the default Input direction.
            cmd.Parameters.Add(parameter);
   
            IDataReader dr = null;
            try
            {
                // On failure the exception is logged and rethrown without touching the connection,
                // so the caller must still release it.
                dr = cmd.ExecuteReader();
                              
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            return dr;
        }


        public override DbDataReader GetAllReplacementFromToReaderOracle(int replacementTypeID)
        {
            return null;
        }

        /// <summary>
        /// Every row becomes a new object and an empty result gives an empty list. Columns are
        /// matched by name, so all six must be present in the result set, though any of them may be
        /// NULL.
        /// </summary>
        public override List<IVelvimexReplacementTypeFromTo> GetAllReplacementFromToByTypeID(int replacementTypeID)
        {

            List<IVelvimexReplacementTypeFromTo> typeLookupList = new List<IVelvimexReplacementTypeFromTo>();
            IVelvimexReplacementTypeFromTo typeLookup = null;


            // The connection is taken here rather than inside the reader method so that this
            // method holds the reference it later hands to DestroyConnection.
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDataReader dr = null;
            try
            {
                // The reader is closed in finally, and then DestroyConnection is called on the
                // connection behind it.
                dr = GetAllReplacementFromToReader(replacementTypeID, conn);

                while (dr.Read())
                {
                    typeLookup = new VelvimexReplacementTypeFromTo();

                    if (!dr.IsDBNull(dr.GetOrdinal("FROMTOID")))
                    {
                        typeLookup.FromToID = dr.GetInt32(dr.GetOrdinal("FROMTOID"));
                    }


                    if (!dr.IsDBNull(dr.GetOrdinal("FROMVALUE")))
                    {
                        typeLookup.FromValue = dr.GetString(dr.GetOrdinal("FROMVALUE"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("TOVALUE")))
                    {
                        typeLookup.ToValue = dr.GetString(dr.GetOrdinal("TOVALUE"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("REPLACEMENTTYPEID")))
                    {
                        // REPLACEMENTTYPEID is copied from the row, not from the argument, so it
                        // reflects what the procedure returned.
                        typeLookup.ReplacementTypeID = dr.GetInt32(dr.GetOrdinal("REPLACEMENTTYPEID"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("REPLACEMENTGROUPID")))
                    {
                        typeLookup.ReplacementGroupID = dr.GetInt32(dr.GetOrdinal("REPLACEMENTGROUPID"));
                    }

                    // GetBoolean needs a bit column; any other column type throws and reaches the
                    // catch below.
                    if (!dr.IsDBNull(dr.GetOrdinal("Active")))
                    {
                        typeLookup.Active = dr.GetBoolean(dr.GetOrdinal("Active"));
                    }

                    

                    typeLookupList.Add(typeLookup);
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }
                    dr = null;
                }
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            return typeLookupList;
        }
        #endregion

        #region Upload a Dataset
        /// <summary>
        /// Bulk-inserts the rows of datavalue.Tables[0] into VelvimexReplacementTypeFromToLookup,
        /// then runs the procedure that regenerates group names. It always returns null, and it
        /// disposes the caller's DataSet in finally.
        /// </summary>
        public override IVelvimexReplacementTypeFromTo DataSetSave(DataSet datavalue)
        {
            IDbConnection  conn = VelvimexConnectionPool.RepositoryConnection;
            SqlConnection connection = new SqlConnection();
            DataSet ds = new DataSet();
            try
            {
                // The cast requires the pooled connection to be a SqlConnection; anything else
                // throws InvalidCastException, which is logged and rethrown.
                connection = (SqlConnection)conn;

                // SqlCommandBuilder derives the adapter's INSERT from this select, so only these
                // four columns are written.
                System.Data.SqlClient.SqlDataAdapter ad = new System.Data.SqlClient.SqlDataAdapter("SELECT ReplacementTypeID,Active, FromValue ,ToValue  FROM VelvimexReplacementTypeFromToLookup", connection);
                
                SqlCommandBuilder sb = new SqlCommandBuilder(ad);
                // The rows Fill loads are cleared on the next line and the variable is then
                // replaced by the copy, so none of them reach Update.
                ad.Fill(ds);
                ds.Clear();
                // Copy keeps each row's RowState and the adapter inserts rows marked Added, so
                // datavalue's rows must not have been accepted before this call or they are not
                // inserted.
                ds = datavalue.Copy();

                // Update finds the table by this name. The table must contain a FromToID column or
                // Remove throws ArgumentException; dropping it leaves the columns the select
                // names.
                ds.Tables[0].TableName = "VelvimexReplacementTypeFromToLookup";
                ds.Tables[0].Columns.Remove("FromToID");

                // Runs one INSERT per Added row with no transaction; a failing row stops the
                // update with an exception, and rows sent before it stay in the table.
                ad.Update(ds, "VelvimexReplacementTypeFromToLookup");
                ds.AcceptChanges();

                // cmd2 uses the same SqlConnection, so the group-name procedure runs only after
                // every insert has succeeded.
                SqlCommand cmd2 = connection.CreateCommand();
                cmd2.CommandText = "VelvimexGenReplacementGroupName";
                cmd2.CommandType = CommandType.StoredProcedure;
                cmd2.CommandTimeout = 0;
                
                cmd2.ExecuteNonQuery();
            
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conn);
                ds.Tables.Remove("VelvimexReplacementTypeFromToLookup");
                ds.Dispose();
                datavalue.Dispose();
            }

            return null;
        }
        #endregion

        #region Create ReplacementTypeFromTo
        /// <summary>
        /// Sends type, group, from and to values and Active; FromToID is not sent and instead comes
        /// back as the procedure's scalar result, set on the same object that is returned.
        /// </summary>
        public override IVelvimexReplacementTypeFromTo Create(IVelvimexReplacementTypeFromTo replacementTypeFromTo)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexIRepTypFrmToLkUp";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            #region Set Parameter Values
    
            IDbDataParameter parameter = null;
    
            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.ParameterName = "@REPLACEMENTTYPEID";
            parameter.Value = replacementTypeFromTo.ReplacementTypeID;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.ParameterName = "@REPLACEMENTGROUPID";
            parameter.Value = replacementTypeFromTo.ReplacementGroupID;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.String;
            parameter.ParameterName = "@FROMVALUE";
            parameter.Value = replacementTypeFromTo.FromValue;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.String;
            parameter.ParameterName = "@TOVALUE";
            parameter.Value = replacementTypeFromTo.ToValue;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.Boolean;
            parameter.ParameterName = "@ACTIVE";
            parameter.Value = replacementTypeFromTo.Active;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);
			
            #endregion


            try
            {
                // The cast requires a boxed int in the first column of the first row; a NULL, no
                // row or another numeric type throws, and FromToID is then left unchanged.
                int result = (int)cmd.ExecuteScalar();

                replacementTypeFromTo.FromToID = result;
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            return replacementTypeFromTo;
        }
        #endregion

        #region Update ReplacementTypeFromTo
        /// <summary>
        /// FROMTOID picks the row and the other five properties overwrite it; the argument is
        /// returned unchanged and the affected row count is not checked.
        /// </summary>
        public override IVelvimexReplacementTypeFromTo Update(IVelvimexReplacementTypeFromTo replacementTypeFromTo)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexURepTypFrmToLkUp";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            #region Set Parameter Values
    
            IDbDataParameter parameter = null;
    
            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.ParameterName = "@FROMTOID";
            parameter.Value = replacementTypeFromTo.FromToID;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.ParameterName = "@REPLACEMENTTYPEID";
            parameter.Value = replacementTypeFromTo.ReplacementTypeID;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.ParameterName = "@REPLACEMENTGROUPID";
            parameter.Value = replacementTypeFromTo.ReplacementGroupID;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.String;
            parameter.ParameterName = "@FROMVALUE";
            parameter.Value = replacementTypeFromTo.FromValue;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.String;
            parameter.ParameterName = "@TOVALUE";
            parameter.Value = replacementTypeFromTo.ToValue;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);

            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.Boolean;
            parameter.ParameterName = "@ACTIVE";
            parameter.Value = replacementTypeFromTo.Active;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);
			
            #endregion


            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conn);
            }
            return replacementTypeFromTo;
        }
        #endregion

        #region Delete ReplacementTypeFromTo
        /// <summary>
        /// Removes one pair by its FromToID; a missing ID gives no error because the row count is
        /// ignored.
        /// </summary>
        public override void Delete(int replacementTypeFromToID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexDReplTypFrmToLkUp";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;

            #region Set Parameter Values
    
            IDbDataParameter parameter = null;
    
            parameter = cmd.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.ParameterName = "@FROMTOID";
            parameter.Value = replacementTypeFromToID;
            parameter.Direction = ParameterDirection.Input;
            cmd.Parameters.Add(parameter);
			
            #endregion


            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(conn);
            }
        }
        #endregion

        #region Read ReplacementTypeFromTo

        /// <summary>
        /// Unlike the de-duping type Read, this returns a new object rather than null when no row
        /// matches, so a miss shows only as properties left as a new object has them.
        /// </summary>
        public override IVelvimexReplacementTypeFromTo Read(int replacementTypeFromToID)
        {
            IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = conn.CreateCommand();
            cmd.CommandText = "velvimexGRepTypFrmToLkUp";
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandTimeout = 0;
            
			IDbDataParameter parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Int32;
			parameter.Value = replacementTypeFromToID;
			parameter.ParameterName="@FromToID";
			cmd.Parameters.Add(parameter);
			
            IDataReader dr = null;
            IVelvimexReplacementTypeFromTo typeLookup = new VelvimexReplacementTypeFromTo();
            try
            {
                dr = cmd.ExecuteReader();
    
                // Only the first row is mapped; any further rows are ignored.
                if (dr.Read())
                {

                    if (!dr.IsDBNull(dr.GetOrdinal("FROMTOID")))
                    {
                        typeLookup.FromToID = dr.GetInt32(dr.GetOrdinal("FROMTOID"));
                    }


                    if (!dr.IsDBNull(dr.GetOrdinal("FROMVALUE")))
                    {
                        typeLookup.FromValue = dr.GetString(dr.GetOrdinal("FROMVALUE"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("TOVALUE")))
                    {
                        typeLookup.ToValue = dr.GetString(dr.GetOrdinal("TOVALUE"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("REPLACEMENTTYPEID")))
                    {
                        typeLookup.ReplacementTypeID = dr.GetInt32(dr.GetOrdinal("REPLACEMENTTYPEID"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("REPLACEMENTGROUPID")))
                    {
                        typeLookup.ReplacementGroupID = dr.GetInt32(dr.GetOrdinal("REPLACEMENTGROUPID"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("Active")))
                    {
                        typeLookup.Active = dr.GetBoolean(dr.GetOrdinal("Active"));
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
                   if (dr != null)
                    {
                        if (!dr.IsClosed)
                        {
                            dr.Close();
                        }
                        dr = null;
                    }    			
                VelvimexConnectionPool.DestroyConnection(conn);				
            }
            return typeLookup;
        }
        #endregion

        #region Delete All ReplacementTypeFromTo By ReplacementTypeID
       /// <summary>
       /// Deletes every pair under one replacement type in a single procedure call; the row count
       /// is ignored, so a type with no pairs gives no error.
       /// </summary>
       public override void DeleteAllByReplacementTypeID(int replacementTypeID)
       {
           IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;

           IDbCommand cmd = conn.CreateCommand();

           cmd.CommandText = "velvimexDAllReplTypFrmToLkUpByTypID";
           cmd.CommandType = CommandType.StoredProcedure;
           cmd.CommandTimeout = 0;

           #region Set Parameter Values

           IDbDataParameter parameter = null;

           parameter = cmd.CreateParameter();
           parameter.DbType = DbType.Int32;
           parameter.ParameterName = "@REPLACEMENTTYPEID";
           parameter.Value = replacementTypeID;
           parameter.Direction = ParameterDirection.Input;
           cmd.Parameters.Add(parameter);

           #endregion

           try
           {
               cmd.ExecuteNonQuery();
           }
           catch (Exception ex)
           {
               VelvimexLogger.LogError(ex);
               throw;
           }
           finally
           {
               // The connection is destroyed whether or not the delete succeeded.
               VelvimexConnectionPool.DestroyConnection(conn);
           }
       }
        #endregion
    }	
}
