/*
 * Checks the static string helpers of VelvimexRepository that store, encrypt and split data source
 * strings. No database is used: each test passes a literal and compares the results.
 */
using TelraVia.Business.Common;
using Xunit;

namespace Velvimex.Tests
{
    public class ConnectionStringTests
    {
        // A source is stored as "factory=<invariant>;<connection string>%<type>" with its password encrypted
        // (VelvimexDbSource.Create/Read); VelvimexConnectionPool.GetDbConnection splits it up again.
        [Fact]
        public void StoredSourceStringRoundTripsAndSplits()
        {
            // The trailing %SQL is the source type, and the factory= part names the provider
            // invariant.
            string source = "factory=System.Data.OleDb;Provider=SQLOLEDB;Data Source=127.0.0.1;User ID=sa;Password=s3cret%SQL";

            string stored = VelvimexRepository.FindPassword(source);
            Assert.DoesNotContain("s3cret", stored);
            // The stored form must hide the password, yet DecptPassword must restore the whole
            // original string, type suffix included.
            Assert.Equal(source, VelvimexRepository.DecptPassword(stored));

            Assert.Equal("System.Data.OleDb", VelvimexRepository.ProviderName(source));
            // Only the factory= part is removed; the %SQL suffix stays until BrConnectionString
            // cuts it off.
            string withoutFactory = VelvimexRepository.RemoveFactoryFromConnectionString(source);
            Assert.Equal("Provider=SQLOLEDB;Data Source=127.0.0.1;User ID=sa;Password=s3cret%SQL", withoutFactory);
            Assert.Equal("Provider=SQLOLEDB;Data Source=127.0.0.1;User ID=sa;Password=s3cret", VelvimexRepository.BrConnectionString(withoutFactory));
        }

        [Fact]
        public void TextSourceFileNameIsSplitFromItsFolder()
        {
            // The driver name holds a semicolon inside braces, and the expected result keeps it
            // whole. The file name comes from the DBQ path, and the folder part stays in place of
            // the path.
            string text = "Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=C:\\data\\people.csv;Extensions=asc,csv";
            Assert.Equal("people.csv", VelvimexRepository.GetTextFileName(text));
            Assert.Equal("Driver={Microsoft Text Driver (*.txt; *.csv)};DBQ=C:\\data;Extensions=asc,csv", VelvimexRepository.RemoveFileNameFromConnectionString(text));
        }

        [Fact]
        public void DecryptOfEncryptGivesTheValueBack()
        {
            string encrypted = VelvimexRepository.Encrypt("Provider=SQLOLEDB.1;Data Source=127.0.0.1");
            Assert.NotEqual("Provider=SQLOLEDB.1;Data Source=127.0.0.1", encrypted);
            Assert.Equal("Provider=SQLOLEDB.1;Data Source=127.0.0.1", VelvimexRepository.Decrypt(encrypted));
        }
    }
}
