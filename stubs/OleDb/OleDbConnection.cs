// Stand-in for System.Data.OleDb.OleDbConnection and OleDbFactory, which Mono does not implement: the SQL Server
// providers (SQLOLEDB, SQLNCLI and their numbered forms) are handed on to SqlClient; other providers fail as unregistered.
using System.Configuration;
using System.Data.Common;
using System.Data.SqlClient;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        // OLE DB keyword (lower case) -> SqlClient keyword; every other OLE DB keyword stays with the provider.
        private static readonly string[,] SqlClientKeys =
        {
            { "data source", "Data Source" }, { "server", "Data Source" }, { "address", "Data Source" }, { "network address", "Data Source" },
            { "initial catalog", "Initial Catalog" }, { "database", "Initial Catalog" },
            { "user id", "User ID" }, { "uid", "User ID" }, { "password", "Password" }, { "pwd", "Password" },
            { "connect timeout", "Connect Timeout" }, { "application name", "Application Name" },
            { "workstation id", "Workstation ID" }, { "current language", "Current Language" }, { "packet size", "Packet Size" },
        };

        private static readonly Regex KeyValuePair = new Regex(@"\s*([^=;]+?)\s*=\s*(""(?:[^""]|"""")*""|'(?:[^']|'')*'|[^;]*)(;|$)");

        private string _connectionString = string.Empty;
        private string _sqlConnectionString;
        private bool _hidePassword;
        private SqlConnection _sql;
        private SqlDataReader _reader;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            // Once opened, the string is given back without its password unless Persist Security Info is true.
            get { return _hidePassword ? KeyValuePair.Replace(_connectionString, m => Regex.IsMatch(m.Groups[1].Value, "^(password|pwd)$", RegexOptions.IgnoreCase) ? "" : m.Value) : _connectionString; }
            set
            {
                string text = value ?? string.Empty;
                if (text.Length > 0 && Setting(Parse(text), "provider").Length == 0)
                    throw new ArgumentException("An OLE DB Provider was not specified in the ConnectionString.  An example would be, 'Provider=SQLOLEDB;'.");
                _connectionString = text;
                _hidePassword = false;
            }
        }

        public override string Database { get { return _sql != null ? _sql.Database : Setting(Parse(_connectionString), "initial catalog"); } }

        public override string DataSource { get { return Setting(Parse(_connectionString), "data source"); } }

        public override string ServerVersion { get { return Sql().ServerVersion; } }

        public override ConnectionState State { get { return _sql == null ? ConnectionState.Closed : _sql.State; } }

        protected override DbProviderFactory DbProviderFactory { get { return OleDbFactory.Instance; } }

        public override void Open()
        {
            if (State != ConnectionState.Closed)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            DbConnectionStringBuilder b = Parse(_connectionString);
            string provider = Setting(b, "provider");
            if (!Regex.IsMatch(provider, @"^(SQLOLEDB|SQLNCLI\d*)(\.\d+)?$", RegexOptions.IgnoreCase))
                throw new InvalidOperationException("The '" + provider + "' provider is not registered on the local machine.");

            SqlConnectionStringBuilder s = new SqlConnectionStringBuilder();
            for (int i = 0; i < SqlClientKeys.GetLength(0); i++)
            {
                string value = Setting(b, SqlClientKeys[i, 0]);
                if (value.Length > 0) s[SqlClientKeys[i, 1]] = value;
            }
            string integrated = Setting(b, "integrated security") + Setting(b, "trusted_connection");
            if (integrated.Length > 0) s.IntegratedSecurity = Regex.IsMatch(integrated, "^(sspi|true|yes)$", RegexOptions.IgnoreCase);
            _sqlConnectionString = s.ConnectionString;

            SqlConnection sql = new SqlConnection(_sqlConnectionString);
            sql.Open();
            _sql = sql;
            _hidePassword = !Regex.IsMatch(Setting(b, "persist security info"), "^(true|yes)$", RegexOptions.IgnoreCase);
        }

        public override void Close()
        {
            if (_sql != null) _sql.Dispose();
            _sql = null;
            _reader = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName) { Sql().ChangeDatabase(databaseName); }

        /// <summary>
        /// Always throws, so BeginTransaction never succeeds here, where the real OleDbConnection
        /// begins a transaction on the provider.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }

        public new OleDbCommand CreateCommand() { return new OleDbCommand(null, this); }

        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions) { return OleDbSchema.Rowset(this, schema, restrictions); }

        public override DataTable GetSchema(string collectionName) { return GetSchema(collectionName, null); }

        /// <summary>
        /// Only Tables, Views, Columns and DataTypes are offered, where the real OleDbConnection
        /// also has MetaDataCollections, Indexes, Procedures, Restrictions and others.
        /// </summary>
        public override DataTable GetSchema(string collectionName, string[] restrictionValues) { return OleDbSchema.Collection(this, collectionName, restrictionValues); }

        // As SQLOLEDB does, a command run while a reader is still open on the session goes through a connection of its own,
        // which closes with its reader (or right after the command).
        internal SqlCommand CreateSqlCommand(out bool ownConnection)
        {
            SqlConnection sql = Sql();
            ownConnection = _reader != null && !_reader.IsClosed;
            if (ownConnection)
            {
                sql = new SqlConnection(_sqlConnectionString);
                sql.Open();
            }
            return sql.CreateCommand();
        }

        internal void ReaderOpened(SqlDataReader reader) { _reader = reader; }

        private SqlConnection Sql()
        {
            if (State != ConnectionState.Open)
                throw new InvalidOperationException("The connection's current state is closed; the operation requires an open and available Connection.");
            return _sql;
        }

        private static DbConnectionStringBuilder Parse(string connectionString)
        {
            return new DbConnectionStringBuilder { ConnectionString = connectionString };
        }

        private static string Setting(DbConnectionStringBuilder b, string key)
        {
            object value;
            return b.TryGetValue(key, out value) && value != null ? value.ToString().Trim() : string.Empty;
        }
    }

    public sealed class OleDbFactory : DbProviderFactory
    {
        public static readonly OleDbFactory Instance = new OleDbFactory();

        private OleDbFactory() { }

        // Mono's DbProviderFactories always maps the invariant System.Data.OleDb to System.Data's own OleDbFactory
        // (which it does not implement) and passes over the config file's entry for it: when the assembly loads,
        // the type that the config file registers under System.Data.OleDb is put in its place.
        [ModuleInitializer]
        internal static void UseConfiguredFactory()
        {
            try
            {
                DataSet config = ConfigurationSettings.GetConfig("system.data") as DataSet;
                MethodInfo providerTable = typeof(DbProviderFactories).GetMethod("GetProviderTable", BindingFlags.NonPublic | BindingFlags.Static);
                if (config == null || providerTable == null) return;
                foreach (DataRow configured in config.Tables["DbProviderFactories"].Rows)
                {
                    if ((string)configured["InvariantName"] != "System.Data.OleDb") continue;
                    DataTable table = (DataTable)providerTable.Invoke(null, null);
                    table.Columns["AssemblyQualifiedName"].ReadOnly = false;
                    table.Rows.Find("System.Data.OleDb")["AssemblyQualifiedName"] = configured["AssemblyQualifiedName"];
                    table.Columns["AssemblyQualifiedName"].ReadOnly = true;
                }
            }
            catch (Exception)
            {
                // Mono's table stays as it is, and GetFactory("System.Data.OleDb") fails as it did.
            }
        }

        public override DbConnection CreateConnection() { return new OleDbConnection(); }

        public override DbDataAdapter CreateDataAdapter() { return new OleDbDataAdapter(); }
    }
}

namespace System.Runtime.CompilerServices
{
    // net48 lacks this attribute; the compiler (C# 9) only needs its name to emit the module initializer.
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute { }
}
