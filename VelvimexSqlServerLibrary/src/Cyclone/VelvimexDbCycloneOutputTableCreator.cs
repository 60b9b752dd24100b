/*
 * Moves creator records between an IVelvimexCycloneOutputTableCreator object and the repository
 * database through five stored procedures: insert, delete, read by ID, update and read by map ID.
 * Every method takes its own connection from VelvimexConnectionPool.RepositoryConnection and sets
 * no command timeout. Each logs and rethrows any database error, and passes the connection to
 * DestroyConnection in a finally block, so it is released on success and on failure. Create and
 * Update stamp TIMERUN with the local clock at call time rather than with a value from the object.
 * Create writes the database-generated ID back onto the object it was given.
 */
using System;
using System.Data;

using TelraVia.Business.Common;
using TelraVia.Data;
using TelraVia.Exceptions;
using TelraVia.Utility;

namespace TelraVia.Cyclone
{
	/// <summary>
	/// Summary description for VelvimexDbCycloneOutputTableCreator.
	/// </summary>
	public class VelvimexDbCycloneOutputTableCreator : IVelvimexDbCycloneOutputTableCreator
	{
		/// <summary>
		/// Inserts the creator and returns the same instance, now carrying the new ID; the caller's
		/// object is changed in place rather than copied.
		/// </summary>
		public override IVelvimexCycloneOutputTableCreator Create(IVelvimexCycloneOutputTableCreator outputTableCreator)
		{
	
			IDbConnection oConnection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand oCommand = oConnection.CreateCommand();
			oCommand.CommandText = "velvimexICycOptTblCrtor";
			oCommand.CommandType = CommandType.StoredProcedure;
			
			// A CommandTimeout of 0 makes ADO.NET wait for the procedure without limit; every
			// method here sets the same.
			oCommand.CommandTimeout = 0;
	
			IDbDataParameter oParameter = null;

			oParameter = oCommand.CreateParameter();
			oParameter.ParameterName = "@MAPID";
			oParameter.DbType = DbType.String;
			oParameter.Direction = ParameterDirection.Input;
			oParameter.Value = outputTableCreator.MapID;
			oCommand.Parameters.Add(oParameter);

			oParameter = oCommand.CreateParameter();
			oParameter.ParameterName = "@DROPEXISTINGTABLE";
			oParameter.DbType = DbType.Boolean;
			oParameter.Direction = ParameterDirection.Input;
			oParameter.Value = outputTableCreator.DropExistingTable;
			oCommand.Parameters.Add(oParameter);

			oParameter = oCommand.CreateParameter();
			oParameter.DbType = DbType.String;
			oParameter.ParameterName="@TABLENAME";
			// The table name is trimmed before it is stored, so "Out1 " is saved as "Out1"; Update
			// sends the name untrimmed.
			oParameter.Value = outputTableCreator.TableName.Trim();
			oParameter.Direction = ParameterDirection.Input;
			oCommand.Parameters.Add(oParameter);

			oParameter = oCommand.CreateParameter();
			oParameter.DbType = DbType.DateTime;
			oParameter.ParameterName="@TIMERUN";
			// TIMERUN is taken from the local clock when the call runs, not from
			// outputTableCreator.TimeRun.
			oParameter.Value = DateTime.Now;
			oParameter.Direction = ParameterDirection.Input;
			oCommand.Parameters.Add(oParameter);

			try
			{
                // ExecuteScalar returns the first column of the first row, which must be a boxed
                // int. A null result or another numeric type such as decimal makes the unboxing
                // throw, and the catch logs and rethrows it.
                int	iCycloneOutputTableCreatorID = (int)oCommand.ExecuteScalar();
				// The ID is assigned only after a successful insert; if the insert fails, the
				// object keeps its previous ID.
				outputTableCreator.CycloneOutputTableCreatorID = iCycloneOutputTableCreatorID;
			}
			catch (Exception e)
			{
				VelvimexLogger.LogError(e);
				throw;
			}
			finally
			{
				// Runs on success and on failure, so each call releases the one connection it
				// took.
				VelvimexConnectionPool.DestroyConnection(oConnection);
			}
			return outputTableCreator;

		}

        /// <summary>
        /// Removes the creator record with the given ID through the delete procedure, with the same
        /// log, rethrow and release pattern as Create.
        /// </summary>
        public override void Delete(int cycloneOutputTableCreatorID)
        {
            IDbConnection oConnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand oCommand = oConnection.CreateCommand();

            oCommand.CommandText = "velvimexDCycOptTblCreator";
            oCommand.CommandType = CommandType.StoredProcedure;

            oCommand.CommandTimeout = 0;

            IDbDataParameter oParameter = null;

            oParameter = oCommand.CreateParameter();
            oParameter.ParameterName = "@CYCLONEOUTPUTTABLECREATORID";
            oParameter.DbType = DbType.String;
            oParameter.Direction = ParameterDirection.Input;
            oParameter.Value = cycloneOutputTableCreatorID;
            oCommand.Parameters.Add(oParameter);

            try
            {
                oCommand.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                VelvimexLogger.LogError(e);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(oConnection);
            }

        }

