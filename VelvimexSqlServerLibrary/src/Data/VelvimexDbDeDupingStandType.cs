/*
 * Maps rows of a standardize-type lookup to and from IVelvimexDeDupingStandardizeType objects
 * through five stored procedures: list all, read one by ID, insert, update and delete. Each method
 * takes its own connection from VelvimexConnectionPool.RepositoryConnection, runs one command and
 * hands the connection to DestroyConnection in finally. The class holds no fields, so no state is
 * shared between calls and they may be made in any order. Failures are logged with VelvimexLogger
 * and rethrown unchanged.
 */
using System;
using System.Data;
using System.Collections.Generic;
using TelraVia.Utility;
using TelraVia.Data;
using TelraVia.Data.Interfaces;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business;
using TelraVia.Business.Interfaces.Analysis;


namespace TelraVia.Data
{
	public class VelvimexDbDeDupingStandType : TelraVia.Data.Interfaces.Analysis.IVelvimexDbDeDupingStandType
	{
		#region Read All DeDupingStandTypes

		/// <summary>
		/// Builds one object per result row, in the order the procedure returns them; an empty
		/// result gives an empty list, never null.
		/// </summary>
		public override List<IVelvimexDeDupingStandardizeType> GetAllDupingStandTypes()
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();

			cmd.CommandText = "velvimexGAllDupingStandTyps";
			cmd.CommandType = CommandType.StoredProcedure;
			// Zero removes the command time limit, so a slow procedure blocks the caller instead
			// of timing out.
			cmd.CommandTimeout = 0;

			IDataReader dr = null;
			List<IVelvimexDeDupingStandardizeType> typeLookupList = new List<IVelvimexDeDupingStandardizeType>();
			IVelvimexDeDupingStandardizeType typeLookup = null;
			try
			{
				dr = cmd.ExecuteReader();

				while (dr.Read())
				{
					// A fresh object per row keeps the list entries independent; reusing one
					// object would add the same instance many times.
					typeLookup = new VelvimexDeDupingStandardizeType();


					// Each column is looked up by name, so a result set without it makes
					// GetOrdinal throw; a NULL value is skipped and leaves the property as the new
					// object had it.
					if (!dr.IsDBNull(dr.GetOrdinal("TypeID")))
					{
						typeLookup.TypeID = dr.GetInt32(dr.GetOrdinal("TypeID"));
					}




					if (!dr.IsDBNull(dr.GetOrdinal("Name")))
					{
						typeLookup.Name = dr.GetString(dr.GetOrdinal("Name"));
					}

					if (!dr.IsDBNull(dr.GetOrdinal("Description")))
					{
						typeLookup.Description = dr.GetString(dr.GetOrdinal("Description"));
					}

					if (!dr.IsDBNull(dr.GetOrdinal("Active")))
					{
						// GetBoolean needs a bit column; any other column type throws and is
						// handled by the catch below.
						typeLookup.Active = dr.GetBoolean(dr.GetOrdinal("Active"));
					}



					typeLookupList.Add(typeLookup);
				}
			}
			catch (Exception ex)
			{
				VelvimexLogger.LogError(ex);
				// A bare throw keeps the original stack trace after logging.
				throw;
			}
			finally
			{
				// The reader is closed before its connection is destroyed; dr is still null when
				// ExecuteReader itself threw, which is why it is checked.
				if (dr != null)
				{
					if (!dr.IsClosed)
					{
						dr.Close();
					}
					dr = null;
				}
				// This runs even when the read failed, so each call releases the connection it
				// took.
				VelvimexConnectionPool.DestroyConnection(conn);
			}
			return typeLookupList;
		}
		#endregion

		#region Create DeDupingStandType

		/// <summary>
		/// Sends Name, Description and Active but not TypeID; the procedure's scalar result becomes
		/// the new TypeID, written onto the same object that is returned.
		/// </summary>
		public override IVelvimexDeDupingStandardizeType Create(IVelvimexDeDupingStandardizeType dupingStandType)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = "velvimexIDupingStandTyp";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 0;

