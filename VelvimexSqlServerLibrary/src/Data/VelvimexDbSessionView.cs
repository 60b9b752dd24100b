/*
 * Moves table records, held as IVelvimexSessionView objects, between the repository database and
 * the program through stored procedures: fetch one by ID, insert, update, delete, and list all
 * records of a schema. Each method takes its own connection from
 * VelvimexConnectionPool.RepositoryConnection and builds a stored-procedure command with typed
 * input parameters. In a finally block it passes that connection to DestroyConnection, so no
 * connection is shared between calls. Failures are logged through VelvimexLogger and rethrown
 * unchanged. The schema listing also fills each view's Columns, but only after its own reader is
 * closed.
 */
using System;
using System.Data;
using System.Collections.Generic;

using TelraVia.Business;
using TelraVia.Data;
using TelraVia.Data.Interfaces;
using TelraVia.Business.Interfaces;
using TelraVia.Utility;

namespace TelraVia.Data
{
	/// <summary>
	/// The class has no fields, so every call depends only on its arguments and on the connection
	/// it acquires itself.
	/// </summary>
	public class VelvimexDbSessionView : IVelvimexDbSessionView
	{
        internal VelvimexDbSessionView()
        {

        }
		#region IVelvimexDbSessionView Member

        /// <summary>
        /// Returns null when the procedure yields no row. When it yields several rows, only the
        /// first is mapped. A NULL column leaves that property at whatever default a new
        /// VelvimexSessionView has.
        /// </summary>
        public override IVelvimexSessionView Read(int tableID)
        {
            IVelvimexSessionView view = null;
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandText = "velvimexGTbl";
            command.CommandType = CommandType.StoredProcedure;
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@TableID";
            parameter.Direction = ParameterDirection.Input;
            parameter.DbType = DbType.Int32;
            parameter.Value = tableID;
            command.Parameters.Add(parameter);
            IDataReader reader = null;
            try
            {
                // The result set must contain the columns Name, TableID and SchemaID. GetOrdinal
                // throws for a missing name, and that exception is logged and rethrown like any
                // other.
                reader = command.ExecuteReader();
                if (reader.Read())
                {
                    view = new VelvimexSessionView();
                    if (!reader.IsDBNull(reader.GetOrdinal("Name")))
                    {
                        view.Name = reader.GetString(reader.GetOrdinal("Name"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TableID")))
                    {
                        // The database column TableID is stored as ViewID. Update and the column
                        // listing send ViewID back to the database as @TableID.
                        view.ViewID = reader.GetInt32(reader.GetOrdinal("TableID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaID")))
                    {
                        view.SchemaID = reader.GetInt32(reader.GetOrdinal("SchemaID"));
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
                // Runs on success and on failure, after the reader is closed, so the connection is
                // released on every path through the method.
                VelvimexConnectionPool.DestroyConnection(connection);

            }
            return view;
        }

        /// <summary>
        /// Writes the new ID into the passed object itself and returns that same instance, so a
        /// caller that still holds the argument sees the ID too.
        /// </summary>
        public override IVelvimexSessionView Create(IVelvimexSessionView table)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandText = "velvimexITbl";
            command.CommandType = CommandType.StoredProcedure;

            IDbDataParameter parameter = command.CreateParameter();
            parameter.DbType = DbType.Int32;
            parameter.ParameterName = "@SchemaID";
            parameter.Value = table.SchemaID;
            parameter.Direction = ParameterDirection.Input;
            command.Parameters.Add(parameter);

            parameter = command.CreateParameter();
            parameter.DbType = DbType.String;
            parameter.ParameterName = "@Name";
            parameter.Value = table.Name;
            parameter.Direction = ParameterDirection.Input;
            command.Parameters.Add(parameter);

            try
            {
                // The procedure must return the new ID in the first column of the first row as a
                // 32-bit integer. A NULL or differently typed result makes the cast throw, which
                // is logged and rethrown, and ViewID keeps its old value.
                int result = (int)command.ExecuteScalar();
                table.ViewID = result;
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
            return table;
        }

        /// <summary>
        /// Sends ViewID as the key, together with SchemaID and Name, and returns the argument
        /// untouched. The affected-row count is not read, so an unknown ViewID completes without
        /// error.
        /// </summary>
        public override IVelvimexSessionView Update(IVelvimexSessionView table)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexUTbl";
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@TableID";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = table.ViewID;
            command.Parameters.Add(parameter);

            parameter = command.CreateParameter();
            parameter.ParameterName = "@SchemaID";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = table.SchemaID;
            command.Parameters.Add(parameter);

            parameter = command.CreateParameter();
            parameter.ParameterName = "@Name";
            parameter.DbType = DbType.String;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = table.Name;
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
            return table;
        }

        /// <summary>
        /// Like Update, this method ignores how many rows were affected, so deleting an ID that
        /// does not exist still returns normally.
        /// </summary>
        public override void Delete(int tableID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandText = "velvimexDTbl";
            command.CommandType = CommandType.StoredProcedure;

            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@TableID";
            parameter.Direction = ParameterDirection.Input;
            parameter.DbType = DbType.Int32;
            parameter.Value = tableID;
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
        /// Returns an empty list, not null, when the schema has no rows. Every view in the list
        /// gets Parent set to the one schema object passed in, so they all share that instance.
        /// </summary>
        public override List<IVelvimexSessionView> GetAllViewsBySchemaID(IVelvimexSessionSchema schema)
        {
            List < IVelvimexSessionView > list = new List<IVelvimexSessionView>();
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();
            command.CommandText = "velvimexGAllTblsBySchID";
            command.CommandType = CommandType.StoredProcedure;
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@SchemaID";
            parameter.DbType = DbType.Int32;
            parameter.Direction = ParameterDirection.Input;
            parameter.Value = schema.SchemaID;
            command.Parameters.Add(parameter);
            IDataReader reader = null;
            IVelvimexSessionView view;
            try
            {
                reader = command.ExecuteReader();
                while (reader.Read())  
                {
                    view = new VelvimexSessionView();
                    if (!reader.IsDBNull(reader.GetOrdinal("Name")))
                    {
                        view.Name = reader.GetString(reader.GetOrdinal("Name"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("TableID")))
                    {
                        view.ViewID = reader.GetInt32(reader.GetOrdinal("TableID"));
                    }
                    if (!reader.IsDBNull(reader.GetOrdinal("SchemaID")))
                    {
                        view.SchemaID = reader.GetInt32(reader.GetOrdinal("SchemaID"));
                    }
                    view.Parent = schema;
                    list.Add(view);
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
            // Columns are loaded only here, after the finally block has closed the reader and
            // released this method's connection. Each view needs one further
            // GetAllColumnsByTableID call, so a schema with 20 views means 20 calls after the
            // single listing query.
            foreach (IVelvimexSessionView table in list)
            {
                view = table;
                view.Columns = new VelvimexSessionViewColumn().GetAllColumnsByTableID(view);
            }
            return list;
        }
		#endregion
	}
}
