/*
 * Reads and writes cross-reference records. Each record carries a column ID, the catalog, schema,
 * table and column names of a primary key and a foreign key, both constraint names, the update and
 * delete rules, deferrability and key sequence. Create sends these fifteen business fields as
 * stored-procedure inputs, and Update sends the record ID first and then the same fifteen. Read
 * and GetAllRiXrefByColumnInfoID copy the same columns back from a data reader by name and skip
 * any that are NULL. Create stores the database-assigned RiXRefID on the passed object, and Read,
 * Update and Delete take that ID as their key.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TelraVia.Utility;
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using TelraVia.Data.Interfaces;

namespace TelraVia.Data
{

	/// <summary>
	/// Data access for the records that tie a view column to a primary/foreign key pair. Every call
	/// takes its own repository connection and hands it back to
	/// VelvimexConnectionPool.DestroyConnection in a finally block, so no connection outlives the
	/// call, whether it succeeds or throws.
	/// </summary>
	public class VelvimexDbRiXrefView:IVelvimexDbRiXrefView
	{
		#region IVelvimexDbRiXrefView Members

		/// <summary>
		/// Being internal, instances can only be created from inside this assembly.
		/// </summary>
		internal VelvimexDbRiXrefView()
		{
		}
		
		/// <summary>
		/// Looks up one record by its ID. The result object is created before the first Read, so an
		/// ID that matches no row gives a non-null object whose fields keep their defaults, unlike
		/// VelvimexDbUserProfile.Read, which returns null in that case.
		/// </summary>
		public override Business.Interfaces.IVelvimexRiXrefView Read(Int32 riXrefID)
		{

			IDbConnection connection =  VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			// No CommandTimeout is set in this class, so the provider's default timeout applies.
			command.CommandText = "velvimexGRiXref";
			IDbDataParameter param = command.CreateParameter();
			IDataReader dataReader = null;
			Business.VelvimexRiXrefView riXref = null;

			param.ParameterName = "@RiXrefID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXrefID;
			command.Parameters.Add(param);
			try
			{
				dataReader = command.ExecuteReader();
				riXref = new Business.VelvimexRiXrefView();
				// Only the first row is used. Columns are found by name, so all sixteen names
				// below must be present in the result set or GetOrdinal throws.
				if (dataReader.Read())
				{
					// Each IsDBNull check leaves a NULL column at the property's default instead
					// of letting GetInt32 or GetString throw on it.
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("RiXRefID")))
						riXref.RiXRefID = dataReader.GetInt32(dataReader.GetOrdinal("RiXRefID"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("ColumnInfoID")))
						riXref.ColumnInfoID = dataReader.GetInt32(dataReader.GetOrdinal("ColumnInfoID"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkCatalogName")))
						riXref.PkCatalogName = dataReader.GetString(dataReader.GetOrdinal("PkCatalogName"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkSchemaName")))
						riXref.PkSchemaName = dataReader.GetString(dataReader.GetOrdinal("PkSchemaName"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkTableName")))
						riXref.PkTableName = dataReader.GetString(dataReader.GetOrdinal("PkTableName"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkColumnName")))
						riXref.PkColumnName = dataReader.GetString(dataReader.GetOrdinal("PkColumnName"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkCatalogName")))
						riXref.FkCatalogName = dataReader.GetString(dataReader.GetOrdinal("FkCatalogName"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkSchemaName")))
						riXref.FkSchemaName = dataReader.GetString(dataReader.GetOrdinal("FkSchemaName"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkTableName")))
						riXref.FkTableName = dataReader.GetString(dataReader.GetOrdinal("FkTableName"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkColumnName")))
						riXref.FkColumnName = dataReader.GetString(dataReader.GetOrdinal("FkColumnName"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkName")))
						riXref.FkName = dataReader.GetString(dataReader.GetOrdinal("FkName"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkName")))
						riXref.PkName = dataReader.GetString(dataReader.GetOrdinal("PkName"));
					// The two rules, deferrability and key sequence are handled as plain ints, and
					// this class attaches no meaning to their values.
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("UpdateRule")))
						riXref.UpdateRule = dataReader.GetInt32(dataReader.GetOrdinal("UpdateRule"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("DeleteRule")))
						riXref.DeleteRule = dataReader.GetInt32(dataReader.GetOrdinal("DeleteRule"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("Deferrability")))
						riXref.Deferrability = dataReader.GetInt32(dataReader.GetOrdinal("Deferrability"));
					if (!dataReader.IsDBNull(dataReader.GetOrdinal("KeySequence")))
						riXref.KeySequence = dataReader.GetInt32(dataReader.GetOrdinal("KeySequence"));
				}
			}
			catch(Exception exp)
			{
				VelvimexLogger.LogError(exp);
				throw;
			}
			finally
			{
				// Closes the reader before the connection is handed back, because an open reader
				// still occupies it; the null check covers an ExecuteReader that threw before the
				// reader was assigned.
				if (dataReader != null)
				{
					if (!dataReader.IsClosed) dataReader.Close();
					dataReader = null;
				}
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			// Reached only when no exception escaped, and the object is non-null even for an
			// unknown ID.
			return riXref;	
		}
		
		/// <summary>
		/// Inserts a record from the fifteen business fields without sending RiXRefID, then writes
		/// the new ID onto the same object that is returned.
		/// </summary>
		public override Business.Interfaces.IVelvimexRiXrefView Create(Business.Interfaces.IVelvimexRiXrefView riXref)
		{
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexIRiXref";
			
			// A single parameter variable is reused. Each block creates a fresh parameter, fills
			// it and adds it to the command before the variable is reassigned, so a new field
			// needs all of those steps.
			IDbDataParameter param = null;
			param = command.CreateParameter();
			param.ParameterName = "@ColumnInfoID";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.ColumnInfoID;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@PkCatalogName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.PkCatalogName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@PkSchemaName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.PkSchemaName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@PkTableName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;			
			param.Value = riXref.PkTableName;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@PkColumnName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;			
			param.Value = riXref.PkColumnName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@FkCatalogName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;			
			param.Value = riXref.FkCatalogName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@FkSchemaName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;							
			param.Value = riXref.FkSchemaName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@FkTableName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.FkTableName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@FkColumnName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.FkColumnName;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@FkName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.FkName;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@PkName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.PkName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@UpdateRule";	
			// DbType.Int32 for the four numeric fields matches the GetInt32 calls that read them
			// back in Read and GetAllRiXrefByColumnInfoID.
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.UpdateRule;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@DeleteRule";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.DeleteRule;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@Deferrability";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.Deferrability;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@KeySequence";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.KeySequence;
			command.Parameters.Add(param);
	
			try
			{
				// The procedure must return the new ID as an int in the first column of the first
				// row. A null or a value of another type makes the cast throw, which leaves
				// RiXRefID unchanged and is logged and rethrown below.
				int riXrefID = (int)command.ExecuteScalar();
				riXref.RiXRefID = riXrefID;
			}
			catch(Exception exp)
			{
				VelvimexLogger.LogError(exp);
				// A bare throw keeps the original exception and stack trace, so this method
				// returns only after a successful insert.
				throw;
			}
			finally
			{				
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			return riXref;
		}
		
		/// <summary>
		/// Rewrites the record identified by riXref.RiXRefID using all fifteen other fields, so a
		/// field left at its default on the object is sent as that default. Nothing is read back,
		/// and the same instance is returned.
		/// </summary>
		public override Business.Interfaces.IVelvimexRiXrefView Update(Business.Interfaces.IVelvimexRiXrefView riXref)
		{
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexURiXref";
			
			IDbDataParameter param = null;
			param = command.CreateParameter();
			// The key comes first and selects the row, so it must be an ID produced by Create or
			// returned by Read.
			param.ParameterName = "@RiXRefID";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.RiXRefID;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@ColumnInfoID";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.ColumnInfoID;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@PkCatalogName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.PkCatalogName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@PkSchemaName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.PkSchemaName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@PkTableName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;			
			param.Value = riXref.PkTableName;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@PkColumnName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;			
			param.Value = riXref.PkColumnName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@FkCatalogName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;			
			param.Value = riXref.FkCatalogName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@FkSchemaName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;							
			param.Value = riXref.FkSchemaName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@FkTableName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.FkTableName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@FkColumnName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.FkColumnName;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@FkName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.FkName;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@PkName";	
			param.DbType = DbType.String;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.PkName;
			command.Parameters.Add(param);
			
			param = command.CreateParameter();
			param.ParameterName = "@UpdateRule";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.UpdateRule;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@DeleteRule";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.DeleteRule;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@Deferrability";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.Deferrability;
			command.Parameters.Add(param);

			param = command.CreateParameter();
			param.ParameterName = "@KeySequence";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXref.KeySequence;
			command.Parameters.Add(param);
	
			try
			{
				// The affected-row count is discarded, so this method does not itself detect an ID
				// that matched no row.
				command.ExecuteNonQuery();
			}
			catch(Exception exp)
			{
				VelvimexLogger.LogError(exp);
				throw;
			}
			finally
			{				
				VelvimexConnectionPool.DestroyConnection(connection);
			}
			return riXref;		
		}
		
		/// <summary>
		/// Removes one record by ID and, like Update, does not check how many rows were affected.
		/// </summary>
		public override void Delete(Int32   riXrefID)
		{
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection; 
			IDbCommand command = connection.CreateCommand();
			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexDRiXref";
			IDbDataParameter param = null;
			
			param = command.CreateParameter();
			param.ParameterName = "@RiXRefID";	
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = riXrefID;
			command.Parameters.Add(param);
	
			try
			{
				command.ExecuteNonQuery();
			}
			catch(Exception exp)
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
		  /// Returns every record whose column ID equals columnInfo.ViewColumnInfoID, one new
		  /// object per row in the procedure's row order; an empty result gives an empty list,
		  /// never null.
		  /// </summary>
		  public override List<IVelvimexRiXrefView> GetAllRiXrefByColumnInfoID(IVelvimexViewColumnInfo columnInfo)
		  {
			  List<IVelvimexRiXrefView> riXrefs = new List<IVelvimexRiXrefView>();
			  IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
				IDbCommand command = connection.CreateCommand();
				command.CommandType = CommandType.StoredProcedure;
				command.CommandText = "velvimexGAllRiXrefByColInfoID";
				IDbDataParameter param = command.CreateParameter();
				IDataReader dataReader = null;
				param.ParameterName = "@ColumnInfoID";
				param.DbType = DbType.Int32;
				param.Direction = ParameterDirection.Input;
				// Only the view column's ID is taken from columnInfo, and it is sent as the
				// @ColumnInfoID filter.
				param.Value = columnInfo.ViewColumnInfoID;
				command.Parameters.Add(param);
				try
				{
					dataReader = command.ExecuteReader();
					while (dataReader.Read())
					{
						// A fresh object per row keeps list entries independent. The field mapping
						// repeats Read's, so a column added there has to be added here too.
						Business.VelvimexRiXrefView riXref = new Business.VelvimexRiXrefView();

						if (!dataReader.IsDBNull(dataReader.GetOrdinal("RiXRefID")))
							riXref.RiXRefID = dataReader.GetInt32(dataReader.GetOrdinal("RiXRefID"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("ColumnInfoID")))
							riXref.ColumnInfoID = dataReader.GetInt32(dataReader.GetOrdinal("ColumnInfoID"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkCatalogName")))
							riXref.PkCatalogName = dataReader.GetString(dataReader.GetOrdinal("PkCatalogName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkSchemaName")))
							riXref.PkSchemaName = dataReader.GetString(dataReader.GetOrdinal("PkSchemaName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkTableName")))
							riXref.PkTableName = dataReader.GetString(dataReader.GetOrdinal("PkTableName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkColumnName")))
							riXref.PkColumnName = dataReader.GetString(dataReader.GetOrdinal("PkColumnName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkCatalogName")))
							riXref.FkCatalogName = dataReader.GetString(dataReader.GetOrdinal("FkCatalogName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkSchemaName")))
							riXref.FkSchemaName = dataReader.GetString(dataReader.GetOrdinal("FkSchemaName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkTableName")))
							riXref.FkTableName = dataReader.GetString(dataReader.GetOrdinal("FkTableName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkColumnName")))
							riXref.FkColumnName = dataReader.GetString(dataReader.GetOrdinal("FkColumnName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("FkName")))
							riXref.FkName = dataReader.GetString(dataReader.GetOrdinal("FkName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("PkName")))
							riXref.PkName = dataReader.GetString(dataReader.GetOrdinal("PkName"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("UpdateRule")))
							riXref.UpdateRule = dataReader.GetInt32(dataReader.GetOrdinal("UpdateRule"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("DeleteRule")))
							riXref.DeleteRule = dataReader.GetInt32(dataReader.GetOrdinal("DeleteRule"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("Deferrability")))
							riXref.Deferrability = dataReader.GetInt32(dataReader.GetOrdinal("Deferrability"));
						if (!dataReader.IsDBNull(dataReader.GetOrdinal("KeySequence")))
							riXref.KeySequence = dataReader.GetInt32(dataReader.GetOrdinal("KeySequence"));
						// An object is added only after all its fields are copied, and an
						// exception partway through is rethrown, so the caller never receives a
						// partial list.
						riXrefs.Add(riXref);
					}
				}
				catch (Exception exp)
				{
					VelvimexLogger.LogError(exp);
					throw;
				}
				finally
				{
					// Same close-then-release order as in Read.
					if (dataReader != null)
					{
						if (!dataReader.IsClosed) dataReader.Close();
						dataReader = null;
					}
					VelvimexConnectionPool.DestroyConnection(connection);
				}
				return riXrefs;
		  }
		      
		#endregion
	}
}
