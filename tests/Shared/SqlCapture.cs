using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Infrastructure.Interception;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Transactions;

namespace Tests.Shared
{
    /// <summary>
    /// Lets Entity Framework run against no server: opening, closing and enlisting the
    /// SqlConnection are suppressed, every command is recorded (text and parameters) instead of being
    /// sent, and Reply gives the rows it reads back (by default one 0 for a COUNT, else none).
    /// </summary>
    public sealed class SqlCapture : IDbConnectionInterceptor, IDbCommandInterceptor, IDisposable
    {
        private readonly HashSet<DbConnection> opened = new HashSet<DbConnection>();

        // An ambient transaction that the connection "joins" keeps SaveChanges from beginning a
        // store transaction; it is never completed.
        private readonly TransactionScope scope = new TransactionScope();

        public SqlCapture()
        {
            DbInterception.Add(this);
        }

        public List<KeyValuePair<string, Dictionary<string, object>>> Commands { get; } = new List<KeyValuePair<string, Dictionary<string, object>>>();

        public Func<string, DataTable> Reply { get; set; } = text =>
        {
            var table = new DataTable();
            table.Columns.Add("A1", typeof(int));
            if (text.Contains("COUNT(1)")) table.Rows.Add(0);
            return table;
        };

        public string Sql => string.Join("\n", Commands.Select(c => c.Key));

        public object Parameter(string name) => Commands.Last().Value[name];

        // One row for the columns the statement selects: the given values, else the default of the
        // entity's non-nullable property of that name, else null.
        public static DataTable Row(string sql, object values, Type entity = null)
        {
            var given = values.GetType().GetProperties().ToDictionary(p => p.Name, p => p.GetValue(values));
            var table = new DataTable();
            var row = new List<object>();
            foreach (Match m in Regex.Matches(sql.Substring(0, sql.IndexOf("FROM", StringComparison.Ordinal)), @"AS \[(\w+)\]"))
            {
                var name = m.Groups[1].Value;
                var type = entity?.GetProperty(name)?.PropertyType;
                given.TryGetValue(name, out var value);
                if (value == null && type != null && type.IsValueType && Nullable.GetUnderlyingType(type) == null) value = Activator.CreateInstance(type);
                table.Columns.Add(name, value?.GetType() ?? typeof(object));
                row.Add(value ?? DBNull.Value);
            }
            table.Rows.Add(row.ToArray());
            return table;
        }

        public void Dispose()
        {
            DbInterception.Remove(this);
            scope.Dispose();
        }

        private void Record(DbCommand command) =>
            Commands.Add(new KeyValuePair<string, Dictionary<string, object>>(command.CommandText,
                command.Parameters.Cast<DbParameter>().ToDictionary(p => p.ParameterName, p => p.Value)));

        public void Opening(DbConnection c, DbConnectionInterceptionContext i)
        {
            i.SuppressExecution();
            opened.Add(c);
            // Entity Framework follows the store connection's StateChange event.
            c.GetType().GetMethod("OnStateChange", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open) });
        }

        public void StateGetting(DbConnection c, DbConnectionInterceptionContext<ConnectionState> i) { if (opened.Contains(c)) i.Result = ConnectionState.Open; }
        public void Closing(DbConnection c, DbConnectionInterceptionContext i) { if (opened.Remove(c)) i.SuppressExecution(); }
        public void EnlistingTransaction(DbConnection c, EnlistTransactionInterceptionContext i) { i.SuppressExecution(); }
        public void NonQueryExecuting(DbCommand c, DbCommandInterceptionContext<int> i) { Record(c); i.Result = 1; }
        public void ReaderExecuting(DbCommand c, DbCommandInterceptionContext<DbDataReader> i) { Record(c); i.Result = Reply(c.CommandText).CreateDataReader(); }
        public void ScalarExecuting(DbCommand c, DbCommandInterceptionContext<object> i) { Record(c); i.Result = null; }

        public void BeganTransaction(DbConnection c, BeginTransactionInterceptionContext i) { }
        public void Closed(DbConnection c, DbConnectionInterceptionContext i) { }
        public void ConnectionStringGetting(DbConnection c, DbConnectionInterceptionContext<string> i) { }
        public void ConnectionStringGot(DbConnection c, DbConnectionInterceptionContext<string> i) { }
        public void ConnectionStringSet(DbConnection c, DbConnectionPropertyInterceptionContext<string> i) { }
        public void ConnectionStringSetting(DbConnection c, DbConnectionPropertyInterceptionContext<string> i) { }
        public void ConnectionTimeoutGetting(DbConnection c, DbConnectionInterceptionContext<int> i) { }
        public void ConnectionTimeoutGot(DbConnection c, DbConnectionInterceptionContext<int> i) { }
        public void DatabaseGetting(DbConnection c, DbConnectionInterceptionContext<string> i) { }
        public void DatabaseGot(DbConnection c, DbConnectionInterceptionContext<string> i) { }
        public void DataSourceGetting(DbConnection c, DbConnectionInterceptionContext<string> i) { }
        public void DataSourceGot(DbConnection c, DbConnectionInterceptionContext<string> i) { }
        public void Disposed(DbConnection c, DbConnectionInterceptionContext i) { }
        public void Disposing(DbConnection c, DbConnectionInterceptionContext i) { }
        public void EnlistedTransaction(DbConnection c, EnlistTransactionInterceptionContext i) { }
        public void BeginningTransaction(DbConnection c, BeginTransactionInterceptionContext i) { }
        public void Opened(DbConnection c, DbConnectionInterceptionContext i) { }
        public void ServerVersionGetting(DbConnection c, DbConnectionInterceptionContext<string> i) { }
        public void ServerVersionGot(DbConnection c, DbConnectionInterceptionContext<string> i) { }
        public void StateGot(DbConnection c, DbConnectionInterceptionContext<ConnectionState> i) { }
        public void NonQueryExecuted(DbCommand c, DbCommandInterceptionContext<int> i) { }
        public void ReaderExecuted(DbCommand c, DbCommandInterceptionContext<DbDataReader> i) { }
        public void ScalarExecuted(DbCommand c, DbCommandInterceptionContext<object> i) { }
    }
}
