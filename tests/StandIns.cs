/*
 * Starts the stand-ins once for the whole test run, on ports of their own so that stand-ins
 * started by hand keep theirs: SQL Server on 127.0.0.1,14331 and the API document server on 5081.
 */
using System;
using System.IO;

namespace PRIRATIX.CodeGenerate.Tests
{
    static class StandIns
    {
        public const string Server = "127.0.0.1,14331", User = "sa", Password = "sa@12345";
        public const string ApiHost = "http://127.0.0.1:5081";

        static readonly Lazy<bool> started = new Lazy<bool>(() =>
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            Stubs.Program.StartSqlServer(14331, User, Password, Path.Combine(folder, "catalog.json"));
            new Stubs.ApiDocumentServer(5081, Path.Combine(folder, "apis.json")).Start();
            return true;
        });

        public static void Start()
        {
            if (!started.Value) throw new InvalidOperationException();
        }

        public static string ConnectionString(string database, string password = Password)
        {
            return string.Format("Server = {0};Database = {1};User ID = {2};Password = {3};Trusted_Connection = False", Server, database, User, password);
        }
    }
}
