// Stand-in for System.Data.OleDb.OleDbSchemaGuid and the OLE DB schema rowsets behind OleDbConnection.GetOleDbSchemaTable
// and GetSchema, which Mono does not implement: tables, views and columns come from INFORMATION_SCHEMA through the connection.
using System.Collections.Generic;

namespace System.Data.OleDb
{
    /// <summary>
    /// Only four GUIDs are defined, where the real OleDbSchemaGuid also has Indexes, Primary_Keys,
    /// Foreign_Keys, Procedures and others; any other GUID makes Rowset throw.
    /// </summary>
    public static class OleDbSchemaGuid
    {
        public static readonly Guid Columns = new Guid("c8b52214-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Provider_Types = new Guid("c8b5222c-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Tables = new Guid("c8b52229-5cf3-11ce-ade5-00aa0044773d");
        public static readonly Guid Views = new Guid("c8b5222d-5cf3-11ce-ade5-00aa0044773d");
    }

    internal static class OleDbSchema
    {
        // SQL Server's types as SQLOLEDB reports them: name, OLE DB type indicator (DBTYPE_*), column size.
        private static readonly object[,] Types =
        {
            { "bigint", 20, 19L }, { "binary", 128, 8000L }, { "bit", 11, 1L }, { "char", 129, 8000L }, { "datetime", 135, 23L },
            { "decimal", 131, 38L }, { "float", 5, 15L }, { "image", 128, 2147483647L }, { "int", 3, 10L }, { "money", 6, 19L },
            { "nchar", 130, 4000L }, { "ntext", 130, 1073741823L }, { "numeric", 131, 38L }, { "nvarchar", 130, 4000L },
            { "real", 4, 7L }, { "smalldatetime", 135, 16L }, { "smallint", 2, 5L }, { "smallmoney", 6, 10L },
            { "sql_variant", 12, 8016L }, { "text", 129, 2147483647L }, { "timestamp", 128, 8L }, { "tinyint", 17, 3L },
            { "uniqueidentifier", 72, 16L }, { "varbinary", 128, 8000L }, { "varchar", 129, 8000L },
        };

        // GetSchema's collections are the OLE DB rowsets, taking at most as many restrictions as the rowset has.
        internal static DataTable Collection(OleDbConnection connection, string name, string[] restrictions)
        {
            string[] names = { "Tables", "Views", "Columns", "DataTypes" };
            int[] restrictionCounts = { 4, 3, 4, 0 };
            int i = Array.FindIndex(names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0)
                throw new ArgumentException("The requested collection (" + name + ") is not defined.");
            if (restrictions != null && restrictions.Length > restrictionCounts[i])
                throw new ArgumentException("More restrictions were provided than the requested schema ('" + names[i] + "') supports.");
            if (i == 3)
            {
                // Only three columns are built, where the real DataTypes collection also has
                // DataType, CreateFormat, IsNullable and more.
                DataTable types = NewTable("DataTypes", "TypeName ProviderDbType:Int32 ColumnSize:Int64");
                foreach (DataRow row in Rowset(connection, OleDbSchemaGuid.Provider_Types, null).Rows) types.Rows.Add(row.ItemArray);
                return types;
            }
            return Rowset(connection, new[] { OleDbSchemaGuid.Tables, OleDbSchemaGuid.Views, OleDbSchemaGuid.Columns }[i], restrictions);
        }

