/*
 * Checks that VelvimexProfileSqlStatementBuilder.BuildSQL puts a schema, table and column into the
 * Max statement of VelvimexProfileSqlProvider, quoting names by provider: brackets for SQLOLEDB,
 * double quotes for IBMDADB2, and none for OraOLEDB.Oracle.
 */
using TelraVia.Business;
using Xunit;

namespace Velvimex.Tests
{
    public class ProfileSqlTests
    {
        [Fact]
        public void BuildSqlQuotesNamesForEachProvider()
        {
            string max = new VelvimexProfileSqlProvider().Max;
            Assert.Equal("SELECT MAX([Name]) FROM [dbo].[Customer]", VelvimexProfileSqlStatementBuilder.BuildSQL(max, "dbo", "Customer", "Name", "SQLOLEDB"));
            Assert.Equal("SELECT MAX(\"Name\") FROM \"DB2ADMIN\".\"Customer\"", VelvimexProfileSqlStatementBuilder.BuildSQL(max, "DB2ADMIN", "Customer", "Name", "IBMDADB2"));
            Assert.Equal("SELECT MAX(Name) FROM SCOTT.Customer", VelvimexProfileSqlStatementBuilder.BuildSQL(max, "SCOTT", "Customer", "Name", "OraOLEDB.Oracle"));
            // With the text driver and an empty schema, no schema part or dot is written, only the
            // bracketed file name.
            Assert.Equal("SELECT MAX([Name]) FROM [people.csv]", VelvimexProfileSqlStatementBuilder.BuildSQL(max, "", "people.csv", "Name", "Microsoft Text Driver (*.txt; *.csv)"));
        }
    }
}
