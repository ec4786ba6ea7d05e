/*
 * Part of the SQL Server stand-in (see Program.cs): OBJECT_NAME(object_id) for the SQL that
 * SQLite runs, answered from the catalog's object ids.
 */
using Mono.Data.Sqlite;
using System;

namespace Stubs
{
    [SqliteFunction(Name = "OBJECT_NAME", Arguments = 1, FuncType = FunctionType.Scalar)]
    public class ObjectNameFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string name;
            if (args[0] == null || args[0] is DBNull) return null;
            return Catalog.ObjectNames.TryGetValue(Convert.ToInt64(args[0]), out name) ? name : null;
        }
    }
}
