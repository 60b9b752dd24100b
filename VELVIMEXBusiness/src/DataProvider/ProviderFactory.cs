using System.Data;
using System.Data.Common;
using TelraVia.Business.Common;

namespace DataProvider
{
    /// <summary>
    /// Creates the ADO.NET objects of the provider that a "factory=&lt;invariant name&gt;;&lt;connection
    /// string&gt;" string names, through DbProviderFactories, as the repository does for sources.
    /// </summary>
    public static class ProviderFactory
    {
        public static IDbConnection CreateConnection(string factoryConnectionString)
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory(VelvimexRepository.ProviderName(factoryConnectionString));
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = VelvimexRepository.RemoveFactoryFromConnectionString(factoryConnectionString);
            return connection;
        }

        public static IDbDataAdapter CreateDataAdapter(IDbCommand command)
        {
            DbDataAdapter adapter = DbProviderFactories.GetFactory((DbConnection)command.Connection).CreateDataAdapter();
            adapter.SelectCommand = (DbCommand)command;
            return adapter;
        }
    }
}
