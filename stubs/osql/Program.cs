// Stand-in for SQL Server's osql.exe: sends a script file to the server named by -S, one batch per GO line,
// with the switches VELVIMEXLogon.RunSQLServerDatabaseScript passes (-U -P -E -n -S -d -i).
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Text;

namespace OsqlStandIn
{
    /// <summary>
    /// Parses osql-style switches, then runs the -i script over one unpooled SQL Server login
    /// connection, one batch per GO line, printing server messages and errors.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            var options = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                if (a.Length < 2 || (a[0] != '-' && a[0] != '/')) continue;
                string key = a.Substring(1, 1);
                // The -n switch is accepted but ignored here, whereas osql uses it to drop the
                // numbers and prompts from input lines.
                if (key == "E" || key == "n") options[key] = "";
                else if (a.Length > 2) options[key] = a.Substring(2);
                else options[key] = i + 1 < args.Length ? args[++i] : "";
            }
            // Real osql connects with Windows authentication under -E; this stub refuses it and
            // exits with 1.
            if (options.ContainsKey("E"))
            {
                Console.Error.WriteLine("osql: Windows authentication (-E) is not available here; give a SQL Server login with -U and -P.");
                return 1;
            }
            string file;
            if (!options.TryGetValue("i", out file) || file.Length == 0)
            {
                Console.Error.WriteLine("usage: osql -U login -P password -S server -d database -i file [-n]");
                return 1;
            }
            // The logon builds Windows paths (folder\file); on this machine the separator is '/'.
            if (!File.Exists(file)) file = file.Replace('\\', '/');
            if (!File.Exists(file))
            {
                Console.Error.WriteLine("osql: cannot open input file '" + file + "'.");
                return 1;
            }
            var builder = new SqlConnectionStringBuilder();
            builder.DataSource = options.ContainsKey("S") ? options["S"] : "127.0.0.1";
            if (options.ContainsKey("d")) builder.InitialCatalog = options["d"];
            builder.UserID = options.ContainsKey("U") ? options["U"] : "";
            builder.Password = options.ContainsKey("P") ? options["P"] : "";
            builder.Pooling = false;
            try
            {
                using (var connection = new SqlConnection(builder.ConnectionString))
                {
                    connection.InfoMessage += (s, e) => Console.WriteLine(e.Message);
                    connection.Open();
                    var batch = new StringBuilder();
                    foreach (var line in File.ReadAllLines(file))
                    {
                        if (!line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { batch.AppendLine(line); continue; }
                        Run(connection, batch.ToString());
                        batch.Clear();
                    }
                    Run(connection, batch.ToString());
                }
            }
            catch (SqlException e)
            {
                Print(e);
                return 1;
            }
            return 0;
        }

        static void Run(SqlConnection connection, string batch)
        {
            if (batch.Trim().Length == 0) return;
            try
            {
                using (var command = new SqlCommand(batch, connection))
                {
                    command.CommandTimeout = 0;
                    command.ExecuteNonQuery();
                }
            }
            catch (SqlException e)
            {
                Print(e);
            }
        }

        static void Print(SqlException e)
        {
            foreach (SqlError error in e.Errors)
                Console.WriteLine("Msg {0}, Level {1}, State {2}, Server {3}, Line {4}\n{5}", error.Number, error.Class, error.State, error.Server, error.LineNumber, error.Message);
        }
    }
}
