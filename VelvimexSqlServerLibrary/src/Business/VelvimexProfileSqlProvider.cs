/*
 * Builds profiling queries for one table column: each property returns query text over
 * $schemaname.$tablename and $columnname, and VelvimexProfileSqlStatementBuilder.BuildSQL swaps
 * those markers for names quoted to suit a provider string. ProfileProp takes a different route
 * and returns the part of a VelvimexRepository statement before its first '#'. The templates keep
 * no state, so they can be read in any order and filled in later.
 */
using System;
using System.Text;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces.Analysis;

namespace TelraVia.Business
{
    /// <summary>
    /// Each property returns a statement template with $schemaname, $tablename and $columnname
    /// placeholders, and VelvimexProfileSqlStatementBuilder.BuildSQL fills them in with the quoting
    /// for the provider.
    /// </summary>
    public class VelvimexProfileSqlProvider : IVelvimexProfileSQLProvider
    {
        /// <summary>
        /// Traced through BuildSQL with schema dbo, table Orders, column Qty and provider SQLOLEDB,
        /// this gives SELECT MAX([Qty]) FROM [dbo].[Orders]; with no COALESCE, an empty table or an
        /// all-NULL column returns NULL.
        /// </summary>
        public override string Max
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT MAX($columnname)");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");