		/// <summary>
		/// Loads one creator by ID. If the procedure returns no row, the result is a new
		/// VelvimexCycloneOutputTableCreator with default values, never null.
		/// </summary>
		public override IVelvimexCycloneOutputTableCreator Read(int cycloneOutputTableCreatorID)
		{
			IVelvimexCycloneOutputTableCreator oCycloneOutputTableCreator = null;
			IDbConnection oConnection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand oCommand = oConnection.CreateCommand();
			oCommand.CommandText = "velvimexGCycOptTblCrtor";
			oCommand.CommandType = CommandType.StoredProcedure;
			oCommand.CommandTimeout = 0;

			IDbDataParameter oParameter = oCommand.CreateParameter();
			oParameter.DbType = DbType.Int32;
			oParameter.Value = cycloneOutputTableCreatorID;
			oParameter.ParameterName = "@CYCLONEOUTPUTTABLECREATORID";		
			oCommand.Parameters.Add(oParameter);
			IDataReader oDataReader = null;
			oCycloneOutputTableCreator = new VelvimexCycloneOutputTableCreator();
			try 
			{
				oDataReader = oCommand.ExecuteReader();
				if (oDataReader.Read())
				{
					// Each column is copied only when it is not DBNull, so a NULL leaves the
					// property at its default instead of making the typed getter throw.
					if (oDataReader.IsDBNull(oDataReader.GetOrdinal("MAPID")) == false)
					{
						oCycloneOutputTableCreator.MapID = oDataReader.GetInt32(oDataReader.GetOrdinal("MAPID"));
					}
					if (oDataReader.IsDBNull(oDataReader.GetOrdinal("DROPEXISTINGTABLE")) == false)
					{
						oCycloneOutputTableCreator.DropExistingTable = oDataReader.GetBoolean(oDataReader.GetOrdinal("DROPEXISTINGTABLE"));
					}
					if (oDataReader.IsDBNull(oDataReader.GetOrdinal("TABLENAME")) == false)
					{
						// Unlike in GetCreatorByMapID, the name is not trimmed here, so
						// surrounding spaces in the stored value come back as they are.
						oCycloneOutputTableCreator.TableName = oDataReader.GetString(oDataReader.GetOrdinal("TABLENAME"));
					}
					if (oDataReader.IsDBNull(oDataReader.GetOrdinal("TIMERUN")) == false)
					{
						oCycloneOutputTableCreator.TimeRun = oDataReader.GetDateTime(oDataReader.GetOrdinal("TIMERUN"));
					}
					// The ID comes from the argument rather than from a column, and it is set only
					// when a row was read.
					oCycloneOutputTableCreator.CycloneOutputTableCreatorID = cycloneOutputTableCreatorID;
				}

			}
			catch (Exception e)
			{
				VelvimexLogger.LogError(e);
				throw;
			}
			finally
			{
				// ExecuteReader may have thrown before the reader was assigned, hence the null
				// check; the reader is closed before the connection is destroyed.
				if(oDataReader != null)
				{
					if(oDataReader.IsClosed == false)
					{
						oDataReader.Close();
					}
					oDataReader = null;
				}
				VelvimexConnectionPool.DestroyConnection(oConnection);
			}
			return oCycloneOutputTableCreator;
		}