			#region Set Parameter Values

			IDbDataParameter parameter = null;

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.String;
			parameter.ParameterName = "@Name";
			parameter.Value = dupingStandType.Name;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.String;
			parameter.ParameterName = "@DESCRIPTION";
			parameter.Value = dupingStandType.Description;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Boolean;
			parameter.ParameterName = "@ACTIVE";
			parameter.Value = dupingStandType.Active;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			#endregion


			try
			{
				// ExecuteScalar returns the first column of the first row; the cast needs a boxed
				// int there, so a NULL, an empty result or another numeric type throws and TypeID
				// is left unchanged.
				int result = (int)cmd.ExecuteScalar();

				dupingStandType.TypeID = result;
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
			return dupingStandType;
		}
		#endregion

		#region Delete DeDupingStandType

		/// <summary>
		/// Deletes by ID only; the affected row count is ignored, so an ID with no row gives no
		/// error here.
		/// </summary>
		public override void Delete(int dupingStandTypeID)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = "velvimexDDupingStandTyp";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 0;

			#region Set Parameter Values

			IDbDataParameter parameter = null;

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Int32;
			parameter.ParameterName = "@TYPEID";
			parameter.Value = dupingStandTypeID;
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

		#region Update DeDupingStandType

		/// <summary>
		/// Passes all four properties, TypeID first as the key; the argument is returned as it was,
		/// and no row count is checked.
		/// </summary>
		public override IVelvimexDeDupingStandardizeType Update(IVelvimexDeDupingStandardizeType dupingStandType)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = "velvimexUDupingStandTyp";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 0;

			#region Set Parameter Values

			IDbDataParameter parameter = null;

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Int32;
			parameter.ParameterName = "@TYPEID";
			parameter.Value = dupingStandType.TypeID;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.String;
			parameter.ParameterName = "@Name";
			parameter.Value = dupingStandType.Name;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.String;
			parameter.ParameterName = "@DESCRIPTION";
			parameter.Value = dupingStandType.Description;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Boolean;
			parameter.ParameterName = "@ACTIVE";
			parameter.Value = dupingStandType.Active;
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
			return dupingStandType;
		}
		#endregion

		#region Read DeDupingStandType

		/// <summary>
		/// Returns null when the procedure yields no row; if it yields several, only the first is
		/// mapped.
		/// </summary>
		public override IVelvimexDeDupingStandardizeType Read(int dupingStandTypeID)
		{
			IDbConnection conn = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand cmd = conn.CreateCommand();
			cmd.CommandText = "velvimexGDupingStandTyp";
			cmd.CommandType = CommandType.StoredProcedure;
			cmd.CommandTimeout = 0;

			#region Set Parameter Values

			IDbDataParameter parameter = null;

			parameter = cmd.CreateParameter();
			parameter.DbType = DbType.Int32;
			parameter.ParameterName = "@TYPEID";
			parameter.Value = dupingStandTypeID;
			parameter.Direction = ParameterDirection.Input;
			cmd.Parameters.Add(parameter);

			#endregion

			IDataReader dr = null;
			IVelvimexDeDupingStandardizeType typeLookup = null;
			try
			{
				dr = cmd.ExecuteReader();

				if (dr.Read())
				{
					typeLookup = new VelvimexDeDupingStandardizeType();

					if (!dr.IsDBNull(dr.GetOrdinal("TypeID")))
					{
						typeLookup.TypeID = dr.GetInt32(dr.GetOrdinal("TypeID"));
					}




					if (!dr.IsDBNull(dr.GetOrdinal("Name")))
					{
						typeLookup.Name = dr.GetString(dr.GetOrdinal("Name"));
					}

					if (!dr.IsDBNull(dr.GetOrdinal("Description")))
					{
						typeLookup.Description = dr.GetString(dr.GetOrdinal("Description"));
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
	}
}