                return sql.ToString();
            }
        }

        /// <summary>
        /// Like Max, this returns NULL rather than 0 when the column holds no non-NULL value.
        /// </summary>
        public override string Min
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT MIN ($columnname)");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");

                return sql.ToString();
            }
        }

        public override string Average
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                // COALESCE turns the NULL that AVG gives on an empty or all-NULL column into 0; on
                // SQL Server an integer column averages to an integer, so the values 1 and 2 give
                // 1.
                sql.Append("SELECT COALESCE(AVG($columnname),0)");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");

                return sql.ToString();
            }
        }

        /// <summary>
        /// This counts the distinct values that occur more than once, not the rows holding them: A,
        /// A, B, C, C, C groups to A=2, B=1, C=3 and returns 2. The NULL group counts 0 under
        /// COUNT(column), so NULLs never add to it.
        /// </summary>
        public override string DuplicateCount
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT ");
                sql.Append(" COUNT(P.NUM) ");
                sql.Append(" FROM ( ");
                sql.Append(" SELECT ");
                sql.Append(" COUNT($columnname) AS NUM ");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");
                sql.Append(" GROUP BY $columnname");
                sql.Append(" ) P ");
                sql.Append(" WHERE ");
                sql.Append(" P.NUM > 1 ");

                return sql.ToString();
            }
        }

        /// <summary>
        /// COUNT(*) counts every row, NULLs included, and gives 0 on an empty table.
        /// </summary>
        public override string RowCount
        {
            get
            {
                return "SELECT COALESCE(COUNT(*),0) AS ROWS FROM $schemaname.$tablename";
            }
        }

        /// <summary>
        /// This counts the rows whose column is NULL; COUNT(*) never returns NULL, so the result is
        /// 0 when no row matches.
        /// </summary>
        public override string NullCount
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT COALESCE(COUNT(*),0)");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");
                sql.Append(" WHERE $columnname IS NULL");

                return sql.ToString();
            }
        }

        /// <summary>
        /// Only values equal to the empty string match; on SQL Server, = ignores trailing spaces,
        /// so a value made only of spaces also counts.
        /// </summary>
        public override string BlankCount
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT COUNT(*)");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");
                sql.Append(" WHERE $columnname = ''");

                return sql.ToString();
            }
        }

        /// <summary>
        /// Rows whose column is NULL are not counted, because NULL = 0 is never true.
        /// </summary>
        public override string ZeroCount
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT COALESCE(COUNT(*),0)");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");
                sql.Append(" WHERE $columnname = 0");

                return sql.ToString();
            }
        }

        /// <summary>
        /// This counts rows that start or end with a space character: ' a' and 'a ' count, 'a' does
        /// not. Tabs and other whitespace don't match, and a row that matches both patterns counts
        /// once.
        /// </summary>
        public override string TrimWhiteSpace
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT COUNT(*)");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");
                sql.Append(" WHERE $columnname LIKE ' %'");
                sql.Append(" OR $columnname LIKE '% '");

                return sql.ToString();
            }
        }

        /// <summary>
        /// COUNT(DISTINCT ...) skips NULL, so the values A, A, NULL give 1.
        /// </summary>
        public override string DomainCount
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT COUNT(DISTINCT($columnname))");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");

                return sql.ToString();
            }
        }

        /// <summary>
        /// LEN counts characters, not bytes, and ignores trailing spaces, so 'ab  ' gives 2;
        /// COALESCE makes an empty table give 0.
        /// </summary>
        public override string MaxBytesUsed
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT COALESCE(MAX(LEN(($columnname))),0) ");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");

                return sql.ToString();
            }
        }

        /// <summary>
        /// This counts the values that occur exactly once: A, A, B, C gives 2 (B and C).
        /// </summary>
        public override string UniqueCount
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT COUNT(P.NUM)");
                sql.Append("FROM (SELECT COUNT($columnname) AS NUM ");
                sql.Append("FROM $schemaname.$tablename ");
                sql.Append("GROUP BY $columnname) P ");
                sql.Append("WHERE P.NUM = 1");

                return sql.ToString();
            }
        }

        /// <summary>
        /// This returns every distinct value with its count, most frequent first, so the first row
        /// holds the mode. Ties come back in no fixed order, and the NULL group counts 0 and so
        /// sorts last.
        /// </summary>
        public override string ModeCalculations
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT $columnname, ");
                sql.Append(" COUNT($columnname) AS MODE_COUNT ");
                sql.Append(" FROM $schemaname.$tablename ");
                sql.Append(" GROUP BY $columnname ");
                sql.Append(" ORDER BY COUNT($columnname) DESC ");

                return sql.ToString();
            }
        }

        /// <summary>
        /// A value matches when it has two spaces in a row anywhere, so 'a  b' counts and 'a b'
        /// does not.
        /// </summary>
        public override string EmbeddedSpaces
        {
            get
            {
                StringBuilder sql = new StringBuilder();
                sql.Append("SELECT COALESCE(COUNT(*),0)");
                sql.Append(" FROM ");
                sql.Append("$schemaname.$tablename");
                sql.Append(" WHERE $columnname LIKE '%  %'");

                return sql.ToString();
            }
        }

        /// <summary>
        /// Has VelvimexRepository build and return the statement for Property, then returns the
        /// text before the first '#': for 'SELECT 1#x' it returns 'SELECT 1'. With no '#', IndexOf
        /// returns -1 and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ProfileProp(string Property)
        {
            string query = string.Empty;
            VelvimexRepository.CreateQuery(Property);
            string sStatement = VelvimexRepository.ReturnQuery();
            query = sStatement.Substring(0, sStatement.IndexOf('#'));
            sStatement = sStatement.Replace(query, "");
            if (sStatement.LastIndexOf('#') > 1)
            {
                sStatement = sStatement.Substring(1);
            }
            return query.ToString();
        }
    }

    /// <summary>
    /// Maps a provider string to the identifier quoting it needs and fills in the three
    /// placeholders. The match is exact and case-sensitive, and a provider that isn't listed falls
    /// through the switch, so its statement comes back with the placeholders untouched.
    /// </summary>
    internal static class VelvimexProfileSqlStatementBuilder
    {
        public const string SchemaPlaceHolder = "$schemaname";
        public const string TablePlaceHolder = "$tablename";
        public const string ColumnPlaceHolder = "$columnname";
        public static string BuildSQL(string statement, string schemaName, string tableName, string columnName, string provider)
        {
            StringBuilder sqlBuilder = new StringBuilder(statement);

            switch (provider)
            {
                case "MSDAORA":
                case "MSDAORA.1":
                case "OraOLEDB.Oracle":
                case "{Microsoft ODBC for Oracle}":
                case "OraOLEDB.Oracle.1":
                    {
                        // For this group, names are inserted as given, without quotes.
                        sqlBuilder = sqlBuilder.Replace(SchemaPlaceHolder, schemaName);
                        sqlBuilder = sqlBuilder.Replace(TablePlaceHolder, tableName);
                        sqlBuilder = sqlBuilder.Replace(ColumnPlaceHolder, columnName);
                        break;
                    }

                case "SQLNCLI.1":
                case "SQLNCLI":
                case "SQLOLEDB.1":
                case "{SQL Native Client}":
                case "SQLOLEDB":
                case "SQLNCLI10.1":
                case "":
                    {
                        // An empty provider string lands here too, so square brackets are the
                        // default quoting: schema dbo becomes [dbo].
                        sqlBuilder = sqlBuilder.Replace(SchemaPlaceHolder, "[" + schemaName + "]");
                        sqlBuilder = sqlBuilder.Replace(TablePlaceHolder, "[" + tableName + "]");
                        sqlBuilder = sqlBuilder.Replace(ColumnPlaceHolder, "[" + columnName + "]");
                        break;
                    }

                case "PGNP.1":
                case "NZOLEDB":
                    {
                        sqlBuilder = sqlBuilder.Replace(SchemaPlaceHolder, schemaName);
                        sqlBuilder = sqlBuilder.Replace(TablePlaceHolder, tableName);
                        sqlBuilder = sqlBuilder.Replace(ColumnPlaceHolder, columnName);
                        break;
                    }

                case "IBMDADB2":
                case "IBMDADB2.1":
                case "IBMDADB2.DB2COPY1":
                case "{IBM DB2 ODBC DRIVER}":
                case "DB2OLEDB":
                    {
                        // Double quotes are the standard SQL delimiter; quoted names keep their
                        // case, so they must match the stored case exactly.
                        sqlBuilder = sqlBuilder.Replace(SchemaPlaceHolder, string.Format("\"{0}\"", schemaName));
                        sqlBuilder = sqlBuilder.Replace(TablePlaceHolder, string.Format("\"{0}\"", tableName));
                        sqlBuilder = sqlBuilder.Replace(ColumnPlaceHolder, string.Format("\"{0}\"", columnName));
                        break;
                    }

                case "IBMDA400.DataSource.1":
                case "IBMA400.DataSource.1":
                case "IBMDA400":
                case "IBMA400":
                    {
                        sqlBuilder = sqlBuilder.Replace(SchemaPlaceHolder, schemaName);
                        sqlBuilder = sqlBuilder.Replace(TablePlaceHolder, tableName);
                        sqlBuilder = sqlBuilder.Replace(ColumnPlaceHolder, columnName);
                        break;
                    }

                case "Microsoft Text Driver (*.txt; *.csv)":
                    {
                        // The text driver has no schema, so the whole '$schemaname.' prefix, dot
                        // included, is dropped: for table file.csv, '$schemaname.$tablename'
                        // becomes '[file.csv]'. A schema placeholder with no dot after it would
                        // stay in the text.
                        sqlBuilder = sqlBuilder.Replace("$schemaname.", "");
                        sqlBuilder = sqlBuilder.Replace(TablePlaceHolder, "[" + tableName + "]");
                        sqlBuilder = sqlBuilder.Replace(ColumnPlaceHolder, "[" + columnName + "]");
                        break;
                    }

                case "Teradata":
                case "TDOLEDB.1":
                case "TDOLEDB":
                    {
                        // This uses the same double-quote delimiting as the DB2 group.
                        sqlBuilder = sqlBuilder.Replace(SchemaPlaceHolder, string.Format("\"{0}\"", schemaName));
                        sqlBuilder = sqlBuilder.Replace(TablePlaceHolder, string.Format("\"{0}\"", tableName));
                        sqlBuilder = sqlBuilder.Replace(ColumnPlaceHolder, string.Format("\"{0}\"", columnName));
                        break;
                    }
            }

            return sqlBuilder.ToString();
        }
    }
}
