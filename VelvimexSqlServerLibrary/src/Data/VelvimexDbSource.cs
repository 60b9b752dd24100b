/*
 * Reads and writes data-source definitions in the repository through stored procedures, and
 * browses the tables, views and columns of the database a source points at. The repository methods
 * share one pattern: take a repository connection, build a stored-procedure command with typed
 * input parameters bound by name, map any reader columns onto a VelvimexSource with NULL checks,
 * log and rethrow failures from execution, and hand the connection back in a finally block.
 * Connection strings pass through FindPassword on the way in, and through DecptPassword on some of
 * the ways out. ReadTables and ReadColumns work differently. They open a connection to the source
 * itself, reload the source definition through its own Read, and pick a query path from the global
 * ConnectionType and the source's ADO.NET provider name. They therefore depend on the shared
 * VelvimexRepository.Instance being configured, and ReadColumns also writes ViewType back to it.
 */
using TelraVia.Business.Common;
using TelraVia.Source.Business.Interfaces;
using TelraVia.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TelraVia.Business;

namespace TelraVia.Data
{
    /// <summary>
    /// Repository access for data-source definitions and schema browsing of the sources they point
    /// at. Every repository method takes a connection from
    /// VelvimexConnectionPool.RepositoryConnection and hands it to DestroyConnection in a finally
    /// block, so each call owns one connection for its whole duration.
    /// </summary>
    public class VelvimexDbSource : TelraVia.Data.Interfaces.IVelvimexDbSource
    {

        private static string strEcDckey = "<encryption-key>";

        /// <summary>
        /// The constructor sets nothing, and no method keeps per-instance state: each works from
        /// locals, its parameters and static helpers, so one instance can serve any number of
        /// calls. Being internal, instances are created only from inside this assembly.
        /// </summary>
        internal VelvimexDbSource()
        {
        }

