/*
 * Creates database handles from a connection string and a provider invariant name, and tests
 * whether a connection can be made. It also looks up stored connections by code through the static
 * DBs registry, which must be assigned before CreateDataBaseEx is called.
 */
using System.Data.Common;

namespace PRIRATIX.CodeGenerate
{
    public class DatabaseFactory
    {
        internal static IDBConfig DBs;
        public static IDatabase CreateDatabase(string connectionString, string providerName) { return new ConnectionDatabase(connectionString, providerName); }
        public static bool Validate(string connectionString, string providerName)
        {
            // Any failure, including an unknown provider name or a malformed connection string,
            // returns false instead of throwing.
            try
            {
                DbProviderFactory _Factory = DbProviderFactories.GetFactory(providerName);
                using (DbConnection _con = _Factory.CreateConnection())
                {
                    _con.ConnectionString = connectionString;
                    _con.Open();
                    _con.Close();
                    return true;
                }
            }
            catch { return false; }
        }
        /// <summary>
        /// 获取数据库连接信息
        /// </summary>
        /// <param name="DBCode">记录的数据库连接信息</param>
        /// <returns></returns>
        public static IDatabase CreateDataBaseEx(string DBCode)
        {
            return DBs.GetDBConnectionInfo(DBCode);
        }
    }
}
