/*
 * Supplies open database connections for the repository and for registered sources, all through
 * static members. VelvimexConnectionPool either returns SSIS-injected connections untouched or
 * builds a new one from RepositoryConnectionString, choosing its type from the provider found in
 * CheckProvider and retrying the open up to five times. Source connections are built from the
 * connection string of a source read through the repository factory, and source strings can be
 * cached by ID. DestroyConnection closes what the getters hand out while leaving injected
 * connections open. VelvimexConnection keeps the last initialized source and repository provider
 * names in one static instance.
 */
using System;
using System.Data.Common;
using TelraVia.Business.Common;
using TelraVia.Exceptions;
using TelraVia.Utility;
using System.Collections.Specialized;
using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Data;
using TelraVia.Business.Interfaces;
using TelraVia.Business;

using TelraVia.Base;
using System.Data.OleDb;

namespace TelraVia.Data
{
    /// <summary>
    /// Carries a connection and its source ID, and through the static SetProvider instance holds
    /// the provider names set by the Initialize methods.
    /// </summary>
    public class VelvimexConnection
    {
        private IDbConnection _connection;
        private int _sourceID;
        private string _SourceProvider;
        private string _ReositoryProvider;
      

        /// <summary>
        /// One process-wide instance backs the static provider methods, so each Initialize call
        /// overwrites the value for every caller.
        /// </summary>
        public static VelvimexConnection SetProvider = new VelvimexConnection();
      

        public IDbConnection Connection
        {
            get
            {
                return _connection;
            }
            set
            {
                _connection = value;
            }
        }

        public int SourceID
        {
            get
            {
                return _sourceID;
            }
            set
            {
                _sourceID = value;
            }
        }
        /// <summary>
        /// The provider name is derived from the whole connection string by
        /// VelvimexRepository.InitializeProvider.
        /// </summary>
        public static void InitializeSourceProvider(string ConStr)
        {
            SetProvider._SourceProvider = VelvimexRepository.InitializeProvider(ConStr);
        }
        public static void InitializeRepProvider(string ConStr)
        {
            SetProvider._ReositoryProvider = VelvimexRepository.InitializeProvider(ConStr);
        }

        /// <summary>
        /// Returns null until InitializeSourceProvider has run, since the field is never given a
        /// default.
        /// </summary>
        public static string GetSourceProvider()
        {
            return SetProvider._SourceProvider;

        }
        public static string GetRepProvider()
        {
            return SetProvider._ReositoryProvider;
        }
    }
        
    /// <summary>
    /// This is a class is for non native connections
    /// </summary>
    public class VelvimexDbConnection
    {
        /// <summary>
        /// Typed as DbConnection so connections made through any DbProviderFactory fit.
        /// </summary>
        private DbConnection _connection;
        private int _sourceID;


        
       
         public DbConnection Connection
        {
            get
            {
                return _connection;
            }
            set
            {
                _connection = value;
            }
        }

         public int SourceID
        {
            get
            {
                return _sourceID;
            }
            set
            {
                _sourceID = value;
            }
        }
  
    }

    /// <summary>
    /// All members are static, and the private constructor means no instance of this class is
    /// created.
    /// </summary>
    internal sealed class VelvimexConnectionPool : IVelvimexBase
    {
        #region privacies
        private VelvimexConnectionPool() { }

        #endregion

        #region properties
     
