using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using TelraVia.Business.Common;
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
        }
    }

    // Every test class that works on the repository joins this collection; the fixture is made once for all of them.
    [CollectionDefinition("Repository")]
    public class RepositoryCollection : ICollectionFixture<StandInRepositoryFixture> { }
}
