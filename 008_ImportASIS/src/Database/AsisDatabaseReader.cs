/*
 * Opens the lab's Access database through the ACE OLE DB provider, runs one join over Test,
 * BuildingSite, Hole and Soil, and turns each row into a SampleDatabaseInfo. All rows are read
 * before the connection closes. Any failure, including a missing provider or database file, is
 * wrapped in ImportAsisException with the database-read message.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;

using ImportASIS.Exceptions;
using ImportASIS.Properties;

namespace ImportASIS.Database
{
    /// <summary>Считыватель базы данных лаборатории</summary>
    public static class AsisDatabaseReader
    {
        /// <summary>SQL запрос</summary>
        private const string SqlQuery =
            "SELECT DISTINCT [BuildingSite].Name,[Hole].Name,[Soil].Name,[Test].ID,[Test].Sample,[Test].Note " +
            "FROM [Test], [BuildingSite], [Hole], [Soil] " +
            "WHERE [Test].BuildingSiteID = [BuildingSite].ID " +
            "AND [Test].HoleID = [Hole].ID " +
            "AND [Test].SoilID = [Soil].ID " +
            "ORDER BY [BuildingSite].Name";

        /// <summary>
        /// The connection needs the ACE OLE DB 12.0 provider to be installed on the machine.
        /// </summary>
        private static string BuildConnectionString(string databasePath)
        {
            var connStringBuilder = new OleDbConnectionStringBuilder
            {
                Provider = "Microsoft.ACE.OLEDB.12.0",
                DataSource = databasePath
            };

            return connStringBuilder.ConnectionString;
        }

        /// <summary>Считывание данных из открытого соединения</summary>
        /// <param name="command">Открытое соединение</param>
        /// <returns>Информация из базы данных лаборатории</returns>
        private static IEnumerable<SampleDatabaseInfo> Read(OleDbCommand command)
        {
            if (command == null)
            {
                yield break;
            }

            // SampleDatabaseInfo reads columns by position from 0 to 5, so the order of columns in
            // the SELECT must not change.
            using (var reader = command.ExecuteReader())
            {
                if (reader == null)
                {
                    yield break;
                }

                while (reader.Read())
                {
                    // Each row must be turned into an object before the next Read call, because
                    // the reader moves forward only.
                    yield return new SampleDatabaseInfo(reader);
                }
            }
        }

        /// <summary>Считывание всех записей из базы данных</summary>
        /// <param name="databasePath">Путь базы данных</param>
        /// <returns>Информация из базы данных лаборатории</returns>
        public static IEnumerable<SampleDatabaseInfo> Read(string databasePath)
        {
            try
            {
                using (var conn = new OleDbConnection(BuildConnectionString(databasePath)))
                {
                    conn.Open();
                    using (var command = new OleDbCommand(SqlQuery, conn))
                    {
                        // ToArray runs the lazy iterator while the connection and command are
                        // still open. Returning the iterator itself would only run it after both
                        // had been disposed.
                        return Read(command).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches every exception, so callers only ever see ImportAsisException from a
                // failed database read.
                throw new ImportAsisException(Resources.ErrorReadingTheDatabase, ex);
            }
        }
    }
}
