/*
 * Finds SQL Server instances on the network and lists, for one server, the user databases this
 * layer can use: those with no tables or with a DbInfo table. System and report server databases
 * are skipped, as is any database that can't be switched to or inspected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq;
using Dal.DbConnectionBuilders;
using Dal.Exceptions;
using Dal.Properties;

namespace Dal.Helpers
{
    public static class SqlDataSourceHelper
    {
		public static string[] GetSqlServersList()
		{
			return SqlDataSourceEnumerator.Instance.GetDataSources().Rows.Cast<DataRow>()
				.Select(
					row =>
					{
						// A named instance gives ServerName\InstanceName, for example
						// HOST\SQLEXPRESS; a DBNull instance name gives the server name alone.
						var instName = row["InstanceName"] is DBNull ? null : @"\" + row["InstanceName"];
						return row["ServerName"] + instName;
					}).ToArray();
		}

		public static IEnumerable<string> GetDataBasesNames(
            string serverName, bool useWindowsAutentication = true, string user = null, string password = null)
        {
			// An empty database name leaves the initial catalog to the server's default for the
			// login.
			var sqlConnBuilder = new ServerDbConnectionBuilder(serverName, string.Empty, user, password, useWindowsAutentication);
			var constring = sqlConnBuilder.ConnectionString;
            var res = new LinkedList<string>();
            using (var connection = new SqlConnection(constring))
            {
            	try
            	{
					connection.Open();
            	}
            	catch (DbException ex)
            	{
            		// Only a failure to open becomes InvalidConnectionException; errors for
            		// individual databases are swallowed below.
            		throw new InvalidConnectionException(Resources.ErrorDataBaseConnection, ex);
            	}
                var dbNames = (from DataRow row in connection.GetSchema("Databases").Rows select row["database_name"]).Cast<string>().Where(
                        name =>
                        name != "master" && name != "model" && name != "msdb" && name != "ReportServer" && name != "ReportServerTempDB" && name != "tempdb");
                foreach (var dbName in dbNames)
                {
                    try
                    {
                        connection.ChangeDatabase(dbName);
                        var tablesCont = connection.GetSchema(OdbcMetaDataCollectionNames.Tables);
                        // A database with tables but no DbInfo table is skipped, while an empty
                        // database is still listed.
                        if (tablesCont.Rows.Count > 0 && tablesCont.Rows.Cast<DataRow>().All(item => (string) item["table_name"] != "DbInfo"))
                        {
                            continue;
                        }
                        res.AddLast(dbName);
                    }
                    catch (DbException)
                    {
                        continue;
                    }
                }
            }
            // Names are gathered into a list before the connection closes, so the caller never
            // enumerates a live query.
            return res;
        }
    }
}
