/*
 * Reworks generic connection strings for native ADO.NET clients and pulls a database or schema
 * name out of them. All three methods parse with a plain DbConnectionStringBuilder, whose key
 * lookups ignore case and whose Remove calls do nothing for absent keys. ConvertConnectionString
 * strips provider-related keys for the SqlConnection and OracleConnection paths.
 * ConvertConnectionProvider strips the same tuning keys but keeps the provider. OracleDataBase
 * picks the name by provider.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using TelraVia.Business.Common;
using TelraVia.Exceptions;
using TelraVia.Utility;
using System.Data.SqlClient;
using System.Data.OracleClient;
using TelraVia.Business.Interfaces;
using TelraVia.Business;

using TelraVia.Base;
using System.Data.OleDb;

namespace TelraVia.Data
{
    static class VelvimexCommonToSqlServer
    {
       
        /// <summary>
        /// Besides the tuning keys, Provider, factory and Driver are dropped. Trusted_Connection is
        /// carried into Integrated Security unless that key already exists, and is then removed.
        /// Example: Provider=SQLOLEDB;Data Source=srv;Trusted_Connection=yes leaves only Data
        /// Source=srv and Integrated Security=yes.
        /// </summary>
        internal static string ConvertConnectionString(string commonConnectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = commonConnectionString;
            builder.Remove("persist security info");
            builder.Remove("auto translate");
            builder.Remove("packet size");
            builder.Remove("use encryption for data");
            builder.Remove("tag with column collation when possible");
            builder.Remove("use procedure for prepare");
            builder.Remove("Provider");
            builder.Remove("factory");
            builder.Remove("Driver");
            if (builder.ContainsKey("Trusted_Connection") && !builder.ContainsKey("Integrated Security"))
            {
                builder["Integrated Security"] = builder["Trusted_Connection"];
            }
            builder.Remove("Trusted_Connection");
            
            return builder.ToString();
        }
        /// <summary>
        /// Keeps Provider, factory, Driver and Trusted_Connection, so the result still names its
        /// provider.
        /// </summary>
        internal static string ConvertConnectionProvider(string commonConnectionString)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = commonConnectionString;
            builder.Remove("persist security info");
            builder.Remove("auto translate");
            builder.Remove("packet size");
            builder.Remove("use encryption for data");
            builder.Remove("tag with column collation when possible");
            builder.Remove("use procedure for prepare");

            return builder.ToString();
        }

        /// <summary>
        /// Returns the database or schema name that the connection string points to, depending on its provider
        /// </summary>
        /// <param name="commonConnectionString"></param>
        /// <returns></returns>
        internal static string OracleDataBase(string commonConnectionString)
        {
            string provider = VelvimexRepository.InitializeProvider(commonConnectionString);
            string initDbName = string.Empty;


            if (provider == "{Microsoft Text Driver (*.txt")
            {
                provider = "Microsoft Text Driver (*.txt; *.csv)";
            }
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = commonConnectionString;
          

            // The provider groups do not overlap, so at most one branch sets the name before the
            // fallback. An empty provider is handled like Oracle, and the later key wins, so UID
            // overrides user id when both are present.
            if ((provider == "MSDAORA") || (provider == "MSDAORA.1") || (provider == "OraOLEDB.Oracle.1") || (provider == "{Microsoft ODBC for Oracle}") || (provider == "OraOLEDB.Oracle") || (provider == "")) 
            {
                if (builder.ContainsKey("user id")) { initDbName = builder["user id"].ToString(); }
                if (builder.ContainsKey("UID")) { initDbName = builder["UID"].ToString(); }

            }
            if (
                (provider == "SQLOLEDB.1") ||
                (provider == "SQLOLEDB") ||
                (provider == "SQLNCLI.1") ||
                (provider == "SQLNCLI") ||
                (provider == "NZOLEDB") ||
                (provider == "{SQL Native Client}") || 
                (provider == "SQLNCLI10.1"))
            {
                // Initial Catalog is read second and so wins over Database.
                if (builder.ContainsKey("Database")) { initDbName = builder["Database"].ToString(); }
                if (builder.ContainsKey("Initial Catalog")) { initDbName = builder["Initial Catalog"].ToString(); }
            }
            if ((provider == "IBMDADB2") || (provider == "IBMDADB2.1") || (provider == "IBMDADB2.DB2COPY1"))
            {
                if (builder.ContainsKey("Data Source")) { initDbName = builder["Data Source"].ToString(); }
            }
            if ((provider == "IBMDA400.DataSource.1") ||
                (provider == "IBMA400.DataSource.1") ||
                provider.ToUpper() == "IBMDA400" ||
                provider.ToUpper() == "IBMA400")
            {
                // AS400 schemas come from the repository setting, not the connection string.
                initDbName = VelvimexRepository.Instance.AS400Schema;
            }

            if (provider == "{IBM DB2 ODBC DRIVER}" || provider == "DB2OLEDB")
            {
                if (builder.ContainsKey("Database")) { initDbName = builder["Database"].ToString(); }
                if (builder.ContainsKey("Initial Catalog")) { initDbName = builder["Initial Catalog"].ToString(); }
            }



            if (provider == "Microsoft Text Driver (*.txt; *.csv)")
            {
                 // With the builder's default parsing, the semicolon inside the driver's braces
                 // splits the string, so the directory value sits under this combined key. The
                 // indexer throws if the key is absent.
                 initDbName =builder["*.csv)};dbq"].ToString();
            }
            //for Teradata 
            if (provider == "TDOLEDB.1" || provider == "TDOLEDB" || provider.ToUpper() == "TERADATA")
            {
                if (builder.ContainsKey("user id")) { initDbName = builder["user id"].ToString(); }
                if (builder.ContainsKey("UID")) { initDbName = builder["UID"].ToString(); }

            }

            // Any provider left with no name, including ones not listed above, falls back to the
            // login user id or UID.
            if (initDbName == "" || initDbName == null)
            {
                if (builder.ContainsKey("user id")) { initDbName = builder["user id"].ToString(); }
                if (builder.ContainsKey("UID")) { initDbName = builder["UID"].ToString(); }
            }

            return initDbName;

        }
  
    }
}
