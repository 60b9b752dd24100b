/*
 * Checks the repository against the SQL Server that the tests run on. A project Save gives a new
 * positive ID that GetAllProjects lists. A second user statistic with an output column name that
 * is already used fails with VelvimexUserStatColumnExistsException. A wrong password, after
 * ConvertConnectionString, gets SQL Server's login error.
 */
using System;
using System.Data.SqlClient;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces.Analysis;
using TelraVia.Data;
using TelraVia.Exceptions;
using Xunit;

namespace Velvimex.Tests
{
    /// <summary>
    /// Joining the Repository collection means the fixture has opened the repository first, and
    /// these tests don't run in parallel with the other repository tests.
    /// </summary>
    [Collection("Repository")]
    public class SqlServerStandInTests
    {
        [Fact]
        public void ProjectSaveReturnsNewIdAndProjectsListIt()
        {
            var project = VelvimexRepository.Instance.Factory.CreateProject();
            project.Name = "Stand-in project";
            project.Save();

            // The ID is only set by the save, so a positive value shows that a new row was stored.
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
            // Only the column name matters here: the second statistic has a different type but
            // uses the same name.
            Assert.Throws<VelvimexUserStatColumnExistsException>(() => second.Save());
        }

        [Fact]
        public void WrongPasswordGetsSqlServersLoginFailedError()
        {
            // Only the password in the fixture's logon is changed, so the failure can come only
            // from the login.
            string converted = VelvimexCommonToSqlServer.ConvertConnectionString(StandInRepositoryFixture.Logon.Replace("Velvimex2005", "wrong"));
            using (SqlConnection connection = new SqlConnection(converted))
            {
                SqlException error = Assert.Throws<SqlException>(() => connection.Open());
                // 18456 is the error number SQL Server gives for a failed login.
                Assert.Equal(18456, error.Number);
                Assert.StartsWith("Login failed for user 'sa'.", error.Message);
            }
        }
    }
}
