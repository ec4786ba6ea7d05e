/*
 * Declares the database calls the program makes: a query into a DataTable, rows mapped one by one
 * through a reader, and work grouped in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace PRIRATIX.CodeGenerate
{
    public interface IDatabase
    {
        DataTable GetTable(string sql, string TableName, object parameters = null);
        IEnumerable<T> ExecuteDataReader<T>(string sql, object parameters, Func<DbDataReader, T> action);
        void ExecuteTransaction(Action<IDatabase> action);
    }
}
