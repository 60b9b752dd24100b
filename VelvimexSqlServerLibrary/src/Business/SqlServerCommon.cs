using System;
using System.Data.SqlClient;

namespace TelraVia.Business
{
    /// <summary>
    /// Helpers that turn raw values into SQL literal text for statements built as strings.
    /// </summary>
    internal static class SqlServerCommon
    {
        #region ' Numeric types allowed within SQL Server

        //bigint
        //numeric 
        //smallint
        //decimal 
        //smallmoney
        //int 
        //tinyint
        //money
        //float
        //real

        #endregion

        #region ' datetime types allowed within SQL Server

        //datetime 
        //smalldatetime 

        #endregion

        #region ' string types allowed within SQL Server

        //char 
        //varchar 
        //text 
        //nchar 
        //nvarchar 
        //ntext

        #endregion

        #region ' binary reference types

        //binary 
        //varbinary 
        //image

        #endregion

        #region ' other types allowed by SQL Server

        //cursor 
        //sql_variant 
        //table 
        //timestamp 
        //uniqueidentifier

        #endregion

        #region ' CommonSQL Functions

        // Note: All data used in queries must be evaluated as valid and secured from SQL injection.

        /// <summary>
        /// <para>This method is used to sanitize incoming values from character data to avoid an SQL Injection attack.  This method
        /// does not add the needed single quotes before and after the string.  Those are delimiters and will need to be added back.
        /// However, this methods sanitizes incoming data from doubling single quotes to ensure that an strange value can't be
        /// passages in with a single value and by ending the string.</para>
        /// </summary>
        /// <param name="value"></param>
        /// <returns>Sanitized data that can be properly appended to an SQL string</returns>
        internal static string DelimitCharacterValues(string value)
        {
            // Doubling each single quote keeps the value inside its literal. For example, O'Brien
            // becomes O''Brien, and once wrapped as 'O''Brien' it reads back as O'Brien. A null
            // value throws here.
            return value.Replace("'", "''");
        }

        /// <summary>
        /// <para>This method takes in a data type as a string.  The list of supported data types is below, but this method can be
        /// extended to handle new data types as necessary.  The value to be returned is the incoming string variable, and this
        /// method will add back the data delimiter and delimit characters within character values (e.g. single quotes in string 
        /// values).</para>
        /// <list type="number">
        /// <item><description>Character values are returned with single quotes around them</description></item>
        /// <item><description>Numeric values are returned in the same format that they came in</description></item>
        /// <item><description>Date/Time values are returned with single quotes around them</description></item>
        /// <item><description>Binary data is either returned with single quotes around it or in the same format that it came in</description></item>
        /// </list>
        /// </summary>
        /// <param name="dataType"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        internal static string DelimitValue(string dataType, string value)
        {
            // to avoid an SQL Injection attack, some values must retain their single quotes from the incoming string
            switch (dataType.ToLower().Trim())
            {
                // Character data types
                case "text":
                // Character, large-object and GUID types are wrapped in single quotes after quote
                // doubling. This includes the binary-like image and blob.
                case "ntext":
                case "char":
                case "varchar":
                case "varchar2":
                case "nvarchar":
                case "nvarchar2":
                case "nchar":
                case "image":
                case "longvarchar":
                case "long varchar":
                case "clob":
                case "nclob":
                case "blob":
                case "xml":
                case "sysname":
                case "character":
                case "character varying":
                case "char varying":
                case "bfile":
                case "national char":
                case "national char varying":
                case "national character":
                case "national character varying":
                case "nchar varying":
                case "graphic":
                case "vargraphic":
                case "long vargraphic":
                case "dbclob":
                case "datalink":
                case "uniqueidentifier":
                    // With a null value this call throws, because, unlike the date branch, no
                    // empty-string default is given.
                    value = "'" + SqlServerCommon.DelimitCharacterValues(value) + "'";  // these values need to keep the single quotes surrounding their value
                    break;
                // Numeric data types
                case "int":
                case "decimal":
                case "bigint":
                case "smallint":
                case "integer":
                case "numeric":
                case "decfloat":
                case "real":
                case "double":
                case "float":
                case "number":
                case "money":
                case "smallmoney":
                case "tinyint":
                case "pls_integer":
                case "binary_integer":
                case "dec":
                case "double precision":
                case "biteint":
                case "bit":
                case "sql_variant":
                case "varbinary":
                case "binary":
                case "byte":
                case "byteint":
                case "varbyte":
                case "binary_double":
                case "binary_float":
                case "long":
                case "long raw":
                case "raw":
                case "rowid":
                case "urowid":
                    break; // these numeric values can be left as is
                // date/time data types
                case "smalldatetime":
                case "datetime":
                case "date":
                case "time":
                case "timestamp":
                case "interval year":
                case "interval year to month":
                case "interval month":
                case "interval day":
                case "interval day to hour":
                case "interval day to minute":
                case "interval day to second":
                case "interval hour":
                case "interval hour to minute":
                case "interval hour to second":
                case "interval minute":
                case "interval minute to second":
                case "interval second":
                    value = "'" + SqlServerCommon.DelimitCharacterValues(value ?? string.Empty) + "'";  // these date time values need a single quote around them
                    break;
                // Unknown type names, compared after lower-casing and trimming, pass through
                // unchanged and without quotes. A null dataType throws at ToLower.
                default:
                    break;
            }
            return value;
        }

        #endregion
    }
}
