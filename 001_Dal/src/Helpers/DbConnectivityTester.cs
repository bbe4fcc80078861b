/*
 * Checks that a SQL Server or SQL Server Compact database can be reached by opening a connection
 * and running a trivial query. Both public entry points funnel into one generic routine keyed by
 * the connection type, and any failure comes out as InvalidConnectionException.
 */
using System;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using CommonModel;
using Dal.DbConnectionBuilders;
using Dal.Exceptions;
using Dal.Properties;

namespace Dal.Helpers
{
    public static class DbConnectivityTester
    {
        /// <summary>
        /// Returns true when the query yields null, which is treated as a failed read; the caller
        /// opens and disposes the connection.
        /// </summary>
        private static bool FailReadData(DbConnection connection)
        {
            bool result;
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT 1";
                var data = command.ExecuteScalar();
                result = data == null;
            }
            return result;
        }

        private static void Test<T>(DbConnectionBuilder builder) where T : DbConnection, new()
        {
			// This check sits before the try block, so a null builder surfaces as
			// ArgumentNullException and is not wrapped.
			if (builder == null)
            {
                throw new ArgumentNullException("builder", Resources.ConnectionDataBaseStringNotSpecified);
            }
            bool res;
            try
            {
                using (var conn = new T() { ConnectionString = builder.ConnectionString })
                {
                    conn.Open();

                    res = FailReadData(conn);
                }
            }
            catch (Exception ex)
            {
                // Open and query errors are wrapped, keeping the original message and the inner
                // exception.
                throw new InvalidConnectionException(ex.Message, ex);
            }
            // The failed-read exception is thrown outside the try, so the catch above does not
            // rewrap it.
            if (res)
            {
                throw new InvalidConnectionException(Resources.ReadDataFailed);
            }
        }

        public static void TestSql(DbConnectionBuilder builder)
        {
            Test<SqlConnection>(builder);
        }

        public static void TestSqlCe(string filePath)
        {
            // A missing file is reported up front, with the path appended to the message.
            if (!File.Exists(filePath))
            {
                throw new InvalidConnectionException(Resources.FileNotExists + filePath);
            }
            Test<SqlCeConnection>(new LocalDbConnectionBuilder(filePath));
        }
    }
}
