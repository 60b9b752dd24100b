/*
 * Turns a repository connection string into a data-provider factory by reading its provider name
 * and loading the factory class by reflection. GetFactory calls GetProvider, then for every
 * provider value loads the same assembly and constructs the factory with the connection string as
 * its only constructor argument.
 */
using System;

namespace TelraVia.Business.Common
{
    internal static class VelvimexProviderSupplier
    {
        public const string VelvimexSqlServerProviderAssemblyString = "VelvimexSqlServerLibrary, Version=1.0.0.0, Culture=Neutral, PublicKeyToken=20467873429f7b76";
        public const string VelvimexSqlServerClassString = "TelraVia.Business.VelvimexFactory";

        public static string GetProvider(string ConnectionString)
        {
            System.Data.Common.DbConnectionStringBuilder conn = new System.Data.Common.DbConnectionStringBuilder();
            conn.ConnectionString = ConnectionString;
            string providerName = string.Empty;
            object providerValue = null;
            try
            {
                // DbConnectionStringBuilder matches keys case-insensitively; if both Provider and
                // Driver are present, Driver wins because it is read second, and with neither the
                // result is an empty string.
                if (conn.TryGetValue("Provider", out providerValue))
                {
                    providerName = providerValue.ToString();
                }
                if (conn.TryGetValue("Driver", out providerValue))
                {
                    providerName = providerValue.ToString();
                }
            }
            catch (Exception x)
            {
                // Lookup errors are logged and then rethrown unchanged.
                Utility.VelvimexLogger.LogError(x);
                throw;
            }

            return providerName;
        }

        public static Interfaces.IVelvimexFactory GetFactory(string RepositoryConnectionString)
        {
            string provider = GetProvider(RepositoryConnectionString);
            string BRConnection = RepositoryConnectionString;

            switch (provider)
            {
                case "SQLNCLI.1":
                case "SQLNCLI":
                case "SQLOLEDB":
                case "SQLOLEDB.1":
                case "SQLNCLI10.1":
                // The listed names and any unrecognized or empty provider all reach this one
                // branch.
                default:
                    System.Reflection.Assembly _Assembly = System.Reflection.Assembly.Load(VelvimexProviderSupplier.VelvimexSqlServerProviderAssemblyString);
                    return (TelraVia.Business.Interfaces.IVelvimexFactory)_Assembly.CreateInstance(VelvimexProviderSupplier.VelvimexSqlServerClassString, true, System.Reflection.BindingFlags.Default, null, new object[] { BRConnection }, null, null);
            }
        }
    }
}
