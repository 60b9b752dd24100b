/*
 * Moves foreign-key-to-primary-key link records between VelvimexRiXref objects and the repository
 * database through five stored procedures: a read by id, an insert, an update, a delete, and a
 * list by column info id. Each method builds a stored-procedure command with typed input
 * parameters. It runs the command inside a try block that logs any exception through
 * VelvimexLogger and rethrows it unchanged, and passes the connection to
 * VelvimexConnectionPool.DestroyConnection in finally. The two reading methods map rows with the
 * same null-guarded, name-based column mapping, so a column missing from a procedure's result set
 * fails the whole call. The instance keeps no state between calls, so the methods can be called in
 * any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using TelraVia.Data.Interfaces;
using TelraVia.Business.Interfaces;
using TelraVia.Business;
using TelraVia.Utility;

namespace TelraVia.Data
{
    /// <summary>
    /// Data access for the links between a foreign key column and the primary key column it refers
    /// to. Every method takes its own connection from VelvimexConnectionPool and releases it in a
    /// finally block, so no connection is held between calls.
    /// </summary>
    public class VelvimexDbRiXref : IVelvimexDbRiXref
    {
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create the data-access
        /// object; it holds no fields, so one instance can serve any number of calls.
        /// </summary>
        internal VelvimexDbRiXref() { }

        /// <summary>
        /// Fetches one link by id through velvimexGRiXref and maps the first returned row onto a
        /// new VelvimexRiXref; any database or mapping error is logged and rethrown rather than
        /// swallowed.
        /// </summary>
        public override IVelvimexRiXref Read(int riXrefID)
        {
            // Code between here and the try block runs outside the finally, so anything added here
            // that can throw would leave this connection without its DestroyConnection call.
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexGRiXref";
            // A CommandTimeout of zero tells ADO.NET to wait without limit, so a slow or blocked
            // procedure holds the caller and the connection until the server answers.
            command.CommandTimeout = 0;

            // The id is sent exactly as given; this method does no range check, so a zero or
            // negative id still reaches the procedure.
            IDbDataParameter param = command.CreateParameter();
            param.ParameterName = "@RiXrefID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = riXrefID;
            command.Parameters.Add(param);

            VelvimexRiXref riXref = null;

            // Declared outside the try so the finally block can close a reader that was opened
            // before a failure.
            IDataReader reader = null;

            try
            {
                // ExecuteReader runs inside the try so a failure in the procedure itself is logged
                // too; if it throws, reader stays null and the finally skips the close.
                reader = command.ExecuteReader();

                // The object is created before the row is checked, so an id with no matching row
                // yields an empty VelvimexRiXref with default field values instead of null. Callers
                // cannot tell "not found" from a row whose columns were all NULL except by
                // checking RiXRefID.
                riXref = new VelvimexRiXref();

                // Only the first row is mapped; if the procedure returns more than one row for an
                // id, the extra rows are ignored and discarded when the reader closes.
                if (reader.Read())
                {
                    // Each column is checked with IsDBNull before the typed getter, because
                    // GetInt32 and GetString throw on a database NULL. A NULL column leaves that
                    // property at the value a new VelvimexRiXref starts with. GetOrdinal looks
                    // columns up by name, so their order in the result set does not matter, but
                    // each name must be present.
                    if (!reader.IsDBNull(reader.GetOrdinal("RiXRefID")))
                        riXref.RiXRefID = reader.GetInt32(reader.GetOrdinal("RiXRefID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnInfoID")))
                        riXref.ColumnInfoID = reader.GetInt32(reader.GetOrdinal("ColumnInfoID"));

                    // String columns are read with GetString, so the result set must deliver them
                    // as character data; a column of another type throws from the getter and is
                    // logged and rethrown.
                    if (!reader.IsDBNull(reader.GetOrdinal("PkCatalogName")))
                        riXref.PkCatalogName = reader.GetString(reader.GetOrdinal("PkCatalogName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("PkSchemaName")))
                        riXref.PkSchemaName = reader.GetString(reader.GetOrdinal("PkSchemaName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("PkTableName")))
                        riXref.PkTableName = reader.GetString(reader.GetOrdinal("PkTableName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("PkColumnName")))
                        riXref.PkColumnName = reader.GetString(reader.GetOrdinal("PkColumnName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkCatalogName")))
                        riXref.FkCatalogName = reader.GetString(reader.GetOrdinal("FkCatalogName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkSchemaName")))
                        riXref.FkSchemaName = reader.GetString(reader.GetOrdinal("FkSchemaName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkTableName")))
                        riXref.FkTableName = reader.GetString(reader.GetOrdinal("FkTableName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkColumnName")))
                        riXref.FkColumnName = reader.GetString(reader.GetOrdinal("FkColumnName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkName")))
                        riXref.FkName = reader.GetString(reader.GetOrdinal("FkName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("PkName")))
                        riXref.PkName = reader.GetString(reader.GetOrdinal("PkName"));

                    // UpdateRule, DeleteRule, Deferrability and KeySequence are stored as plain
                    // integers; this class passes them through without interpreting their values.
                    if (!reader.IsDBNull(reader.GetOrdinal("UpdateRule")))
                        riXref.UpdateRule = reader.GetInt32(reader.GetOrdinal("UpdateRule"));

                    if (!reader.IsDBNull(reader.GetOrdinal("DeleteRule")))
                        riXref.DeleteRule = reader.GetInt32(reader.GetOrdinal("DeleteRule"));

                    if (!reader.IsDBNull(reader.GetOrdinal("Deferrability")))
                        riXref.Deferrability = reader.GetInt32(reader.GetOrdinal("Deferrability"));

                    if (!reader.IsDBNull(reader.GetOrdinal("KeySequence")))
                        riXref.KeySequence = reader.GetInt32(reader.GetOrdinal("KeySequence"));
                }
            }
            catch (Exception exception)
            {
                // The exception is logged here and then rethrown with a bare throw, which keeps
                // the original stack trace for the caller.
                VelvimexLogger.LogError(exception);

                throw;
            }
            finally
            {
                // Runs whether or not the read succeeded; reader is null only when ExecuteReader
                // itself threw.
                if (reader != null)
                {
                    // The IsClosed check keeps the reader from being closed a second time.
                    if (!reader.IsClosed)
                        reader.Close();

                    reader = null;
                }

                // The reader is closed before the connection is passed to DestroyConnection, so
                // the connection is never released with a reader still open on it.
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            // Reached only when no exception escaped; riXref is the object created after
            // ExecuteReader succeeded.
            return riXref;
        }

        /// <summary>
        /// Inserts a new link through velvimexIRiXref from fifteen values on the given object, then
        /// writes the database-assigned id into that same object and returns it, so the caller's
        /// reference and the return value are one instance. RiXRefID is not sent, so any value
        /// already in it is overwritten.
        /// </summary>
        public override IVelvimexRiXref Create(IVelvimexRiXref riXref)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexIRiXref";
            command.CommandTimeout = 0;

            // One variable is reused for every parameter; each CreateParameter call makes a fresh
            // object, so reassigning the variable does not affect parameters already added.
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
            // String values are passed as they are held on the object, with no trimming,
            // empty-string or length handling in this method.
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

            // The four integer fields are sent as Int32 in the same form Read produces them, so an
            // object read back and passed here keeps those values.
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
                // ExecuteScalar returns the first column of the first row the procedure produces.
                // The unboxing cast requires that value to be an Int32, so a NULL, no row, or
                // another numeric type throws here and is logged and rethrown. For example, a
                // returned 42 becomes RiXRefID 42 on the object passed in.
                int riXrefID = (int)command.ExecuteScalar();

                // The id is set only after the insert has returned it; if the call throws, the
                // object keeps its previous RiXRefID.
                riXref.RiXRefID = riXrefID;
            }
            catch (Exception exception)
            {
                VelvimexLogger.LogError(exception);

                throw;
            }
            finally
            {
                // No reader is opened here, so passing the connection to DestroyConnection is the
                // only cleanup.
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            return riXref;
        }

        /// <summary>
        /// Rewrites the link identified by riXref.RiXRefID through velvimexURiXref. Every field is
        /// sent, not just changed ones, so the object must carry the full set of values the row
        /// should end up with.
        /// </summary>
        public override IVelvimexRiXref Update(IVelvimexRiXref riXref)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexURiXref";
            command.CommandTimeout = 0;

            IDbDataParameter param = null;

            // RiXRefID is the value that identifies the row; it is sent first, ahead of the same
            // fifteen values Create sends.
            param = command.CreateParameter();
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
                // The affected-row count from ExecuteNonQuery is discarded, so this method raises
                // nothing of its own when no row has the given id.
                command.ExecuteNonQuery();
            }
            catch (Exception exception)
            {
                VelvimexLogger.LogError(exception);

                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            // The object passed in is returned as it was; nothing is read back from the database,
            // so any value the procedure alters is not reflected in it.
            return riXref;
        }

        /// <summary>
        /// Removes one link by id through velvimexDRiXref. As with Update, no row count is checked,
        /// so deleting an id that is already gone returns normally unless the procedure itself
        /// raises an error.
        /// </summary>
        public override void Delete(int riXrefID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexDRiXref";
            command.CommandTimeout = 0;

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
            catch (Exception exception)
            {
                VelvimexLogger.LogError(exception);

                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }

        /// <summary>
        /// Returns every link the procedure finds for the given column info's id, one new
        /// VelvimexRiXref per row, in the order the rows arrive. Only ColumnInfoID is read from the
        /// argument.
        /// </summary>
        public override List<IVelvimexRiXref> GetAllRiXrefByColumnInfoID(IVelvimexColumnInfo columnInfo)
        {
            // Created before the query so an empty result gives an empty list, never null; on an
            // exception no partial list is returned, because the exception is rethrown.
            List<IVelvimexRiXref> riXrefList = new List<IVelvimexRiXref>();

            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand command = connection.CreateCommand();

            command.CommandType = CommandType.StoredProcedure;
            command.CommandText = "velvimexGAllRiXrefByColInfoID";
            command.CommandTimeout = 0;

            IDbDataParameter param = command.CreateParameter();
            param.ParameterName = "@ColumnInfoID";
            param.DbType = DbType.Int32;
            param.Direction = ParameterDirection.Input;
            param.Value = columnInfo.ColumnInfoID;
            command.Parameters.Add(param);

            IDataReader reader = null;

            try
            {
                reader = command.ExecuteReader();

                // Each pass maps one row: with three matching rows the loop runs three times and
                // the list ends with three entries, while zero rows leave the list empty.
                while (reader.Read())
                {
                    // A new object per row is needed because the list stores references; reusing
                    // one instance would leave every entry holding the last row's values.
                    VelvimexRiXref riXref = new VelvimexRiXref();

                    // This mapping matches Read column for column, so any change to the
                    // procedures' result columns must be made in both methods.
                    if (!reader.IsDBNull(reader.GetOrdinal("RiXRefID")))
                        riXref.RiXRefID = reader.GetInt32(reader.GetOrdinal("RiXRefID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("ColumnInfoID")))
                        riXref.ColumnInfoID = reader.GetInt32(reader.GetOrdinal("ColumnInfoID"));

                    if (!reader.IsDBNull(reader.GetOrdinal("PkCatalogName")))
                        riXref.PkCatalogName = reader.GetString(reader.GetOrdinal("PkCatalogName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("PkSchemaName")))
                        riXref.PkSchemaName = reader.GetString(reader.GetOrdinal("PkSchemaName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("PkTableName")))
                        riXref.PkTableName = reader.GetString(reader.GetOrdinal("PkTableName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("PkColumnName")))
                        riXref.PkColumnName = reader.GetString(reader.GetOrdinal("PkColumnName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkCatalogName")))
                        riXref.FkCatalogName = reader.GetString(reader.GetOrdinal("FkCatalogName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkSchemaName")))
                        riXref.FkSchemaName = reader.GetString(reader.GetOrdinal("FkSchemaName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkTableName")))
                        riXref.FkTableName = reader.GetString(reader.GetOrdinal("FkTableName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkColumnName")))
                        riXref.FkColumnName = reader.GetString(reader.GetOrdinal("FkColumnName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("FkName")))
                        riXref.FkName = reader.GetString(reader.GetOrdinal("FkName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("PkName")))
                        riXref.PkName = reader.GetString(reader.GetOrdinal("PkName"));

                    if (!reader.IsDBNull(reader.GetOrdinal("UpdateRule")))
                        riXref.UpdateRule = reader.GetInt32(reader.GetOrdinal("UpdateRule"));

                    if (!reader.IsDBNull(reader.GetOrdinal("DeleteRule")))
                        riXref.DeleteRule = reader.GetInt32(reader.GetOrdinal("DeleteRule"));

                    if (!reader.IsDBNull(reader.GetOrdinal("Deferrability")))
                        riXref.Deferrability = reader.GetInt32(reader.GetOrdinal("Deferrability"));

                    if (!reader.IsDBNull(reader.GetOrdinal("KeySequence")))
                        riXref.KeySequence = reader.GetInt32(reader.GetOrdinal("KeySequence"));

                    // The row is added only after all sixteen columns are mapped, so a failure
                    // partway through a row leaves that row out, and the exception then ends the
                    // whole call.
                    riXrefList.Add(riXref);
                }
            }
            catch (Exception exception)
            {
                VelvimexLogger.LogError(exception);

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

                // Same order as in Read: the reader is closed before the connection is passed to
                // DestroyConnection.
                VelvimexConnectionPool.DestroyConnection(connection);
            }

            // Reached only after every row has been read without error.
            return riXrefList;
        }
    }
}
