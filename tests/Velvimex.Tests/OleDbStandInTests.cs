using System.Data;
using System.Data.Common;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Data;
using Xunit;

namespace Velvimex.Tests
{
    // OLE DB connections (stubs/OleDb) to the SQL Server stand-in, made as the program makes them.
    [Collection("Repository")]
    public class OleDbStandInTests
    {
        // The logon's test: open and close an OLE DB connection on the repository string (VELVIMEXLogon.Logon_Click).
        [Fact]
        public void LogonStringOpensAndAWrongPasswordFails()
        {
            DbConnection connection = DbProviderFactories.GetFactory("System.Data.OleDb").CreateConnection();
            connection.ConnectionString = StandInRepositoryFixture.Logon;
            connection.Open();
            connection.Close();
            connection.ConnectionString = StandInRepositoryFixture.Logon.Replace("Velvimex2005", "wrong");
            Assert.StartsWith("Login failed for user 'sa'.", Assert.ThrowsAny<DbException>(() => connection.Open()).Message);
        }

        // A source as Add Source stores it, opened through the factory registered for System.Data.OleDb: the
        // connection is the stand-in compiled into VelvimexSqlServerLibrary, so that library's casts hold.
        [Fact]
        public void StoredOleDbSourceOpensThroughGetDbConnection()
        {
            var source = VelvimexRepository.Instance.Factory.CreateSource();
            source.Name = "OleDb stand-in source";
            source.ConnectionString = "factory=System.Data.OleDb;" + StandInRepositoryFixture.Logon + "%SQL";
            source.Save();

            using (DbConnection connection = VelvimexConnectionPool.GetDbConnection(source.SourceID))
            {
                Assert.Equal(ConnectionState.Open, connection.State);
                Assert.Same(typeof(VelvimexConnectionPool).Assembly, connection.GetType().Assembly);
            }
        }

        // GetSourceTables binds the schema to its '?' marker and reads INFORMATION_SCHEMA.TABLES.
        [Fact]
        public void SourceTablesOfASchemaAreListed()
        {
            var tables = new VelvimexSourceStructure().GetSourceTables(StandInRepositoryFixture.Logon, "VelvimexStandInTests", "dbo");
            Assert.Contains("velvimexsource", tables);
            Assert.Empty(new VelvimexSourceStructure().GetSourceTables(StandInRepositoryFixture.Logon, "VelvimexStandInTests", "nosuchschema"));
        }
    }
}
