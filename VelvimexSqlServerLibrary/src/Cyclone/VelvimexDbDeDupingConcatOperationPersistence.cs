/*
 * Saves, changes, removes and loads concatenation-operation records through stored procedures on
 * the repository connection, with one procedure per method. Create and Update turn the operation
 * object into a string with VelvimexSerializer and send it with its map-column-action ID,
 * overwrite flag, run time and table ID. Read and GetAllByMCAID rebuild records from those same
 * columns and deserialize the string. Create puts the database-assigned ID on the record it was
 * given, and Update, Delete and Read use that ID as their key. Each call takes its own connection,
 * and the class keeps no fields, so calls depend on each other only through those stored IDs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;


using TelraVia;
using TelraVia.Data;
using TelraVia.Utility;
using TelraVia.Cyclone;
using TelraVia.Business.Common;

using VelvimexSystemDataProvider = System.Data.SqlClient;


namespace TelraVia.Cyclone
{
	/// <summary>
	/// Data-access class for saved concatenation operations. Every method takes a repository
	/// connection from VelvimexConnectionPool and hands it back to DestroyConnection in a finally
	/// block, so a failed call does not leave the connection open.
	/// </summary>
	public  class VelvimexDbDeDupingConcatOperationPersistence : IVelvimexDbDeDupingConcatOperationPersistence
	{

		/// <summary>
		/// Inserts a new record and returns the same instance it was given, with DeDupConcatOprID
		/// set from the procedure's scalar result. The argument must not be null, because each
		/// parameter value is read from it.
		/// </summary>
		public override IVelvimexDeDupingConcatOperationPersistence Create(IVelvimexDeDupingConcatOperationPersistence DeDupingConcatOperationPersistence)
		{
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexIDeDupConcatOpr";
            // A timeout of 0 means the command waits for the procedure with no limit, instead of
            // the provider's default of 30 seconds.
            command.CommandTimeout = 0;
            IDbDataParameter param = null;
            
            // Parameter names and types must match the procedure's declared parameters.
            // MapColumnActionID is the grouping key that GetAllByMCAID and DeleteAllByMCAID later
            // filter on.
            param = command.CreateParameter();
            param.ParameterName = "@MapColumnActionID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupingConcatOperationPersistence.MapColumnActionID;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@SerializedDeDupConcatOperation";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            // The operation object is stored as a serialized string. Read and GetAllByMCAID turn
            // it back into an VelvimexCycloneOperation, so the serializer and the cast have to stay
            // in step with what is written here.
            param.Value = VelvimexSerializer.Serialize(DeDupingConcatOperationPersistence.DeDupConcatOperation);
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@OverwriteOriginalValue";
            param.DbType = DbType.Boolean;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupingConcatOperationPersistence.OverwriteOriginalValue;
            command.Parameters.Add(param);

            // SQL Server's datetime type only covers the years 1753 to 9999, so an earlier value
            // such as DateTime.MinValue makes the command fail when it runs.
            param = command.CreateParameter();
            param.ParameterName = "@TimeRun";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupingConcatOperationPersistence.TimeRun;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@TableID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupingConcatOperationPersistence.TableID;
            command.Parameters.Add(param);
            


            try
            {
                // ExecuteScalar returns the first column of the first row the procedure selects.
                // The unboxing cast needs a boxed int, so a null (no row), a DBNull or another
                // numeric type makes the cast throw, and the catch below reports that.
                int deduplicationOperationID = (int)command.ExecuteScalar();
                DeDupingConcatOperationPersistence.DeDupConcatOprID = deduplicationOperationID;

            }
            catch (Exception ex)
            {
                // The failure is passed to OnError as the full exception text. The bare throw then
                // rethrows it, so the caller still gets the original exception and stack trace.
                OnError(new TelraVia.Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            // The return value is the argument itself, so any caller holding the original
            // reference also sees the new ID.
            return DeDupingConcatOperationPersistence;
		}

		/// <summary>
		/// Overwrites the five data columns of the record whose key is DeDupConcatOprID, so the
		/// argument needs the ID that Create assigned or Read loaded. It uses the same serializer
		/// call as Create, so Read can still parse what is stored.
		/// </summary>
		public override IVelvimexDeDupingConcatOperationPersistence Update(IVelvimexDeDupingConcatOperationPersistence DeDupingConcatOperationPersistence)
		{
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexUDeDupConcatOpr";
            command.CommandTimeout = 0;
            IDbDataParameter param = null;

            param = command.CreateParameter();
            param.ParameterName = "@DeDupConcatOprID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupingConcatOperationPersistence.DeDupConcatOprID;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@MapColumnActionID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupingConcatOperationPersistence.MapColumnActionID;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@SerializedDeDupConcatOperation";
            param.DbType = DbType.String;
            param.Direction = ParameterDirection.Input;
            param.Value = VelvimexSerializer.Serialize(DeDupingConcatOperationPersistence.DeDupConcatOperation);
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@OverwriteOriginalValue";
            param.DbType = DbType.Boolean;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupingConcatOperationPersistence.OverwriteOriginalValue;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@TimeRun";
            param.DbType = DbType.DateTime;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupingConcatOperationPersistence.TimeRun;
            command.Parameters.Add(param);

            param = command.CreateParameter();
            param.ParameterName = "@TableID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupingConcatOperationPersistence.TableID;
            command.Parameters.Add(param);

            try
            {
                // The affected-row count is discarded. An ID that matches no record therefore
                // finishes without an exception unless the procedure itself raises one, and the
                // instance is returned unchanged.
                command.ExecuteNonQuery();

               
            }
            catch (Exception ex)
            {
                OnError(new TelraVia.Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            return DeDupingConcatOperationPersistence;
		}
    
        /// <summary>
        /// Removes one record by its key. As in Update, the row count is not checked, so deleting
        /// an ID that is already gone does not throw here.
        /// </summary>
        public override void Delete(int DeDupConcatOprID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexDDeDupConcatOpr";
            command.CommandTimeout = 0;
            IDbDataParameter param = null;

            param = command.CreateParameter();
            param.ParameterName = "@DeDupConcatOprID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = DeDupConcatOprID;
            command.Parameters.Add(param);

            try
            {

                command.ExecuteNonQuery();
                
            }
            catch (Exception ex)
            {
                OnError(new TelraVia.Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }


        /// <summary>
        /// Removes every record that shares one map-column action, which is the grouping key Create
        /// writes. An action with no records simply affects no rows.
        /// </summary>
        public override void DeleteAllByMCAID(int mapColumnActionID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexDAllDeDupConcatOprByMcaID";
            command.CommandTimeout = 0;
            IDbDataParameter param = null;

            param = command.CreateParameter();
            param.ParameterName = "@MapColumnActionID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = mapColumnActionID;
            command.Parameters.Add(param);

            try
            {

                command.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                OnError(new TelraVia.Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }

		/// <summary>
		/// Loads one record by key and returns null when the procedure returns no row. If it
		/// returns several rows, only the first is read.
		/// </summary>
		public override IVelvimexDeDupingConcatOperationPersistence Read (int DeDupConcatOprID)
		{
			IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
			IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexGDeDupConcatOpr";
            command.CommandTimeout = 0;

			IDbDataParameter param =  command.CreateParameter();
			param.ParameterName = "@DeDupConcatOprID";
			param.DbType = DbType.Int32;
			param.Direction = ParameterDirection.Input;
			param.Value = DeDupConcatOprID;
			command.Parameters.Add(param);
            
            

			IDataReader reader = null;

			// Stays null unless reader.Read() finds a row, and that null is what the method
			// returns for an unknown ID.
			VelvimexDeDupingConcatOperationPersistence deDupingConcatOperationPersistence = null;
      
			try
			{
                reader = command.ExecuteReader();
				
				// GetOrdinal looks up each column by name and throws if the procedure stops
				// returning that column. A database NULL is skipped, which leaves the new object's
				// property at its default.
				if(reader.Read())
				{
                     deDupingConcatOperationPersistence = new VelvimexDeDupingConcatOperationPersistence();
                     if (!reader.IsDBNull(reader.GetOrdinal("DeDupConcatOprID")))
                             {
                                 deDupingConcatOperationPersistence.DeDupConcatOprID = reader.GetInt32(
                                     reader.GetOrdinal("DeDupConcatOprID"));
                             }

                     if (!reader.IsDBNull(reader.GetOrdinal("MapColumnActionID")))
                     {
                         deDupingConcatOperationPersistence.MapColumnActionID = reader.GetInt32(
                             reader.GetOrdinal("MapColumnActionID"));
                     }

                     if (!reader.IsDBNull(reader.GetOrdinal("SerializedDeDupConcatOperation")))
                     {
                         string serializedDeDupConcatOperation = reader.GetString(
                             reader.GetOrdinal("SerializedDeDupConcatOperation"));

                         // An empty string is handled like NULL and leaves DeDupConcatOperation
                         // unset. Any other text must deserialize to a VelvimexCycloneOperation,
                         // or the cast throws and the catch reports it.
                         if (serializedDeDupConcatOperation.Length > 0)
                         {
                             deDupingConcatOperationPersistence.DeDupConcatOperation =
                                 (VelvimexCycloneOperation)VelvimexSerializer.Deserialize(serializedDeDupConcatOperation);
                         }
                     }

                     if (!reader.IsDBNull(reader.GetOrdinal("OverwriteOriginalValue")))
                     {
                         deDupingConcatOperationPersistence.OverwriteOriginalValue = reader.GetBoolean(
                             reader.GetOrdinal("OverwriteOriginalValue"));
                     }

                     if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
                     {
                         deDupingConcatOperationPersistence.TimeRun = reader.GetDateTime(
                             reader.GetOrdinal("TimeRun"));
                     }

                     if (!reader.IsDBNull(reader.GetOrdinal("TableID")))
                     {
                         deDupingConcatOperationPersistence.TableID = reader.GetInt32(
                             reader.GetOrdinal("TableID"));
                     }
				}
                
			}
			catch (Exception ex)
			{
				OnError(new TelraVia.Base.VelvimexErrorEventArgs(ex.ToString()));
				throw;
			}
			finally
			{
                // The reader is closed before the connection is handed back, because an open data
                // reader keeps its connection busy. The reader is still null here if ExecuteReader
                // itself failed.
                if (reader != null)
                {
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                    }
                    reader = null;
                }
				VelvimexConnectionPool.DestroyConnection(connection);
			}

			// A null result means no record with that ID exists, so callers must check for it
			// before using the object.
			return deDupingConcatOperationPersistence;
		}

        /// <summary>
        /// Loads all records for one map-column action and one table action. The result is an empty
        /// list, not null, when nothing matches.
        /// </summary>
        public override List<IVelvimexDeDupingConcatOperationPersistence> GetAllByMCAID(int mapColumnActionID, int TableActionID)
        {
            List<IVelvimexDeDupingConcatOperationPersistence> deDupingConcatOperationPersistenceList = new List<IVelvimexDeDupingConcatOperationPersistence>();

            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexGAllDeDupConOprByMcaIDColID";
            command.CommandTimeout = 0;

            IDbDataParameter param = command.CreateParameter();
            param.ParameterName = "@MapColumnActionID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = mapColumnActionID;
            command.Parameters.Add(param);

            // Both IDs go to the procedure, which does all the filtering. This method keeps every
            // row it gets back.
            param = command.CreateParameter();
            param.ParameterName = "@TableActionID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = TableActionID;
            command.Parameters.Add(param);
            
            

            IDataReader reader = null;

            VelvimexDeDupingConcatOperationPersistence deDupingConcatOperationPersistence = null;
      
            try
            {
                reader = command.ExecuteReader();
                
                while(reader.Read())
                {
                     // A new object is created for every row, so each list entry is a separate
                     // instance. Reusing one object would leave every entry holding the last row's
                     // values.
                     deDupingConcatOperationPersistence = new VelvimexDeDupingConcatOperationPersistence();
                     // The column handling is the same as in Read, so any change to the stored
                     // columns must be made in both methods.
                     if (!reader.IsDBNull(reader.GetOrdinal("DeDupConcatOprID")))
                             {
                                 deDupingConcatOperationPersistence.DeDupConcatOprID = reader.GetInt32(
                                     reader.GetOrdinal("DeDupConcatOprID"));
                             }

                     if (!reader.IsDBNull(reader.GetOrdinal("MapColumnActionID")))
                     {
                         deDupingConcatOperationPersistence.MapColumnActionID = reader.GetInt32(
                             reader.GetOrdinal("MapColumnActionID"));
                     }

                     if (!reader.IsDBNull(reader.GetOrdinal("SerializedDeDupConcatOperation")))
                     {
                         string serializedDeDupConcatOperation = reader.GetString(
                             reader.GetOrdinal("SerializedDeDupConcatOperation"));

                         if (serializedDeDupConcatOperation.Length > 0)
                         {
                             deDupingConcatOperationPersistence.DeDupConcatOperation =
                                 (VelvimexCycloneOperation)VelvimexSerializer.Deserialize(serializedDeDupConcatOperation);
                         }
                     }

                     if (!reader.IsDBNull(reader.GetOrdinal("OverwriteOriginalValue")))
                     {
                         deDupingConcatOperationPersistence.OverwriteOriginalValue = reader.GetBoolean(
                             reader.GetOrdinal("OverwriteOriginalValue"));
                     }

                     if (!reader.IsDBNull(reader.GetOrdinal("TimeRun")))
                     {
                         deDupingConcatOperationPersistence.TimeRun = reader.GetDateTime(
                             reader.GetOrdinal("TimeRun"));
                     }

                     if (!reader.IsDBNull(reader.GetOrdinal("TableID")))
                     {
                         deDupingConcatOperationPersistence.TableID = reader.GetInt32(
                             reader.GetOrdinal("TableID"));
                     }

                     deDupingConcatOperationPersistenceList.Add(deDupingConcatOperationPersistence);
                }
                
            }
            catch (Exception ex)
            {
                OnError(new TelraVia.Base.VelvimexErrorEventArgs(ex.ToString()));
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
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            // Rows appear in the order the procedure returns them. A failure rethrows instead of
            // returning a partly filled list.
            return deDupingConcatOperationPersistenceList;
        }

        
    }
}
