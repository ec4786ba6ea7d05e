/*
 * Declares how a database connection is looked up by code.
 */
using PRIRATIX.CodeGenerate.DBCore;
using System.Data.SqlClient;

namespace PRIRATIX.CodeGenerate
{
    public interface IDBConfig
    {
        IDatabase GetDBConnectionInfo(string DBCode);
    }
}
