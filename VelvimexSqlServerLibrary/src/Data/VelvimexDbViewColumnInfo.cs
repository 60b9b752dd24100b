/*
 * Reads and writes column-description records in the repository through stored procedures and maps
 * them to and from IVelvimexViewColumnInfo objects. Read and GetByColumnID fill one object from
 * the first row a procedure returns, and GetAllColumnInfoByViewInfoID fills a list from every row.
 * Each of these read paths also attaches cross-references through
 * VelvimexRiXrefView.GetAllRiXrefByColumnID. Create sends every field except the record id and
 * writes the returned id back into the caller's object. Update sends the same fields plus that id
 * as the key, and Delete removes a record by its id. Every database failure is logged through
 * VelvimexLogger and rethrown to the caller.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using TelraVia.Business;
using TelraVia.Business.Interfaces;
using TelraVia.Utility;

#endregion

namespace TelraVia.Data
{
	/// <summary>
	/// Data access for view column descriptions in the repository. Every method takes its own
	/// connection from VelvimexConnectionPool and hands it back to DestroyConnection in a finally
	/// block, so no connection outlives a call.
	/// </summary>
	public class VelvimexDbViewColumnInfo : Interfaces.IVelvimexDbViewColumnInfo
	{
		/// <summary>
		/// Internal, so code outside this assembly cannot construct the class directly and reaches
		/// it through IVelvimexDbViewColumnInfo.
		/// </summary>
		internal VelvimexDbViewColumnInfo()
		{
		}
		
		/// <summary>
		/// Loads one column record by its record id. If no row comes back, this returns a fresh
		/// VelvimexViewColumnInfo with default values rather than null, and its RiXrefList is left
		/// unset.
		/// </summary>
		public override IVelvimexViewColumnInfo Read(int columnInfoID)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			
			//create stored procedure
			cmd.CommandType = CommandType.StoredProcedure;
			// velvimexGColInfo selects by record id (ColumnInfoID), not by ColumnID; GetByColumnID
			// calls a different procedure for that lookup.
			cmd.CommandText = "velvimexGColInfo";
			
			//parameter column info id
			IDbDataParameter param = cmd.CreateParameter();
			param.ParameterName = "@COLUMNINFOID";
			param.Direction = ParameterDirection.Input;
			param.DbType = DbType.Int32;
			param.Value = columnInfoID;
			cmd.Parameters.Add(param);
			
			
			//call execute
			IVelvimexViewColumnInfo returnInfo = null;
			IDataReader reader = null;
			
			try
			{
				// ExecuteReader runs before the result object exists, so if it throws, returnInfo
				// is still null. The exception is logged and rethrown, so that null is never
				// returned.
				reader = cmd.ExecuteReader();
				returnInfo = new VelvimexViewColumnInfo();
				// Each field is assigned only when its column is not DBNull. A null column leaves
				// the property at the default set by VelvimexViewColumnInfo.
				if (reader.Read())
				{
					//get the results
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnInfoID")))
					{
						// GetOrdinal looks up each column by name, so every named column must be
						// in the result set even when its value is null. A missing name makes
						// GetOrdinal throw, and the error is logged and rethrown.
						returnInfo.ViewColumnInfoID = reader.GetInt32(reader.GetOrdinal("ColumnInfoID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID")))
					{
						// The result set still uses the table names TableInfoID and TableName.
						// They map to viewInfoID and ViewName on the object.
						returnInfo.viewInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
					{
						returnInfo.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
					{
						returnInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("CatalogName")))
					{
						returnInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
					{
						returnInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TableName")))
					{
						returnInfo.ViewName = reader.GetString(reader.GetOrdinal("TableName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnName")))
					{
						returnInfo.ColumnName = reader.GetString(reader.GetOrdinal("ColumnName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("Description")))
					{
						returnInfo.Description = reader.GetString(reader.GetOrdinal("Description"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnType")))
					{
						returnInfo.ColumnType = reader.GetString(reader.GetOrdinal("ColumnType"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnSize")))
					{
						// ColumnSize, Decimals and SqlDataType are read as doubles, matching the
						// Double parameters that Create and Update send for them.
						returnInfo.ColumnSize = reader.GetDouble(reader.GetOrdinal("ColumnSize"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("Decimals")))
					{
						returnInfo.Decimals = reader.GetDouble(reader.GetOrdinal("Decimals"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SqlDataType")))
					{
						returnInfo.SqlDataType = reader.GetDouble(reader.GetOrdinal("SqlDataType"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("IsNullable")))
					{
						returnInfo.IsNullable = reader.GetBoolean(reader.GetOrdinal("IsNullable"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment1")))
					{
						returnInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment2")))
					{
						returnInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("KeyType")))
					{
						returnInfo.KeyType = reader.GetString(reader.GetOrdinal("KeyType"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("OrdinalPosition")))
					{
						// OrdinalPosition is read as a 32-bit int and widened to the long
						// property. Create and Update send it back declared as Int32.
						returnInfo.OrdinalPosition = (long)reader.GetInt32(reader.GetOrdinal("OrdinalPosition"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
					{
						returnInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
					}
					// The cross-reference lookup receives the filled object, so it has to follow
					// the assignments above that set its ids. It runs inside the try, while this
					// method's reader and connection are still open, and a failure in it is logged
					// and rethrown here.
					returnInfo.RiXrefList = new VelvimexRiXrefView().GetAllRiXrefByColumnID(returnInfo);
				}
				
			} catch (Exception ex)
			{
				// A bare throw rethrows the same exception with its original stack trace. The
				// finally block still runs afterwards and releases the reader and connection.
				VelvimexLogger.LogError(ex);
				throw;

			}				
			finally
			{
				// reader is null only when ExecuteReader itself threw. Only the Close call depends
				// on IsClosed; the null assignment on the following line runs whenever reader was
				// set. The reader is closed before the connection is handed to DestroyConnection.
				if (reader != null)
				{
					if (!reader.IsClosed)
						reader.Close();
						reader = null;
				}
				VelvimexConnectionPool.DestroyConnection(conn);
			}				
			
			// The method never returns null on a missing row. Callers must tell a miss from the
			// default-valued fields, or from RiXrefList being unset.
			return returnInfo;
		}
		
		
		/// <summary>
		/// Inserts through velvimexIColInfo. ViewColumnInfoID is not sent, so any value it held is
		/// replaced by the id the procedure returns. The argument object itself is modified and
		/// returned.
		/// </summary>
		public override IVelvimexViewColumnInfo Create(IVelvimexViewColumnInfo columnInfo)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			
			//create stored procedure
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexIColInfo";
			
			//parameter column info
			IDbDataParameter param = null;
			param = cmd.CreateParameter();
			param.ParameterName = "@TableInfoID";
			// Parameter names must match the input names of velvimexIColInfo. They go by the old
			// table naming, so viewInfoID is sent as @TableInfoID and ViewName as @TableName.
			param.Value = columnInfo.viewInfoID;
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@ColumnID";
			// Each parameter repeats the same four settings: name, value, DbType and input
			// direction. Create and Update build the same list, so a new field needs adding to
			// both, and to the read mappings.
			param.Value = columnInfo.ColumnID;
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@DatabaseName";
			param.Value = columnInfo.DatabaseName;
			// Text fields are all declared DbType.String. Each value is assigned from the object
			// as it stands.
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@CatalogName";
			param.Value = columnInfo.CatalogName;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@SchemaName";
			param.Value = columnInfo.SchemaName;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@TableName";
			param.Value = columnInfo.ViewName;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@ColumnName";
			param.Value = columnInfo.ColumnName;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@Description";
			param.Value = columnInfo.Description;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@ColumnType";
			param.Value = columnInfo.ColumnType;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@ColumnSize";
			param.Value = columnInfo.ColumnSize;
			// ColumnSize, Decimals and SqlDataType travel as Double, the same type the read
			// methods use with GetDouble.
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@Decimals";
			param.Value = columnInfo.Decimals;
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@SqlDataType";
			param.Value = columnInfo.SqlDataType;
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@IsNullable";
			param.Value = columnInfo.IsNullable;
			// IsNullable goes as Boolean and comes back through GetBoolean in the read methods.
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@UserComment1";
			param.Value = columnInfo.UserComment1;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@UserComment2";
			param.Value = columnInfo.UserComment2;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@KeyType";
			param.Value = columnInfo.KeyType;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@OrdinalPosition";
			param.Value = columnInfo.OrdinalPosition;
			// OrdinalPosition is a long on the object but is declared Int32 here, the same width
			// the read methods use with GetInt32.
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@TimeRun";
			param.Value = columnInfo.TimeRun;
			// TimeRun is sent as DateTime. The read methods restore it with GetDateTime when the
			// column is not null.
			param.DbType = DbType.DateTime;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			//call execute
			try
			{
				// The procedure must return the new id as the first column of its first row. The
				// value is unboxed straight to int, so a null or a value of another numeric type
				// throws here, and ViewColumnInfoID keeps its old value.
				int columnInfoID = (int)cmd.ExecuteScalar();
				// The id is written into the caller's object, so the returned reference and the
				// argument are the same instance.
				columnInfo.ViewColumnInfoID = columnInfoID;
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
			
			return columnInfo;
		}

		
		/// <summary>
		/// Sends every field of the record to velvimexUColInfo, keyed by ViewColumnInfoID, which
		/// must already be set. The same object is returned unchanged; no values are reread from
		/// the database.
		/// </summary>
		public override IVelvimexViewColumnInfo Update(IVelvimexViewColumnInfo columnInfo)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			
			//create stored procedure
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexUColInfo";
			
			//parameter column info 
			IDbDataParameter param = null;
			param = cmd.CreateParameter();
			// @ColumnInfoID selects the row to change. The parameters after it mirror Create's in
			// name, order and type.
			param.ParameterName = "@ColumnInfoID";
			param.Value = columnInfo.ViewColumnInfoID;
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@TableInfoID";
			param.Value = columnInfo.viewInfoID;
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@ColumnID";
			param.Value = columnInfo.ColumnID;
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@DatabaseName";
			param.Value = columnInfo.DatabaseName;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@CatalogName";
			param.Value = columnInfo.CatalogName;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@SchemaName";
			param.Value = columnInfo.SchemaName;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@TableName";
			param.Value = columnInfo.ViewName;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@ColumnName";
			param.Value = columnInfo.ColumnName;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@Description";
			param.Value = columnInfo.Description;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@ColumnType";
			param.Value = columnInfo.ColumnType;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@ColumnSize";
			param.Value = columnInfo.ColumnSize;
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@Decimals";
			param.Value = columnInfo.Decimals;
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@SqlDataType";
			param.Value = columnInfo.SqlDataType;
			param.DbType = DbType.Double;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@IsNullable";
			param.Value = columnInfo.IsNullable;
			param.DbType = DbType.Boolean;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@UserComment1";
			param.Value = columnInfo.UserComment1;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@UserComment2";
			param.Value = columnInfo.UserComment2;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@KeyType";
			param.Value = columnInfo.KeyType;
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@OrdinalPosition";
			param.Value = columnInfo.OrdinalPosition;
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);
			
			param = cmd.CreateParameter();
			param.ParameterName = "@TimeRun";
			param.Value = columnInfo.TimeRun;
			param.DbType = DbType.DateTime;
			param.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(param);

			//call execute
			try
			{
				// The affected-row count from ExecuteNonQuery is not checked, so an id with no
				// matching row is not reported by this method.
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
			return columnInfo;
		}
		
		/// <summary>
		/// Removes the record with the given record id through velvimexDColInfo. Nothing is
		/// returned, and the record's cross-references are not touched here.
		/// </summary>
		public override void Delete(int columnInfoID)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			
			//create stored procedure
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexDColInfo";
			
			//parameter column info id
			IDbDataParameter param = cmd.CreateParameter();
			param.ParameterName = "@ColumnInfoID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = columnInfoID;
			cmd.Parameters.Add(param);

			//call execute
			try
			{
				// As in Update, the affected-row count is discarded, so deleting an id that has no
				// row is not reported here.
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


		/// <summary>
		/// Returns every column record of one view record, selected by its ViewInfoID, each with
		/// its cross-references attached. When no rows come back, it returns an empty list and
		/// makes no lookups.
		/// </summary>
		public override List<IVelvimexViewColumnInfo> GetAllColumnInfoByViewInfoID(IVelvimexViewInfo tableInfo)
		{
			List<IVelvimexViewColumnInfo> list = new List<IVelvimexViewColumnInfo>();

			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			
			//create stored procedure
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexGAllColInfoByTblInfoID";
			
			//parameter table info id
			IDbDataParameter param = cmd.CreateParameter();
			param.ParameterName = "@TableInfoID";
			param.Direction = ParameterDirection.Input;
			param.DbType = DbType.Int32;
			// Only ViewInfoID is read from the argument; the procedure still takes it under the
			// table naming @TableInfoID.
			param.Value = tableInfo.ViewInfoID;
			cmd.Parameters.Add(param);
			

			IDataReader reader = null;
			try
			{
				reader = cmd.ExecuteReader();
				// Each row gets its own new object, and list order follows the order of the
				// procedure's rows.
				while (reader.Read())
				{
					//create new column info
					IVelvimexViewColumnInfo returnInfo = new VelvimexViewColumnInfo();
					//add the results to column info
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnInfoID")))
					{
						// This is the same column-to-property mapping as in Read and
						// GetByColumnID, including the DBNull skips. A change to the result set
						// must be made in all three copies.
						returnInfo.ViewColumnInfoID = reader.GetInt32(reader.GetOrdinal("ColumnInfoID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID")))
					{
						returnInfo.viewInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
					{
						returnInfo.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
					{
						returnInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("CatalogName")))
					{
						returnInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
					{
						returnInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TableName")))
					{
						returnInfo.ViewName = reader.GetString(reader.GetOrdinal("TableName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnName")))
					{
						returnInfo.ColumnName = reader.GetString(reader.GetOrdinal("ColumnName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("Description")))
					{
						returnInfo.Description = reader.GetString(reader.GetOrdinal("Description"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnType")))
					{
						returnInfo.ColumnType = reader.GetString(reader.GetOrdinal("ColumnType"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnSize")))
					{
						returnInfo.ColumnSize = reader.GetDouble(reader.GetOrdinal("ColumnSize"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("Decimals")))
					{
						returnInfo.Decimals = reader.GetDouble(reader.GetOrdinal("Decimals"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SqlDataType")))
					{
						returnInfo.SqlDataType = reader.GetDouble(reader.GetOrdinal("SqlDataType"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("IsNullable")))
					{
						returnInfo.IsNullable = reader.GetBoolean(reader.GetOrdinal("IsNullable"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment1")))
					{
						returnInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment2")))
					{
						returnInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("KeyType")))
					{
						returnInfo.KeyType = reader.GetString(reader.GetOrdinal("KeyType"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("OrdinalPosition")))
					{
						returnInfo.OrdinalPosition = (long)reader.GetInt32(reader.GetOrdinal("OrdinalPosition"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
					{
						returnInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
					}

					//add the the list
					list.Add(returnInfo);
				}
				
			} catch (Exception ex)
			{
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
				VelvimexConnectionPool.DestroyConnection(conn);
			}	

			// Runs after the finally block, one GetAllRiXrefByColumnID call per item; for example,
			// 12 rows mean 12 more lookups. A failure here is not logged by this method and
			// propagates before the list is returned.
			foreach (IVelvimexViewColumnInfo info in list)
			{
				info.RiXrefList = new VelvimexRiXrefView().GetAllRiXrefByColumnID(info);
			}

			// The list is built fresh on each call and handed to the caller.
			return list;

		}

		/// <summary>
		/// Works like Read but selects by ColumnID through velvimexGColInfoByColID. Only the first
		/// returned row is used. When there is no row, a default-valued object comes back with
		/// RiXrefList unset.
		/// </summary>
		public override IVelvimexViewColumnInfo GetByColumnID(int columnID)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			
			//create stored procedure
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandText = "velvimexGColInfoByColID";
			
			//parameter column id
			IDbDataParameter param = cmd.CreateParameter();
			param.ParameterName = "@COLUMNID";
			param.Direction = ParameterDirection.Input;
			param.DbType = DbType.Int32;
			param.Value = columnID;
			cmd.Parameters.Add(param);
			
			
			//call execute
			IVelvimexViewColumnInfo returnInfo = null;
			IDataReader reader = null;
			
			try
			{
				reader = cmd.ExecuteReader();
				// The object is created after ExecuteReader succeeds, so a failed execute leaves
				// returnInfo null before the exception is rethrown.
				returnInfo = new VelvimexViewColumnInfo();
				// Read is called once, so any further rows that match the column id are ignored.
				if (reader.Read())
				{
					//get the results
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnInfoID")))
					{
						// This is the same mapping as Read, so a column added there must also be
						// added here.
						returnInfo.ViewColumnInfoID = reader.GetInt32(reader.GetOrdinal("ColumnInfoID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TableInfoID")))
					{
						returnInfo.viewInfoID = reader.GetInt32(reader.GetOrdinal("TableInfoID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
					{
						returnInfo.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("DatabaseName")))
					{
						returnInfo.DatabaseName = reader.GetString(reader.GetOrdinal("DatabaseName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("CatalogName")))
					{
						returnInfo.CatalogName = reader.GetString(reader.GetOrdinal("CatalogName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SchemaName")))
					{
						returnInfo.SchemaName = reader.GetString(reader.GetOrdinal("SchemaName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TableName")))
					{
						returnInfo.ViewName = reader.GetString(reader.GetOrdinal("TableName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnName")))
					{
						returnInfo.ColumnName = reader.GetString(reader.GetOrdinal("ColumnName"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("Description")))
					{
						returnInfo.Description = reader.GetString(reader.GetOrdinal("Description"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnType")))
					{
						returnInfo.ColumnType = reader.GetString(reader.GetOrdinal("ColumnType"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("ColumnSize")))
					{
						returnInfo.ColumnSize = reader.GetDouble(reader.GetOrdinal("ColumnSize"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("Decimals")))
					{
						returnInfo.Decimals = reader.GetDouble(reader.GetOrdinal("Decimals"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("SqlDataType")))
					{
						returnInfo.SqlDataType = reader.GetDouble(reader.GetOrdinal("SqlDataType"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("IsNullable")))
					{
						returnInfo.IsNullable = reader.GetBoolean(reader.GetOrdinal("IsNullable"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment1")))
					{
						returnInfo.UserComment1 = reader.GetString(reader.GetOrdinal("UserComment1"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("UserComment2")))
					{
						returnInfo.UserComment2 = reader.GetString(reader.GetOrdinal("UserComment2"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("KeyType")))
					{
						returnInfo.KeyType = reader.GetString(reader.GetOrdinal("KeyType"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("OrdinalPosition")))
					{
						returnInfo.OrdinalPosition = (long)reader.GetInt32(reader.GetOrdinal("OrdinalPosition"));
					}
					if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
					{
						returnInfo.TimeRun = reader.GetDateTime(reader.GetOrdinal("TimeRun"));
					}

					// As in Read, the cross-reference lookup runs while this reader and connection
					// are still open, and only when a row was found.
					returnInfo.RiXrefList = new VelvimexRiXrefView().GetAllRiXrefByColumnID(returnInfo);
				}
				
			} catch (Exception ex)
			{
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
				VelvimexConnectionPool.DestroyConnection(conn);
			}				
			
			// A miss returns the default-valued object rather than null, the same as Read.
			return returnInfo;

		}
	}
}
