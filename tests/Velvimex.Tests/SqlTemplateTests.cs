using System;
using System.Data.Common;
using System.Linq;
using TelraVia.Business;
using TelraVia.Business.Common;
using TelraVia.Business.Interfaces;
using TelraVia.Data;
using Xunit;

namespace Velvimex.Tests
{
    // The SQL Server templates of XMLSqlQuery.xml (read from Application.StartupPath and decrypted by VelvimexRepository)
    // on a source database of the stand-in: a table of names with duplicates, blanks, nulls and spaces, and amounts with zeros.
    [Collection("Repository")]
    public class SqlTemplateTests
    {
        private static int _sourceID;

        public SqlTemplateTests()
        {
            if (_sourceID > 0)
                return;
            // As "Add Source" stores a SQL Server source (BI.constrvaluemicrosoft).
            IVelvimexSource src = StandInRepositoryFixture.AddSource("sqltemplatesource", "Template source",
                "DROP TABLE IF EXISTS people; CREATE TABLE people (id INT, name VARCHAR(20), amount DECIMAL(6,2));"
                    + "INSERT INTO people VALUES (1, 'Anna', 10.50), (2, 'Anna', 0.00), (3, ' Bob', 0.00), (4, 'Carl ', NULL), (5, '', 2.25),"
                    + "(6, NULL, 7.75), (7, 'Mary Ann', 10.50)");
            _sourceID = src.SourceID;
        }

        // The Sources tree of the main window: schemas from the "UserName" template, then their tables and columns.
        [Fact]
        public void SourceStructureListsTheSchemaTablesAndColumns()
        {
            var schemas = VelvimexAnalysis.GetSourceStructure(_sourceID);

            Assert.Equal(new[] { "dbo" }, schemas.Select(s => s.Name));
            Assert.Equal(new[] { "id", "name", "amount" }, schemas[0].Tables.Single(t => t.Name == "people").Columns.Select(c => c.Name));
        }

        // Each statistic as RunProfile asks for it: ProfileProp, BuildSQL for the source's provider, no filter.
        [Fact]
        public void ProfileTemplatesCountOnTheSource()
        {
            string[] tags = { "UniqueCount", "DuplicateCount", "BlankCount", "NullCount", "TrimWhiteSpace", "EmbeddedSpaces", "MaxBytesUsedSql", "ZeroCount" };
            using (DbConnection connection = VelvimexConnectionPool.GetDbConnection(_sourceID))
            {
                Func<string, string, int> value = (tag, column) =>
                {
                    DbCommand command = connection.CreateCommand();
                    command.CommandText = VelvimexProfileSqlStatementBuilder.BuildSQL(VelvimexProfileSqlProvider.ProfileProp(tag), "dbo", "people", column, "SQLOLEDB.1").Replace("@Whereclause", "");
                    return Convert.ToInt32(command.ExecuteScalar());
                };
                Assert.Equal(new[] { 4, 1, 1, 1, 2, 1, 8, 0 }, tags.Select(tag => value(tag, "name")));
                Assert.Equal(new[] { 2, 2, 5 }, new[] { "ZeroCount", "DuplicateCount", "Average" }.Select(tag => value(tag, "amount")));
            }
        }
    }
}
