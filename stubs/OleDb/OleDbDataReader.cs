// Stand-in for System.Data.OleDb.OleDbDataReader, OleDbDataAdapter and OleDbCommandBuilder, which Mono does not
// implement: the reader reads the SqlClient result of an OleDbCommand; the adapter fills through OleDbCommands.
using System.Collections;
using System.Data.Common;
using System.Data.SqlClient;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly SqlDataReader _reader;

        internal OleDbDataReader(SqlDataReader reader) { _reader = reader; }

        public override int Depth { get { return _reader.Depth; } }
        public override int FieldCount { get { return _reader.FieldCount; } }
        public override bool HasRows { get { return _reader.HasRows; } }
        public override bool IsClosed { get { return _reader.IsClosed; } }
        public override int RecordsAffected { get { return _reader.RecordsAffected; } }
        public override object this[int ordinal] { get { return _reader[ordinal]; } }
        public override object this[string name] { get { return _reader[name]; } }

        public override void Close() { _reader.Close(); }
        public override DataTable GetSchemaTable() { return _reader.GetSchemaTable(); }
        public override bool NextResult() { return _reader.NextResult(); }
        public override bool Read() { return _reader.Read(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override bool GetBoolean(int ordinal) { return _reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return _reader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return _reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return _reader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return _reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return _reader.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return _reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return _reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return _reader.GetDouble(ordinal); }
        public override Type GetFieldType(int ordinal) { return _reader.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return _reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return _reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return _reader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return _reader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return _reader.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return _reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return _reader.GetOrdinal(name); }
        public override string GetString(int ordinal) { return _reader.GetString(ordinal); }
        public override object GetValue(int ordinal) { return _reader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return _reader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return _reader.IsDBNull(ordinal); }
    }

    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand) { SelectCommand = selectCommand; }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }
    }

    /// <summary>
    /// Unlike the real OleDbCommandBuilder, it derives from no DbCommandBuilder and offers only
    /// QuoteIdentifier, with no QuotePrefix, QuoteSuffix or command-generating members.
    /// </summary>
    public sealed class OleDbCommandBuilder
    {
        public OleDbCommandBuilder() { }

        // The project builds it on an adapter but never calls Update, so it generates no commands: it only quotes.
        public OleDbCommandBuilder(OleDbDataAdapter adapter) { }

        // SQLOLEDB reports '"' as both its quote prefix and suffix (DBLITERAL_QUOTE_PREFIX/SUFFIX).
        public string QuoteIdentifier(string unquotedIdentifier, OleDbConnection connection)
        {
            if (connection == null || connection.State != ConnectionState.Open)
                throw new InvalidOperationException("QuoteIdentifier requires an open and available Connection.");
            return "\"" + unquotedIdentifier.Replace("\"", "\"\"") + "\"";
        }
    }
}