        public static IDbConnection RepositoryConnection
        {
            get
            {
                // In SSIS mode the injected connection is returned as it is, without a null check
                // and without opening it.
                if (_useSSISRepositoryConnection == true)
                {
                    return _ssisRepositoryConnection;
                }
                DbConnection conn = null;
                // Up to five attempts; each pass builds a fresh connection object from the current
                // string.
                int retry = 5;
                while (retry > 0)
                {
                    lock (_repositoryConnectionString)
                    {
                        // An empty repository string throws at once instead of using up the
                        // retries.
                        if (!_repositoryConnectionString.Equals(String.Empty))
                        {
                            string sprovider = CheckProvider;
                            string provider = 
                            VelvimexRepository.InitializeProvider(sprovider);
                             // Only the three Oracle provider names get an OracleConnection; SQL
                             // Server names and anything unrecognised get a SqlConnection.
                             switch (provider)
                            {
                                 case "SQLOLEDB":
                                 case "SQLOLEDB.1":

                                 case "SQLNCLI":
                                case "SQLNCLI.1":
                                 case "SQLNCLI10.1": conn = new SqlConnection(_repositoryConnectionString); break;

                                 case "MSDAORA":
                                case "OraOLEDB.Oracle":
                                 case "OraOLEDB.Oracle.1":
                                    conn = new OracleConnection(_repositoryConnectionString ); break;

                                 default: conn = new SqlConnection(_repositoryConnectionString); break;

                             }

                            lock (conn)
                            {
                                try
                                {
                                    conn.Open();

                                    // This break leaves the retry loop with conn open.
                                    break;
                                }
                                catch
                                {
                                    // Failures are counted down, and the fifth failed Open
                                    // rethrows its own exception: retry goes 5, 4, 3, 2, 1 and
                                    // throws when it reaches 0.
                                    retry--;
                                    if (retry == 0)
                                    {
                                        throw;
                                    }
                                }
                            }


                        }
                        else
                        {
                            throw new VelvimexRepositoryConnectionStringNotSetException("Repository Connection String has never been set!");
                        }
                    }

                }
                // The caller receives an open connection and can release it with
                // DestroyConnection.
                return conn;
            }
            
            // Setting the injected connection does not switch SSIS mode on;
            // UseSSISRepositoryConnection must also be set for the getter to return it.
            set
            {
                if (_ssisRepositoryConnection == null)
                {
                    _ssisRepositoryConnection = value;
                }
                else
                {
                    lock (_ssisRepositoryConnection)
                    {
                        _ssisRepositoryConnection = value;
                    }
                }
            }
        }

        /// <summary>
        /// Same retry and SSIS logic as RepositoryConnection, but the result is always a
        /// SqlConnection.
        /// </summary>
        public static SqlConnection RepositoryConnectionSql
        {
            get
            {
                if (_useSSISRepositoryConnection == true)
                {
                    return _ssisRepositoryConnectionSql;
                }
                SqlConnection conn = null;
                int retry = 5;
                while (retry > 0)
                {
                    lock (_repositoryConnectionString)
                    {
                        if (!_repositoryConnectionString.Equals(String.Empty))
                        {
                            string sprovider  = CheckProvider;
                            string provider =
                            VelvimexRepository.InitializeProvider(sprovider);
                            switch (provider)
                            {
                                case "SQLOLEDB":
                                case "SQLOLEDB.1":

                                case "SQLNCLI":
                                case "SQLNCLI.1":
                                case "SQLNCLI10.1": conn = new SqlConnection(_repositoryConnectionString); break;

                                // The Oracle names fall through to the default, so they also get a
                                // SqlConnection here.
                                case "MSDAORA":
                                case "OraOLEDB.Oracle.1":
                                case "OraOLEDB.Oracle":
                                default: conn = new SqlConnection(_repositoryConnectionString); break;
                            }

                            lock (conn)
                            {
                                try
                                {
                                    conn.Open();

                                    break;
                                }
                                catch
                                {
                                    retry--;
                                    if (retry == 0)
                                    {
                                        throw;
                                    }
                                }
                            }


                        }
                        else
                        {
                            throw new VelvimexRepositoryConnectionStringNotSetException("Repository Connection String has never been set!");
                        }
                    }

                }
                return conn;
            }
            set
            {
                // Stored independently of _ssisRepositoryConnection; each getter returns only its
                // own injected field.
                if (_ssisRepositoryConnectionSql == null)
                {
                    _ssisRepositoryConnectionSql = value;
                }
                else
                {
                    lock (_ssisRepositoryConnectionSql)
                    {
                        _ssisRepositoryConnectionSql = value;
                    }
                }
            }
        }



        /// <summary>
        /// Value that InitializeProvider parses to decide the connection type in both repository
        /// getters; empty by default.
        /// </summary>
        public static string CheckProvider
        {
            get { lock (_ConnectionProvider) { return _ConnectionProvider; } }
            set { lock (_ConnectionProvider) { _ConnectionProvider = value; } }
        }


      

