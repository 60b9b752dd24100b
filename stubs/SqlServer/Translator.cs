// Stand-in for SQL Server: turns the T-SQL that the project sends into PostgreSQL. Text that is already
// PostgreSQL (the repository script: dollar-quoted bodies, comments, strings) passes through untouched.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>
    /// Translates T-SQL batches into PostgreSQL instead of running them as SQL Server would.
    /// Tokenize splits the text. Translate cuts statements at top-level semicolons and before bare
    /// SET options. Emit rewrites each statement's names, types, functions, TOP and catalog views,
    /// after NameKeys and Top have recorded text to insert before certain tokens. SET options and
    /// procedure calls come back as Statement fields for the caller to act on, not as executed
    /// commands. A function, type or syntax not handled here goes to PostgreSQL unchanged.
    /// </summary>
    enum TokenKind { Space, Comment, String, Dollar, Word, Quoted, Variable, Number, Punct }

    sealed class Token
    {
        public TokenKind Kind;
        public string Text;
        public bool Bracketed; // a [name]: never a keyword, function or type
        public Token(TokenKind kind, string text) { Kind = kind; Text = text; }
        public bool Is(string word) => Kind == TokenKind.Word && !Bracketed && Text.Equals(word, StringComparison.OrdinalIgnoreCase);
        public bool IsPunct(string p) => Kind == TokenKind.Punct && Text == p;
        public override string ToString() => Text;
    }

    /// <summary>One statement of a batch: PostgreSQL text to run, a T-SQL SET option, or a procedure call.</summary>
    sealed class Statement
    {
        public string Sql;
        public string SetOption, SetValue;
        public string Procedure;
        public List<(string Name, string Expression)> Arguments;
    }

    sealed class Translator
    {
        static readonly HashSet<string> Reserved = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "all", "analyse", "analyze", "and", "any", "array", "as", "asc", "asymmetric", "both", "case", "cast", "check", "collate", "column",
            "constraint", "create", "current_catalog", "current_date", "current_role", "current_time", "current_timestamp", "current_user",
            "default", "deferrable", "desc", "distinct", "do", "else", "end", "except", "false", "fetch", "for", "foreign", "from", "grant",
            "group", "having", "in", "initially", "intersect", "into", "lateral", "leading", "limit", "localtime", "localtimestamp", "not",
            "null", "offset", "on", "only", "or", "order", "placing", "primary", "references", "returning", "select", "session_user", "some",
            "symmetric", "table", "then", "to", "trailing", "true", "union", "unique", "user", "using", "variadic", "when", "where", "window", "with" };

        static readonly HashSet<string> SetOptions = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "NOCOUNT", "FMTONLY", "NO_BROWSETABLE", "ANSI_NULLS", "ANSI_PADDING", "ANSI_WARNINGS", "ANSI_NULL_DFLT_ON", "QUOTED_IDENTIFIER",
            "CONCAT_NULL_YIELDS_NULL", "ARITHABORT", "NUMERIC_ROUNDABORT", "TEXTSIZE", "DATEFORMAT", "DATEFIRST", "LANGUAGE",
            "IMPLICIT_TRANSACTIONS", "CURSOR_CLOSE_ON_COMMIT", "XACT_ABORT", "LOCK_TIMEOUT", "DEADLOCK_PRIORITY", "ROWCOUNT" };

        // Words after a table name that start the next clause, so they are no alias.
        static readonly HashSet<string> ClauseWords = new HashSet<string>(StringComparer.OrdinalIgnoreCase) {
            "where", "group", "order", "join", "inner", "left", "right", "full", "cross", "outer", "on", "union", "except", "intersect",
            "having", "limit", "with", "and", "or", "into", "set", "values", "select" };

        static readonly string[] StatementStarts = { "DROP", "CREATE", "ALTER", "INSERT", "UPDATE", "DELETE", "SELECT", "TRUNCATE" };

        /// <summary>
        /// Unlike SQL Server's sysobjects, only tables and views appear, typed U or V, and uid
        /// holds the schema name as text where SQL Server gives a number. Procedures, constraints
        /// and other objects are absent.
        /// </summary>
        const string SysObjects =
            "(SELECT c.oid::int AS id, c.relname::varchar AS name, n.nspname::varchar AS uid, " +
            "(CASE WHEN c.relkind IN ('r','p') THEN 'U' ELSE 'V' END)::varchar AS type, (CASE WHEN c.relkind IN ('r','p') THEN 'U' ELSE 'V' END)::varchar AS xtype " +
            "FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE c.relkind IN ('r','p','v') AND n.nspname NOT IN ('pg_catalog','information_schema'))";

        const string Databases =
            "(SELECT (CASE WHEN datname = {0} THEN 'master' ELSE datname END)::varchar AS name, oid::int AS database_id " +
            "FROM pg_database WHERE NOT datistemplate)";

        /// <summary>The PostgreSQL database that stands for master (from the settings).</summary>
        public static string MasterDatabase = "postgres";

        const string UserSchemas = "table_schema NOT IN ('pg_catalog','information_schema')";

        const string Columns =
            "(SELECT table_catalog, table_schema, table_name, column_name, ordinal_position, column_default, is_nullable, " +
            "(CASE data_type WHEN 'character varying' THEN 'varchar' WHEN 'character' THEN 'char' WHEN 'text' THEN 'varchar' WHEN 'integer' THEN 'int' " +
            "WHEN 'boolean' THEN 'bit' WHEN 'double precision' THEN 'float' WHEN 'numeric' THEN 'decimal' WHEN 'timestamp without time zone' THEN 'datetime' " +
            "WHEN 'timestamp with time zone' THEN 'datetime' WHEN 'date' THEN 'datetime' WHEN 'uuid' THEN 'uniqueidentifier' WHEN 'bytea' THEN 'varbinary' " +
            "ELSE data_type END)::varchar AS data_type, " +
            "(CASE WHEN data_type IN ('text','bytea') THEN -1 ELSE character_maximum_length END)::int AS character_maximum_length, " +
            // SQL Server gives the integer types their decimal precision (PostgreSQL their bits: 16, 32, 64, radix 2).
            "character_octet_length, (CASE data_type WHEN 'smallint' THEN 5 WHEN 'integer' THEN 10 WHEN 'bigint' THEN 19 ELSE numeric_precision END)::int AS numeric_precision, " +
            "(CASE WHEN data_type IN ('smallint','integer','bigint') THEN 10 ELSE numeric_precision_radix END)::int AS numeric_precision_radix, " +
            "numeric_scale, datetime_precision, character_set_catalog, " +
            "character_set_schema, character_set_name, collation_catalog, collation_schema, collation_name, domain_catalog, domain_schema, domain_name " +
            "FROM information_schema.columns WHERE " + UserSchemas + ")";

        // PostgreSQL folded the constraint names to lower case; SQL Server keeps them as written, with PK_/FK_ prefixes in capitals.
        const string KeyColumnUsage =
            "(SELECT constraint_catalog, constraint_schema, UPPER(constraint_name)::varchar AS constraint_name, table_catalog, table_schema, " +
            "table_name, column_name, ordinal_position FROM information_schema.key_column_usage)";

        readonly List<Token> _tokens;
        readonly IDictionary<string, int> _parameters; // @name -> $n, for sp_executesql
        readonly string _login;
        readonly Dictionary<int, string> _insertBefore = new Dictionary<int, string>();

        Translator(List<Token> tokens, IDictionary<string, int> parameters, string login)
        {
            _tokens = tokens; _parameters = parameters; _login = login;
        }

        public const string Version =
            "Microsoft SQL Server 2005 - 9.00.5000.00 (Intel X86) \n\tDec 10 2010 10:56:29 \n\tCopyright (c) 1988-2005 Microsoft Corporation\n\t" +
            "Standard Edition on Windows NT 5.2 (Build 3790: Service Pack 2) (SQL Server stand-in on PostgreSQL)";

        /// <summary>Splits a batch into statements and translates each.</summary>
        public static List<Statement> Translate(string batch, IDictionary<string, int> parameters = null, string login = "")
        {
            var all = Tokenize(batch);
            var statements = new List<Statement>();
            int depth = 0, start = 0;
            for (int i = 0; i <= all.Count; i++)
            {
                bool setOption = false; // SqlClient appends " SET FMTONLY OFF;" to a statement without a ';' before it
                if (i < all.Count)
                {
                    if (all[i].IsPunct("(")) depth++;
                    else if (all[i].IsPunct(")")) depth--;
                    setOption = depth == 0 && i > start && all[i].Is("SET") && all.Skip(i + 1).FirstOrDefault(t => t.Kind != TokenKind.Space) is Token o && SetOptions.Contains(o.Text);
                    if (!(all[i].IsPunct(";") && depth == 0) && !setOption) continue;
                }
                var tokens = all.GetRange(start, i - start);
                start = setOption ? i : i + 1;
                var s = new Translator(tokens, parameters ?? new Dictionary<string, int>(), login).Statement();
                if (s != null) statements.Add(s);
            }
            return statements;
        }

        Statement Statement()
        {
            int first = Next(0);
            if (first >= _tokens.Count) return null;
            var head = _tokens[first];
            if (head.Is("SET"))
            {
                int opt = Next(first + 1);
                if (opt < _tokens.Count && SetOptions.Contains(_tokens[opt].Text))
                {
                    int val = Next(opt + 1);
                    return new Statement { SetOption = _tokens[opt].Text.ToUpperInvariant(), SetValue = val < _tokens.Count ? _tokens[val].Text.ToUpperInvariant() : "" };
                }
            }
            if (head.Is("EXEC") || head.Is("EXECUTE"))
                return Call(Next(first + 1));
            if (head.Kind == TokenKind.Word && head.Text.StartsWith("sp_", StringComparison.OrdinalIgnoreCase))
                return Call(first);
            if (head.Is("IF"))
            {
                int depth = 0, body = -1;
                for (int i = first + 1; i < _tokens.Count && body < 0; i++)
                {
                    if (_tokens[i].IsPunct("(")) depth++;
                    else if (_tokens[i].IsPunct(")")) depth--;
                    else if (depth == 0 && StatementStarts.Any(w => _tokens[i].Is(w))) body = i;
                }
                if (body > 0)
                    return new Statement { Sql = "DO $velvimex_if$BEGIN IF " + Emit(first + 1, body).Trim() + " THEN " + Emit(body, _tokens.Count).Trim() + "; END IF; END$velvimex_if$" };
            }
            if (head.Is("CREATE") || head.Is("ALTER")) NameKeys(first);
            return new Statement { Sql = Emit(0, _tokens.Count) };
        }

        /// <summary>
        /// CREATE TABLE name (...) and ALTER TABLE name ADD ...: each unnamed PRIMARY KEY, FOREIGN KEY or REFERENCES
        /// constraint gets the name SQL Server gives it, PK__table__hex or FK__table__column__hex (PostgreSQL's own
        /// would be table_pkey and table_column_fkey).
        /// </summary>
        void NameKeys(int head)
        {
            int i = Next(head + 1);
            if (i >= _tokens.Count || !_tokens[i].Is("TABLE")) return;
            string table = null;
            for (i = Next(i + 1); i < _tokens.Count && (_tokens[i].Kind == TokenKind.Word || _tokens[i].Kind == TokenKind.Quoted || _tokens[i].IsPunct(".")); i++)
                if (!_tokens[i].IsPunct(".")) table = _tokens[i].Text.Trim('"');
            i = Next(i);
            int start = i + 1, end = i < _tokens.Count && _tokens[i].IsPunct("(") && _tokens[head].Is("CREATE") ? Match(i)
                : i < _tokens.Count && _tokens[i].Is("ADD") && _tokens[head].Is("ALTER") ? _tokens.Count : -1;
            for (int j = start, depth = 0, element = start; j <= end; j++)
            {
                if (j < end && _tokens[j].IsPunct("(")) depth++;
                else if (j < end && _tokens[j].IsPunct(")")) depth--;
                else if (j == end || (depth == 0 && _tokens[j].IsPunct(",")))
                {
                    NameKeys(element, j, table);
                    element = j + 1;
                }
            }
        }

        /// <summary>One column or constraint of a table [start, end): its unnamed keys are named.</summary>
        void NameKeys(int start, int end, string table)
        {
            int first = Next(start);
            if (first >= end || _tokens[first].Is("CONSTRAINT")) return;
            string column = _tokens[first].Text.Trim('"');
            bool foreign = false;
            for (int j = first, depth = 0; j < end; j++)
            {
                if (_tokens[j].IsPunct("(")) depth++;
                else if (_tokens[j].IsPunct(")")) depth--;
                bool primary = _tokens[j].Is("PRIMARY");
                if (depth != 0 || !(primary || _tokens[j].Is("FOREIGN") || (_tokens[j].Is("REFERENCES") && !foreign))) continue;
                int named = Prev(Prev(j - 1) - 1);
                if (named >= first && _tokens[named].Is("CONSTRAINT")) continue;
                string hex = Guid.NewGuid().ToString("N").ToUpperInvariant();
                if (_tokens[j].Is("FOREIGN"))
                {
                    foreign = true;
                    int open = Next(Next(j + 1) + 1);
                    column = open < end && _tokens[open].IsPunct("(") ? _tokens[Next(open + 1)].Text.Trim('"') : column;
                }
                _insertBefore[j] = primary ? $"CONSTRAINT \"PK__{table}__{hex.Substring(0, 16)}\" " : $"CONSTRAINT \"FK__{table}__{column}__{hex.Substring(0, 8)}\" ";
            }
        }

        /// <summary>[EXEC] name [@arg =] value, ... : the procedure name and its arguments as PostgreSQL expressions.</summary>
        Statement Call(int nameAt)
        {
            var name = new StringBuilder();
            int i = nameAt;
            while (i < _tokens.Count && (_tokens[i].Kind == TokenKind.Word || _tokens[i].Kind == TokenKind.Quoted || _tokens[i].IsPunct(".")))
                name.Append(_tokens[i++].Text);
            var args = new List<(string, string)>();
            i = Next(i);
            while (i < _tokens.Count)
            {
                string argName = null;
                if (_tokens[i].Kind == TokenKind.Variable && Next(i + 1) < _tokens.Count && _tokens[Next(i + 1)].IsPunct("="))
                {
                    argName = _tokens[i].Text.TrimStart('@');
                    i = Next(Next(i + 1) + 1);
                }
                int end = i, depth = 0;
                while (end < _tokens.Count && !(depth == 0 && _tokens[end].IsPunct(",")))
                {
                    if (_tokens[end].IsPunct("(")) depth++;
                    else if (_tokens[end].IsPunct(")")) depth--;
                    end++;
                }
                int valueEnd = end;
                int last = Prev(end - 1);
                if (last >= i && (_tokens[last].Is("OUTPUT") || _tokens[last].Is("OUT"))) valueEnd = last;
                var value = Emit(i, valueEnd).Trim();
                // A bare word argument (EXEC sp_fkeys Customers) is a string in T-SQL.
                if (valueEnd - i == 1 && _tokens[i].Kind == TokenKind.Word && !_tokens[i].Is("NULL") && !_tokens[i].Is("DEFAULT"))
                    value = "'" + _tokens[i].Text.Replace("'", "''") + "'";
                args.Add((argName, value));
                i = Next(end + 1);
            }
            return new Statement { Procedure = name.ToString(), Arguments = args };
        }

        int Next(int i) { while (i < _tokens.Count && (_tokens[i].Kind == TokenKind.Space || _tokens[i].Kind == TokenKind.Comment)) i++; return i; }
        int Prev(int i) { while (i >= 0 && (_tokens[i].Kind == TokenKind.Space || _tokens[i].Kind == TokenKind.Comment)) i--; return i; }

        int Match(int open)
        {
            int depth = 0;
            for (int i = open; i < _tokens.Count; i++)
            {
                if (_tokens[i].IsPunct("(")) depth++;
                else if (_tokens[i].IsPunct(")") && --depth == 0) return i;
            }
            return _tokens.Count;
        }

        /// <summary>Translates tokens [start, end).</summary>
        string Emit(int start, int end)
        {
            var sb = new StringBuilder();
            for (int i = start; i < end; i++)
            {
                if (_insertBefore.TryGetValue(i, out var insert)) sb.Append(insert);
                var t = _tokens[i];
                int next = Next(i + 1);
                var after = next < end ? _tokens[next] : null;
                bool dotted = Prev(i - 1) >= start && _tokens[Prev(i - 1)].IsPunct(".");
                switch (t.Kind)
                {
                    case TokenKind.Variable:
                        if (t.Text.Equals("@@VERSION", StringComparison.OrdinalIgnoreCase)) sb.Append(Literal(Version));
                        else if (t.Text.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) sb.Append("lastval()");
                        else if (_parameters.TryGetValue(t.Text.TrimStart('@'), out int n)) sb.Append("$" + n);
                        else sb.Append(t.Text);
                        continue;
                    case TokenKind.Punct when t.Text == "+":
                        int prev = Prev(i - 1);
                        sb.Append((prev >= start && (_tokens[prev].Kind == TokenKind.String || TrimCall(prev))) || after?.Kind == TokenKind.String ? "||" : "+");
                        continue;
                    case TokenKind.Word when !t.Bracketed:
                        break;
                    default:
                        sb.Append(t.Text);
                        continue;
                }
                if (after != null && after.IsPunct("(") && !dotted)
                {
                    int close = Match(next);
                    string call = Function(t.Text, next, ref close);
                    if (call != null) { sb.Append(call); i = close; continue; }
                }
                // T-SQL's INTO after INSERT is optional ("INSERT [T] (...) VALUES (...)"); PostgreSQL's is not.
                if (t.Is("INSERT") && after != null && !after.Is("INTO")) { sb.Append(t.Text).Append(" INTO"); continue; }
                if (t.Is("SELECT")) Top(i, end);
                if (t.Is("TOP")) { i = SkipTop(i); continue; }
                if (t.Is("WITH") && after != null && after.IsPunct("("))
                {
                    int w = Next(next + 1);
                    // NOLOCK and READUNCOMMITTED hints are dropped. PostgreSQL never reads
                    // uncommitted rows, so the dirty reads SQL Server would allow under them do
                    // not occur here.
                    if (w < end && (_tokens[w].Is("NOLOCK") || _tokens[w].Is("READUNCOMMITTED"))) { i = Match(next); continue; }
                }
                // Catalog views SQL Server has and PostgreSQL lacks (or names differently).
                string view = null; int viewEnd = i;
                if (!dotted && (t.Is("dbo") || t.Is("sys") || t.Is("information_schema")) && after != null && after.IsPunct("."))
                {
                    int nameAt = Next(next + 1);
                    if (nameAt < end)
                    {
                        var n = _tokens[nameAt];
                        if (n.Is("sysobjects") || (t.Is("sys") && n.Is("objects"))) view = SysObjects;
                        else if (t.Is("sys") && n.Is("databases")) view = string.Format(Databases, Literal(MasterDatabase));
                        else if (t.Is("information_schema") && n.Is("columns")) view = Columns;
                        else if (t.Is("information_schema") && n.Is("key_column_usage")) view = KeyColumnUsage;
                        else if (t.Is("information_schema") && (n.Is("tables") || n.Is("views")))
                            view = "(SELECT * FROM information_schema." + n.Text.ToLowerInvariant() + " WHERE " + UserSchemas + ")";
                        if (view != null) { viewEnd = nameAt; t = n; }
                    }
                }
                else if (!dotted && (t.Is("sysobjects") || t.Is("sysdatabases"))) view = t.Is("sysobjects") ? SysObjects : string.Format(Databases, Literal(MasterDatabase));
                if (view != null)
                {
                    int a = Next(viewEnd + 1);
                    bool aliased = a < end && (_tokens[a].Is("AS") || (_tokens[a].Kind == TokenKind.Word && !ClauseWords.Contains(_tokens[a].Text)));
                    sb.Append(view).Append(aliased ? "" : " AS " + t.Text.ToLowerInvariant());
                    i = viewEnd;
                    continue;
                }
                // A SQL Server collation: the binary and case-sensitive ones compare as PostgreSQL's "C"; the others keep the default.
                if (t.Is("COLLATE") && after != null && after.Kind == TokenKind.Word)
                {
                    // Case-insensitive collations such as one ending in _CI_AS keep PostgreSQL's
                    // default collation. That collation compares case-sensitively, unlike the SQL
                    // Server collation it stands for.
                    sb.Append(Regex.IsMatch(after.Text, "_(BIN2?|CS)(_|$)", RegexOptions.IgnoreCase) ? "COLLATE \"C\"" : "");
                    i = next;
                    continue;
                }
                sb.Append(Type(t, ref i, end) ?? t.Text);
            }
            if (end == _tokens.Count && _insertBefore.TryGetValue(end, out var tail)) sb.Append(tail);
            return sb.ToString();
        }

        /// <summary>SQL Server type names that PostgreSQL lacks.</summary>
        string Type(Token t, ref int i, int end)
        {
            int next = Next(i + 1);
            bool sized = next < end && _tokens[next].IsPunct("(");
            int close = sized ? Match(next) : i;
            bool max = sized && Next(next + 1) < end && _tokens[Next(next + 1)].Is("MAX");
            switch (t.Text.ToUpperInvariant())
            {
                case "NVARCHAR": case "VARCHAR": if (max) { i = close; return "TEXT"; } return t.Is("NVARCHAR") ? "VARCHAR" : null;
                case "NCHAR": return "CHAR";
                case "NTEXT": return "TEXT";
                // SQL Server's datetime advances in steps of 1/300 second (.000, .003, .007).
                // TIMESTAMP(3) keeps whole milliseconds, so stored times can differ in the last
                // digit.
                case "DATETIME": return "TIMESTAMP(3)";
                case "SMALLDATETIME": return "TIMESTAMP(0)";
                case "DATETIME2": return "TIMESTAMP";
                case "TINYINT": return "SMALLINT";
                // PostgreSQL has no comparison between boolean and integer. A test such as flag =
                // 1, which SQL Server accepts on a bit column, fails here.
                case "BIT": return "BOOLEAN";
                case "MONEY": return "NUMERIC(19,4)";
                case "UNIQUEIDENTIFIER": return "UUID";
                case "IMAGE": return "BYTEA";
                case "VARBINARY": i = close; return "BYTEA";
                case "SYSNAME": return "VARCHAR(128)";
                default: return null;
            }
        }

        /// <summary>SELECT [DISTINCT] TOP n ...: n goes to a LIMIT at the end of that SELECT.</summary>
        void Top(int select, int end)
        {
            int i = Next(select + 1);
            if (i < end && (_tokens[i].Is("DISTINCT") || _tokens[i].Is("ALL"))) i = Next(i + 1);
            if (i >= end || !_tokens[i].Is("TOP")) return;
            int n = Next(i + 1);
            string count = _tokens[n].IsPunct("(") ? Emit(n, Match(n) + 1) : _tokens[n].Text;
            int depth = 0, j = n;
            for (; j < _tokens.Count; j++)
            {
                if (_tokens[j].IsPunct("(")) depth++;
                else if (_tokens[j].IsPunct(")") && --depth < 0) break;
                else if (depth == 0 && (_tokens[j].IsPunct(";") || _tokens[j].Is("UNION") || _tokens[j].Is("EXCEPT") || _tokens[j].Is("INTERSECT"))) break;
            }
            _insertBefore[j] = " LIMIT " + count + " ";
        }

        /// <summary>True when the token at close ends an LTRIM(...) or RTRIM(...) call: a + after it joins strings.</summary>
        bool TrimCall(int close)
        {
            if (!_tokens[close].IsPunct(")")) return false;
            int open = close, depth = 0;
            for (; open >= 0; open--)
                if (_tokens[open].IsPunct(")")) depth++;
                else if (_tokens[open].IsPunct("(") && --depth == 0) break;
            int name = open > 0 ? Prev(open - 1) : -1;
            return name >= 0 && (_tokens[name].Is("LTRIM") || _tokens[name].Is("RTRIM"));
        }

        int SkipTop(int top)
        {
            int n = Next(top + 1);
            return _tokens[n].IsPunct("(") ? Match(n) : n;
        }

        List<string> Arguments(int open, int close)
        {
            var args = new List<string>();
            int depth = 0, start = open + 1;
            for (int i = open + 1; i < close; i++)
            {
                if (_tokens[i].IsPunct("(")) depth++;
                else if (_tokens[i].IsPunct(")")) depth--;
                else if (depth == 0 && _tokens[i].IsPunct(",")) { args.Add(Emit(start, i).Trim()); start = i + 1; }
            }
            var lastArg = Emit(start, close).Trim();
            if (args.Count > 0 || lastArg.Length > 0) args.Add(lastArg);
            return args;
        }

        /// <summary>T-SQL functions with another name or other argument types in PostgreSQL; null leaves the call as it is.</summary>
        string Function(string name, int open, ref int close)
        {
            List<string> a;
            switch (name.ToUpperInvariant())
            {
                // COALESCE takes the common type of its arguments. SQL Server's ISNULL returns the
                // first argument's type and so truncates a longer second value, which this
                // translation does not.
                case "ISNULL": return "COALESCE(" + string.Join(", ", Arguments(open, close)) + ")";
                case "LEN": return "LENGTH(RTRIM(CAST(" + Emit(open + 1, close).Trim() + " AS TEXT)))";
                // OCTET_LENGTH counts bytes of the text in the database encoding. An nvarchar
                // value, which SQL Server measures at two bytes per character, usually reports a
                // different length here.
                case "DATALENGTH": return "OCTET_LENGTH(CAST(" + Emit(open + 1, close).Trim() + " AS TEXT))";
                case "LTRIM": case "RTRIM":
                    a = Arguments(open, close);
                    return a.Count == 1 ? name + "(CAST(" + a[0] + " AS TEXT))" : null;
                case "LEFT": case "RIGHT":
                    a = Arguments(open, close);
                    return a.Count == 2 ? name + "(CAST(" + a[0] + " AS TEXT), " + a[1] + ")" : null;
                // American Soundex as SQL Server computes it: the first letter, then the codes of the other letters,
                // H and W dropped, runs of one code joined, vowels (0) left out, padded with 0 to four characters.
                case "SOUNDEX":
                    return "(SELECT LEFT(RPAD(LEFT(s, 1) || REPLACE(SUBSTR(REGEXP_REPLACE(LEFT(c, 1) || REPLACE(SUBSTR(c, 2), '#', ''), '(.)\\1+', '\\1', 'g'), 2), '0', ''), 4, '0'), 4) " +
                        "FROM (SELECT s, TRANSLATE(s, 'ABCDEFGHIJKLMNOPQRSTUVWXYZ', '0123012#02245501262301#202') AS c " +
                        "FROM (SELECT REGEXP_REPLACE(UPPER(CAST(" + Emit(open + 1, close).Trim() + " AS TEXT)), '[^A-Z]', '', 'g') AS s) s) c)";
                case "STDEV": return "STDDEV_SAMP(" + Emit(open + 1, close) + ")";
                case "STDEVP": return "STDDEV_POP(" + Emit(open + 1, close) + ")";
                case "VAR": return "VAR_SAMP(" + Emit(open + 1, close) + ")";
                case "VARP": return "VAR_POP(" + Emit(open + 1, close) + ")";
                case "COUNT":
                    {
                        // COUNT(...) OVER (...) is cast as a whole.
                        int over = Next(close + 1), window = over < _tokens.Count && _tokens[over].Is("OVER") ? Next(over + 1) : -1;
                        string overClause = window > 0 && window < _tokens.Count && _tokens[window].IsPunct("(") ? " OVER " + Emit(window, Match(window) + 1) : null;
                        string count = "CAST(COUNT(" + Emit(open + 1, close) + ")" + overClause + " AS INT)";
                        if (overClause != null) close = Match(window);
                        return count;
                    }
                case "COUNT_BIG": return "COUNT(" + Emit(open + 1, close) + ")";
                case "GETDATE": return "LOCALTIMESTAMP";
                case "GETUTCDATE": return "(NOW() AT TIME ZONE 'UTC')";
                case "NEWID": return "gen_random_uuid()";
                // SCOPE_IDENTITY() and @@IDENTITY both become lastval(), the last value any
                // sequence gave this session. They therefore do not tell scopes or triggers apart
                // as SQL Server does. Before any sequence use, PostgreSQL raises an error where
                // SQL Server returns NULL.
                case "SCOPE_IDENTITY": return "lastval()";
                // DB_NAME() gives the PostgreSQL database name, even for the database that
                // sys.databases lists as master.
                case "DB_NAME": return Next(open + 1) == close ? "current_database()" : null;
                // USER_NAME() is always 'dbo' here, while SQL Server returns the current database
                // user.
                case "USER_NAME": return Next(open + 1) == close ? "'dbo'" : null;
                case "SUSER_SNAME": return Next(open + 1) == close ? Literal(_login) : null;
                case "CHARINDEX":
                    a = Arguments(open, close);
                    return a.Count == 2 ? "STRPOS(CAST(" + a[1] + " AS TEXT), " + a[0] + ")" : null;
                case "SPACE": return "REPEAT(' ', " + Emit(open + 1, close) + ")";
                case "REPLICATE": return "REPEAT(" + Emit(open + 1, close) + ")";
                case "CONVERT":
                    a = Arguments(open, close);
                    return a.Count >= 2 ? "CAST(" + a[1] + " AS " + a[0] + ")" : null;
                case "OBJECT_ID":
                    {
                        int arg = Next(open + 1);
                        string target = _tokens[arg].Kind == TokenKind.String && Next(arg + 1) == close
                            ? Literal(QualifiedName(Unquote(_tokens[arg].Text)))
                            : Emit(open + 1, close);
                        return "(to_regclass(" + target + ")::oid::int)";
                    }
                default: return null;
            }
        }

        public static string Literal(string s) => "'" + (s ?? "").Replace("'", "''") + "'";

        static string Unquote(string literal) => literal.Substring(1, literal.Length - 2).Replace("''", "'");

        /// <summary>A T-SQL name such as [dbo].[My Table] or dbo.Customers as PostgreSQL spells it.</summary>
        public static string QualifiedName(string name)
        {
            var parts = new List<string>();
            var sb = new StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (c == '[')
                {
                    int j = i + 1;
                    var part = new StringBuilder();
                    for (; j < name.Length; j++)
                    {
                        if (name[j] == ']') { if (j + 1 < name.Length && name[j + 1] == ']') { part.Append(']'); j++; } else break; }
                        else part.Append(name[j]);
                    }
                    sb.Append(part);
                    i = j;
                }
                else if (c == '.') { parts.Add(sb.ToString()); sb.Clear(); }
                else sb.Append(c);
            }
            parts.Add(sb.ToString());
            return string.Join(".", parts.Select(p => Identifier(p.Trim())));
        }

        /// <summary>One name: bare when PostgreSQL folds it to the same lower-case name, else double-quoted in lower case.</summary>
        public static string Identifier(string name)
        {
            var lower = name.TrimEnd().ToLowerInvariant();
            if (Regex.IsMatch(lower, "^[a-z_][a-z0-9_$]*$") && !Reserved.Contains(lower)) return lower;
            return "\"" + lower.Replace("\"", "\"\"") + "\"";
        }

        public static List<Token> Tokenize(string sql)
        {
            var tokens = new List<Token>();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                int start = i;
                char prev = i > 0 ? sql[i - 1] : ' ';
                if (char.IsWhiteSpace(c))
                {
                    while (i < sql.Length && char.IsWhiteSpace(sql[i])) i++;
                    tokens.Add(new Token(TokenKind.Space, sql.Substring(start, i - start)));
                }
                else if (c == '-' && At(sql, i + 1) == '-')
                {
                    while (i < sql.Length && sql[i] != '\n') i++;
                    tokens.Add(new Token(TokenKind.Comment, sql.Substring(start, i - start)));
                }
                else if (c == '/' && At(sql, i + 1) == '*')
                {
                    int depth = 0;
                    do
                    {
                        if (sql[i] == '/' && At(sql, i + 1) == '*') { depth++; i += 2; }
                        else if (sql[i] == '*' && At(sql, i + 1) == '/') { depth--; i += 2; }
                        else i++;
                    } while (depth > 0 && i < sql.Length);
                    tokens.Add(new Token(TokenKind.Comment, sql.Substring(start, i - start)));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n' || c == 'E' || c == 'e') && At(sql, i + 1) == '\'' && !IsWordChar(prev)))
                {
                    bool escapes = c == 'E' || c == 'e';
                    if (c != '\'') i++;
                    int quote = i++;
                    while (i < sql.Length)
                    {
                        if (escapes && sql[i] == '\\') { i += 2; continue; }
                        if (sql[i] == '\'') { if (At(sql, i + 1) == '\'') { i += 2; continue; } i++; break; }
                        i++;
                    }
                    // N'...' is an nvarchar literal in T-SQL; PostgreSQL's N'...' would be char(n), so the N goes.
                    tokens.Add(new Token(TokenKind.String, (escapes ? "E" : "") + sql.Substring(quote, i - quote)));
                }
                else if (c == '$' && Regex.Match(sql.Substring(i), @"^\$([A-Za-z_][A-Za-z0-9_]*)?\$") is { Success: true } tag && !IsWordChar(prev))
                {
                    int close = sql.IndexOf(tag.Value, i + tag.Length, StringComparison.Ordinal);
                    i = close < 0 ? sql.Length : close + tag.Length;
                    tokens.Add(new Token(TokenKind.Dollar, sql.Substring(start, i - start)));
                }
                else if (c == '"')
                {
                    i++;
                    while (i < sql.Length) { if (sql[i] == '"') { if (At(sql, i + 1) == '"') { i += 2; continue; } i++; break; } i++; }
                    tokens.Add(new Token(TokenKind.Quoted, sql.Substring(start, i - start)));
                }
                else if (c == '[' && !IsWordChar(prev) && prev != ')' && prev != ']' && At(sql, i + 1) != ']')
                {
                    var name = new StringBuilder();
                    i++;
                    while (i < sql.Length) { if (sql[i] == ']') { if (At(sql, i + 1) == ']') { name.Append(']'); i += 2; continue; } i++; break; } name.Append(sql[i++]); }
                    var id = Identifier(name.ToString());
                    tokens.Add(new Token(id.StartsWith("\"") ? TokenKind.Quoted : TokenKind.Word, id) { Bracketed = true });
                    // T-SQL lets a word follow the closing bracket directly ("AS [KEY_TYPE]from"); a bare name needs a space there.
                    if (IsWordChar(At(sql, i))) tokens.Add(new Token(TokenKind.Space, " "));
                }
                else if (c == '@' && (char.IsLetter(At(sql, i + 1)) || At(sql, i + 1) == '_' || At(sql, i + 1) == '@'))
                {
                    i += At(sql, i + 1) == '@' ? 2 : 1;
                    while (i < sql.Length && IsWordChar(sql[i])) i++;
                    tokens.Add(new Token(TokenKind.Variable, sql.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < sql.Length && (IsWordChar(sql[i]) || sql[i] == '$')) i++;
                    tokens.Add(new Token(TokenKind.Word, sql.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '$' && char.IsDigit(At(sql, i + 1))))
                {
                    i++;
                    while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '.')) i++;
                    tokens.Add(new Token(TokenKind.Number, sql.Substring(start, i - start)));
                }
                else
                {
                    i++;
                    tokens.Add(new Token(TokenKind.Punct, c.ToString()));
                }
            }
            return tokens;
        }

        static char At(string s, int i) => i < s.Length ? s[i] : '\0';
        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#';
    }
}
