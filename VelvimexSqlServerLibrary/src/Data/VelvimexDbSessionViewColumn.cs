/*
 * Moves column records, held as IVelvimexSessionViewColumn objects, between the repository
 * database and the program through stored procedures: read one by ID, insert, update, delete, and
 * list every column of a given view. Each method acquires its own connection from
 * VelvimexConnectionPool.RepositoryConnection and releases it with DestroyConnection in a finally
 * block, closing any reader before that. A row carries the column's ID, its name and its owning
 * TableID, plus schema, table and database names. Each of these is copied only when it is
 * non-NULL. Errors are logged through VelvimexLogger and rethrown. Only Create changes what it
 * sends depending on the repository's connection type.
 */
using System;
using System.Data;
using System.Collections.Generic;

using TelraVia.Business;
using TelraVia.Data.Interfaces;
using TelraVia.Business.Interfaces;
using TelraVia.Utility;
using TelraVia.Business.Common;



namespace TelraVia.Data
{
	/// <summary>
	/// The class has no fields. Each method works only from its arguments and from a connection it
	/// opens for that call alone.
	/// </summary>
	public class VelvimexDbSessionViewColumn : IVelvimexDbSessionViewColumn
	{
        internal VelvimexDbSessionViewColumn()
        {

        }

		#region IVelvimexDbSessionViewColumn Member