        /// <summary>
        /// Must be set to a non-empty string before either repository getter runs outside SSIS
        /// mode, or VelvimexRepositoryConnectionStringNotSetException is thrown.
        /// </summary>
        public static string RepositoryConnectionString
        {
            get { lock (_repositoryConnectionString) { return _repositoryConnectionString; } }
            set { lock (_repositoryConnectionString) { _repositoryConnectionString = value; } }
        }
        /// <summary>
        /// When true, the repository getters return the injected connections and DestroyConnection
        /// leaves those open.
        /// </summary>
        public static bool UseSSISRepositoryConnection
        {
            get { return _useSSISRepositoryConnection; }
            set { _useSSISRepositoryConnection = value; }
        }
        #endregion

        #region methods
        /// <summary>
        /// Looks up the cache by the ID's text form. On a miss it reads the source and caches its
        /// string only when SourceID is positive; for example, the first call for 7 reads source 7
        /// and stores it under "7", and later calls skip the read. An unknown ID is never cached
        /// and StringDictionary returns null for it, so each such call reads the source again.
        /// </summary>
        public static string GetConnectionString(int sourceID)
        {
            lock (_connectionStrings)
            {
                if (_connectionStrings.ContainsKey(sourceID.ToString()))
                {
                    return _connectionStrings[sourceID.ToString()];
                }
                IVelvimexSource source = VelvimexRepository.Instance.Factory.CreateSource();

                source.Read(sourceID);
                if (source.SourceID > 0)
                {
                    // Entries are only added, never refreshed, so a later change to the source's
                    // string is not seen here.
                    _connectionStrings.Add(sourceID.ToString(), source.ConnectionString);

                }
            }
            return _connectionStrings[sourceID.ToString()];
        }

        /// <summary>
        /// Reads the source, derives the provider invariant name and a cleaned connection string,
        /// then opens a connection built by that provider's factory. Returns null when the source
        /// is not found, and logs and rethrows any failure.
        /// </summary>
        public static DbConnection GetDbConnection(int sourceID)
        {
            DbConnection conn = null;
            try
            {
                IVelvimexSource source = VelvimexRepository.Instance.Factory.CreateSource();
                source.Read(sourceID);
                // The raw connection string is written to the shared repository instance before
                // the source ID is checked, even for a missing source.
                VelvimexRepository.Instance._connectionvalue = source.ConnectionString;
               

                string dataProvider = VelvimexRepository.ProviderName(source.ConnectionString);
                string conStr = VelvimexRepository.RemoveFactoryFromConnectionString(source.ConnectionString);
                string bConStr = VelvimexRepository.BrConnectionString(conStr);

                // For the text driver, the file name is moved into StrTextFileName on the
                // repository instance and taken out of the string before opening.
                if (bConStr.Contains("Microsoft Text Driver (*.txt; *.csv)"))
                {
                    VelvimexRepository.Instance.StrTextFileName = VelvimexRepository.GetTextFileName(bConStr);
                    bConStr =VelvimexRepository.RemoveFileNameFromConnectionString(bConStr);
                }

                if (source.SourceID > 0)
                {
                    VelvimexDbConnection velvimexConnection = new VelvimexDbConnection();

                    velvimexConnection.SourceID = sourceID;
                    // GetFactory throws when the invariant name is not registered; the catch below
                    // logs and rethrows it.
                    DbProviderFactory factory =  DbProviderFactories.GetFactory(dataProvider);


                    conn = factory.CreateConnection();
                    conn.ConnectionString = bConStr;
                    conn.Open();
                }
            }
            catch (Exception exc)
            {
                VelvimexLogger.LogError(exc);
                throw;
            }
            return conn;
        }

        /// <summary>
        /// Opens the source's connection string with the extra keys removed; returns null when the
        /// source is not found.
        /// </summary>
        public static OracleConnection GetNativeConnectionOracle(int sourceID)
        {
            OracleConnection conn = null;
            try
            {
                IVelvimexSource source = VelvimexRepository.Instance.Factory.CreateSource();

                source.Read(sourceID);



                if (source.SourceID > 0)
                {
                    VelvimexConnection velvimexConnection = new VelvimexConnection();

                    velvimexConnection.SourceID = sourceID;
                    string connectionString = source.ConnectionString;
                    // The string goes through ConvertConnectionString, the same cleaning
                    // GetNativeConnection uses for SQL Server.
                    conn = new OracleConnection(VelvimexCommonToSqlServer.ConvertConnectionString(connectionString));
                    conn.Open();
                }
            }
            catch (Exception exc)
            {
                // throw; keeps the original exception and stack trace after logging.
                VelvimexLogger.LogError(exc);
                throw;
            }
            return conn;
        }

