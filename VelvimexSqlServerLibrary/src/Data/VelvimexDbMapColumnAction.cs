/*
 * Reads, inserts, updates and deletes map column action records through stored procedures on the
 * repository connection. Each record carries integer IDs for the map, column, source, user stat
 * and replacement type, plus a MapAction enum stored as the integer MapActionID column and cast
 * back when read. Read returns null when no row matches. ReadMapColActID returns one object filled
 * from whatever rows come back, and GetAllMapColumnActionsByMapID builds one object per row. Every
 * method takes its own connection, gives it to DestroyConnection in a finally block, and passes
 * failures to OnError before rethrowing.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace TelraVia.Data
{
    #region VelvimexDbMapColumnAction
    /// <summary>
    /// Base Sql Server implementation for map action
    /// </summary>
    public class VelvimexDbMapColumnAction : TelraVia.Data.Interfaces.Analysis.IVelvimexDbMapColumnAction
    {
        #region Constructor

        /// <summary>
        /// The constructor is internal, so only code in this assembly can create instances.
        /// </summary>
        internal VelvimexDbMapColumnAction()
        {
        }

        #endregion Constructor

        #region TelraVia.Data.Interfaces.Analysis.IVelvimexDbMapColumnAction Members

        /// <summary>
        /// Reads the specificed map column action.
        /// </summary>
        /// <param name="mapColumnActionID">Map column action ID.</param>
        /// <returns>An VelvimexMapColumnAction object.</returns>
        public override Business.Interfaces.Analysis.IVelvimexMapColumnAction Read(int mapColumnActionID)
        {
            Business.Interfaces.Analysis.IVelvimexMapColumnAction returnValue = null;
            // The connection is used for this one call and passed to DestroyConnection in the
            // finally block, whether the read succeeds or throws.
            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;
            IDataReader reader = null;

            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexGMapColAct";
            // A CommandTimeout of 0 places no time limit on the procedure.
            dbCommand.CommandTimeout = 0;

            IDbDataParameter dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@MapColumnActionID";
            dbParameter.Value = mapColumnActionID;
            dbCommand.Parameters.Add(dbParameter);



            try
            {
                reader = dbCommand.ExecuteReader();

                // Only the first row is used. returnValue stays null unless a row arrives, so
                // callers must check for null; this differs from ReadMapColActID, which returns an
                // object even when nothing matches.
                if (reader.Read())
                {
                    // The concrete business object is created only once a row exists.
                    returnValue = new TelraVia.Business.VelvimexMapColumnAction();

                    // Each column is copied only when it is not DBNull, otherwise the property
                    // keeps its default. GetOrdinal throws if the procedure does not return a
                    // column of that name.
                    if (!reader.IsDBNull(reader.GetOrdinal("MapColumnActionID")))
                        returnValue.MapColumnActionID = reader.GetInt32(reader.GetOrdinal("MapColumnActionID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("MapID")))
                        returnValue.MapID = reader.GetInt32(reader.GetOrdinal("MapID"));

                    // The integer MapActionID is cast straight to the VelvimexMapAction enum. A C#
                    // enum cast does not check the value, so an integer with no matching member is
                    // kept as it is; for example, a stored 2 becomes (VelvimexMapAction)2.
                    if (!reader.IsDBNull(reader.GetOrdinal("MapActionID")))
                        returnValue.MapAction = (Business.Interfaces.Analysis.VelvimexMapAction)(reader.GetInt32(reader.GetOrdinal("MapActionID")));

                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
                        returnValue.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("SourceID")))
                        returnValue.SourceID = reader.GetInt32(reader.GetOrdinal("SourceID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("UserStatID")))
                        returnValue.UserStatID = reader.GetInt32(reader.GetOrdinal("UserStatID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("ReplacementTypeID")))
                        returnValue.ReplacementTypeID = reader.GetInt32(reader.GetOrdinal("ReplacementTypeID"));
                }
            }
            catch (Exception ex)
            {
                // The full exception text goes to OnError, then throw rethrows the original
                // exception with its stack trace unchanged.
                OnError(new Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                // The reader is null if ExecuteReader threw. When a reader exists, it is closed
                // before the connection is destroyed.
                if (reader != null)
                {
                    if (!reader.IsClosed)
                        reader.Close();

                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(dbConnection);
            }

            // Returns null when the procedure returned no rows.
            return returnValue;
        }

        /// <summary>
        /// Reads the specified map column action.
        /// </summary>
        /// <param name="ColumnID">Column ID.</param>
        /// <param name="MapActionID">Map Action ID.</param>
        /// <returns>An VelvimexMapColumnAction object.</returns>
        public override Business.Interfaces.Analysis.IVelvimexMapColumnAction ReadMapColActID(
            int ColumnID, int MapActionID)
        {
            Business.Interfaces.Analysis.IVelvimexMapColumnAction returnValue = null;

            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;
            IDataReader reader = null;

            // This procedure takes a column ID and a map action ID and may return several rows,
            // all of which pass through the loop below.
            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexGAllMapClActByClIDMapActID";
            dbCommand.CommandTimeout = 0;

            IDbDataParameter dbParameter = null;

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@COLUMNID";
            dbParameter.Value = ColumnID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@MAPACTIONID";
            dbParameter.Value = MapActionID;
            dbCommand.Parameters.Add(dbParameter);



            try
            {
                reader = dbCommand.ExecuteReader();
                // The object is created once, before any row is read, so zero rows return an
                // object with every property at its default rather than null.
                returnValue = new TelraVia.Business.VelvimexMapColumnAction();
                // Every row is written into that same object, so later rows overwrite earlier ones
                // and the result holds the last row's non-null values. For example, rows with
                // MapID 5 and then MapID 7 leave MapID at 7, while a NULL SourceID in the second
                // row keeps the first row's SourceID.
                while (reader.Read())
                {
                    if (!reader.IsDBNull(reader.GetOrdinal("MapColumnActionID")))
                        returnValue.MapColumnActionID = reader.GetInt32(reader.GetOrdinal("MapColumnActionID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("MapID")))
                        returnValue.MapID = reader.GetInt32(reader.GetOrdinal("MapID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("MapActionID")))
                        returnValue.MapAction = (Business.Interfaces.Analysis.VelvimexMapAction)(reader.GetInt32(reader.GetOrdinal("MapActionID")));

                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
                        returnValue.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("SourceID")))
                        returnValue.SourceID = reader.GetInt32(reader.GetOrdinal("SourceID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("UserStatID")))
                        returnValue.UserStatID = reader.GetInt32(reader.GetOrdinal("UserStatID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("ReplacementTypeID")))
                        returnValue.ReplacementTypeID = reader.GetInt32(reader.GetOrdinal("ReplacementTypeID"));
                }
            }
            catch (Exception ex)
            {
                OnError(new Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                // The cleanup order is the same as in Read: the reader, if one was opened, is
                // closed before the connection is destroyed.
                if (reader != null)
                {
                    if (!reader.IsClosed)
                        reader.Close();

                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(dbConnection);

            }

            return returnValue;
        }

        /// <summary>
        /// Creates the specified column action.
        /// </summary>
        /// <param name="mapColumnAction">Maping column action.</param>
        /// <returns>An VelvimexColumnAction object.</returns>
        public override Business.Interfaces.Analysis.IVelvimexMapColumnAction Create(
            Business.Interfaces.Analysis.IVelvimexMapColumnAction mapColumnAction)
        {
            // One connection is taken for this insert and handed to DestroyConnection in finally.
            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexIMapColAct";
            dbCommand.CommandTimeout = 0;


            // Create Parameters
            IDbDataParameter dbParameter = null;

            // MapColumnActionID is not sent; the new ID comes back from the procedure as a scalar.
            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@MapID";
            dbParameter.Value = mapColumnAction.MapID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@ColumnID";
            dbParameter.Value = mapColumnAction.ColumnID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@MapActionID";
            // The MapAction enum value is sent under DbType.Int32, matching the integer column
            // that the read methods cast back to the enum.
            dbParameter.Value = mapColumnAction.MapAction;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@SourceID";
            dbParameter.Value = mapColumnAction.SourceID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@UserStatID";
            dbParameter.Value = mapColumnAction.UserStatID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@ReplacementTypeID";
            dbParameter.Value = mapColumnAction.ReplacementTypeID;
            dbCommand.Parameters.Add(dbParameter);


            try
            {
                // The first column of the first row is unboxed as an int and stored on the
                // caller's object; a NULL or non-int scalar throws into the catch below. For
                // example, a scalar of 17 sets mapColumnAction.MapColumnActionID to 17.
                mapColumnAction.MapColumnActionID = (int)dbCommand.ExecuteScalar();
            }
            catch (Exception ex)
            {
                // Because the assignment above never completes on failure, the caller's object
                // keeps whatever MapColumnActionID it had before the error was reported and
                // rethrown.
                OnError(new Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(dbConnection);
            }

            // Returns the same instance the caller passed in, now carrying its new ID.
            return mapColumnAction;
        }

        /// <summary>
        /// Updates the specified map column action.
        /// </summary>
        /// <param name="mapColumnAction">Map column action.</param>
        /// <returns>An VelvimexColumnAction object.</returns>
        public override Business.Interfaces.Analysis.IVelvimexMapColumnAction Update(
            Business.Interfaces.Analysis.IVelvimexMapColumnAction mapColumnAction)
        {
            // One connection is used per call and destroyed in finally, whether or not the update
            // succeeds.
            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexUMapColAct";
            dbCommand.CommandTimeout = 0;

            // Create Parameters
            IDbDataParameter dbParameter = null;

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@MapColumnActionID";
            // Unlike Create, this method sends MapColumnActionID as an input, taken from the
            // object as it stands. On an object fresh from Create, it is the ID the procedure
            // returned.
            dbParameter.Value = mapColumnAction.MapColumnActionID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@MapID";
            dbParameter.Value = mapColumnAction.MapID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@MapActionID";
            dbParameter.Value = mapColumnAction.MapAction;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@ColumnID";
            dbParameter.Value = mapColumnAction.ColumnID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@SourceID";
            dbParameter.Value = mapColumnAction.SourceID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@UserStatID";
            dbParameter.Value = mapColumnAction.UserStatID;
            dbCommand.Parameters.Add(dbParameter);

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@ReplacementTypeID";
            dbParameter.Value = mapColumnAction.ReplacementTypeID;
            dbCommand.Parameters.Add(dbParameter);


            try
            {
                // No affected-row count is checked, so an ID that matches nothing returns without
                // error unless the procedure itself raises one.
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // Errors go to OnError and are then rethrown unchanged.
                OnError(new Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(dbConnection);
            }

            // The object is returned as passed; nothing is read back from the database.
            return mapColumnAction;
        }

        /// <summary>
        /// Deletes specified map column action.
        /// </summary>
        /// <param name="mapColumnActionID">Map column action id.</param>
        public override void Delete(int mapColumnActionID)
        {
            // Delete takes its own connection for this single command and destroys it in finally.
            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;

            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexDMapColAct";
            dbCommand.CommandTimeout = 0;

            // Create Parameters
            IDbDataParameter dbParameter = null;

            dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@MapColumnActionID";
            // Only the ID is sent. The result of ExecuteNonQuery is discarded, so a delete that
            // removes nothing raises no error unless the procedure itself raises one.
            dbParameter.Value = mapColumnActionID;
            dbCommand.Parameters.Add(dbParameter);


            try
            {
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                OnError(new Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(dbConnection);
            }
        }

        /// <summary>
        /// Gets all map column action by map id.
        /// </summary>
        /// <param name="mapID">Map identifier.</param>
        /// <returns>A list of VelvimexColumnAction objects.</returns>
        public override List<Business.Interfaces.Analysis.IVelvimexMapColumnAction> GetAllMapColumnActionsByMapID(int mapID)
        {

            // The list is created up front, so a map with no actions yields an empty list, never
            // null.
            List<Business.Interfaces.Analysis.IVelvimexMapColumnAction>
             returnValue = new List<Business.Interfaces.Analysis.IVelvimexMapColumnAction>();
            // The connection follows the same pattern as the other methods: one connection per
            // call, destroyed in finally after the reader is closed.
            IDbConnection dbConnection = VelvimexConnectionPool.RepositoryConnection;
            IDataReader reader = null;

            IDbCommand dbCommand = dbConnection.CreateCommand();
            dbCommand.CommandType = CommandType.StoredProcedure;
            dbCommand.CommandText = "velvimexGAllMapColActByMapID";
            dbCommand.CommandTimeout = 0;

            IDbDataParameter dbParameter = dbCommand.CreateParameter();
            dbParameter.DbType = DbType.Int32;
            dbParameter.Direction = ParameterDirection.Input;
            dbParameter.ParameterName = "@MapID";
            dbParameter.Value = mapID;
            dbCommand.Parameters.Add(dbParameter);

            try
            {
                reader = dbCommand.ExecuteReader();

                while (reader.Read())
                {
                    // A new object is built for each row, so list entries are independent of one
                    // another, unlike ReadMapColActID, which reuses one object.
                    Business.Interfaces.Analysis.IVelvimexMapColumnAction mapColumnActionResult =
                       new TelraVia.Business.VelvimexMapColumnAction();

                    // A NULL column leaves that entry's property at its default value.
                    if (!reader.IsDBNull(reader.GetOrdinal("MapColumnActionID")))
                        mapColumnActionResult.MapColumnActionID = reader.GetInt32(reader.GetOrdinal("MapColumnActionID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("MapID")))
                        mapColumnActionResult.MapID = reader.GetInt32(reader.GetOrdinal("MapID"));

                    // As in Read, the integer MapActionID is cast to VelvimexMapAction without
                    // checking that the value names a member.
                    if (!reader.IsDBNull(reader.GetOrdinal("MapActionID")))
                        mapColumnActionResult.MapAction = (Business.Interfaces.Analysis.VelvimexMapAction)(reader.GetInt32(reader.GetOrdinal("MapActionID")));

                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnID")))
                        mapColumnActionResult.ColumnID = reader.GetInt32(reader.GetOrdinal("ColumnID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("SourceID")))
                        mapColumnActionResult.SourceID = reader.GetInt32(reader.GetOrdinal("SourceID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("UserStatID")))
                        mapColumnActionResult.UserStatID = reader.GetInt32(reader.GetOrdinal("UserStatID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("ReplacementTypeID")))
                        mapColumnActionResult.ReplacementTypeID = reader.GetInt32(reader.GetOrdinal("ReplacementTypeID"));

                    // Entries are added in the order the procedure returns rows; no sorting
                    // happens here.
                    returnValue.Add(mapColumnActionResult);
                }
            }
            catch (Exception ex)
            {
                // On failure the partly built list is discarded, because the exception is rethrown
                // after OnError.
                OnError(new Base.VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                // The reader, if one was opened, is closed before the connection is destroyed.
                if (reader != null)
                {
                    if (!reader.IsClosed)
                        reader.Close();

                    reader = null;
                }
                VelvimexConnectionPool.DestroyConnection(dbConnection);

            }

            return returnValue;
        }

        #endregion TelraVia.Data.Interfaces.Analysis.IVelvimexDbMapColumnAction Members
    }
    #endregion
}
