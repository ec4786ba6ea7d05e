/*
 * Looks up a stored connection by its code in the program's App.config <connectionStrings>, the
 * entry's providerName naming the provider.
 */
using System.Configuration;

namespace PRIRATIX.CodeGenerate
{
    public class DBConfig : IDBConfig
    {
        public IDatabase GetDBConnectionInfo(string DBCode)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[DBCode];
            return DatabaseFactory.CreateDatabase(setting.ConnectionString, setting.ProviderName);
        }
    }
}
