/*
 * Keeps user statistic definitions in the repository database through stored procedures, and keeps
 * a matching column in the [BrariTixesult] table in step with each definition. Read and
 * GetAllUserStats turn reader rows into VelvimexUserStat objects and skip NULL columns. Create
 * adds the result column before it inserts the definition. Update writes the definition first,
 * then renames the column or rebuilds it with a new type. Each method takes its own connection
 * from VelvimexConnectionPool.RepositoryConnection and passes it to DestroyConnection in a finally
 * block, so a schema change that spans several helpers runs as separate commands rather than as
 * one unit. Errors go to OnError, or to VelvimexLogger in ColumnExists, and are rethrown.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Text;

using TelraVia.Base;
using TelraVia.Utility;
using TelraVia.Exceptions;
using TelraVia.Data.Interfaces;
using TelraVia.Data.Interfaces.Analysis;
using TelraVia.Business.Interfaces;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Business;

namespace TelraVia.Data
{
    /// <summary>
    /// Summary description for VelvimexDbUserStat.
    /// </summary>
    public class VelvimexDbUserStat : IVelvimexDbUserStat
    {
        #region IVelvimexDbUserStat Members

        /// <summary>
        /// Runs velvimexGUsrStat for one id and maps only the first row returned; when no row comes
        /// back it returns null. UserStatID is copied from the argument, not read from the row. A
        /// CommandTimeout of 0 lets the command wait without limit.
        /// </summary>
        public override TelraVia.Business.Interfaces.Analysis.IVelvimexUserStat Read(int userStatID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dcmd = connection.CreateCommand();
            dcmd.CommandType = System.Data.CommandType.StoredProcedure;
            dcmd.CommandText = "velvimexGUsrStat";
            dcmd.CommandTimeout = 0;
            IDbDataParameter dpar = dcmd.CreateParameter();
            dpar.DbType = DbType.Int32;
            dpar.Direction = ParameterDirection.Input;
            dpar.ParameterName = "@UserStatID";
            dpar.Value = userStatID;
            dcmd.Parameters.Add(dpar);

            IDataReader dread = null;
            IVelvimexUserStat retu = null;
            try
            {

                dread = dcmd.ExecuteReader();
                // A single Read call means any extra rows the procedure returns are ignored.
                if (dread.Read())
                {
                    retu = new VelvimexUserStat();

                    retu.UserStatID = userStatID;
                    // A NULL column is skipped, so the property keeps whatever value the new
                    // VelvimexUserStat already holds.
                    if (dread.IsDBNull(dread.GetOrdinal("Name"))){}else{retu.Name = dread.GetString(dread.GetOrdinal("Name"));}
                    if (dread.IsDBNull(dread.GetOrdinal("SqlStatement"))){}else{retu.SqlStatement = dread.GetString(dread.GetOrdinal("SqlStatement"));}
                    if (dread.IsDBNull(dread.GetOrdinal("OutputColumnName"))){}else{retu.OutputColumnName = dread.GetString(dread.GetOrdinal("OutputColumnName"));}
                    // GetValue returns a boxed value, and unboxing it to the enum works only when
                    // the box holds the enum's underlying type. Any other type throws
                    // InvalidCastException, which the catch reports and rethrows.
                    if (dread.IsDBNull(dread.GetOrdinal("OutputColumnType"))){}else{retu.OutputColumnType = (UserStatDataType)dread.GetValue(dread.GetOrdinal("OutputColumnType"));}
                    if (dread.IsDBNull(dread.GetOrdinal("OutputColumnSize"))){}else{retu.OutputColumnSize = dread.GetInt32(dread.GetOrdinal("OutputColumnSize"));}
                    if (dread.IsDBNull(dread.GetOrdinal("Active"))){}else{retu.Active = dread.GetBoolean(dread.GetOrdinal("Active"));}
                }
            }
            catch (Exception ex)
            {
                // OnError receives the full exception text, and the bare throw keeps the original
                // stack trace for the caller.
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                //close the datareader
                if (dread != null)
                {
                    // The reader is closed before the connection is destroyed, so the connection
                    // has no open reader when it is handed back.
                    if (!dread.IsClosed)
                        dread.Close();
                    dread = null;
                }
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            return retu;
        }

        /// <summary>
        /// Binds each definition property to velvimexIUsrStat and takes the new id from the first
        /// column of the first row that ExecuteScalar returns. The same instance comes back with
        /// UserStatID filled in.
        /// </summary>
        public override TelraVia.Business.Interfaces.Analysis.IVelvimexUserStat Create(TelraVia.Business.Interfaces.Analysis.IVelvimexUserStat userStat)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dcmd = connection.CreateCommand();
            dcmd.CommandType = System.Data.CommandType.StoredProcedure;
            dcmd.CommandText = "velvimexIUsrStat";
            dcmd.CommandTimeout = 0;

            IDbDataParameter dpar = null;

            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@Name"; dpar.DbType = DbType.String; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.Name; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@SqlStatement"; dpar.DbType = DbType.String; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.SqlStatement; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@OutputColumnName"; dpar.DbType = DbType.String; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.OutputColumnName; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@OutputColumnSize"; dpar.DbType = DbType.Int32; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.OutputColumnSize; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@OutputColumnType"; dpar.DbType = DbType.Int32; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.OutputColumnType; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@Active"; dpar.DbType = DbType.Boolean; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.Active; dcmd.Parameters.Add(dpar);

            try
            {

                // The results column is added before the definition row, so a duplicate column name
                // throws before a second statistic names the same column.
                AddProfileColumn(userStat.OutputColumnName, userStat.OutputColumnType, userStat.OutputColumnSize);
                // The cast to int throws on a NULL result, or on an id boxed as another numeric
                // type such as decimal. The column added just above is not removed if this insert
                // fails, because the insert runs on a different connection.
                userStat.UserStatID = (int)dcmd.ExecuteScalar();

            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            return userStat;
        }

        /// <summary>
        /// Takes a snapshot of the stored definition, writes the new values through
        /// velvimexUUsrStat, and then changes the table to match. Example: old "Score" INT becomes
        /// new "Points" BIGINT. The row is updated, Score is renamed to Points, and then Points is
        /// rebuilt as BIGINT. The rename has to come first, because the rebuild is given the new
        /// name for both the old and the new column.
        /// </summary>
        public override TelraVia.Business.Interfaces.Analysis.IVelvimexUserStat Update(TelraVia.Business.Interfaces.Analysis.IVelvimexUserStat userStat)
        {
            IVelvimexUserStat oldRecord = new VelvimexUserStat();
            // The values oldRecord holds after this call are what the column name, type and size
            // checks below compare against.
            oldRecord.Read(userStat.UserStatID);
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dcmd = connection.CreateCommand();
            dcmd.CommandType = System.Data.CommandType.StoredProcedure;
            dcmd.CommandText = "velvimexUUsrStat";
            dcmd.CommandTimeout = 0;

            IDbDataParameter dpar = null;

            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@UserStatID"; dpar.DbType = DbType.Int32; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.UserStatID; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@Name"; dpar.DbType = DbType.String; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.Name; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@SqlStatement"; dpar.DbType = DbType.String; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.SqlStatement; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@OutputColumnName"; dpar.DbType = DbType.String; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.OutputColumnName; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@OutputColumnSize"; dpar.DbType = DbType.Int32; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.OutputColumnSize; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@OutputColumnType"; dpar.DbType = DbType.Int32; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.OutputColumnType; dcmd.Parameters.Add(dpar);
            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@Active"; dpar.DbType = DbType.Boolean; dpar.Direction = ParameterDirection.Input; dpar.Value = userStat.Active; dcmd.Parameters.Add(dpar);

            try
            {                
                // The definition row is written before any schema change. If a later rename or
                // rebuild throws, the row already carries the new values.
                dcmd.ExecuteNonQuery();

                // The != check is ordinal and case-sensitive, so changing only the case, as in
                // "score" to "Score", still calls sp_rename.
                if (oldRecord.OutputColumnName != userStat.OutputColumnName)
                {
                    RenameProfileColumn(oldRecord.OutputColumnName, userStat.OutputColumnName);
                }
                // A size change triggers a full rebuild even for non-string types, where
                // AddProfileColumn ignores the size.
                if (oldRecord.OutputColumnType != userStat.OutputColumnType || oldRecord.OutputColumnSize != userStat.OutputColumnSize)
                {
                    ChangeProfileColumnDataType(userStat.OutputColumnName, userStat.OutputColumnName, userStat.OutputColumnType, userStat.OutputColumnSize);
                }

            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            return userStat;
        }

        /// <summary>
        /// Runs velvimexDUsrState with the id and makes no change to the columns of
        /// [BrariTixesult].
        /// </summary>
        public override void Delete(int userStatID)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dcmd = connection.CreateCommand();
            dcmd.CommandType = System.Data.CommandType.StoredProcedure;
            dcmd.CommandText = "velvimexDUsrState";
            dcmd.CommandTimeout = 0;

            IDbDataParameter dpar = null;

            dpar = dcmd.CreateParameter(); dpar.ParameterName = "@UserStatID"; dpar.DbType = DbType.Int32; dpar.Direction = ParameterDirection.Input; dpar.Value = userStatID; dcmd.Parameters.Add(dpar);

            try
            {

                dcmd.ExecuteNonQuery();
                
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }

        /// <summary>
        /// The ActiveOnly flag goes straight to velvimexGAllUsrStat, so any filtering happens in
        /// the procedure. The result is an empty list, not null, when no rows come back.
        /// </summary>
        public override List<TelraVia.Business.Interfaces.Analysis.IVelvimexUserStat> GetAllUserStats(bool ActiveOnly)
        {
            List<TelraVia.Business.Interfaces.Analysis.IVelvimexUserStat> retu = new List<TelraVia.Business.Interfaces.Analysis.IVelvimexUserStat>();

            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand dcmd = connection.CreateCommand();
            dcmd.CommandType = System.Data.CommandType.StoredProcedure;
            dcmd.CommandText = "velvimexGAllUsrStat";
            dcmd.CommandTimeout = 0;

            IDbDataParameter dpar = dcmd.CreateParameter(); dpar.ParameterName = "@ActiveOnly"; dpar.Direction = ParameterDirection.Input; dpar.DbType = DbType.Boolean; dpar.Value = ActiveOnly; dcmd.Parameters.Add(dpar);

            IDataReader dread = null;
            IVelvimexUserStat temp = null;
            try
            {

                dread = dcmd.ExecuteReader();
                while (dread.Read())
                {
                    // A new instance is made for each row, so reusing the temp variable never
                    // makes two list entries share one object.
                    temp = new VelvimexUserStat();

                    // Unlike Read, the id here is taken from the row itself.
                    if (dread.IsDBNull(dread.GetOrdinal("UserStatID"))){}else{temp.UserStatID = dread.GetInt32(dread.GetOrdinal("UserStatID"));}
                    if (dread.IsDBNull(dread.GetOrdinal("Name"))){}else{temp.Name = dread.GetString(dread.GetOrdinal("Name"));}
                    if (dread.IsDBNull(dread.GetOrdinal("SqlStatement"))){}else{temp.SqlStatement = dread.GetString(dread.GetOrdinal("SqlStatement"));}
                    if (dread.IsDBNull(dread.GetOrdinal("OutputColumnName"))){}else{temp.OutputColumnName = dread.GetString(dread.GetOrdinal("OutputColumnName"));}
                    if (dread.IsDBNull(dread.GetOrdinal("OutputColumnType"))){}else{temp.OutputColumnType = (UserStatDataType)dread.GetValue(dread.GetOrdinal("OutputColumnType"));}
                    if (dread.IsDBNull(dread.GetOrdinal("OutputColumnSize"))){}else{temp.OutputColumnSize = dread.GetInt32(dread.GetOrdinal("OutputColumnSize"));}
                    if (dread.IsDBNull(dread.GetOrdinal("Active"))){}else{temp.Active = dread.GetBoolean(dread.GetOrdinal("Active"));}
                    retu.Add(temp);
                }
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                //close the datareader
                if (dread != null)
                {
                    if (!dread.IsClosed)
                        dread.Close();
                    dread = null;
                }
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            return retu;
        }

        #endregion

        #region Private

        /// <summary>
        /// Quote a column name so it can be used safely inside a SQL statement
        /// </summary>
        private static string QuoteName(string name)
        {
            // Wraps the name in brackets and doubles every closing bracket, so "a]b" becomes
            // "[a]]b]". A null name becomes "[]".
            return "[" + (name ?? string.Empty).Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Check to see if the column exists in the table
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <returns></returns>
        private bool ColumnExists(string ColumnName)
        {
            // Finds out whether the table has a column by asking only for the result schema.
            // Filtering on ProfileResultID = -1 and passing CommandBehavior.SchemaOnly keep row
            // data out of the read. Each schema row's ColumnName is compared by case-sensitive
            // ordinal Equals, so "score" does not match an existing "Score".
            bool retu = false;
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = connection.CreateCommand();
            IDataReader dr = null;

            try
            {
                cmd.CommandText = "Select * from [BrariTixesult] where [ProfileResultID] = -1";
                cmd.CommandType = CommandType.Text;
                cmd.CommandTimeout = 0;
                dr = cmd.ExecuteReader(CommandBehavior.SchemaOnly);
                DataTable shema = dr.GetSchemaTable();
                foreach (DataRow r in shema.Rows)
                {
                    if (r["ColumnName"].ToString().Equals(ColumnName)) {
                        retu = true;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors here are written to VelvimexLogger instead of being raised through
                // OnError, and are then rethrown.
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                if (dr != null)
                {
                    if (!dr.IsClosed)
                        dr.Close();
                    dr = null;
                }
                VelvimexConnectionPool.DestroyConnection(connection);
            }
            return retu;
        }

        /// <summary>
        /// Add a column into whatever table this library uses to store user stat data collection info
        /// </summary>
        /// <param name="ColumnName"></param>
        /// <param name="DataType"></param>
        private void AddProfileColumn(string ColumnName, UserStatDataType DataType, int Size)
        {
            // The existence check runs on its own connection before the ALTER is built. A clash
            // throws VelvimexUserStatColumnExistsException and sends no DDL.
            if (ColumnExists(ColumnName))
            {
                throw new VelvimexUserStatColumnExistsException(ColumnName + " already exists in the table!");
            }

            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = connection.CreateCommand();
            
            try
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(" ALTER TABLE [BrariTixesult] ");
                // QuoteName escapes the column name because it is joined into the DDL text rather
                // than passed as a parameter.
                builder.Append(" ADD  " + QuoteName(ColumnName) + " ");
                // Each type maps to a nullable column, so rows already in the table get NULL in
                // it. Size is used only for strings: a Size of 50 gives VARCHAR(50) NULL. A value
                // with no case leaves the column without a type, and the server rejects the ALTER.
                switch (DataType)
                {
                    case UserStatDataType.UserStatBoolean:
                        builder.Append(" BIT NULL");
                        break;
                    case UserStatDataType.UserStatDate:
                        builder.Append(" DateTime NULL");
                        break;
                    case UserStatDataType.UserStatDouble:
                        builder.Append(" Float NULL");
                        break;
                    case UserStatDataType.UserStatInteger:
                        builder.Append(" INT NULL");
                        break;
                    case UserStatDataType.UserStatLong:
                        builder.Append(" BIGINT NULL");
                        break;
                    case UserStatDataType.UserStatString:
                        builder.Append(" VARCHAR(" + Size + ") NULL ");
                        break;
                }
                
                cmd = connection.CreateCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = builder.ToString();
                cmd.CommandTimeout = 0;
                // ExecuteNonQuery on an ALTER TABLE changes the table schema for every statistic
                // that shares [BrariTixesult].
                cmd.ExecuteNonQuery();

            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }

        /// <summary>
        /// Drops the column and all the data in it. Its only caller is ChangeProfileColumnDataType,
        /// which passes the temporary _Old column after copying its data out.
        /// </summary>
        private void RemoveProfileColumn(string ColumnName)
        {
            
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = connection.CreateCommand();

            try
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(" ALTER TABLE [BrariTixesult] ");
                builder.Append(" DROP COLUMN " + QuoteName(ColumnName) + " ");

                cmd = connection.CreateCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = builder.ToString();
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }

        private void RenameProfileColumn(string OldColumnName, string NewColumnName)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = connection.CreateCommand();

            try
            {
                cmd = connection.CreateCommand();
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "sp_rename";
                cmd.CommandTimeout = 0;

                IDbDataParameter dpar = null;

                dpar = cmd.CreateParameter(); dpar.ParameterName = "@objname"; dpar.Direction = ParameterDirection.Input; dpar.DbType = DbType.String; dpar.Value = "[BrariTixesult]." + QuoteName(OldColumnName); cmd.Parameters.Add(dpar);
                dpar = cmd.CreateParameter(); dpar.ParameterName = "@newname"; dpar.Direction = ParameterDirection.Input; dpar.DbType = DbType.String; dpar.Value = NewColumnName; cmd.Parameters.Add(dpar);
                dpar = cmd.CreateParameter(); dpar.ParameterName = "@objtype"; dpar.Direction = ParameterDirection.Input; dpar.DbType = DbType.String; dpar.Value = "COLUMN"; cmd.Parameters.Add(dpar);

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }

        /// <summary>
        /// Changes a column's type by renaming it to name + "_Old", adding a fresh column with the
        /// new type, copying the values across, and dropping the _Old column. Each step runs on its
        /// own connection; the connection opened here is used only for the copy. Example: "Score"
        /// becomes "Score_Old", a new Score BIGINT is added, Score is set from Score_Old, and
        /// Score_Old is dropped. If a step throws, the steps before it stay done. A failed copy
        /// leaves both Score_Old and the new Score in the table.
        /// </summary>
        private void ChangeProfileColumnDataType(string OldColumnName, string NewColumnName, UserStatDataType DataType, int Size)
        {
            IDbConnection connection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand cmd = connection.CreateCommand();

            // When the old and new names are the same, as Update passes them, the rename frees the
            // name so that AddProfileColumn's existence check passes. When they differ and the new
            // name already exists, the check throws after the rename has already happened.
            try
            {
                //First we rename the column position to something necessary
                RenameProfileColumn(OldColumnName, OldColumnName + "_Old");

                //then we need to create the new column with the new nae
                AddProfileColumn(NewColumnName, DataType, Size);

                //do the copy here
                StringBuilder builder = new StringBuilder();
                // The UPDATE has no WHERE clause, so every row is copied. A value that cannot be
                // converted to the new type makes the statement throw, and the drop below never
                // runs.
                builder.Append(" UPDATE [BrariTixesult] ");
                builder.Append(" set " + QuoteName(NewColumnName) + " = ");
                builder.Append(QuoteName(OldColumnName + "_Old"));

                cmd = connection.CreateCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = builder.ToString();
                cmd.CommandTimeout = 0;
                cmd.ExecuteNonQuery();

                //once we have everydthing, we can delete the old column
                RemoveProfileColumn(OldColumnName + "_Old");

            }
            catch (Exception ex)
            {
                OnError(new VelvimexErrorEventArgs(ex.ToString()));
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(connection);
            }
        }

        #endregion
    }
}
