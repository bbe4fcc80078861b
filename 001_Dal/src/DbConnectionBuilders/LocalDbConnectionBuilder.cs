/*
 * Builds a SQL Server Compact connection string for one database file, with a fixed locale and
 * size limit; ServerName is left unset.
 */
using System.IO;
using System.Data.SqlServerCe;

namespace Dal.DbConnectionBuilders
{
    public sealed class LocalDbConnectionBuilder : DbConnectionBuilder
    {
        public LocalDbConnectionBuilder(string databasePath)
        {
		    var builder = new SqlCeConnectionStringBuilder()
		    {
		        DataSource = databasePath,
		        InitialLcid = 1033,
		        MaxDatabaseSize = 4091,
		    };
		    ConnectionString = builder.ConnectionString;
		    // A path ending in project.sdf gives DatabaseName project.
		    DatabaseName = Path.GetFileNameWithoutExtension(databasePath);
		    DatabasePath = databasePath;
		}

	    public string DatabasePath { get; private set; }
    }
}
