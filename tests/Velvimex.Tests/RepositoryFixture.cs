using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using Xunit;

namespace Velvimex.Tests
{
    // The repository as Create Repository makes it: Database/VelvimexRepository.sql sent by osql.exe to the SQL Server
    // stand-in (stubs/SqlServer/start.sh must be running it), then opened through VelvimexRepository.Initialize.
    public class StandInRepositoryFixture
    {
        public const string Logon = "Provider=SQLOLEDB.1;Data Source=127.0.0.1;Initial Catalog=VelvimexStandInTests;User ID=sa;Password=Velvimex2005";

        public StandInRepositoryFixture()
        {
            string bin = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            ProcessStartInfo osql = new ProcessStartInfo(Path.Combine(bin, "..", "osql.exe"),
                "-U sa -P Velvimex2005 -n -S 127.0.0.1 -d VelvimexStandInTests -i \"" + Path.Combine(bin, "..", "..", "Database", "VelvimexRepository.sql") + "\"");
            osql.UseShellExecute = false;
            osql.RedirectStandardOutput = true;
            using (Process process = Process.Start(osql))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.True(process.ExitCode == 0 && output.Trim().Length == 0, output);
            }
            VelvimexRepository.Initialize(Logon);
            // The program reads its data files from Application.StartupPath, under dotnet test the test host's folder: they
            // are put there as the build puts them beside the exes (left in place, as other test runs may be reading them).
            foreach (string file in new[] { "XMLSqlQuery.xml", "ConnectionStrings.xml", "SQLStatements.xml" })
            {
                string shipped = File.ReadAllText(Path.Combine(bin, file));
                string path = Path.Combine(Application.StartupPath, file);
                if (!File.Exists(path) || File.ReadAllText(path) != shipped)
                    File.WriteAllText(path, shipped);
            }
        }

        public static string SourceLogon(string catalog)
        {
            return Logon.Replace("VelvimexStandInTests", catalog);
        }

        // A SQL Server database of the stand-in filled by the batch, then stored as "Add Source" stores a SQL Server source.
        public static IVelvimexSource AddSource(string catalog, string name, string batch)
        {
            using (SqlConnection connection = new SqlConnection(VelvimexCommonToSqlServer.ConvertConnectionString(SourceLogon(catalog))))
            {
                connection.Open();
                new SqlCommand(batch, connection).ExecuteNonQuery();
            }
            IVelvimexSource source = VelvimexRepository.Instance.Factory.CreateSource();
            source.Name = name;
            source.ConnectionString = "factory=System.Data.OleDb;" + SourceLogon(catalog) + ";%SQL";
            source.DatabaseName = catalog;
            source.Save();
            return source;
        }

        // Tables of schema dbo (each given as its name, then its columns) dropped on the session and saved
        // (SessionTabPagePanel.SaveSessionInfo).
        public static IVelvimexSessionSource AddSessionSource(IVelvimexSession session, IVelvimexSource source, params string[][] tables)
        {
            IVelvimexSessionSource sessionSource = session.CreateSessionSource();
            sessionSource.SessionID = session.SessionID;
            sessionSource.SourceID = source.SourceID;
            sessionSource.Name = source.Name;
            IVelvimexSessionSchema schema = sessionSource.CreateSessionSchema();
            schema.Name = "dbo";
            sessionSource.Schemas.Add(schema);
            foreach (string[] names in tables)
            {
                IVelvimexSessionTable table = schema.CreateSessionTable();
                table.Name = names[0];
                schema.Tables.Add(table);
                for (int i = 1; i < names.Length; i++)
                {
                    IVelvimexSessionColumn column = table.CreateSessionColumn();
                    column.Name = names[i];
                    table.Columns.Add(column);
                }
            }
            sessionSource.Save(true);
            return sessionSource;
        }
    }

    // Every test class that works on the repository joins this collection; the fixture is made once for all of them.
    [CollectionDefinition("Repository")]
    public class RepositoryCollection : ICollectionFixture<StandInRepositoryFixture> { }
}
