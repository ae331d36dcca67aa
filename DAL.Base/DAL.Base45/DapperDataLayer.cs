using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;

namespace DAL.Base45
{
    /// <summary>
    /// Plain SQL queries through Dapper on a connection opened for the one query.
    /// </summary>
    public static class DapperDataLayer
    {
        /// <summary>
        /// Runs the query with its parameters (an object or a name/value dictionary) and returns the
        /// rows as T.
        /// </summary>
        public static IEnumerable<T> Query<T>(string connectionString, string sql, object parameters = null)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                return connection.Query<T>(sql, parameters);
            }
        }

        /// <summary>
        /// Runs a command; gives the rows it changed.
        /// </summary>
        public static int Execute(string connectionString, string sql)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                return connection.Execute(sql);
            }
        }

        /// <summary>
        /// Runs a command that may take long, waiting up to commandTimeout seconds; gives the rows it
        /// changed.
        /// </summary>
        public static int ExecuteWithCommandTimeout(string connectionString, string sql, int commandTimeout)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                return connection.Execute(sql, commandTimeout: commandTimeout);
            }
        }
    }
}