        /// <summary>
        /// Uses the source's connection string without its factory prefix, keeping the Provider key
        /// that OleDbConnection needs.
        /// </summary>
        public static OleDbConnection GetNativeConnectionDB2(int sourceID)
        {
            OleDbConnection conn = null;
            try
            {
                IVelvimexSource source = VelvimexRepository.Instance.Factory.CreateSource();

                source.Read(sourceID);



                if (source.SourceID > 0)
                {
                    VelvimexConnection velvimexConnection = new VelvimexConnection();

                    velvimexConnection.SourceID = sourceID;
                    string connectionString = VelvimexRepository.RemoveFactoryFromConnectionString(source.ConnectionString);
                    conn = new OleDbConnection(connectionString);
                    conn.Open();
                }
            }
            catch (Exception exc)
            {
                VelvimexLogger.LogError(exc);
                throw;
            }
            return conn;
        }

      


        /// <summary>
        /// Opens a SqlConnection on the source's cleaned connection string once the source ID
        /// exists; otherwise returns null.
        /// </summary>
        public static IDbConnection GetNativeConnection(int sourceID)
        {
            IDbConnection conn = null;
            try
            {
                IVelvimexSource source = VelvimexRepository.Instance.Factory.CreateSource();

                source.Read(sourceID);
             


                if (source.SourceID > 0)
                {
                    VelvimexConnection velvimexConnection = new VelvimexConnection();

                    velvimexConnection.SourceID = sourceID;
                    string connectionString = source.ConnectionString;
                    // For example, a source string Provider=SQLOLEDB;Data
                    // Source=srv;Trusted_Connection=yes opens as Data Source=srv with Integrated
                    // Security=yes.
                    conn = new SqlConnection(VelvimexCommonToSqlServer.ConvertConnectionString(connectionString));
                    conn.Open();
                }
            }
            catch (Exception exc)
            {
                VelvimexLogger.LogError(exc);
                throw ;
            }
            return  conn;
        }

        /// <summary>
        /// Null is ignored. In SSIS mode the shared injected connection is left open; other
        /// connections are closed.
        /// </summary>
        public static void DestroyConnection(IDbConnection conn)
        {
            try
            {
                if (conn == null)
                {
                    return;
                }

                // The lock is on the connection object itself, so other code locking the same
                // connection waits while it is closed.
                lock (conn)
                {
                    if (conn != null)
                    {
                        if (conn.State == ConnectionState.Open)
                        {
                            // Closes unless SSIS mode is on and conn is one of the two injected
                            // connections; with SSIS mode off, even an injected object is closed.
                            // Connections not in the Open state are left alone.
                            if (_useSSISRepositoryConnection == false
                                || (!object.ReferenceEquals(conn, _ssisRepositoryConnection)
                                    && !object.ReferenceEquals(conn, _ssisRepositoryConnectionSql)))
                            {
                                conn.Close();
                                conn = null;
                            }
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
            finally
            {
                // Nulling the parameter only affects this method's copy; the caller's variable
                // still references the closed connection.
                conn = null;

            }
        }
         
        #endregion
        #region fields
        /// <summary>
        /// Source connection strings keyed by source ID text, filled by GetConnectionString and
        /// used as its lock object.
        /// </summary>
        private readonly static StringDictionary _connectionStrings = new StringDictionary();
        static string _ConnectionProvider = string.Empty;//provider of current context
        /// <summary>
        /// This connection string is for SSIS communication to local database
        /// Usefull for "yes i know what i am doing " connections
        /// </summary>
        private static IDbConnection _ssisRepositoryConnection = null;
        /// <summary>
        /// Injected SqlConnection returned by RepositoryConnectionSql in SSIS mode.
        /// </summary>
        private static SqlConnection _ssisRepositoryConnectionSql = null;

        /// <summary>
        /// Empty means not set; the repository getters throw on it.
        /// </summary>
        private static String _repositoryConnectionString = String.Empty;
      
        /// <summary>
        /// Off by default, so the getters open new connections until it is turned on.
        /// </summary>
        private static bool _useSSISRepositoryConnection =false;

        #endregion
    }
}
