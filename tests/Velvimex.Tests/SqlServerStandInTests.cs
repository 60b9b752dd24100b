using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.Exceptions;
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

    [Collection("Repository")]
    public class SqlServerStandInTests : IClassFixture<StandInRepositoryFixture>
    {
        public SqlServerStandInTests(StandInRepositoryFixture fixture) { }

        [Fact]
        public void ProjectSaveReturnsNewIdAndProjectsListIt()
        {
            var project = VelvimexRepository.Instance.Factory.CreateProject();
            project.Name = "Stand-in project";
            project.Save();

            Assert.True(project.ProjectID > 0);
            Assert.Contains(VelvimexRepository.Instance.Factory.CreateProject().GetAllProjects(), p => p.ProjectID == project.ProjectID && p.Name == "Stand-in project");
        }

        // Create adds the statistic's column with ALTER TABLE [BrariTixesult] ADD [...]; a second statistic on the same
        // column is stopped by the column check (SELECT * FROM [BrariTixesult] ... read with CommandBehavior.SchemaOnly).
        [Fact]
        public void UserStatColumnIsAddedOnceToTheResultTable()
        {
            IVelvimexUserStat first = VelvimexRepository.Instance.Factory.CreateUserStat();
            first.Name = "Row width";
            first.SqlStatement = "SELECT 1";
            first.OutputColumnName = "rowwidth";
            first.OutputColumnType = UserStatDataType.UserStatString;
            first.OutputColumnSize = 20;
            first.Active = true;
            first.Save();
            Assert.True(first.UserStatID > 0);

            IVelvimexUserStat second = VelvimexRepository.Instance.Factory.CreateUserStat();
            second.Name = "Row width again";
            second.SqlStatement = "SELECT 2";
            second.OutputColumnName = "rowwidth";
            second.OutputColumnType = UserStatDataType.UserStatInteger;
            Assert.Throws<VelvimexUserStatColumnExistsException>(() => second.Save());
        }

        [Fact]
        public void WrongPasswordGetsSqlServersLoginFailedError()
        {
            string converted = VelvimexCommonToSqlServer.ConvertConnectionString(StandInRepositoryFixture.Logon.Replace("Velvimex2005", "wrong"));
            using (SqlConnection connection = new SqlConnection(converted))
            {
                SqlException error = Assert.Throws<SqlException>(() => connection.Open());
                Assert.Equal(18456, error.Number);
                Assert.StartsWith("Login failed for user 'sa'.", error.Message);
            }
        }
    }
}