        /// <summary>
        /// Loads a source by name through velvimexGDupSrc. The returned object is never null. When
        /// no row matches, it is a fresh VelvimexSource with default members, so callers test
        /// SourceID or Name rather than null to detect "not found".
        /// </summary>
        public override TelraVia.Business.Interfaces.IVelvimexSource Read(string sourceName)
        {

            // The repository connection is taken before the try, and the finally below hands it to
            // DestroyConnection whether the read succeeds or throws, so this method holds it only
            // for the length of the call.
            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();

            idbcommand.CommandType = CommandType.StoredProcedure;
            idbcommand.CommandText = "velvimexGDupSrc";
            // A CommandTimeout of 0 means no time limit under the ADO.NET convention, so a slow
            // procedure blocks this call rather than timing out.
            idbcommand.CommandTimeout = 0;

            IDbDataParameter idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@Name";
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Value = sourceName;
            idbcommand.Parameters.Add(idbdataparameter);

            TelraVia.Business.Interfaces.IVelvimexSource ambsource = null;

            IDataReader dr = null;

            try
            {
                dr = idbcommand.ExecuteReader();

                // The result object is created only after ExecuteReader succeeds. If execution
                // throws, the catch rethrows and the caller gets no object at all, so an empty
                // object means the procedure ran but returned no row.
                ambsource = new TelraVia.Business.VelvimexSource();

                //
                //  Get DataReaders Data 
                //
                if (dr.Read())
                {

                    // Only the first row is read, and any further rows are ignored. Each column is
                    // tested with IsDBNull before the typed getter, because getters such as
                    // GetInt32 and GetString fail on NULL; a NULL therefore leaves the property at
                    // its default. GetOrdinal looks each column up by name, so the procedure's
                    // result must contain every column named here.
                    if (!dr.IsDBNull(dr.GetOrdinal("SourceID")))
                    {
                        ambsource.SourceID = dr.GetInt32(dr.GetOrdinal("SourceID"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                    {
                        ambsource.Name = dr.GetString(dr.GetOrdinal("Name"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("ConnectionString")))
                    {
                        // Unlike Read(int) and ReadSrcConnStr, the stored connection string is
                        // copied exactly as it comes from the row, with no DecptPassword or
                        // BrConnectionString step.
                        ambsource.ConnectionString = dr.GetString(dr.GetOrdinal("ConnectionString"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("DatabaseName")))
                    {
                        ambsource.DatabaseName = dr.GetString(dr.GetOrdinal("DatabaseName"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceTableName")))
                    {
                        // Column names differ from property names: SourceTableName fills TableName
                        // here, and DefaultSchema fills AS400DefaultCollection below.
                        ambsource.TableName = dr.GetString(dr.GetOrdinal("SourceTableName"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceDelimater")))
                    {
                        ambsource.SourceDelimater = dr.GetString(dr.GetOrdinal("SourceDelimater"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("DefaultSchema")))
                    {
                        ambsource.AS400DefaultCollection = dr.GetString(dr.GetOrdinal("DefaultSchema"));
                    }

                }
            }
            catch (Exception ex)
            {
                // LogError records the failure, and the bare throw rethrows the same exception
                // with its original stack trace, so callers still see it and must handle it.
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                // The reader is closed before the connection is released, because a reader that is
                // still open keeps the connection busy. dr is null here only when ExecuteReader
                // itself threw.
                if (dr != null)
                {
                    if (!dr.IsClosed)
                    {
                        dr.Close();
                    }

                    dr = null;
                }
                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

            return ambsource;

        }

        /// <summary>
        /// Loads a source by ID through velvimexGSrc. As with the name overload, a missing ID yields
        /// an empty VelvimexSource, not null.
        /// </summary>
        public override TelraVia.Business.Interfaces.IVelvimexSource Read(Int32 sourceID)
        {

            // Same connection ownership as Read(string): the connection is taken here and released
            // in the finally, on success and on failure alike.
            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();

            idbcommand.CommandType = CommandType.StoredProcedure;
            idbcommand.CommandText = "velvimexGSrc";
            idbcommand.CommandTimeout = 0;

            IDbDataParameter idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@SourceID";
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.DbType = DbType.Int32;
            // sourceID is sent as a 32-bit integer with no range check, so zero or a negative ID
            // reaches the procedure unchanged.
            idbdataparameter.Value = sourceID;
            idbcommand.Parameters.Add(idbdataparameter);

            TelraVia.Business.Interfaces.IVelvimexSource ambsource = null;

            IDataReader dr = null;

            try
            {
                dr = idbcommand.ExecuteReader();

                // As in Read(string), the object exists once execution succeeds. When no row comes
                // back, the caller receives this object with all members at their defaults.
                ambsource = new TelraVia.Business.VelvimexSource();

                //
                //  Get DataReaders Data 
                //
                if (dr.Read())
                {
                    if (!dr.IsDBNull(dr.GetOrdinal("SourceID")))
                    {
                        ambsource.SourceID = dr.GetInt32(dr.GetOrdinal("SourceID"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                    {
                        ambsource.Name = dr.GetString(dr.GetOrdinal("Name"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("ConnectionString")))
                    {
                        string constr = null;
                        string connstr = dr.GetString(dr.GetOrdinal("ConnectionString"));

                        string newtemp = string.Empty;
                        // The stored value is transformed in two steps: DecptPassword is applied
                        // to the raw column value, then BrConnectionString to that result. Only
                        // the second result reaches ConnectionString.
                        constr = TelraVia.Business.Common.VelvimexRepository.DecptPassword(dr.GetString(dr.GetOrdinal("ConnectionString")));     
                        string ss = TelraVia.Business.Common.VelvimexRepository.BrConnectionString(constr);
                       
                        ambsource.ConnectionString = ss;

                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("DatabaseName")))
                    {
                        ambsource.DatabaseName = dr.GetString(dr.GetOrdinal("DatabaseName"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceTableName")))
                    {
                        ambsource.TableName = dr.GetString(dr.GetOrdinal("SourceTableName"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceDelimater")))
                    {
                        ambsource.SourceDelimater = dr.GetString(dr.GetOrdinal("SourceDelimater"));
                    }

                    // DefaultSchema maps to AS400DefaultCollection, the same value
                    // GetAS400DefaultCollection returns for this ID.
                    if (!dr.IsDBNull(dr.GetOrdinal("DefaultSchema")))
                    {
                        ambsource.AS400DefaultCollection = dr.GetString(dr.GetOrdinal("DefaultSchema"));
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
                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

            return ambsource;


        }

        /// <summary>
        /// Looks up an existing source by connection string and database name through
        /// velvimexGDupSrcByConnStr, typically to detect a duplicate before saving. It returns an
        /// empty object, not null, when nothing matches.
        /// </summary>
        public override TelraVia.Business.Interfaces.IVelvimexSource ReadSrcConnStr(string ConnStr, string DatabaseName)
        {

            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();

            idbcommand.CommandType = CommandType.StoredProcedure;
            idbcommand.CommandText = "velvimexGDupSrcByConnStr";
            idbcommand.CommandTimeout = 0;

            IDbDataParameter idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@ConnStr";
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.DbType = DbType.String;
            // ConnStr is sent exactly as given, without the FindPassword step that Create and
            // Update apply before storing a connection string.
            idbdataparameter.Value = ConnStr;
            
            idbcommand.Parameters.Add(idbdataparameter);

            // The same variable is reused for the second parameter. Each CreateParameter call
            // returns a new object, so the first parameter, already in the collection, is
            // unaffected.
            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@DatabaseName";
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Value = DatabaseName;
            idbcommand.Parameters.Add(idbdataparameter);

            TelraVia.Business.Interfaces.IVelvimexSource ambsource = null;

            IDataReader dr = null;

            try
            {
                dr = idbcommand.ExecuteReader();

                // As in the Read overloads, the object exists once execution succeeds, so "no
                // match" shows up as an object whose SourceID is still the default, not as null.
                ambsource = new TelraVia.Business.VelvimexSource();

                //
                //  Get DataReaders Data 
                //
                if (dr.Read())
                {

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceID")))
                    {
                        ambsource.SourceID = dr.GetInt32(dr.GetOrdinal("SourceID"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                    {
                        ambsource.Name = dr.GetString(dr.GetOrdinal("Name"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("ConnectionString")))
                    {

                        string constr= null;
                        string connstr = dr.GetString(dr.GetOrdinal("ConnectionString"));

                        string newtemp = string.Empty;
                        // The returned ConnectionString goes through the same
                        // DecptPassword-then-BrConnectionString pair as Read(int), not the raw
                        // copy Read(string) keeps.
                        constr = TelraVia.Business.Common.VelvimexRepository.DecptPassword(dr.GetString(dr.GetOrdinal("ConnectionString")));
                        string ss = TelraVia.Business.Common.VelvimexRepository.BrConnectionString(constr);

                        ambsource.ConnectionString = ss;

                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("DatabaseName")))
                    {
                        ambsource.DatabaseName = dr.GetString(dr.GetOrdinal("DatabaseName"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceTableName")))
                    {
                        ambsource.TableName = dr.GetString(dr.GetOrdinal("SourceTableName"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceDelimater")))
                    {
                        ambsource.SourceDelimater = dr.GetString(dr.GetOrdinal("SourceDelimater"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("DefaultSchema")))
                    {
                        ambsource.AS400DefaultCollection = dr.GetString(dr.GetOrdinal("DefaultSchema"));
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
                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

            return ambsource;

        }

        /// <summary>
        /// Inserts a new source through velvimexISrc and writes the new key back into
        /// source.SourceID. The same instance is returned, not a copy.
        /// </summary>
        public override TelraVia.Business.Interfaces.IVelvimexSource Create(TelraVia.Business.Interfaces.IVelvimexSource source)
        {

            string iserver = VelvimexRepository.Instance.ConnectionType;

            // Parameters are added in this order: Name, ConnectionString, DatabaseName, TableName,
            // SourceDelimater, DefaultSchema. Each is bound by its name.
            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();

            idbcommand.CommandType = CommandType.StoredProcedure;
            idbcommand.CommandText = "velvimexISrc";
            idbcommand.CommandTimeout = 0;

            IDbDataParameter idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@Name";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.Value = source.Name;
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@ConnectionString";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            // The connection string is stored as FindPassword returns it. Read(int),
            // ReadSrcConnStr and GetAllSources apply DecptPassword to what is stored here.
            idbdataparameter.Value = VelvimexRepository.FindPassword(source.ConnectionString);
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@DatabaseName";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            // DatabaseName is not taken from source.DatabaseName. The connection string goes
            // through BrConnectionString and then OracleDataBase, and that result is stored, so
            // the stored name follows what the connection string carries. Update, by contrast,
            // sends source.DatabaseName unchanged.
            string resu = VelvimexRepository.BrConnectionString(source.ConnectionString); 
            idbdataparameter.Value = VelvimexCommonToSqlServer.OracleDataBase(resu); 
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@TableName";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.Value = source.TableName;
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@SourceDelimater";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            // SourceDelimater and TableName are copied from the object as they stand, and the
            // DefaultSchema parameter below is filled from AS400DefaultCollection.
            idbdataparameter.Value = source.SourceDelimater;
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@DefaultSchema";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.Value = source.AS400DefaultCollection;
            idbcommand.Parameters.Add(idbdataparameter);

            try
            {
                // ExecuteScalar reads the first column of the first row, and the cast unboxes it
                // as int, so the procedure must return the new key as a 32-bit integer. A null or
                // any other type throws; the error is logged and rethrown, and source.SourceID
                // keeps its old value. The key is written back only after a successful cast.
                int result = (int)idbcommand.ExecuteScalar();
                source.SourceID = result;
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

            // Nothing is reloaded after the insert, so the returned object holds only what the
            // caller set plus the new SourceID.
            return source;
        }

        /// <summary>
        /// Updates every column of the source identified by source.SourceID through velvimexUSrc.
        /// All fields are sent, so any property left null on the passed object overwrites the
        /// stored value.
        /// </summary>
        public override TelraVia.Business.Interfaces.IVelvimexSource Update(TelraVia.Business.Interfaces.IVelvimexSource source)
        {

            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();

            idbcommand.CommandType = CommandType.StoredProcedure;
            idbcommand.CommandText = "velvimexUSrc";
            idbcommand.CommandTimeout = 0;

            IDbDataParameter idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@SourceID";
            idbdataparameter.DbType = DbType.Int32;
            idbdataparameter.Direction = ParameterDirection.Input;
            // SourceID selects the row to change. The affected count is never read, so a zero or
            // unknown ID is not reported by this method itself.
            idbdataparameter.Value = source.SourceID;
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@Name";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.Value = source.Name;
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@ConnectionString";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            // The connection string passes through FindPassword exactly as in Create, so both
            // write paths store the same form.
            idbdataparameter.Value = VelvimexRepository.FindPassword(source.ConnectionString);
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@DatabaseName";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            // Here DatabaseName comes straight from the object, whereas Create derives it from the
            // connection string.
            idbdataparameter.Value = source.DatabaseName;
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@TableName";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.Value = source.TableName;
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@SourceDelimater";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.Value = source.SourceDelimater;
            idbcommand.Parameters.Add(idbdataparameter);

            idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@DefaultSchema";
            idbdataparameter.DbType = DbType.String;
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.Value = source.AS400DefaultCollection;
            idbcommand.Parameters.Add(idbdataparameter);

            try
            {
                // ExecuteNonQuery's row count is discarded, and the caller's instance is returned
                // unchanged after the write.
                idbcommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

            return source;
        }

        /// <summary>
        /// Deletes the source row through velvimexDSrc. Any dependent rows are left to the
        /// procedure; nothing here checks the affected count, so an unknown ID passes silently.
        /// </summary>
        public override void Delete(Int32 sourceID)
        {

            // Same connection pattern as the other repository methods: taken before the try, and
            // released in the finally even when the procedure fails.
            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();

            idbcommand.CommandType = CommandType.StoredProcedure;
            idbcommand.CommandText = "velvimexDSrc";
            idbcommand.CommandTimeout = 0;

            IDbDataParameter idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@SourceID";
            idbdataparameter.DbType = DbType.Int32;
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.Value = sourceID;
            idbcommand.Parameters.Add(idbdataparameter);

            try
            {
                idbcommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }
            finally
            {
                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

        }

        /// <summary>
        /// Returns every source through velvimexGAllSrc. The list is empty, never null, when the
        /// repository holds no sources.
        /// </summary>
        public override List<TelraVia.Business.Interfaces.IVelvimexSource> GetAllSources()
        {

            // The list is allocated before anything can fail, so a procedure returning zero rows
            // still yields an empty list. On an error the exception propagates instead, and no
            // partial list is returned.
            List<TelraVia.Business.Interfaces.IVelvimexSource> iambsources = new List<TelraVia.Business.Interfaces.IVelvimexSource>();

            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();
            
            idbcommand.CommandType = CommandType.StoredProcedure;
            idbcommand.CommandText = "velvimexGAllSrc";
            idbcommand.CommandTimeout = 0;

            IDataReader dr = null;

            try
            {
                dr = idbcommand.ExecuteReader();
                // Each row gets its own fresh VelvimexSource, filled with the same NULL-guarded
                // mapping as the single-row reads. Rows are added in the order the procedure
                // returns them.
                while (dr.Read())
                {
                    TelraVia.Business.Interfaces.IVelvimexSource ambsource = new TelraVia.Business.VelvimexSource();

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceID")))
                    {
                        ambsource.SourceID = dr.GetInt32(dr.GetOrdinal("SourceID"));
                     }

                    if (!dr.IsDBNull(dr.GetOrdinal("Name")))
                    {
                        ambsource.Name = dr.GetString(dr.GetOrdinal("Name"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("ConnectionString")))
                    {
                        // Only DecptPassword is applied here. Unlike Read(int), the result is not
                        // passed through BrConnectionString, so a source listed here can carry a
                        // different ConnectionString form than the same source loaded by ID.
                        ambsource.ConnectionString = VelvimexRepository.DecptPassword(dr.GetString(dr.GetOrdinal("ConnectionString")));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("DatabaseName")))
                    {
                        ambsource.DatabaseName = dr.GetString(dr.GetOrdinal("DatabaseName"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceTableName")))
                    {
                        ambsource.TableName = dr.GetString(dr.GetOrdinal("SourceTableName"));
                    }

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceDelimater")))
                    {
                        ambsource.SourceDelimater = dr.GetString(dr.GetOrdinal("SourceDelimater"));
                    }
                    if (!dr.IsDBNull(dr.GetOrdinal("DefaultSchema")))
                    {
                        ambsource.AS400DefaultCollection = dr.GetString(dr.GetOrdinal("DefaultSchema"));
                    }

                    iambsources.Add(ambsource);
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
                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

            return iambsources;

        }


        /// <summary>
        /// Returns only DatabaseName for a source, using the same velvimexGSrc procedure as
        /// Read(int). It returns "" when the row is missing or the column is NULL.
        /// </summary>
        public override string GetDatabaseAS400(int sourceID)
        {

            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();

            idbcommand.CommandType = CommandType.StoredProcedure;
            idbcommand.CommandText = "velvimexGSrc";
            idbcommand.CommandTimeout = 0;


            IDbDataParameter idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@SourceID";
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.DbType = DbType.Int32;
            idbdataparameter.Value = sourceID;
            idbcommand.Parameters.Add(idbdataparameter);

            TelraVia.Business.Interfaces.IVelvimexSource ambsource = null;

            IDataReader dr = null;

            // Starts as the empty string, which is returned unchanged when the procedure yields no
            // row or the DatabaseName column is NULL.
            string DatabaseName = "";

            try
            {
                dr = idbcommand.ExecuteReader();

                
                //
                //  Get DataReaders Data 
                //
                if (dr.Read())
                {

                    // Only DatabaseName is taken from the first row of velvimexGSrc. The other
                    // columns Read(int) maps are ignored, so no decryption step runs on this path.
                    if (!dr.IsDBNull(dr.GetOrdinal("DatabaseName")))
                    {
                        DatabaseName = dr.GetString(dr.GetOrdinal("DatabaseName"));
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

                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

            return DatabaseName;

        }

        /// <summary>
        /// Reads only DefaultSchema for a source through the same velvimexGSrc procedure as
        /// Read(int). It returns "" when no row comes back or the column is NULL, and otherwise
        /// gives the value Read(int) puts into AS400DefaultCollection.
        /// </summary>
        public override string GetAS400DefaultCollection(int sourceID)
        {

            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();

            idbcommand.CommandType = CommandType.StoredProcedure;
            idbcommand.CommandText = "velvimexGSrc";
            idbcommand.CommandTimeout = 0;


            IDbDataParameter idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@SourceID";
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.DbType = DbType.Int32;
            idbdataparameter.Value = sourceID;
            idbcommand.Parameters.Add(idbdataparameter);

            TelraVia.Business.Interfaces.IVelvimexSource ambsource = null;

            IDataReader dr = null;

            string As400DefaultCollection = "";

            try
            {
                dr = idbcommand.ExecuteReader();


                //
                //  Get DataReaders Data 
                //
                if (dr.Read())
                {

                    // The first row's DefaultSchema is the only value taken, and any further rows
                    // are ignored.
                    if (!dr.IsDBNull(dr.GetOrdinal("DefaultSchema")))
                    {
                        As400DefaultCollection = dr.GetString(dr.GetOrdinal("DefaultSchema"));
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

                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

            return As400DefaultCollection;

        }

        /// <summary>
        /// Returns SourceTableName through velvimexGSrcTabName, or "" when absent. ReadTables uses
        /// this value as the context name for DB2/AS400-style lookups.
        /// </summary>
        public override string GetSrcTableName(int sourceID)
        {

            IDbConnection idbconnection = VelvimexConnectionPool.RepositoryConnection;
            IDbCommand idbcommand = idbconnection.CreateCommand();

            idbcommand.CommandType = CommandType.StoredProcedure;
            // Unlike the other per-ID lookups, this one uses its own procedure,
            // velvimexGSrcTabName, whose result must include a column named SourceTableName.
            idbcommand.CommandText = "velvimexGSrcTabName";
            idbcommand.CommandTimeout = 0;

            IDbDataParameter idbdataparameter = idbcommand.CreateParameter();
            idbdataparameter.ParameterName = "@SourceID";
            idbdataparameter.Direction = ParameterDirection.Input;
            idbdataparameter.DbType = DbType.Int32;
            idbdataparameter.Value = sourceID;
            idbcommand.Parameters.Add(idbdataparameter);

            IDataReader dr = null; 

            // The empty string is the result when nothing matches or the column is NULL.
            string SrcTableName = "";

            try
            {
                dr = idbcommand.ExecuteReader();


                //
                //  Get DataReaders Data 
                //
                if (dr.Read())
                {

                    if (!dr.IsDBNull(dr.GetOrdinal("SourceTableName")))
                    {
                        SrcTableName = dr.GetString(dr.GetOrdinal("SourceTableName"));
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

                VelvimexConnectionPool.DestroyConnection(idbconnection);
            }

            return SrcTableName;
        }

        /// <summary>
        /// Builds one schema object listing the tables and views of the named schema on the
        /// source's own database. The branch taken depends on
        /// VelvimexRepository.Instance.ConnectionType ("ORA", "DB2", "DB2.1", "AS400", "POST",
        /// "NETE", "SQL", "TXT", "TERA") and on the ADO.NET provider of the source connection
        /// string. An empty schemaName leaves srcSchemas empty, so the loop never runs and a blank
        /// schema object is returned.
        /// </summary>
        public override TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema ReadTables(int SourceID, string schemaName)
        {

            // スキーマ集む
            List<IVelvimexSourceSchema> srcSchemas = new List<IVelvimexSourceSchema>();
            //テーブル、ビュー集む
            List<IVelvimexSourceTable> NetsourceTables = new List<IVelvimexSourceTable>();

            // connObj is a connection to the source database itself, chosen by SourceID, not a
            // repository connection. Every GetSchema call and structure helper below runs against
            // it.
            DbConnection connObj = VelvimexConnectionPool.GetDbConnection(SourceID);

            DataSet dsSchema = new DataSet();

            // ConnectionType comes from the shared repository instance, not from this source, so
            // the branch taken follows the global setting even though SourceID selects the
            // database.
            string iServer = VelvimexRepository.Instance.ConnectionType;

            TelraVia.Business.VelvimexSource velvimexSource = new TelraVia.Business.VelvimexSource();
           
            // The code below reads DatabaseName and ConnectionString from this instance, so it
            // relies on Read having filled them in.
            velvimexSource.Read(SourceID);

            // iNetSource is the ADO.NET provider name of the source connection string, compared
            // below against "System.Data.OleDb" and "System.Data.Odbc". iProvider comes instead
            // from the repository's ConnectionValue; it keys the XML query lookup and the
            // text-driver checks.
            string iNetSource = VelvimexRepository.ProviderName(velvimexSource.ConnectionString);
            string iProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance.ConnectionValue)); 

            string strPrivilegContextName = string.Empty;
            string strContextName = string.Empty;
            string strPrivilegRoleName = string.Empty;


            if (iServer == "ORA")
            {

                // For Oracle, the role name is the first cell of the first row of the first
                // returned table, and it stays empty when there is no table or no row. dsSchema
                // then holds the privilege rows for the source's own database name, which are used
                // below when browsing another schema.
                DataSet dset = Business.VelvimexSourceStructure.GetOracleRoleName(connObj, velvimexSource.DatabaseName.ToString(), iNetSource, iProvider);

                if (dset.Tables.Count > 0)
                {
                    if (dset.Tables[0].Rows.Count > 0)
                    {
                        strPrivilegRoleName = dset.Tables[0].Rows[0][0].ToString();   
                    }
                }
                dsSchema = Business.VelvimexSourceStructure.GetOraclePrivileges(connObj, velvimexSource.DatabaseName.ToString(), iNetSource, iProvider);
            }

         
            string SchemaName = string.Empty;
            string strTextFileName = string.Empty;

            // A provider value equal to the opening part of the text-driver name is widened to the
            // full name, so the later comparisons against "Microsoft Text Driver (*.txt; *.csv)"
            // match it.
            if (iProvider == "{Microsoft Text Driver (*.txt")
            { 
                iProvider = "Microsoft Text Driver (*.txt; *.csv)";
            }
            TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema tables = new TelraVia.Source.Business.VelvimexSourceSchema();

            string strQuery = string.Empty;
           
            int iUserId=0;
            string iDatabase = velvimexSource.DatabaseName;
            DbCommand dcomnd = connObj.CreateCommand();

            // The document from ReadXML is passed to LoadXml before GetSqlQuery is asked for the
            // "UserName" entry keyed by iProvider.
            System.Xml.XmlDocument strConPath = VelvimexRepository.ReadXML();
            VelvimexRepository.LoadXml(strConPath);
            string iConnectionValue = VelvimexRepository.GetSqlQuery("UserName", iProvider, true);

            // The value must contain a '#'. The part before the first '#' becomes iSchemaQuery;
            // with no '#', IndexOf returns -1 and Substring throws. Example: "SELECT * FROM
            // $tablename#abc#" gives iSchemaQuery "SELECT * FROM $tablename". Removing that leaves
            // "#abc#", whose last '#' is at 4, so Substring(1, 3) yields "abc". A remainder of
            // "##" has its last '#' at 1 and is kept unchanged. This parse runs before the try, so
            // a failure here is not logged by the catch below.
            string iSchemaQuery = iConnectionValue.Substring(0, iConnectionValue.IndexOf('#'));
            iConnectionValue = iConnectionValue.Replace(iSchemaQuery, "");
            if (iConnectionValue.LastIndexOf('#') > 1)
            {
                iConnectionValue = iConnectionValue.Substring(1, iConnectionValue.LastIndexOf('#') - 1);
            }


            DataTable dtTables =  new DataTable();
            TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema ReturnSchema = new TelraVia.Source.Business.VelvimexSourceSchema();  
             
            try
            {

                // Only a non-empty schemaName creates the single schema the loop handles, so the
                // loop runs once or not at all, and ReturnSchema ends as that schema or the blank
                // one made above. A null schemaName passes this test and then fails on the Trim
                // calls that most branches make.
                if (schemaName != "")
                {
                    TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema tempschema = new TelraVia.Source.Business.VelvimexSourceSchema();  
                    tempschema.Name = schemaName;
                    srcSchemas.Add(tempschema);
                    
                }

                foreach(Source.Business.Interfaces.IVelvimexSourceSchema schema in srcSchemas)
                {
                    TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema tempschema = schema;

                    // For text sources, the file name is taken from the source connection string;
                    // it becomes the only row of dtTables further down.
                    if (iServer == "TXT")
                    {
                        if (iSchemaQuery.Length > 0)
                        {

                            //textファイルの中身を表示
                            strTextFileName = VelvimexRepository.GetTextFileName(velvimexSource.ConnectionString.ToString());

                            iSchemaQuery = iSchemaQuery.Replace("$tablename", strTextFileName);
                        }

                    }

                    if (iServer == "ORA")
                    {
                        // For OleDb and Odbc, the three restriction values map to catalog, schema
                        // and table name, and only the schema is filtered. Other providers get a
                        // fourth value, "Table", for the table-type restriction. In every case the
                        // table name is read from column 2 later.
                        switch (iNetSource)
                        { 

                                case "System.Data.OleDb":

                                    
                                    dtTables = connObj.GetSchema("Tables", new string[] { null, schemaName.Trim(), null });
                                    break;
                                case "System.Data.Odbc":
                                    dtTables = connObj.GetSchema("Tables", new string[] { null, schemaName.Trim(), null });
                                    break;
                                default:
                                    dtTables = connObj.GetSchema("Tables", new string[] { null, schemaName.Trim(), null,"Table" }); 
                                    break;
                        }
 
                    }

                    // When the provider is OleDb or Odbc, these servers read their table list from
                    // VelvimexSourceStructure rather than GetSchema; any other provider falls back
                    // to the generic GetSchema call. The first table of the returned DataSet is
                    // used, and an empty DataSet leaves dtTables empty.
                    if (iServer == "DB2" || iServer == "AS400" || iServer=="DB2.1" || iServer == "POST" || iServer == "NETE")
                    {
                        DataSet dsglobal = new DataSet();

                        TelraVia.Business.VelvimexSourceStructure amsrsstructure = new TelraVia.Business.VelvimexSourceStructure();

                        // For these servers, the stored SourceTableName acts as the context name
                        // handed to the DB2, DB2.1 and AS400 helpers.
                        strContextName = velvimexSource.GetSrcTableName(SourceID);

                        switch (iNetSource)
                        {
                            case "System.Data.OleDb":
                            case "System.Data.Odbc":

                                if (iServer == "DB2")
                                {
                                    dsglobal = amsrsstructure.GetTablesDB2(connObj, strContextName, schemaName.Trim(), iNetSource, iProvider);
                                    if (dsglobal.Tables.Count > 0) dtTables = dsglobal.Tables[0];

                                }
                                else if (iServer == "DB2.1")
                                {
                                    dsglobal = amsrsstructure.GetTablesDB21(connObj, strContextName, schemaName.Trim(), iNetSource, iProvider);
                                    if (dsglobal.Tables.Count > 0) dtTables = dsglobal.Tables[0];

                                }
                                else if (iServer == "POST")
                                {
                                    // POST passes only the trimmed schema and NETE only the
                                    // source's database name, while the remaining case, AS400,
                                    // receives schemaName untrimmed.
                                    dsglobal = amsrsstructure.GetTablesPost(connObj, schemaName.Trim(), iNetSource, iProvider);
                                    if (dsglobal.Tables.Count > 0) dtTables = dsglobal.Tables[0];
                                }
                                else if (iServer == "NETE")
                                {
                                    dsglobal = amsrsstructure.GetTablesNETE(connObj, velvimexSource.DatabaseName.ToString(), iNetSource, iProvider);
                                    if (dsglobal.Tables.Count > 0) dtTables = dsglobal.Tables[0];
                                }
                                else
                                {
                                    dsglobal = amsrsstructure.GetTablesAS400(connObj, strContextName, schemaName, iNetSource, iProvider);
                                    if (dsglobal.Tables.Count > 0) dtTables = dsglobal.Tables[0];
                                }

                                break;
                            default:
                                dtTables = connObj.GetSchema("Tables", new string[] { null, schemaName.Trim(), null,"Table" }); 
                                break;
                        }
 
                    }

                    // SQL and TERA have no default case. With a provider other than OleDb or Odbc,
                    // dtTables stays the empty table created above, and no tables are listed.
                    if (iServer == "SQL")
                    {
                        switch (iNetSource)
                        {
                            case "System.Data.OleDb":
                                dtTables = connObj.GetSchema("Tables", new string[] {null,schemaName.Trim(),null}); 
                                break;
                            case "System.Data.Odbc":
                                dtTables = connObj.GetSchema("Tables", new string[] {null,schemaName.Trim(),null}); 
                                break;
                        }
 
                    }

                    // Text sources have no schema listing, so a one-column table is built by hand
                    // with the file name as its single row. The naming code below reads it from
                    // column 0.
                    if (iServer == "TXT")
                    {
                        DataRow dr = dtTables.NewRow();
                        DataColumn dc = new DataColumn();
                        dtTables.Columns.Add("FileName");
                        dr["FileName"] = strTextFileName;
                        dtTables.Rows.Add(dr);
                    }

                    if (iServer == "TERA")
                    {
                        switch (iNetSource)
                        {
                            case "System.Data.OleDb":

                                // TERA passes schemaName without trimming, unlike the other
                                // GetSchema calls here.
                                dtTables = connObj.GetSchema("Tables", new string[] {null, schemaName, null }); 
                                break;

                            case "System.Data.Odbc":
                                
                                dtTables = connObj.GetSchema("Tables", new string[] {null, schemaName, null }); 
                                break;
                        }
                        
                    }

                    // For Oracle, browsing a schema other than the source's own database name
                    // (compared upper-cased) is filtered by privileges. A table is kept only when
                    // a privilege row has the upper-cased schema name in column 0 and the table's
                    // exact name in column 1. Example: schema "hr", privilege row ("HR",
                    // "EMPLOYEES"), and table rows EMPLOYEES and DEPT keep only EMPLOYEES.
                    if (iServer == "ORA")
                    {
                        if (velvimexSource.DatabaseName.ToUpper() != tempschema.Name.ToUpper())
                        {
                            if (dsSchema.Tables.Count > 0)
                            {
                                // Each privilege row is checked against every table row, so the
                                // work grows as privileges times tables. A name matching more than
                                // one privilege row is added once per match.
                                for (int i = 0; i < dsSchema.Tables[0].Rows.Count; i++)
                                {
                                    strContextName = dsSchema.Tables[0].Rows[i][0].ToString();
                                    strPrivilegContextName = dsSchema.Tables[0].Rows[i][1].ToString();

                                    foreach (DataRow dr in dtTables.Rows)
                                    {
                                        TelraVia.Source.Business.Interfaces.IVelvimexSourceTable table = tempschema.CreateSourceTable();

                                        DataTable schemaColumns = new DataTable();
                                        if (iServer == "ORA")
                                        {
                                            // Column 2 of the GetSchema row is the table name, and
                                            // it must equal the privilege's object name exactly;
                                            // case is not folded here.
                                            if (dr.ItemArray[2].ToString() == strPrivilegContextName && strContextName == tempschema.Name.ToUpper())
                                            {
                                                table.Name = dr.ItemArray[2].ToString();  
                                                tempschema.Tables.Add(table);
                                            }
                                        }


                                    }

                                    // Views are listed only when the source provider isn't OleDb
                                    // and the provider isn't the text driver. The view list is
                                    // fetched again for each privilege row and filtered by the
                                    // same owner and name test as tables.
                                    if (iNetSource != "System.Data.OleDb")
                                    {
                                        if (iProvider != "Microsoft Text Driver (*.txt; *.csv)")
                                        {
                                            DataTable dviews;
                                            dviews = connObj.GetSchema("Views", new string[] { null, schemaName.Trim(), null }); 
                                            foreach (DataRow dvr in dviews.Rows)
                                            {
                                                TelraVia.Source.Business.Interfaces.IVelvimexSourceView view = tempschema.CreateSourceViewTable();

                                                if (iServer == "ORA")
                                                {
                                                    if (dvr.ItemArray[2].ToString() == strPrivilegContextName && strContextName == tempschema.Name.ToUpper())
                                                    {
                                                        view.NameView = dvr.ItemArray[2].ToString();

                                                        DataTable schemaColumns = connObj.GetSchema("Columns", new string[] { null, schemaName.Trim(), view.NameView, null }); 
                                                        
                                                        tempschema.Views.Add(view);
                                                    }
                                                }

                                            }
                                        }
                                    }
                                    

                                }
                            }


                            // A second pass repeats the same filter with the privileges granted to
                            // the role found earlier, so objects reachable only through the role
                            // also appear. With no role name, an empty DataSet skips the pass.
                            // Names already added in the first pass are not removed, so an object
                            // granted both ways is added in both passes.
                            if (strPrivilegRoleName != "")
                                dsSchema = Business.VelvimexSourceStructure.GetOraclePrivileges(connObj, strPrivilegRoleName, iNetSource, iProvider);
                            else
                                dsSchema = new DataSet();

                            if (dsSchema.Tables.Count > 0)
                            {
                                for (int i = 0; i < dsSchema.Tables[0].Rows.Count; i++)
                                {
                                    strContextName = dsSchema.Tables[0].Rows[i][0].ToString();
                                    strPrivilegContextName = dsSchema.Tables[0].Rows[i][1].ToString();

                                    foreach (DataRow dr in dtTables.Rows)
                                    {
                                        TelraVia.Source.Business.Interfaces.IVelvimexSourceTable table = tempschema.CreateSourceTable();

                                        DataTable schemaColumns = new DataTable();

                                        if (iServer =="ORA")
                                        {
                                            if (dr.ItemArray[2].ToString() == strPrivilegContextName && strContextName == tempschema.Name.ToUpper())
                                            {
                                                table.Name = dr.ItemArray[2].ToString(); 
                                              
                                                tempschema.Tables.Add(table);
                                                
                                            }
                                        }


                                    }
                                    if (iNetSource != "System.Data.OleDb")
                                    {
                                        if (iProvider != "Microsoft Text Driver (*.txt; *.csv)")
                                        {
                                            DataTable dviews;
                                            dviews = connObj.GetSchema("Views", new string[] { null, schemaName.Trim(), null }); 
                                            foreach (DataRow dvr in dviews.Rows)
                                            {
                                                TelraVia.Source.Business.Interfaces.IVelvimexSourceView view = tempschema.CreateSourceViewTable();
                                                if (iServer == "ORA")
                                                {
                                                    if (dvr.ItemArray[2].ToString() == strPrivilegContextName && strContextName == tempschema.Name.ToUpper())
                                                    {
                                                        view.NameView = dvr.ItemArray[2].ToString();

                                                        DataTable schemaColumns = connObj.GetSchema("Columns", new string[] { null, schemaName.Trim(), view.NameView, null }); 

                                                        tempschema.Views.Add(view);
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }                            


                        }
                        else
                        {
                            
                            // Browsing the source's own Oracle schema keeps every table row
                            // without privilege filtering.
                            foreach (DataRow dr in dtTables.Rows)
                            {
                                TelraVia.Source.Business.Interfaces.IVelvimexSourceTable table = tempschema.CreateSourceTable();

                                DataTable schemaColumns = new DataTable();

                                if(iServer != "TXT")
                                {
                                    
                                    // Column position of the object name differs by path. Results
                                    // from VelvimexSourceStructure (AS400, DB2, DB2.1, POST, NETE)
                                    // carry it in column 0, GetSchema("Tables") in column 2
                                    // (catalog, schema, name), and the text table in column 0.
                                    if(iServer == "AS400" || iServer == "DB2.1" || iServer=="DB2" || iServer == "POST") table.Name = dr.ItemArray[0].ToString();
                                    else if(iServer == "NETE") table.Name = dr.ItemArray[0].ToString();
                                    else table.Name = dr.ItemArray[2].ToString(); 

                                }
                                else if(iServer == "TXT")
                                {
                                    table.Name = dr.ItemArray[0].ToString();
                                }
                                tempschema.Tables.Add(table);

 
                            }

                            // Views come from GetSchema("Views") with the name in column 2. They
                            // are skipped for OleDb sources and for the text driver.
                            if (iNetSource != "System.Data.OleDb")
                            {
                                if (iProvider != "Microsoft Text Driver (*.txt; *.csv)")
                                {
                                    DataTable dviews;
                                    dviews = connObj.GetSchema("Views", new string[] { null, schemaName.Trim(), null }); 

                                    foreach (DataRow dvr in dviews.Rows)
                                    {
                                        TelraVia.Source.Business.Interfaces.IVelvimexSourceView view = tempschema.CreateSourceViewTable();
                                        view.NameView = dvr.ItemArray[2].ToString();
                                        DataTable schemaColumns = new DataTable();
                                        schemaColumns = connObj.GetSchema("Columns", new string[] { null, schemaName.Trim(), view.NameView, null }); 

                                        tempschema.Views.Add(view);
                                    }

                                }
                            }





                        }
                    }
                    else
                    {
                        // Every server other than Oracle keeps all rows of dtTables, taking each
                        // name from the column its path fills, the same way as in the own-schema
                        // Oracle case.
                        foreach (DataRow dr in dtTables.Rows)
                        {
                            TelraVia.Source.Business.Interfaces.IVelvimexSourceTable table = tempschema.CreateSourceTable();

                            DataTable schemaColumns = new DataTable();

                            if (iServer != "TXT")
                            {

                                if (iServer == "AS400" || iServer == "DB2.1" || iServer == "DB2" || iServer == "POST") table.Name = dr.ItemArray[0].ToString();
                                else if(iServer == "NETE") table.Name = dr.ItemArray[0].ToString();
                                else table.Name = dr.ItemArray[2].ToString();

                                

                            }
                            else if (iServer == "TXT")
                            {
                                table.Name = dr.ItemArray[0].ToString();
                            }
                            tempschema.Tables.Add(table);
                           



                        }

                        if (iNetSource != "System.Data.OleDb")
                        {
                            if (iProvider != "Microsoft Text Driver (*.txt; *.csv)")
                            {
                                DataTable dviews;
                                dviews = connObj.GetSchema("Views", new string[] { null, schemaName.Trim(), null }); 

                                foreach (DataRow dvr in dviews.Rows)
                                {
                                    TelraVia.Source.Business.Interfaces.IVelvimexSourceView view = tempschema.CreateSourceViewTable();
                                    view.NameView = dvr.ItemArray[2].ToString();
                                    DataTable schemaColumns = new DataTable();
                                    schemaColumns = connObj.GetSchema("Columns", new string[] { null, schemaName.Trim(), view.NameView, null }); 

                                    tempschema.Views.Add(view);
                                }

                            }
                        }


                    }
                    
                    // The lone schema becomes the result, and the caller receives its Tables and
                    // Views collections filled as above.
                    ReturnSchema = tempschema;
                }

            }
            catch(Exception ex)
            {
                // Errors inside the try are logged and rethrown. Work done before the try,
                // including the '#' parse, is outside this handler.
                VelvimexLogger.LogError(ex);
                throw;
            }
            return ReturnSchema;
        }

        /// <summary>
        /// Builds a schema object holding one table or one view, with its column names, for
        /// tableName in schemaName. Whether it is treated as a view is decided by
        /// viewnameschematype(tableName), and that result is also stored in
        /// VelvimexRepository.Instance.ViewType as a side effect. An empty schemaName returns a
        /// blank schema.
        /// </summary>
        public override TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema ReadColumns(int SourceID, string schemaName, string tableName)
        {

            // スキーマ集む
            List<IVelvimexSourceSchema> srcSchemas = new List<IVelvimexSourceSchema>();
            //テーブル、ビュー集む
            List<IVelvimexSourceTable> NetsourceTables = new List<IVelvimexSourceTable>();

            // Like ReadTables, this works on a connection to the source database and follows the
            // global ConnectionType. iNetSource comes from the source's connection string and
            // iProvider from the repository's ConnectionValue.
            DbConnection connObj = VelvimexConnectionPool.GetDbConnection(SourceID);

            string iServer = VelvimexRepository.Instance.ConnectionType;

            TelraVia.Business.VelvimexSource velvimexSource = new TelraVia.Business.VelvimexSource();

            velvimexSource.Read(SourceID);

            string iNetSource = VelvimexRepository.ProviderName(velvimexSource.ConnectionString);
            string iProvider = VelvimexRepository.InitializeProvider(VelvimexRepository.BrConnectionString(VelvimexRepository.Instance.ConnectionValue));    
            string SchemaName = string.Empty;
            string strTextFileName = string.Empty;
            DataTable dtTables = new DataTable();

            TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema ReturnSchema = new TelraVia.Source.Business.VelvimexSourceSchema(); 
            
            try
            {
                // As in ReadTables, only a non-empty schemaName produces the single schema the
                // loop handles, so an empty one returns the blank ReturnSchema created above.
                if (schemaName != "")
                {
                    TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema tempschema = new TelraVia.Source.Business.VelvimexSourceSchema();
                    tempschema.Name = schemaName;
                    srcSchemas.Add(tempschema);
                }
                string database = velvimexSource.DatabaseName;

                DbCommand dcomnd = connObj.CreateCommand();
                
                System.Xml.XmlDocument strConPath = VelvimexRepository.ReadXML();
                VelvimexRepository.LoadXml(strConPath);
                string iConnectionValue = VelvimexRepository.GetSqlQuery("UserName", iProvider, true);

                // This is the same '#' split as in ReadTables, but here it runs inside the try, so
                // a value without '#' throws and is logged by the catch before propagating.
                string iSchemaQuery = iConnectionValue.Substring(0, iConnectionValue.IndexOf('#'));
                iConnectionValue = iConnectionValue.Replace(iSchemaQuery, "");
                if (iConnectionValue.LastIndexOf('#') > 1)
                {
                    iConnectionValue = iConnectionValue.Substring(1, iConnectionValue.LastIndexOf('#') - 1);
                }


                foreach(Source.Business.Interfaces.IVelvimexSourceSchema schema in srcSchemas)
                {
                    TelraVia.Source.Business.Interfaces.IVelvimexSourceSchema tempschema = schema;

                    // temp holds the text file's header names. For other servers it stays at 20
                    // null entries and is not read.
                    string[] temp = new string[20];
                    if( iServer == "TXT")
                    {
                        if (iSchemaQuery.Length > 0)
                        {
                            //textファイルの中身を表示
                            strTextFileName = VelvimexRepository.GetTextFileName(velvimexSource.ConnectionString.ToString());
                            
                            // For text sources, the query with $tablename replaced by the file
                            // name is executed only to learn its column names: GetName(i) gives
                            // each field's name, and no rows are read. The array is resized to
                            // FieldCount, so the 20-entry default remains only when iSchemaQuery
                            // is empty.
                            iSchemaQuery = iSchemaQuery.Replace("$tablename", strTextFileName); 
                            dcomnd = connObj.CreateCommand();
                            dcomnd.CommandText = iSchemaQuery;
                            dcomnd.CommandType = CommandType.Text;
                            dcomnd.CommandTimeout = 0;

                            System.Data.Common.DbDataReader reader = null;

                            reader = dcomnd.ExecuteReader();

                            temp = new string[reader.FieldCount];

                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                string Name = reader.GetName(i).ToString();
                                if (Name != null)
                                {                                    
                                    temp[i] = Name;
                                }
                            }
                        }
                    }

                    // viewnameschematype decides from tableName alone whether it names a view. The
                    // result is stored on the shared repository instance, so other code reading
                    // ViewType sees the value from the latest ReadColumns call.
                    VelvimexRepository.Instance.ViewType = VelvimexRepository.viewnameschematype(tableName);
                    if (VelvimexRepository.Instance.ViewType != "view")
                    {

                        TelraVia.Source.Business.Interfaces.IVelvimexSourceTable table = tempschema.CreateSourceTable();
                        table.Name = tableName;

                        DataSet dsglobal = new DataSet();

                        TelraVia.Business.VelvimexSourceStructure amsrsstructure = new TelraVia.Business.VelvimexSourceStructure();

                        DataTable schemaColumns = new DataTable();

                        // Servers other than TXT and POST read columns from GetSchema("Columns"),
                        // restricted by schema and table name. POST goes through GetColumnsPost,
                        // and text sources use the header names gathered above.
                        if (iServer != "TXT" && iServer != "POST")
                        {
                            schemaColumns = connObj.GetSchema("Columns", new string[] { null, schemaName.Trim(), table.Name, null });
                        }
                        else if(iServer == "TXT")
                        {
                            // Each entry of temp becomes one row. A null entry still adds a row
                            // but leaves it DBNull, which the loop below skips because its string
                            // form is empty. Example: headers {"ID", null, "Name"} give columns ID
                            // and Name. With iSchemaQuery empty, temp keeps its 20 nulls and the
                            // table gets no columns.
                            schemaColumns.Columns.Add("Columns");
                            for (int i = 0; i < temp.Length; i++)
                            {
                                DataRow dr = schemaColumns.NewRow();

                                if (temp[i] != null)
                                {
                                    dr["Columns"] = temp[i].ToString();
                                }


                                schemaColumns.Rows.Add(dr);
                            }
                        }
                        else if(iServer == "POST")
                        {
                            dsglobal = amsrsstructure.GetColumnsPost(connObj,schemaName.Trim(), table.Name,iNetSource , iProvider );
                            if (dsglobal.Tables.Count > 0) schemaColumns = dsglobal.Tables[0];
                        }
                        else if(iServer == "NETE")
                        {
                            dsglobal = amsrsstructure.GetColumnsPost(connObj, schemaName.Trim(), table.Name, iNetSource, iProvider);
                            if (dsglobal.Tables.Count > 0) schemaColumns = dsglobal.Tables[0];
                        }


                        foreach (DataRow dr in schemaColumns.Rows)
                        {
                            TelraVia.Source.Business.Interfaces.IVelvimexSourceColumn column = table.CreateSourceColumn();
                            // GetSchema("Columns") rows hold the column name at index 3, after
                            // catalog, schema and table name. The POST helper and the hand-built
                            // text table carry it at index 0.
                            if (iServer != "TXT" && iServer != "POST")
                            {
                                column.Name = dr.ItemArray[3].ToString(); 
                                table.Columns.Add(column);
                            }
                            else if (iServer == "TXT")
                            {
                                if (dr.ItemArray[0].ToString() != "")
                                {
                                    column.Name = dr.ItemArray[0].ToString();
                                    table.Columns.Add(column);
                                }
                            }
                            else if (iServer == "POST")
                            {
                                column.Name = dr.ItemArray[0].ToString();
                                table.Columns.Add(column);
                            }
                            else if (iServer == "NETE")
                            {
                                column.Name = dr.ItemArray[0].ToString();
                                table.Columns.Add(column);
                            }
                        }


                        // The table is added even when no columns were found, so a tableName that
                        // GetSchema doesn't know yields a table entry with an empty column list.
                        tempschema.Tables.Add(table);

                    }
                    else if (VelvimexRepository.Instance.ViewType == "view")
                    {
                        // Views are not built for the text driver, so a view name there leaves the
                        // schema with neither tables nor views.
                        if (iProvider != "Microsoft Text Driver (*.txt; *.csv)")
                        {
                            TelraVia.Source.Business.Interfaces.IVelvimexSourceView view = tempschema.CreateSourceViewTable();
                            view.NameView = tableName;

                            DataTable schemaColumns = new DataTable();
                            
                                // View columns always come from GetSchema("Columns"), with the
                                // name at index 3, whatever the server type.
                                schemaColumns = connObj.GetSchema("Columns", new string[] { null, schemaName.Trim(), view.NameView, null });

                            foreach (DataRow dr in schemaColumns.Rows)
                            {
                                TelraVia.Source.Business.Interfaces.IVelvimexSourceViewColumn column = view.CreateSourceViewColumn();
                                column.Name = dr.ItemArray[3].ToString(); 
                                view.Columns.Add(column);
                            }


                            tempschema.Views.Add(view);
                        }

                    }
                    ReturnSchema = tempschema;
                }

            }
            catch(Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }

            return ReturnSchema;

        }

        /// <summary>
        /// Pulls the provider name out of an OLE DB style connection string. The regex needs the
        /// exact, case-sensitive text "Provider=", and \w+ stops at the first character that isn't
        /// a letter, digit or underscore, so "Provider=SQLOLEDB.1;" yields "SQLOLEDB". Without a
        /// match it returns an empty string. A null ConnectionString makes Regex.Match throw, and
        /// that error is logged and rethrown.
        /// </summary>
        private string GetProvider(string ConnectionString)
        {

            string strProvider = string.Empty;

            try
            {
                Match MConnectionString = Regex.Match(ConnectionString, "Provider=(\\w+)");            
                if (MConnectionString.Success)
                {
                    // Splitting the match on '=' leaves the name in element 1, since \w+ cannot
                    // contain '='.
                    string[] strSplit = Regex.Split(MConnectionString.Value, "=");
                    if (strSplit.Length > 0)
                    {
                        strProvider = strSplit[1];
                    }
                }
            }
            catch (Exception ex)
            {
                VelvimexLogger.LogError(ex);
                throw;
            }

            return strProvider; 
        }


    }
}
