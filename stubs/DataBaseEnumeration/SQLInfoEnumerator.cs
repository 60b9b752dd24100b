// Stand-in for the outside DataBaseEnumeration helper, which this machine does not have: it lists
// the databases of the SQL Server it is given, through SqlClient.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace DataBaseEnumeration
{
    public class SQLInfoEnumerator
    {
        public string SQLServer = string.Empty;
        public string Username = string.Empty;
        public string Password = string.Empty;
        public bool SecureConnection;

        public string[] EnumerateSQLServersDatabases()
        {
            if (string.IsNullOrEmpty(SQLServer))
            {
                throw new ApplicationException("No SQL Server given.");
            }
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder();
            builder.DataSource = SQLServer;
            builder.InitialCatalog = "master";
            builder.IntegratedSecurity = SecureConnection;
            if (!SecureConnection)
            {
                builder.UserID = Username ?? string.Empty;
                builder.Password = Password ?? string.Empty;
            }
            List<string> databases = new List<string>();
            try
            {
                using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
                using (SqlCommand command = new SqlCommand("SELECT name FROM sys.databases ORDER BY name", connection))
                {
                    connection.Open();
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            databases.Add(reader.GetString(0));
                        }
                    }
                }
            }
            catch (SqlException ex)
            {
                throw new ApplicationException(ex.Message, ex);
            }
            return databases.ToArray();
        }
    }
}