		/// <summary>
		/// Writes every field of the object back under its ID and returns the same instance.
		/// TIMERUN in the database is reset to the current local time, but the object's own TimeRun
		/// is left unchanged.
		/// </summary>
		public override IVelvimexCycloneOutputTableCreator Update(IVelvimexCycloneOutputTableCreator outputTableCreator)
		{
			
			IDbConnection oConnection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand oCommand = oConnection.CreateCommand();
			oCommand.CommandText = "velvimexUCycOptTblCrtor";
			oCommand.CommandType = CommandType.StoredProcedure;
			oCommand.CommandTimeout = 0;

			IDbDataParameter oParameter = null;

			oParameter = oCommand.CreateParameter();
			oParameter.ParameterName = "@CYCLONEOUTPUTTABLECREATORID";
			oParameter.DbType = DbType.String;
			oParameter.Direction = ParameterDirection.Input;
			oParameter.Value = outputTableCreator.CycloneOutputTableCreatorID;
			oCommand.Parameters.Add(oParameter);

			oParameter = oCommand.CreateParameter();
			oParameter.ParameterName = "@MAPID";
			oParameter.DbType = DbType.String;
			oParameter.Direction = ParameterDirection.Input;
			oParameter.Value = outputTableCreator.MapID;
			oCommand.Parameters.Add(oParameter);

			oParameter = oCommand.CreateParameter();
			oParameter.ParameterName = "@DROPEXISTINGTABLE";
			oParameter.DbType = DbType.Boolean;
			oParameter.Direction = ParameterDirection.Input;
			oParameter.Value = outputTableCreator.DropExistingTable;
			oCommand.Parameters.Add(oParameter);

			oParameter = oCommand.CreateParameter();
			oParameter.DbType = DbType.String;
			oParameter.ParameterName="@TABLENAME";
			oParameter.Value = outputTableCreator.TableName;
			oParameter.Direction = ParameterDirection.Input;
			oCommand.Parameters.Add(oParameter);

			oParameter = oCommand.CreateParameter();
			oParameter.DbType = DbType.DateTime;
			oParameter.ParameterName="@TIMERUN";
			oParameter.Value = DateTime.Now;
			oParameter.Direction = ParameterDirection.Input;
			oCommand.Parameters.Add(oParameter);

			try
			{
				oCommand.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				VelvimexLogger.LogError(e);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(oConnection);
			}

			return outputTableCreator;
		}

		/// <summary>
		/// Finds the creator for a map. Only the first row is read, so if several records share a
		/// map ID, the procedure's row order decides which one is returned. With no row, a
		/// default-valued object is returned, as in Read.
		/// </summary>
		public override IVelvimexCycloneOutputTableCreator GetCreatorByMapID(int mapID)
		{
			IVelvimexCycloneOutputTableCreator oCycloneOutputTableCreator = null;
			IDbConnection oConnection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand oCommand = oConnection.CreateCommand();
			oCommand.CommandText = "velvimexGCycOptTblCrtorByMapID";
			oCommand.CommandType = CommandType.StoredProcedure;
			oCommand.CommandTimeout = 0;

			IDbDataParameter oParameter = oCommand.CreateParameter();
			oParameter.DbType = DbType.Int32;
			oParameter.Value = mapID;
			oParameter.ParameterName = "@MAPID";		
			oCommand.Parameters.Add(oParameter);
			IDataReader oDataReader = null;
			
			oCycloneOutputTableCreator = new VelvimexCycloneOutputTableCreator();
			try 
			{
				oDataReader = oCommand.ExecuteReader();
				if (oDataReader.Read())
				{
					if (oDataReader.IsDBNull(oDataReader.GetOrdinal("CYCLONEOUTPUTTABLECREATORID")) == false)
					{
						// Here the ID is read from the result set, because the caller supplies
						// only the map ID.
						oCycloneOutputTableCreator.CycloneOutputTableCreatorID = oDataReader.GetInt32(oDataReader.GetOrdinal("CYCLONEOUTPUTTABLECREATORID"));
					}
					if (oDataReader.IsDBNull(oDataReader.GetOrdinal("MAPID")) == false)
					{
						oCycloneOutputTableCreator.MapID = oDataReader.GetInt32(oDataReader.GetOrdinal("MAPID"));
					}
					if (oDataReader.IsDBNull(oDataReader.GetOrdinal("DROPEXISTINGTABLE")) == false)
					{
						oCycloneOutputTableCreator.DropExistingTable = oDataReader.GetBoolean(oDataReader.GetOrdinal("DROPEXISTINGTABLE"));
					}
					if (oDataReader.IsDBNull(oDataReader.GetOrdinal("TABLENAME")) == false)
					{
						// Leading and trailing whitespace is removed, so "Out1  " comes back as
						// "Out1".
						oCycloneOutputTableCreator.TableName = oDataReader.GetString(oDataReader.GetOrdinal("TABLENAME")).Trim();
					}
					if (oDataReader.IsDBNull(oDataReader.GetOrdinal("TIMERUN")) == false)
					{
						oCycloneOutputTableCreator.TimeRun = oDataReader.GetDateTime(oDataReader.GetOrdinal("TIMERUN"));
					}
					
				}

			}
			catch (Exception e)
			{
				VelvimexLogger.LogError(e);
				throw;
			}
			finally
			{
				if(oDataReader != null)
				{
					if(oDataReader.IsClosed == false)
					{
						oDataReader.Close();
					}
					oDataReader = null;
				}
				VelvimexConnectionPool.DestroyConnection(oConnection);
			}
			return oCycloneOutputTableCreator;
		}
	}
}
