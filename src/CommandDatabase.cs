/*
 * Runs SQL text and stored procedures over one DbCommand supplied by the caller, which each call
 * sets up again. Each public method picks CommandType.Text or StoredProcedure and forwards to a
 * private overload. That overload sets the type, text and parameters through PrepareCommand and
 * then runs the command. The command's connection, and any transaction on it, belong to the
 * caller: nothing here opens, closes or disposes them. Because every call uses the same command,
 * calls must not overlap, and that includes a lazily enumerated reader that is still open.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;

namespace PRIRATIX.CodeGenerate
{
    class CommandDatabase : IDatabase
    {
        /// <summary>
        /// Shared by every call. Its text, type and parameters are overwritten each time, so
        /// settings from an earlier call do not carry over.
        /// </summary>
        public readonly DbCommand Command;
        readonly DbProviderFactory _ProviderFactory;
        public DbProviderFactory ProviderFactory { get { return _ProviderFactory; } }
        private DbDataAdapter CreateDataAdapter()
        {
            return _ProviderFactory.CreateDataAdapter();
        }
        public CommandDatabase(DbProviderFactory ProviderFactory, DbCommand cmd)
        {
            _ProviderFactory = ProviderFactory;
            this.Command = cmd;
        }
        private void PrepareCommand(string sql, object parameters, CommandType CommandType)
        {
            this.Command.CommandType = CommandType;
            this.Command.CommandText = sql;
            this.Command.SetParameters(parameters);
        }
        private int ExecuteNonQuery(CommandType CommandType, string sql, object parameters)
        {
            this.PrepareCommand(sql, parameters, CommandType);
            return this.Command.ExecuteNonQuery();
        }
        /// <summary>
        /// This is an iterator method, so nothing runs, not even PrepareCommand, until the result
        /// is enumerated. The reader stays open until enumeration ends or the enumerator is
        /// disposed. Any other call made on this command before then sets up the same command again
        /// while its reader is still open.
        /// </summary>
        private IEnumerable<T> ExecuteDataReader<T>(CommandType CommandType, string sql, object parameters, Func<DbDataReader, T> action)
        {
            this.PrepareCommand(sql, parameters, CommandType);
            using (DbDataReader dr = this.Command.ExecuteReader())
            {
                while (dr.Read()) yield return action.Invoke(dr);
            }
        }
        private void ExecuteDataReader(CommandType CommandType, string sql, object parameters, Action<DbDataReader> action)
        {
            this.PrepareCommand(sql, parameters, CommandType);
            using (DbDataReader dr = this.Command.ExecuteReader())
            {
                while (dr.Read()) action.Invoke(dr);
            }
        }
        private T ExecuteScalar<T>(CommandType CommandType, string sql, object parameters)
        {
            this.PrepareCommand(sql, parameters, CommandType);
            // This is a direct cast. No rows gives null, which works for reference types but
            // throws for value types, and DBNull or a different stored type throws
            // InvalidCastException. For example, ExecuteScalar<int> works on COUNT(*) but fails on
            // a bigint column, which comes back boxed as long.
            return (T)this.Command.ExecuteScalar();
        }
        private DataTable GetTable(CommandType CommandType, string TableName, string sql, object parameters = null)
        {
            using (DbDataAdapter da = this.CreateDataAdapter())
            {
                // Fill opens a closed connection and closes it again afterwards, and it leaves an
                // already open connection open.
                this.PrepareCommand(sql, parameters, CommandType);
                da.SelectCommand = Command;
                DataTable dt = new DataTable(TableName);
                da.Fill(dt);
                return dt;
            }
        }
        private DataSet GetDataSet(CommandType CommandType, string sql, object parameters = null)
        {
            using (DbDataAdapter da = this.CreateDataAdapter())
            {
                this.PrepareCommand(sql, parameters, CommandType);
                da.SelectCommand = this.Command;
                DataSet ds = new DataSet();
                da.Fill(ds);
                return ds;
            }
        }
        private bool HasRow(CommandType CommandType, string sql, object parameters)
        {
            this.PrepareCommand(sql, parameters, CommandType);
            using (System.Data.Common.DbDataReader reader = this.Command.ExecuteReader())
            {
                // Only tests whether any row exists. The reader is disposed without reading the
                // rows.
                return reader.HasRows;
            }
        }
        public int ExecuteNonQuery(string sql, object parameters) { return this.ExecuteNonQuery(CommandType.Text, sql, parameters); }
        public IEnumerable<T> ExecuteDataReader<T>(string sql, object parameters, Func<DbDataReader, T> action) { return this.ExecuteDataReader<T>(CommandType.Text, sql, parameters, action); }
        public void ExecuteDataReader(string sql, object parameters, Action<DbDataReader> action) { this.ExecuteDataReader(CommandType.Text, sql, parameters, action); }
        public T ExecuteScalar<T>(string sql, object parameters) { return this.ExecuteScalar<T>(CommandType.Text, sql, parameters); }
        public DataTable GetTable(string sql, string TableName, object parameters = null) { return this.GetTable(CommandType.Text, TableName, sql, parameters); }
        public DataSet GetDataSet(string sql, object parameters = null) { return this.GetDataSet(CommandType.Text, sql, parameters); }
        public bool HasRow(string sql, object parameters) { return this.HasRow(CommandType.Text, sql, parameters); }
        public int ExecuteNonQuerySP(string StoredProcedureName, object parameters) { return this.ExecuteNonQuery(CommandType.StoredProcedure, StoredProcedureName, parameters); }
        public IEnumerable<T> ExecuteDataReaderSP<T>(string StoredProcedureName, object parameters, Func<DbDataReader, T> action) { return this.ExecuteDataReader<T>(CommandType.StoredProcedure, StoredProcedureName, parameters, action); }
        public void ExecuteDataReaderSP(string StoredProcedureName, object parameters, Action<DbDataReader> action) { this.ExecuteDataReader(CommandType.StoredProcedure, StoredProcedureName, parameters, action); }
        public T ExecuteScalarSP<T>(string StoredProcedureName, object parameters) { return this.ExecuteScalar<T>(CommandType.StoredProcedure, StoredProcedureName, parameters); }
        public DataTable GetTableSP(string StoredProcedureName, string TableName, object parameters = null) { return this.GetTable(CommandType.StoredProcedure, TableName, StoredProcedureName, parameters); }
        public DataSet GetDataSetSP(string StoredProcedureName, object parameters = null) { return this.GetDataSet(CommandType.StoredProcedure, StoredProcedureName, parameters); }
        public bool HasRowSP(string StoredProcedureName, object parameters) { return this.HasRow(CommandType.StoredProcedure, StoredProcedureName, parameters); }
        /// <summary>
        /// Saves dt's pending changes through insert, update and delete commands that the builder
        /// derives from SelectSQL. SelectSQL must return the target table's key columns for the
        /// builder to derive them.
        /// </summary>
        public bool Update(DataTable dt, string SelectSQL, bool SetAllValues, ConflictOption ConflictOption)
        {
            this.Command.CommandText = SelectSQL;
            this.Command.CommandType = CommandType.Text;
            using (DbDataAdapter da = this.CreateDataAdapter())
            {
                da.SelectCommand = this.Command;
                using (DbCommandBuilder builder = _ProviderFactory.CreateCommandBuilder())
                {
                    builder.DataAdapter = da;
                    builder.SetAllValues = SetAllValues;
                    builder.ConflictOption = ConflictOption;
                    // Passing true builds each command now and names its parameters after the
                    // columns.
                    builder.GetDeleteCommand(true);
                    builder.GetInsertCommand(true);
                    builder.GetUpdateCommand(true);

                    // Rows go in three separate batches: added rows first, then deleted rows, then
                    // modified rows.
                    int linecount = builder.DataAdapter.Update(dt.Select("", "", DataViewRowState.Added)) +
                    builder.DataAdapter.Update(dt.Select("", "", DataViewRowState.Deleted)) +
                    builder.DataAdapter.Update(dt.Select("", "", DataViewRowState.ModifiedCurrent));
                    // Changes are accepted only when at least one row was affected. The method
                    // always returns true, because a failure surfaces as an exception from Update.
                    if (linecount > 0) dt.AcceptChanges();
                    return true;
                }
            }
        }
        /// <summary>
        /// Only invokes the action with this object and begins no transaction. Whether the work is
        /// atomic depends on the transaction the command already carries.
        /// </summary>
        public void ExecuteTransaction(Action<IDatabase> action)
        {
            if (action != null) action.Invoke(this);
        }
        public void BulkCopy(DataTable table, int batchSize)
        {
            // The connection is cast to SqlConnection, so only SQL Server connections work here.
            // Rows go to the table named by TableName, and a null or empty table writes nothing.
            using (SqlBulkCopy bulkCopy = new SqlBulkCopy((SqlConnection)this.Command.Connection))
            {
                if (table != null && table.Rows.Count > 0)
                {
                    bulkCopy.DestinationTableName = table.TableName;
                    bulkCopy.BatchSize = batchSize;
                    bulkCopy.WriteToServer(table);
                }
            }
        }
    }
}