        internal static DataTable Rowset(OleDbConnection connection, Guid schema, object[] restrictions)
        {
            if (connection.State != ConnectionState.Open)
                throw new InvalidOperationException("GetOleDbSchemaTable requires an open and available Connection.");
            if (schema == OleDbSchemaGuid.Provider_Types)
            {
                // Only three columns are built, where the OLE DB PROVIDER_TYPES rowset also has
                // LITERAL_PREFIX, IS_NULLABLE, BEST_MATCH and more.
                DataTable types = NewTable("Provider_Types", "TYPE_NAME DATA_TYPE:Int32 COLUMN_SIZE:Int64");
                // Only the first restriction, DATA_TYPE, is applied; a second one (BEST_MATCH in
                // the real rowset) is ignored.
                string dataType = Restriction(restrictions, 0);
                for (int i = 0; i < Types.GetLength(0); i++)
                    if (dataType == null || dataType == Types[i, 1].ToString()) types.Rows.Add(Types[i, 0], Types[i, 1], Types[i, 2]);
                return types;
            }

            // Layout of the OLE DB rowset: the columns INFORMATION_SCHEMA has too are read from it; '-' marks the others.
            string view, layout, restricted, order;
            if (schema == OleDbSchemaGuid.Tables)
            {
                view = "TABLES";
                // TABLE_GUID, TABLE_PROPID, DATE_CREATED and DATE_MODIFIED of the OLE DB TABLES
                // rowset are left out, and DESCRIPTION is always null here.
                layout = "TABLE_CATALOG TABLE_SCHEMA TABLE_NAME TABLE_TYPE -DESCRIPTION";
                restricted = "TABLE_CATALOG TABLE_SCHEMA TABLE_NAME TABLE_TYPE";
                order = "TABLE_TYPE, TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME";
            }
            else if (schema == OleDbSchemaGuid.Views)
            {
                view = "VIEWS";
                layout = "TABLE_CATALOG TABLE_SCHEMA TABLE_NAME VIEW_DEFINITION CHECK_OPTION:Boolean IS_UPDATABLE:Boolean -DESCRIPTION";
                restricted = "TABLE_CATALOG TABLE_SCHEMA TABLE_NAME";
                order = "TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME";
            }
            else if (schema == OleDbSchemaGuid.Columns)
            {
                view = "COLUMNS";
                // Only part of the OLE DB COLUMNS rowset: COLUMN_GUID, COLUMN_FLAGS and the
                // character set, collation and domain columns are left out, and DESCRIPTION is
                // always null here.
                layout = "TABLE_CATALOG TABLE_SCHEMA TABLE_NAME COLUMN_NAME ORDINAL_POSITION:Int64 -COLUMN_HASDEFAULT:Boolean COLUMN_DEFAULT"
                    + " IS_NULLABLE:Boolean DATA_TYPE:Int32 CHARACTER_MAXIMUM_LENGTH:Int64 CHARACTER_OCTET_LENGTH:Int64"
                    + " NUMERIC_PRECISION:Int32 NUMERIC_SCALE:Int16 DATETIME_PRECISION:Int64 -DESCRIPTION";
                restricted = "TABLE_CATALOG TABLE_SCHEMA TABLE_NAME COLUMN_NAME";
                order = "TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, ORDINAL_POSITION";
            }
            else
            {
                throw new ArgumentException("The provider does not support the schema rowset " + schema + ".");
            }

            DataTable table = NewTable(view, layout.Replace("-", ""));
            List<string> selected = new List<string>();
            foreach (string column in layout.Split(' '))
                if (!column.StartsWith("-")) selected.Add(column.Split(':')[0]);

            // TABLE_TYPE is named differently by INFORMATION_SCHEMA ('BASE TABLE'), so that restriction is applied below.
            OleDbCommand command = connection.CreateCommand();
            string where = string.Empty;
            string[] restrictedColumns = restricted.Split(' ');
            for (int i = 0; i < restrictedColumns.Length; i++)
            {
                string value = Restriction(restrictions, i);
                if (value == null || restrictedColumns[i] == "TABLE_TYPE") continue;
                where += (where.Length == 0 ? " WHERE " : " AND ") + restrictedColumns[i] + " = ?";
                command.Parameters.AddWithValue(restrictedColumns[i], value);
            }
            command.CommandText = "SELECT " + string.Join(", ", selected) + " FROM INFORMATION_SCHEMA." + view + where + " ORDER BY " + order;
            string tableType = schema == OleDbSchemaGuid.Tables ? Restriction(restrictions, 3) : null;

            using (OleDbDataReader reader = command.ExecuteReader())
            {
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < selected.Count; i++)
                    {
                        object value = reader.GetValue(i);
                        if (value == DBNull.Value) continue;
                        string text = value.ToString();
                        switch (selected[i])
                        {
                            case "TABLE_TYPE": value = text == "BASE TABLE" ? "TABLE" : text; break;
                            case "IS_NULLABLE": case "IS_UPDATABLE": value = text == "YES"; break;
                            case "CHECK_OPTION": value = text != "NONE"; break;
                            case "DATA_TYPE": value = TypeIndicator(text); break;
                        }
                        row[selected[i]] = value == null ? DBNull.Value : Convert.ChangeType(value, table.Columns[selected[i]].DataType);
                    }
                    if (table.Columns.Contains("COLUMN_HASDEFAULT")) row["COLUMN_HASDEFAULT"] = !row.IsNull("COLUMN_DEFAULT");
                    if (tableType == null || string.Equals(tableType, row["TABLE_TYPE"].ToString(), StringComparison.OrdinalIgnoreCase))
                        table.Rows.Add(row);
                }
            }
            return table;
        }

        private static object TypeIndicator(string typeName)
        {
            for (int i = 0; i < Types.GetLength(0); i++)
                if (string.Equals((string)Types[i, 0], typeName, StringComparison.OrdinalIgnoreCase)) return Types[i, 1];
            return null;
        }

        private static string Restriction(object[] restrictions, int index)
        {
            return restrictions != null && index < restrictions.Length && restrictions[index] != null && restrictions[index] != DBNull.Value
                ? restrictions[index].ToString() : null;
        }

        // "NAME NAME:Type ..." -> a table of those columns (String unless a System type is given).
        private static DataTable NewTable(string name, string columns)
        {
            DataTable table = new DataTable(name);
            foreach (string column in columns.Split(' '))
            {
                string[] parts = column.Split(':');
                table.Columns.Add(parts[0], parts.Length > 1 ? Type.GetType("System." + parts[1]) : typeof(string));
            }
            return table;
        }
    }
}
