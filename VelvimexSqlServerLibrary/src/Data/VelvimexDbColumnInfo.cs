/*
 * Maps column metadata records between IVelvimexColumnInfo objects and a set of stored procedures:
 * lookup by record key, lookup by column ID, listing by table record, insert, update and delete.
 * Each method builds a stored-procedure command with typed input parameters. The read methods copy
 * result columns into a new VelvimexColumnInfo by column name, skip database nulls so those
 * properties keep their defaults, and then attach the column's cross-reference list from
 * VelvimexRiXref. The write methods replace null parameter values with DBNull, and Create copies
 * the generated key back onto the object it was given. Every failure is logged through
 * VelvimexLogger and rethrown unchanged.
 */
#region Using Directives

using System;
using System.Data;
using TelraVia.Business;
using TelraVia.Business.Interfaces;
using TelraVia.Data.Interfaces;
using TelraVia.Utility;
using System.Collections.Generic;
using System.Data.OleDb;

#endregion

namespace TelraVia.Data
{
	/// <summary>
	/// Data-access class for column records. Every method takes its own connection from
	/// VelvimexConnectionPool and hands it to DestroyConnection in a finally block, so no connection
	/// outlives a call.
	/// </summary>
	public class VelvimexDbColumnInfo : TelraVia.Data.Interfaces.IVelvimexDbColumnInfo
    {
       	/// <summary>
       	/// The internal constructor means only code in this assembly can create instances.
       	/// </summary>
       	internal VelvimexDbColumnInfo(){}
		/// <summary>
		/// Looks up one column record by its record key and returns a populated VelvimexColumnInfo.
		/// If no row matches, it returns an empty VelvimexColumnInfo rather than null, with its
		/// cross-reference list never loaded, so callers have to check a field such as ColumnInfoID
		/// to detect a miss.
		/// </summary>
		public override TelraVia.Business.Interfaces.IVelvimexColumnInfo Read(int columnInfoID)
		{					
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexGColInfo";
            // A timeout of 0 removes the time limit, so a slow procedure blocks the caller
            // indefinitely instead of raising a timeout. The same setting is used by every method
            // here.
            command.CommandTimeout = 0;
			
			IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@COLUMNINFOID";
            parameter.Direction = ParameterDirection.Input;
            parameter.DbType = DbType.Int32;
            parameter.Value = columnInfoID;
            command.Parameters.Add(parameter);

            // columnInfo stays null only if ExecuteReader throws, and in that case the exception
            // is rethrown, so a caller never actually receives null from this method.
            IVelvimexColumnInfo columnInfo = null;
			IDataReader reader = null;
				
            try
            {
				reader = command.ExecuteReader();
				// The object is created before the row check, which is why a key with no matching
				// row still yields a non-null, default-valued result.
				columnInfo = new VelvimexColumnInfo();
                // Only the first row is consumed. If the procedure returns several rows, the rest
                // are ignored.
                if(reader.Read())
                {		
					// Each field is guarded against DBNull, so a null column leaves the property
					// at whatever VelvimexColumnInfo's constructor set. GetOrdinal throws if the
					// procedure's result set lacks a named column, and that exception then goes
					// through the logging catch below.
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnInfoID")))
					{
						columnInfo.ColumnInfoID = reader.GetInt32(reader.GetOrdinal("ColumnInfoID"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID")))
					{
						columnInfo.TableInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
					{
						columnInfo.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
					{
						columnInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("CatalogName")))
					{
						columnInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
					{
						columnInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("TableName")))
					{
						columnInfo.TableName = reader.GetString(reader.GetOrdinal("TableName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnName")))
					{
						columnInfo.ColumnName = reader.GetString(reader.GetOrdinal("ColumnName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("Description")))
					{
						columnInfo.Description = reader.GetString(reader.GetOrdinal("Description"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnType")))
					{
						columnInfo.ColumnType = reader.GetString(reader.GetOrdinal("ColumnType"));
					}								
					// ColumnSize, Decimals and SqlDataType are read with GetDouble, so the
					// procedure must return them as a floating-point type. A column of another
					// type would make GetDouble throw rather than convert it.
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnSize")))
					{
						columnInfo.ColumnSize = reader.GetDouble(reader.GetOrdinal("ColumnSize"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("Decimals")))
					{
						columnInfo.Decimals = reader.GetDouble(reader.GetOrdinal("Decimals"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("SqlDataType")))
					{
						columnInfo.SqlDataType = reader.GetDouble(reader.GetOrdinal("SqlDataType"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("IsNullable")))
					{
						columnInfo.IsNullable = reader.GetBoolean(reader.GetOrdinal("IsNullable"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment1")))
					{
						columnInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment2")))
					{
						columnInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("KeyType")))
					{
						columnInfo.KeyType = reader.GetString(reader.GetOrdinal("KeyType"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("OrdinalPosition")))
					{
						// OrdinalPosition arrives as a 32-bit integer and is widened with
						// Convert.ToInt64. For example, a stored 7 becomes the long 7, and any int
						// value widens without loss.
						columnInfo.OrdinalPosition = Convert.ToInt64(reader.GetInt32(reader.GetOrdinal("OrdinalPosition")));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
					{
						columnInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
					}								
					
					// The cross-reference list is loaded while this method's reader is still open
					// and before its connection is released. VelvimexRiXref receives the populated
					// object, so ColumnInfoID and the other fields must already be set at this
					// point.
					columnInfo.RiXrefList = new VelvimexRiXref().GetAllRiXrefByColumnID(columnInfo);
                }
    		}
			catch(Exception ex)
			{
				// The bare throw rethrows the original exception with its stack trace intact,
				// after it has been logged once here.
				VelvimexLogger.LogError(ex);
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
				// The reader is closed before the connection is handed back, because an open
				// reader needs its connection.
				VelvimexConnectionPool.DestroyConnection((IDbConnection)connection);				
			}            
			// On success this is the populated object, or the default-valued one when no row
			// matched.
			return columnInfo;
		}
		/// <summary>
		/// Inserts a new column record from the given object and returns that same object with
		/// ColumnInfoID set to the key the procedure reports. Every field except ColumnInfoID is
		/// sent, so the caller must fill TableInfoID and the descriptive fields beforehand.
		/// </summary>
		public override TelraVia.Business.Interfaces.IVelvimexColumnInfo Create(TelraVia.Business.Interfaces.IVelvimexColumnInfo columnInfo)
		{
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexIColInfo";
			command.CommandTimeout = 0;
			IDbDataParameter parameter  = null;
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@TableInfoID";
			parameter.Value = columnInfo.TableInfoID;
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnID";
			parameter.Value = columnInfo.ColumnID;
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@DatabaseName";
			parameter.Value = columnInfo.DatabaseName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@CatalogName";
			parameter.Value = columnInfo.CatalogName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@SchemaName";
			parameter.Value = columnInfo.SchemaName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@TableName";
			parameter.Value = columnInfo.TableName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnName";
			parameter.Value = columnInfo.ColumnName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@Description";
			parameter.Value = columnInfo.Description;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnType";
			parameter.Value = columnInfo.ColumnType;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnSize";
			parameter.Value = columnInfo.ColumnSize;
			parameter.DbType = DbType.Double;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@Decimals";
			parameter.Value = columnInfo.Decimals;
			parameter.DbType = DbType.Double;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@SqlDataType";
			parameter.Value = columnInfo.SqlDataType;
			parameter.DbType = DbType.Double;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@IsNullable";
			parameter.Value = columnInfo.IsNullable;
			parameter.DbType = DbType.Boolean;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@UserComment1";
			parameter.Value = columnInfo.UserComment1;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@UserComment2";
			parameter.Value = columnInfo.UserComment2;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@KeyType";
			parameter.Value = columnInfo.KeyType;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@OrdinalPosition";
			// OrdinalPosition is held as a long after reads but is sent as DbType.Int32, so a
			// value inside the int range, such as 12, passes through unchanged.
			parameter.Value = columnInfo.OrdinalPosition;
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@TimeRun";
			parameter.Value = columnInfo.TimeRun;
			parameter.DbType = DbType.DateTime;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			// A parameter whose Value is null is treated by ADO.NET as not supplied. Swapping in
			// DBNull.Value sends an explicit SQL NULL instead, so an unset string property such as
			// Description is stored as NULL.
			foreach (IDbDataParameter dbParameter in command.Parameters)
			{
				if (dbParameter.Value == null) dbParameter.Value = DBNull.Value;
			}
			try
			{
				// The procedure must return the new key as a boxed int in the first column of its
				// first row. An empty result or a key of another numeric type makes this cast
				// throw, and the exception is logged and rethrown.
				int iReturn = (int)command.ExecuteScalar();
				// The key is written into the caller's object, so the caller's reference and the
				// returned value point to the same updated instance.
				columnInfo.ColumnInfoID = iReturn;
			}
			catch(Exception ex)
			{
				VelvimexLogger.LogError(ex);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			// If the insert fails, execution never gets here and the caller's object keeps its
			// previous ColumnInfoID.
			return columnInfo;
		}
        /// <summary>
        /// Overwrites every stored field of the record identified by columnInfo.ColumnInfoID with
        /// the object's current values, then returns the same object unchanged.
        /// </summary>
        public override TelraVia.Business.Interfaces.IVelvimexColumnInfo Update(TelraVia.Business.Interfaces.IVelvimexColumnInfo columnInfo)
		{			
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexUColInfo";
            command.CommandTimeout = 0;
			IDbDataParameter parameter  = null;
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnInfoID";
			// ColumnInfoID is the one parameter Create does not send. Here it selects the row to
			// update, while every other field is written as the new value.
			parameter.Value = columnInfo.ColumnInfoID;
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);	

			parameter = command.CreateParameter();
			parameter.ParameterName = "@TableInfoID";
			parameter.Value = columnInfo.TableInfoID;
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnID";
			parameter.Value = columnInfo.ColumnID;
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@DatabaseName";
			parameter.Value = columnInfo.DatabaseName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@CatalogName";
			parameter.Value = columnInfo.CatalogName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@SchemaName";
			parameter.Value = columnInfo.SchemaName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@TableName";
			parameter.Value = columnInfo.TableName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnName";
			parameter.Value = columnInfo.ColumnName;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@Description";
			parameter.Value = columnInfo.Description;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnType";
			parameter.Value = columnInfo.ColumnType;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnSize";
			parameter.Value = columnInfo.ColumnSize;
			parameter.DbType = DbType.Double;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@Decimals";
			parameter.Value = columnInfo.Decimals;
			parameter.DbType = DbType.Double;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@SqlDataType";
			parameter.Value = columnInfo.SqlDataType;
			parameter.DbType = DbType.Double;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@IsNullable";
			parameter.Value = columnInfo.IsNullable;
			parameter.DbType = DbType.Boolean;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@UserComment1";
			parameter.Value = columnInfo.UserComment1;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@UserComment2";
			parameter.Value = columnInfo.UserComment2;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@KeyType";
			parameter.Value = columnInfo.KeyType;
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@OrdinalPosition";
			parameter.Value = columnInfo.OrdinalPosition;
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			
			parameter = command.CreateParameter();
			parameter.ParameterName = "@TimeRun";
			parameter.Value = columnInfo.TimeRun;
			parameter.DbType = DbType.DateTime;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);
			// This is the same null-to-DBNull replacement as in Create, so a property cleared to
			// null in memory becomes NULL in the stored row.
			foreach (IDbDataParameter dbParameter in command.Parameters)
			{
				if (dbParameter.Value == null) dbParameter.Value = DBNull.Value;
			}
			try
			{
				// The affected-row count is discarded, so an ID that matches no row completes
				// without any error from this method.
				command.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				VelvimexLogger.LogError(ex);
				throw;
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			// The returned object is the argument itself. Nothing is read back from the database
			// after the update.
			return columnInfo;
        }

		/// <summary>
		/// Removes the column record with the given key. A key that matches nothing raises no error
		/// here, because no result from the procedure is inspected.
		/// </summary>
		public override void Delete(int columnInfoID)
		{
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexDColInfo";
            command.CommandTimeout = 0;

            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@ColumnInfoID";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = columnInfoID;
            command.Parameters.Add(parameter);

			try
			{
				// Whatever the procedure does with the ID, such as any related cross-reference
				// rows, is left to the procedure. No other data is touched from this side.
				command.ExecuteNonQuery();
			}
			catch(Exception ex)
			{
				VelvimexLogger.LogError(ex);
				throw;				
			}
			finally
			{
				VelvimexConnectionPool.DestroyConnection((IDbConnection)connection);
			}
		}

		/// <summary>
		/// Returns every column record that belongs to the given table record, each with its
		/// cross-reference list attached. If nothing matches, the result is an empty list, never
		/// null.
		/// </summary>
		public override List<IVelvimexColumnInfo> GetAllColumnInfoByTableInfoID(IVelvimexTableInfo tableInfo)
		{
			List<IVelvimexColumnInfo> columnInfoList = new List<IVelvimexColumnInfo>();			
			
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGAllColInfoByTblInfoID";
			command.CommandTimeout = 0;

			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@TableInfoID";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.Int32;
			// tableInfo is dereferenced before the try block, so a null argument throws here and
			// bypasses the logging catch.
			parameter.Value = tableInfo.TableInfoID;
			command.Parameters.Add(parameter);						

			IDataReader reader = null;				
            try
            {
				reader = command.ExecuteReader();
                // Each row becomes a new object. The field mapping matches Read exactly, so a
                // change to the result columns must be made in all three read methods.
                while(reader.Read())
                {						
					IVelvimexColumnInfo columnInfo = new VelvimexColumnInfo();
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnInfoID")))
					{
						columnInfo.ColumnInfoID = reader.GetInt32(reader.GetOrdinal("ColumnInfoID"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID")))
					{
						columnInfo.TableInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
					{
						columnInfo.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
					{
						columnInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("CatalogName")))
					{
						columnInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
					{
						columnInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("TableName")))
					{
						columnInfo.TableName = reader.GetString(reader.GetOrdinal("TableName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnName")))
					{
						columnInfo.ColumnName = reader.GetString(reader.GetOrdinal("ColumnName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("Description")))
					{
						columnInfo.Description = reader.GetString(reader.GetOrdinal("Description"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnType")))
					{
						columnInfo.ColumnType = reader.GetString(reader.GetOrdinal("ColumnType"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnSize")))
					{
						columnInfo.ColumnSize = reader.GetDouble(reader.GetOrdinal("ColumnSize"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("Decimals")))
					{
						columnInfo.Decimals = reader.GetDouble(reader.GetOrdinal("Decimals"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("SqlDataType")))
					{
						columnInfo.SqlDataType = reader.GetDouble(reader.GetOrdinal("SqlDataType"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("IsNullable")))
					{
						columnInfo.IsNullable = reader.GetBoolean(reader.GetOrdinal("IsNullable"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment1")))
					{
						columnInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment2")))
					{
						columnInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("KeyType")))
					{
						columnInfo.KeyType = reader.GetString(reader.GetOrdinal("KeyType"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("OrdinalPosition")))
					{
						columnInfo.OrdinalPosition = Convert.ToInt64(reader.GetInt32(reader.GetOrdinal("OrdinalPosition")));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
					{
						columnInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
					}								
					// Cross-references are not loaded inside this loop. The list is only filled
					// with the plain records while the reader is open.
					columnInfoList.Add(columnInfo);
                }
    		}
			catch(Exception ex)
			{
				VelvimexLogger.LogError(ex);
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
				VelvimexConnectionPool.DestroyConnection((IDbConnection)connection);				
			}
            
            // The cross-reference lookups run after the reader is closed and the connection
            // released, with one VelvimexRiXref call per column. For example, a table with 20
            // columns makes 20 further calls.
            foreach (IVelvimexColumnInfo columnInfo in columnInfoList)
            {
                columnInfo.RiXrefList = new VelvimexRiXref().GetAllRiXrefByColumnID(columnInfo);
            }

			// If a cross-reference lookup above throws, it propagates without this method's
			// logging, and no partial list is returned.
			return columnInfoList;
		}

		/// <summary>
		/// Looks up one column record by ColumnID instead of by the record key, using the same
		/// mapping and miss behaviour as Read. If no row matches, the result is a default-valued
		/// object, and with several matches only the first row returned is used.
		/// </summary>
		public override TelraVia.Business.Interfaces.IVelvimexColumnInfo GetByColumnID(int columnID)
		{					
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexGColInfoByColID";
			command.CommandTimeout = 0;
			
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@COLUMNID";
			parameter.Direction = ParameterDirection.Input;
			parameter.DbType = DbType.Int32;
			parameter.Value = columnID;
			command.Parameters.Add(parameter);

			IVelvimexColumnInfo columnInfo = null;
			IDataReader reader = null;

            try
            {
				reader = command.ExecuteReader();
				// As in Read, the object is created before the row check, so a ColumnID with no
				// match still returns a non-null object whose fields hold their defaults.
				columnInfo = new VelvimexColumnInfo();
                if(reader.Read())
                {		
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnInfoID")))
					{
						columnInfo.ColumnInfoID = reader.GetInt32(reader.GetOrdinal("ColumnInfoID"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID")))
					{
						columnInfo.TableInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
					{
						columnInfo.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
					{
						columnInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("CatalogName")))
					{
						columnInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
					{
						columnInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("TableName")))
					{
						columnInfo.TableName = reader.GetString(reader.GetOrdinal("TableName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnName")))
					{
						columnInfo.ColumnName = reader.GetString(reader.GetOrdinal("ColumnName"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("Description")))
					{
						columnInfo.Description = reader.GetString(reader.GetOrdinal("Description"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnType")))
					{
						columnInfo.ColumnType = reader.GetString(reader.GetOrdinal("ColumnType"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnSize")))
					{
						columnInfo.ColumnSize = reader.GetDouble(reader.GetOrdinal("ColumnSize"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("Decimals")))
					{
						columnInfo.Decimals = reader.GetDouble(reader.GetOrdinal("Decimals"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("SqlDataType")))
					{
						columnInfo.SqlDataType = reader.GetDouble(reader.GetOrdinal("SqlDataType"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("IsNullable")))
					{
						columnInfo.IsNullable = reader.GetBoolean(reader.GetOrdinal("IsNullable"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment1")))
					{
						columnInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment2")))
					{
						columnInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("KeyType")))
					{
						columnInfo.KeyType = reader.GetString(reader.GetOrdinal("KeyType"));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("OrdinalPosition")))
					{
						columnInfo.OrdinalPosition = Convert.ToInt64(reader.GetInt32(reader.GetOrdinal("OrdinalPosition")));
					}								
					if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
					{
						columnInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
					}								
					
					// The cross-reference list is attached only when a row was found, so a miss
					// leaves RiXrefList at its default.
					columnInfo.RiXrefList = new VelvimexRiXref().GetAllRiXrefByColumnID(columnInfo);
                }
    		}
			catch(Exception ex)
			{
				VelvimexLogger.LogError(ex);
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
				VelvimexConnectionPool.DestroyConnection((IDbConnection)connection);				
			}
			// The result is the populated object or the default-valued one. Failures are rethrown,
			// so this line is reached only when the query succeeded.
			return columnInfo;
		}

    }
}