		/// <summary>
		/// Returns null when no row matches. When more than one row comes back, only the first is
		/// mapped.
		/// </summary>
		public override IVelvimexSessionViewColumn Read(int columnID)
		{
            IVelvimexSessionViewColumn column = null;
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandText = "velvimexGCol";
            command.CommandType = CommandType.StoredProcedure;
            IDbDataParameter parameter = command.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.Value = columnID;
            parameter.ParameterName = "@ColumnID";
            command.Parameters.Add(parameter);
            IDataReader reader = null;
			try
			{
				// The result set must contain the columns ColumnID, Name, TableID, schemaName,
				// tableName and databaseName. A missing name makes GetOrdinal throw, and the error
				// is logged and rethrown.
				reader = command.ExecuteReader();
			    if (reader.Read())
			    {
                    column = new VelvimexSessionViewColumn();
                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
                    {
                        column.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Name")))
                    {
                        column.Name = reader.GetString(reader.GetOrdinal("Name"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TableID")))
                    {
                        column.TableID = reader.GetInt32(reader.GetOrdinal("TableID"));
                    }

                    // A NULL in any of these name columns leaves the matching property at the
                    // default a new VelvimexSessionViewColumn has, rather than setting it to null
                    // or an empty string.
                    if (!reader.IsDBNull(reader.GetOrdinal("schemaName")))
                    {
                        column.SchemaName = reader.GetString(reader.GetOrdinal("schemaName"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("tableName")))
                    {
                        column.TableName = reader.GetString(reader.GetOrdinal("tableName"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("databaseName")))
                    {
                        column.DatabaseName  = reader.GetString(reader.GetOrdinal("databaseName"));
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
			return column;
		}

        /// <summary>
        /// Sets ColumnID on the passed object from the procedure's scalar result and returns that
        /// same instance instead of a copy.
        /// </summary>
        public override IVelvimexSessionViewColumn Create(IVelvimexSessionViewColumn column)
		{
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
			command.CommandText = "velvimexICol";
			command.CommandType = CommandType.StoredProcedure;

            IDbDataParameter parameter = null;

            parameter = command.CreateParameter();
            parameter.ParameterName = "@TableName";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            // The owning table is sent twice, once by name through @TableName and once by ID
            // through @TableID.
            parameter.Value = column.TableName;
            command.Parameters.Add(parameter);

            parameter = command.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.ParameterName = "@TableID";
            parameter.Value = column.TableID;
            parameter.Direction = ParameterDirection.Input;
            command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.DbType = DbType.String;
			parameter.ParameterName = "@Name";
			parameter.Value = column.Name;
			parameter.Direction = ParameterDirection.Input;
			command.Parameters.Add(parameter);

            parameter = command.CreateParameter();
            parameter.ParameterName = "@DatabaseName";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            // This value is always replaced by one of the two branches that follow.
            parameter.Value = column.DatabaseName;
            // When the repository's _connectiontype is exactly "TERA" (an ordinal string compare),
            // @DatabaseName carries the trimmed SchemaName. Otherwise it carries the trimmed
            // DatabaseName. For example, with "TERA" and a SchemaName of " SALES ", @DatabaseName
            // is "SALES", while @SchemaName below is still sent as " SALES ". The property picked
            // here must not be null, because Trim is called on it.
            if (VelvimexRepository.Instance._connectiontype == "TERA") {
                parameter.Value = column.SchemaName.Trim();
            } else {
                parameter.Value = column.DatabaseName.Trim();
            }
            command.Parameters.Add(parameter);
	

            parameter = command.CreateParameter();
            parameter.ParameterName = "@SchemaName";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = column.SchemaName;
            command.Parameters.Add(parameter);

			try
			{
				// The procedure must return the new ID in the first column of the first row as a
				// 32-bit integer. A NULL or another type makes the cast throw, so the exception is
				// logged and rethrown and ColumnID is left as it was.
				int result = (int)command.ExecuteScalar();
                column.ColumnID = result;
			}
			catch (Exception e)
			{
                VelvimexLogger.LogError(e);
				throw;
			}
			finally
			{
                VelvimexConnectionPool.DestroyConnection(connection);
			}
            return column;
		}

        public override IVelvimexSessionViewColumn Update(IVelvimexSessionViewColumn column)
		{
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexUCol";
            IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = column.ColumnID;
			command.Parameters.Add(parameter);

            parameter = command.CreateParameter();
			parameter.ParameterName = "@TableID";
			parameter.DbType = DbType.Int32;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = column.TableID;
			command.Parameters.Add(parameter);

			parameter = command.CreateParameter();
			parameter.ParameterName = "@Name";
			parameter.DbType = DbType.String;
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = column.Name;
			command.Parameters.Add(parameter);

            parameter = command.CreateParameter();
            parameter.ParameterName = "@DatabaseName";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = column.DatabaseName;
            command.Parameters.Add(parameter);

            parameter = command.CreateParameter();
            parameter.ParameterName = "@SchemaName";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = column.SchemaName;
            command.Parameters.Add(parameter);

            parameter = command.CreateParameter();
            parameter.ParameterName = "@TableName";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = column.TableName;
            command.Parameters.Add(parameter);

			try
			{
				// The affected-row count is not read, so an unknown ColumnID updates nothing and
				// still returns normally.
				command.ExecuteNonQuery();
			}
			catch (Exception e)
			{
                VelvimexLogger.LogError(e);
				throw;
			}
			finally
			{
                VelvimexConnectionPool.DestroyConnection(connection);
			}
			return column;
		}

		/// <summary>
		/// Removes the row by ID alone. A missing ID raises no error, because the affected-row
		/// count is ignored.
		/// </summary>
		public override void Delete(int columnID)
		{
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

			command.CommandType = CommandType.StoredProcedure;
			command.CommandText = "velvimexDCol";

            IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = "@ColumnID";
			parameter.Direction = ParameterDirection.Input;
			parameter.Value = columnID;
			parameter.DbType = DbType.Int32;
			command.Parameters.Add(parameter);

			try
			{
				command.ExecuteNonQuery();
			}
			catch (Exception e)
			{
                VelvimexLogger.LogError(e);
				throw;
			}
			finally
			{
                VelvimexConnectionPool.DestroyConnection(connection);
			}
		}

        /// <summary>
        /// Lists every column the procedure returns for table.ViewID, and sets Parent on each one
        /// to the passed table. An empty result gives an empty list, never null.
        /// </summary>
        public override List<IVelvimexSessionViewColumn> GetAllViewColumnsByTableID(IVelvimexSessionView table)
        {
            IVelvimexSessionViewColumn column = null;
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandText = "velvimexGAllColByTblID";
            command.CommandType = CommandType.StoredProcedure;
            IDbDataParameter parameter = command.CreateParameter();
            parameter.DbType = DbType.Int32;
            // The view's ViewID is the value the database knows as TableID.
            parameter.Value = table.ViewID;
            parameter.ParameterName = "@TableID";
            command.Parameters.Add(parameter);
            IDataReader reader = null;
            List<IVelvimexSessionViewColumn> list = new List<IVelvimexSessionViewColumn>();
            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    column = new VelvimexSessionViewColumn();
                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
                    {
                        column.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("Name")))
                    {
                        column.Name = reader.GetString(reader.GetOrdinal("Name"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TableID")))
                    {
                        column.TableID = reader.GetInt32(reader.GetOrdinal("TableID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("schemaName")))
                    {
                        column.SchemaName = reader.GetString(reader.GetOrdinal("schemaName"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("tableName")))
                    {
                        column.TableName = reader.GetString(reader.GetOrdinal("tableName"));
                    }

                    if (!reader.IsDBNull(reader.GetOrdinal("databaseName")))
                    {
                        column.DatabaseName = reader.GetString(reader.GetOrdinal("databaseName"));
                    }
                    // All columns in the list point at the same table instance, so a change made
                    // through one Parent is seen through every other.
                    column.Parent = table;
                    list.Add(column);
                }

            }
            catch (Exception e)
            {
                VelvimexLogger.LogError(e);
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
                // Runs after the reader is closed, whether the loop finished or threw, so the
                // connection is handed back on every path.
                VelvimexConnectionPool.DestroyConnection(connection);

            }
            return list;
        }

		#endregion
	}

    
}
