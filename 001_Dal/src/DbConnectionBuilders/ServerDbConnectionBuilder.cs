/*
 * Builds a SQL Server client connection string from a server, a database and either Windows or SQL
 * login credentials. The string is fixed at construction, and the parts it was built from are
 * exposed as properties.
 */
using System.Data.SqlClient;

namespace Dal.DbConnectionBuilders
{
    public sealed class ServerDbConnectionBuilder : DbConnectionBuilder
    {
        public ServerDbConnectionBuilder(
			string server,
			string database,
			string userid, 
			string password,
			bool useWindowsAuthentication)
        {
			UseWindowsAuthentication = useWindowsAuthentication;
            var builder = CreateSqlConnectionStringBuilder(server, database);
		    // With Windows authentication the user and password arguments are ignored, and UserId
		    // and Password stay null.
		    if (useWindowsAuthentication)
		    {
		        builder.IntegratedSecurity = true;
		    }
		    else
		    {
		        // Null credentials become empty strings, both in the properties and in the
		        // connection string.
		        UserId = userid ?? string.Empty;
				builder.UserID = userid ?? string.Empty;
		        Password = password ?? string.Empty;
				builder.Password = password ?? string.Empty;
		    }
		    
            ConnectionString = builder.ConnectionString;
		    ServerName = server;
		    DatabaseName = database;
		}

        private static SqlConnectionStringBuilder CreateSqlConnectionStringBuilder(string server, string database)
        {
            return new SqlConnectionStringBuilder()
            {
                DataSource = server,
                InitialCatalog = database,
                PersistSecurityInfo = true,
                Pooling = false,
            };
        }


        /// <summary>
        /// Setting this after construction does not change ConnectionString.
        /// </summary>
        public bool UseWindowsAuthentication { get; set; }
		public string UserId { get; private set; }
		public string Password { get; private set; }

    }
}
