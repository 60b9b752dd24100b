// Stand-in for SQL Server: one client connection. Logs in against the settings' logins, then runs each SQL batch
// and RPC on the PostgreSQL database that stands for the connection's Initial Catalog.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn
{
    sealed class ResultSet
    {
        public List<ColumnInfo> Columns = new List<ColumnInfo>();
        public List<object[]> Rows = new List<object[]>();
        public uint[] TableOids;
        public short[] Attributes;
        public List<string> Tables = new List<string>();
    }

    sealed class Session
    {
        static readonly HashSet<string> ReadyDatabases = new HashSet<string>();
        readonly TcpClient _client;
        readonly Settings _settings;
        TdsChannel _channel;
        NpgsqlConnection _pg;
        string _login = "";
        bool _fmtOnly, _browse;

        public Session(TcpClient client, Settings settings) { _client = client; _settings = settings; }

        public void Run()
        {
            try
            {
                _channel = new TdsChannel(_client.GetStream());
                while (_channel.Read() is (byte type, byte[] payload))
                {
                    switch (type)
                    {
                        case TdsChannel.PreLogin: _channel.Write(TdsChannel.Reply, PreLoginReply()); break;
                        case TdsChannel.Login7: if (!Login(payload)) return; break;
                        case TdsChannel.SqlBatch: Reply(w => Batch(w, Encoding.Unicode.GetString(payload, Headers(payload), payload.Length - Headers(payload)))); break;
                        case TdsChannel.Rpc: Reply(w => Rpc(w, payload)); break;
                        case TdsChannel.Attention: Reply(w => w.Done(0xFD, TdsWriter.DoneAttention, 0)); break;
                        // Any other message type, transaction manager requests included, gets only
                        // an error reply, whereas SQL Server carries out the BEGIN, COMMIT and
                        // ROLLBACK requests sent that way.
                        default:
                            Reply(w =>
                            {
                                w.Message(true, 50000, 1, 16, $"The SQL Server stand-in does not handle TDS messages of type 0x{type:X2} (transactions are not supported).", Server);
                                w.Done(0xFD, TdsWriter.DoneError, 0);
                            });
                            break;
                    }
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.WriteLine("connection ended: " + e); }
            finally
            {
                _pg?.Dispose();
                _client.Dispose();
            }
        }

        static string Server => Environment.MachineName;

        void Reply(Action<TdsWriter> body)
        {
            var w = new TdsWriter();
            body(w);
            _channel.Write(TdsChannel.Reply, w.ToArray());
        }

        /// <summary>Length of the ALL_HEADERS block at the start of a batch or RPC (TDS 7.2 and later).</summary>
        static int Headers(byte[] payload) => BitConverter.ToInt32(payload, 0);

        static byte[] PreLoginReply()
        {
            // VERSION, ENCRYPTION (2 = not supported: the stand-in speaks plain TDS), INSTOPT, THREADID, MARS, terminator.
            var options = new (byte Token, byte[] Data)[] {
                (0, new byte[] { 9, 0, 0x13, 0x88, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[0]), (4, new byte[] { 0 }) };
            var w = new MemoryStream();
            int offset = options.Length * 5 + 1;
            foreach (var o in options)
            {
                w.WriteByte(o.Token);
                w.WriteByte((byte)(offset >> 8)); w.WriteByte((byte)offset);
                w.WriteByte((byte)(o.Data.Length >> 8)); w.WriteByte((byte)o.Data.Length);
                offset += o.Data.Length;
            }
            w.WriteByte(0xFF);
            foreach (var o in options) w.Write(o.Data, 0, o.Data.Length);
            return w.ToArray();
        }

        bool Login(byte[] p)
        {
            string Field(int at) => Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, at), BitConverter.ToUInt16(p, at + 2) * 2);
            // Windows authentication is always refused with error 18452, even for a valid account,
            // where SQL Server can accept it; SQL logins are checked only against the plain-text
            // passwords in the settings file.
            bool integrated = (p[25] & 0x80) != 0;
            _login = Field(40);
            var raw = new byte[BitConverter.ToUInt16(p, 46) * 2];
            Buffer.BlockCopy(p, BitConverter.ToUInt16(p, 44), raw, 0, raw.Length);
            for (int i = 0; i < raw.Length; i++) { int b = raw[i] ^ 0xA5; raw[i] = (byte)((b >> 4) | ((b & 0x0F) << 4)); }
            string password = Encoding.Unicode.GetString(raw);
            string database = Field(68);
            if (database.Length == 0) database = "master";

            var w = new TdsWriter();
            string failure = null;
            int number = 18456;
            if (integrated)
            {
                number = 18452;
                failure = "Login failed. The login is from an untrusted domain and cannot be used with Windows authentication.";
            }
            else if (!_settings.Logins.TryGetValue(_login, out var expected) || expected != password)
                failure = $"Login failed for user '{_login}'.";
            else
            {
                try { _pg = Open(database); }
                catch (Exception e)
                {
                    number = 4060;
                    failure = $"Cannot open database \"{database}\" requested by the login. The login failed. ({e.Message})";
                }
            }
            if (failure != null)
            {
                Console.WriteLine(failure);
                w.Message(true, number, 1, 14, failure, Server);
                w.Done(0xFD, TdsWriter.DoneError, 0);
                _channel.Write(TdsChannel.Reply, w.ToArray());
                return false;
            }
            w.EnvChange(1, database, "master");
            w.CollationChange();
            w.EnvChange(2, "us_english", "");
            w.LoginAck();
            w.EnvChange(4, TdsChannel.ReplyPacketSize.ToString(), TdsChannel.ReplyPacketSize.ToString());
            w.Done(0xFD, TdsWriter.DoneFinal, 0);
            _channel.Write(TdsChannel.Reply, w.ToArray());
            return true;
        }

        /// <summary>Opens the PostgreSQL database for a SQL Server database, creating it (with schema dbo) on first use.</summary>
        NpgsqlConnection Open(string database)
        {
            bool master = database.Equals("master", StringComparison.OrdinalIgnoreCase);
            string name = master ? _settings.Master : database.ToLowerInvariant();
            var builder = new NpgsqlConnectionStringBuilder(_settings.Postgres) { Database = name, SearchPath = "dbo,public" };
            lock (ReadyDatabases)
            {
                // A database that does not exist yet is created, with schema dbo, on its first
                // login, where SQL Server refuses the login with error 4060; names are lowercased
                // first, so databases that differ only in case share one PostgreSQL database.
                if (!master && !ReadyDatabases.Contains(name))
                {
                    var adminBuilder = new NpgsqlConnectionStringBuilder(_settings.Postgres) { Database = _settings.Master };
                    using (var admin = new NpgsqlConnection(adminBuilder.ConnectionString))
                    {
                        admin.Open();
                        using var exists = new NpgsqlCommand("SELECT 1 FROM pg_database WHERE datname = $1", admin) { Parameters = { new NpgsqlParameter { Value = name } } };
                        if (exists.ExecuteScalar() == null)
                        {
                            string quoted = "\"" + name.Replace("\"", "\"\"") + "\"";
                            Console.WriteLine("creating database " + quoted);
                            new NpgsqlCommand("CREATE DATABASE " + quoted, admin).ExecuteNonQuery();
                            new NpgsqlCommand("ALTER DATABASE " + quoted + " SET search_path = dbo, public", admin).ExecuteNonQuery();
                        }
                    }
                    using (var db = new NpgsqlConnection(builder.ConnectionString))
                    {
                        db.Open();
                        new NpgsqlCommand("CREATE SCHEMA IF NOT EXISTS dbo", db).ExecuteNonQuery();
                    }
                    ReadyDatabases.Add(name);
                }
            }
            var connection = new NpgsqlConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        void Batch(TdsWriter w, string sql)
        {
            bool ok;
            try { ok = Execute(w, Translator.Translate(sql, null, _login), new List<object>(), 0xFD); }
            catch (Exception e) { Error(w, e, sql); ok = false; }
            w.Done(0xFD, ok ? TdsWriter.DoneFinal : TdsWriter.DoneError, 0);
        }

        void Rpc(TdsWriter w, byte[] payload)
        {
            var r = new TdsReader(payload, Headers(payload));
            while (!r.AtEnd)
            {
                ushort nameLength = r.UShort();
                // Of the numbered system procedures only ID 10, sp_executesql, is recognised; any
                // other ID, such as sp_prepare or sp_execute, gets a placeholder name and is not
                // run as SQL Server would run it.
                string procedure = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "unsupported system procedure") : r.Unicode(nameLength);
                r.UShort(); // option flags
                var parameters = new List<(string Name, object Value)>();
                bool ok;
                try
                {
                    while (!r.AtEnd && r.Peek() != 0x80 && r.Peek() != 0xFF)
                    {
                        string name = r.BVarChar().TrimStart('@');
                        r.Byte(); // status: output parameters come back as nothing (the project binds none)
                        parameters.Add((name, r.TypedValue()));
                    }
                    ok = Call(w, procedure, parameters);
                }
                catch (Exception e)
                {
                    Error(w, e, procedure);
                    ok = false;
                    r.Position = payload.Length;
                }
                w.ReturnStatus(ok ? 0 : -6);
                if (!r.AtEnd) r.Byte();
                w.Done(0xFE, ((ok ? TdsWriter.DoneFinal : TdsWriter.DoneError) | (r.AtEnd ? 0 : TdsWriter.DoneMore)), 0);
            }
        }

        /// <summary>Runs a procedure: sp_executesql, sp_fkeys, sp_rename, or the PostgreSQL function of the procedure's name.</summary>
        bool Call(TdsWriter w, string procedure, List<(string Name, object Value)> args)
        {
            var parts = procedure.Split('.');
            string name = parts[parts.Length - 1].Trim('[', ']', '"');
            object Arg(string argName, int position) =>
                args.FirstOrDefault(a => a.Name.Equals(argName, StringComparison.OrdinalIgnoreCase)).Value
                ?? (position < args.Count && args[position].Name.Length == 0 ? args[position].Value : null);
            // Besides sp_executesql, sp_rename and sp_fkeys, no SQL Server system procedure is
            // emulated: every other name is called as a PostgreSQL function, so a procedure built
            // into SQL Server, such as sp_help, works only if the PostgreSQL database defines a
            // function of that name.
            switch (name.ToLowerInvariant())
            {
                case "sp_executesql":
                    {
                        var names = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
                        var values = new List<object>();
                        foreach (var a in args.Skip(2)) { values.Add(a.Value); names[a.Name] = values.Count; }
                        return Execute(w, Translator.Translate((string)args[0].Value, names, _login), values, 0xFF);
                    }
                case "sp_rename":
                    {
                        var target = Translator.QualifiedName((string)Arg("objname", 0)).Split('.');
                        string newName = Translator.Identifier((string)Arg("newname", 1));
                        // An objtype other than COLUMN, INDEX included, is handled as a table
                        // rename, whereas SQL Server also renames indexes and other kinds of
                        // object.
                        string sql = string.Equals((string)Arg("objtype", 2), "COLUMN", StringComparison.OrdinalIgnoreCase)
                            ? $"ALTER TABLE {string.Join(".", target.Take(target.Length - 1))} RENAME COLUMN {target[target.Length - 1]} TO {newName}"
                            : $"ALTER TABLE {string.Join(".", target)} RENAME TO {newName}";
                        return Run(w, sql, new List<object>(), 0xFF);
                    }
                case "sp_fkeys":
                    {
                        string Table(string table, string owner) => table == null ? null
                            : (owner == null ? "" : Translator.Identifier(owner) + ".") + Translator.Identifier(table);
                        var values = new List<object> { Table((string)Arg("pktable_name", 0), (string)Arg("pktable_owner", 1)),
                                                         Table((string)Arg("fktable_name", 3), (string)Arg("fktable_owner", 4)) };
                        return Run(w, ForeignKeys, values, 0xFF);
                    }
                default:
                    {
                        var sql = new StringBuilder("SELECT * FROM " + Translator.QualifiedName(procedure) + "(");
                        var values = new List<object>();
                        foreach (var a in args)
                        {
                            values.Add(a.Value);
                            sql.Append(values.Count > 1 ? ", " : "").Append(a.Name.Length > 0 ? Translator.Identifier(a.Name) + " => " : "").Append("$" + values.Count);
                        }
                        return Run(w, sql.Append(")").ToString(), values, 0xFF);
                    }
            }
        }

        // sp_fkeys: the foreign keys that reference table $1 (or that table $2 holds), with the columns and codes SQL Server gives.
        const string ForeignKeys =
            "SELECT current_database()::varchar AS PKTABLE_QUALIFIER, pn.nspname::varchar AS PKTABLE_OWNER, pc.relname::varchar AS PKTABLE_NAME, " +
            "pa.attname::varchar AS PKCOLUMN_NAME, current_database()::varchar AS FKTABLE_QUALIFIER, fn.nspname::varchar AS FKTABLE_OWNER, " +
            "fc.relname::varchar AS FKTABLE_NAME, fa.attname::varchar AS FKCOLUMN_NAME, k.i::smallint AS KEY_SEQ, " +
            "(CASE con.confupdtype WHEN 'c' THEN 0 WHEN 'n' THEN 2 WHEN 'd' THEN 3 ELSE 1 END)::smallint AS UPDATE_RULE, " +
            "(CASE con.confdeltype WHEN 'c' THEN 0 WHEN 'n' THEN 2 WHEN 'd' THEN 3 ELSE 1 END)::smallint AS DELETE_RULE, " +
            "con.conname::varchar AS FK_NAME, coalesce(pk.conname, '')::varchar AS PK_NAME, 7::smallint AS DEFERRABILITY " +
            "FROM pg_constraint con CROSS JOIN LATERAL generate_subscripts(con.conkey, 1) AS k(i) " +
            "JOIN pg_class fc ON fc.oid = con.conrelid JOIN pg_namespace fn ON fn.oid = fc.relnamespace " +
            "JOIN pg_class pc ON pc.oid = con.confrelid JOIN pg_namespace pn ON pn.oid = pc.relnamespace " +
            "JOIN pg_attribute fa ON fa.attrelid = con.conrelid AND fa.attnum = con.conkey[k.i] " +
            "JOIN pg_attribute pa ON pa.attrelid = con.confrelid AND pa.attnum = con.confkey[k.i] " +
            "LEFT JOIN pg_constraint pk ON pk.conrelid = con.confrelid AND pk.conindid = con.conindid AND pk.contype IN ('p','u') " +
            "WHERE con.contype = 'f' AND ($1::text IS NULL OR con.confrelid = to_regclass($1::text)) AND ($2::text IS NULL OR con.conrelid = to_regclass($2::text)) " +
            "ORDER BY fn.nspname, fc.relname, con.conname, k.i";

        /// <summary>Runs translated statements; false after the first error (which is already in the reply).</summary>
        bool Execute(TdsWriter w, List<Statement> statements, List<object> values, byte doneToken)
        {
            foreach (var s in statements)
            {
                // Every SET statement the translator returns ends here; only FMTONLY and
                // NO_BROWSETABLE change how later statements run, and any other option is dropped,
                // whereas SQL Server applies each one.
                if (s.SetOption != null)
                {
                    if (s.SetOption == "FMTONLY") _fmtOnly = s.SetValue == "ON";
                    if (s.SetOption == "NO_BROWSETABLE") _browse = s.SetValue == "ON";
                    continue;
                }
                if (s.Procedure != null)
                {
                    var args = new List<(string, object)>();
                    foreach (var a in s.Arguments)
                    {
                        var bound = Regex.Match(a.Expression, @"^\$(\d+)$");
                        try { args.Add((a.Name ?? "", bound.Success ? values[int.Parse(bound.Groups[1].Value) - 1] : Scalar("SELECT (" + a.Expression + ")::text", values))); }
                        catch (Exception e) { Error(w, e, a.Expression); return false; }
                    }
                    if (!Call(w, s.Procedure, args)) return false;
                    continue;
                }
                if (!Run(w, s.Sql, values, doneToken)) return false;
            }
            return true;
        }

        object Scalar(string sql, List<object> values)
        {
            using var cmd = Command(sql, values);
            var v = cmd.ExecuteScalar();
            return v is DBNull ? null : v;
        }

        NpgsqlCommand Command(string sql, List<object> values)
        {
            var cmd = new NpgsqlCommand(sql, _pg) { CommandTimeout = 0 };
            // PostgreSQL infers the type of each $n from its use; one a statement does not use must have a type, so it gets text.
            var used = new HashSet<string>(Regex.Matches(sql, @"(?<![\w$])\$(\d+)").Select(m => m.Groups[1].Value));
            for (int i = 0; i < values.Count; i++)
                cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = used.Contains((i + 1).ToString()) ? NpgsqlDbType.Unknown : NpgsqlDbType.Text, Value = Text(values[i]) });
            return cmd;
        }

        /// <summary>A parameter value as PostgreSQL text input, so PostgreSQL gives it the type its use needs.</summary>
        static object Text(object v) => v switch
        {
            null => DBNull.Value,
            bool b => b ? "1" : "0",
            DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
            byte[] b => "\\x" + Convert.ToHexString(b),
            IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
            _ => v.ToString()
        };

        /// <summary>Runs one PostgreSQL statement and writes its result sets and row count.</summary>
        bool Run(TdsWriter w, string sql, List<object> values, byte doneToken)
        {
            var sets = new List<ResultSet>();
            int affected;
            try
            {
                using (var cmd = Command(sql, values))
                using (var reader = cmd.ExecuteReader(_fmtOnly ? System.Data.CommandBehavior.SchemaOnly : System.Data.CommandBehavior.Default))
                {
                    do
                    {
                        if (reader.FieldCount > 0 && !(reader.FieldCount == 1 && reader.GetDataTypeName(0) == "void")) sets.Add(Read(reader));
                    } while (reader.NextResult());
                    affected = reader.RecordsAffected;
                }
                if (_browse) foreach (var set in sets) BaseTables(set);
            }
            catch (Exception e)
            {
                Error(w, e, sql);
                return false;
            }
            foreach (var set in sets)
            {
                w.ColumnMetadata(set.Columns);
                if (_browse) w.BrowseInfo(set.Tables, set.Columns);
                foreach (var row in set.Rows) w.Row(set.Columns, row);
                w.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, set.Rows.Count);
            }
            if (sets.Count == 0) w.Done(doneToken, (TdsWriter.DoneMore | (affected >= 0 ? TdsWriter.DoneCount : 0)), Math.Max(affected, 0), 0xC3);
            return true;
        }

        static ResultSet Read(NpgsqlDataReader reader)
        {
            var set = new ResultSet();
            int n = reader.FieldCount;
            var schema = reader.GetColumnSchema();
            set.TableOids = schema.Select(c => c.TableOID).ToArray();
            set.Attributes = schema.Select(c => c.ColumnAttributeNumber ?? 0).ToArray();
            var types = Enumerable.Range(0, n).Select(reader.GetFieldType).ToArray();
            int[] scales = new int[n];
            bool[] longValues = new bool[n];
            while (reader.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++)
                {
                    object v = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    // The decimal scale sent is the largest one among this result's values, or the
                    // catalog scale when there are no rows, so it can differ from the declared
                    // scale SQL Server would report; likewise a string over 4000 characters or
                    // binary over 8000 bytes in any row makes the whole column a MAX type.
                    if (v is decimal d) scales[i] = Math.Max(scales[i], (decimal.GetBits(d)[3] >> 16) & 0xFF);
                    if (v is string s && s.Length > 4000) longValues[i] = true;
                    if (v is byte[] b && b.Length > 8000) longValues[i] = true;
                    if (v is char c) v = c.ToString();
                    row[i] = v;
                }
                set.Rows.Add(row);
            }
            for (int i = 0; i < n; i++)
            {
                var t = types[i];
                // Only these CLR types get a matching SQL Server type; any other, such as
                // TimeSpan, is converted to nvarchar text.
                ColumnKind kind =
                    t == typeof(int) ? ColumnKind.Int : t == typeof(short) ? ColumnKind.SmallInt : t == typeof(long) || t == typeof(uint) ? ColumnKind.BigInt :
                    t == typeof(byte) ? ColumnKind.TinyInt : t == typeof(bool) ? ColumnKind.Bit : t == typeof(float) ? ColumnKind.Real :
                    t == typeof(double) ? ColumnKind.Float : t == typeof(decimal) ? ColumnKind.Decimal : t == typeof(DateTime) ? ColumnKind.DateTime :
                    t == typeof(Guid) ? ColumnKind.UniqueIdentifier : t == typeof(byte[]) ? (longValues[i] ? ColumnKind.VarBinaryMax : ColumnKind.VarBinary) :
                    longValues[i] ? ColumnKind.NVarCharMax : ColumnKind.NVarChar;
                if (kind == ColumnKind.Decimal && set.Rows.Count == 0) scales[i] = schema[i].NumericScale ?? 0;
                set.Columns.Add(new ColumnInfo { Name = reader.GetName(i), Kind = kind, Scale = (byte)scales[i] });
                if (kind == ColumnKind.NVarChar || kind == ColumnKind.NVarCharMax)
                    foreach (var row in set.Rows)
                        if (row[i] != null && !(row[i] is string)) row[i] = Convert.ToString(row[i], CultureInfo.InvariantCulture);
            }
            return set;
        }

        /// <summary>Browse mode (SqlCommandBuilder): the base table, key and identity of each column, from the catalog.</summary>
        void BaseTables(ResultSet set)
        {
            var tables = set.TableOids.Where(o => o != 0).Distinct().ToList();
            foreach (var oid in tables)
            {
                using var cmd = new NpgsqlCommand(
                    "SELECT c.relname::text, a.attnum::int, coalesce(a.attnum = ANY(i.indkey::int2[]), false), " +
                    "(a.attidentity <> '' OR coalesce(pg_get_expr(d.adbin, d.adrelid), '') LIKE 'nextval%') " +
                    "FROM pg_class c JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum > 0 " +
                    "LEFT JOIN pg_index i ON i.indrelid = c.oid AND i.indisprimary " +
                    "LEFT JOIN pg_attrdef d ON d.adrelid = c.oid AND d.adnum = a.attnum WHERE c.oid = $1", _pg);
                cmd.Parameters.Add(new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Oid, Value = oid });
                using var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    if (set.Tables.Count == tables.IndexOf(oid)) set.Tables.Add(reader.GetString(0));
                    for (int i = 0; i < set.Columns.Count; i++)
                        if (set.TableOids[i] == oid && set.Attributes[i] == reader.GetInt32(1))
                        {
                            set.Columns[i].TableNumber = tables.IndexOf(oid) + 1;
                            set.Columns[i].Key = reader.GetBoolean(2);
                            set.Columns[i].Identity = reader.GetBoolean(3);
                        }
                }
            }
            foreach (var c in set.Columns) c.ReadOnly = c.TableNumber == 0 || c.Identity;
        }

        static void Error(TdsWriter w, Exception e, string sql)
        {
            int number = 50000;
            string message = e.Message;
            if (e is PostgresException pe)
            {
                message = pe.MessageText;
                // Only these PostgreSQL SQLSTATE codes get a matching SQL Server error number;
                // every other failure, and every exception not from PostgreSQL, is reported as
                // 50000, always with state 1 and severity 16, and with PostgreSQL's message text
                // instead of SQL Server's.
                number = pe.SqlState switch
                {
                    "42P01" => 208, "42703" => 207, "42883" => 2812, "23505" => 2627, "42P07" => 2714, "42701" => 2705,
                    "23503" => 547, "23502" => 515, "42601" => 102, "22P02" => 245, _ => 50000
                };
            }
            Console.WriteLine($"error {number}: {message}\n  in: {sql}");
            w.Message(true, number, 1, 16, message, Server);
        }
    }
}
