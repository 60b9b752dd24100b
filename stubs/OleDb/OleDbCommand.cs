// Stand-in for System.Data.OleDb.OleDbCommand and OleDbParameter(Collection), which Mono does not implement: runs the
// command through the SqlClient connection of its OleDbConnection, binding the positional '?' markers as @P1, @P2...
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Text;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();
        private string _commandText = string.Empty;
        private int _commandTimeout = 30;
        private CommandType _commandType = CommandType.Text;

        public OleDbCommand() { }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get { return _commandText; } set { _commandText = value ?? string.Empty; } }

        /// <summary>
        /// Negative values are stored as given, where the real OleDbCommand throws
        /// ArgumentException for a negative timeout.
        /// </summary>
        public override int CommandTimeout { get { return _commandTimeout; } set { _commandTimeout = value; } }

        public override CommandType CommandType { get { return _commandType; } set { _commandType = value; } }

        public new OleDbConnection Connection { get; set; }

        public new OleDbParameterCollection Parameters { get { return _parameters; } }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection { get { return Connection; } set { Connection = (OleDbConnection)value; } }

        protected override DbParameterCollection DbParameterCollection { get { return _parameters; } }

        /// <summary>
        /// A transaction assigned here is dropped and always reads back as null, where the real
        /// OleDbCommand keeps it and runs the command inside it.
        /// </summary>
        protected override DbTransaction DbTransaction { get { return null; } set { } }

        /// <summary>
        /// Does nothing, where the real Cancel tries to stop the command that is running.
        /// </summary>
        public override void Cancel() { }

        /// <summary>
        /// Does nothing, where the real Prepare has the provider prepare the command.
        /// </summary>
        public override void Prepare() { }

        protected override DbParameter CreateDbParameter() { return new OleDbParameter(); }

        public new OleDbDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            bool ownConnection;
            SqlCommand command = ToSqlCommand(out ownConnection);
            SqlDataReader reader = command.ExecuteReader(ownConnection ? behavior | CommandBehavior.CloseConnection : behavior);
            if (!ownConnection) Connection.ReaderOpened(reader);
            return new OleDbDataReader(reader);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        public override int ExecuteNonQuery()
        {
            bool ownConnection;
            SqlCommand command = ToSqlCommand(out ownConnection);
            try { return command.ExecuteNonQuery(); }
            finally { if (ownConnection) command.Connection.Dispose(); }
        }

        public override object ExecuteScalar()
        {
            bool ownConnection;
            SqlCommand command = ToSqlCommand(out ownConnection);
            try { return command.ExecuteScalar(); }
            finally { if (ownConnection) command.Connection.Dispose(); }
        }

        // OLE DB binds parameters by position: the n-th '?' outside quotes (or the n-th argument of a procedure call) is @Pn.
        private SqlCommand ToSqlCommand(out bool ownConnection)
        {
            if (Connection == null)
                throw new InvalidOperationException("Connection property has not been initialized.");
            SqlCommand command = Connection.CreateSqlCommand(out ownConnection);
            command.CommandTimeout = CommandTimeout;
            StringBuilder text = new StringBuilder();
            if (CommandType == CommandType.StoredProcedure)
            {
                text.Append("EXEC ").Append(CommandText);
                for (int i = 1; i <= _parameters.Count; i++) text.Append(i == 1 ? " @P" : ", @P").Append(i);
            }
            else
            {
                char quote = '\0';
                int marker = 0;
                foreach (char c in CommandText)
                {
                    if (quote != '\0') { if (c == quote) quote = '\0'; }
                    else if (c == '\'' || c == '"') quote = c;
                    else if (c == '[') quote = ']';
                    else if (c == '?') { text.Append("@P").Append(++marker); continue; }
                    text.Append(c);
                }
            }
            command.CommandText = text.ToString();
            for (int i = 0; i < _parameters.Count; i++)
            {
                OleDbParameter p = (OleDbParameter)_parameters[i];
                SqlParameter sql = new SqlParameter("@P" + (i + 1), p.Value) { Direction = p.Direction, Size = p.Size };
                if (p.DbTypeSet) sql.DbType = p.DbType;
                command.Parameters.Add(sql);
            }
            return command;
        }
    }

    public sealed class OleDbParameter : DbParameter
    {
        private DbType _dbType = DbType.String;
        private string _name = string.Empty;
        private string _sourceColumn = string.Empty;
        private ParameterDirection _direction = ParameterDirection.Input;
        private DataRowVersion _sourceVersion = DataRowVersion.Current;

        public OleDbParameter() { }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        internal bool DbTypeSet { get; private set; }

        /// <summary>
        /// DbType reads String until it is set, whatever Value holds, where the real OleDbParameter
        /// infers it from Value; while it stays unset, the SqlParameter built from it infers its
        /// type from the value instead.
        /// </summary>
        public override DbType DbType { get { return _dbType; } set { _dbType = value; DbTypeSet = true; } }

        public override ParameterDirection Direction { get { return _direction; } set { _direction = value; } }

        public override bool IsNullable { get; set; }

        public override string ParameterName { get { return _name; } set { _name = value ?? string.Empty; } }

        public override int Size { get; set; }

        public override string SourceColumn { get { return _sourceColumn; } set { _sourceColumn = value ?? string.Empty; } }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get { return _sourceVersion; } set { _sourceVersion = value; } }

        public override object Value { get; set; }

        public override void ResetDbType()
        {
            _dbType = DbType.String;
            DbTypeSet = false;
        }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> _items = new List<OleDbParameter>();

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            OleDbParameter parameter = new OleDbParameter(parameterName, value);
            _items.Add(parameter);
            return parameter;
        }

        public override int Count { get { return _items.Count; } }

        public override object SyncRoot { get { return ((ICollection)_items).SyncRoot; } }

        public override int Add(object value)
        {
            _items.Add((OleDbParameter)value);
            return _items.Count - 1;
        }

        public override void AddRange(Array values) { foreach (object value in values) Add(value); }

        public override void Clear() { _items.Clear(); }

        public override bool Contains(object value) { return IndexOf(value) >= 0; }

        public override bool Contains(string value) { return IndexOf(value) >= 0; }

        public override void CopyTo(Array array, int index) { ((ICollection)_items).CopyTo(array, index); }

        public override IEnumerator GetEnumerator() { return _items.GetEnumerator(); }

        public override int IndexOf(object value) { return _items.IndexOf(value as OleDbParameter); }

        public override int IndexOf(string parameterName) { return _items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }

        public override void Insert(int index, object value) { _items.Insert(index, (OleDbParameter)value); }

        public override void Remove(object value) { _items.Remove((OleDbParameter)value); }

        public override void RemoveAt(int index) { _items.RemoveAt(index); }

        public override void RemoveAt(string parameterName) { RemoveAt(IndexOf(parameterName)); }

        protected override DbParameter GetParameter(int index) { return _items[index]; }

        protected override DbParameter GetParameter(string parameterName) { return _items[IndexOf(parameterName)]; }

        protected override void SetParameter(int index, DbParameter value) { _items[index] = (OleDbParameter)value; }

        protected override void SetParameter(string parameterName, DbParameter value) { _items[IndexOf(parameterName)] = (OleDbParameter)value; }
    }
}
