// Stand-in for SQL Server through System.Data.SqlClient, over SQLite: a server is a folder named
// after it under the directory that SQLSERVER_STANDIN_DIR names (else under local application
// data), made by creating that folder, and each of its databases is a SQLite file in that folder.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SqliteStandIn;

namespace System.Data.SqlClient
{
    public sealed class SqlConnectionStringBuilder : DbConnectionStringBuilder
    {
        public SqlConnectionStringBuilder()
        {
        }

        public SqlConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Only these exact key names are read: synonyms the real builder maps, such as Server,
        /// Database or uid, are not, and unknown keys are kept rather than rejected.
        /// </summary>
        public string DataSource { get => Get("Data Source"); set => this["Data Source"] = value; }
        public string InitialCatalog { get => Get("Initial Catalog"); set => this["Initial Catalog"] = value; }
        public string UserID { get => Get("User ID"); set => this["User ID"] = value; }
        public string Password { get => Get("Password"); set => this["Password"] = value; }
        /// <summary>
        /// True only for the exact text True; the real builder also takes true, yes and sspi.
        /// </summary>
        public bool IntegratedSecurity { get => Get("Integrated Security") == bool.TrueString; set => this["Integrated Security"] = value; }
        public bool PersistSecurityInfo { get => Get("Persist Security Info") == bool.TrueString; set => this["Persist Security Info"] = value; }
        public bool Pooling { get => Get("Pooling") != bool.FalseString; set => this["Pooling"] = value; }

        private string Get(string key) => TryGetValue(key, out var value) ? Convert.ToString(value) : null;
    }

    public sealed class SqlParameter : BridgeParameter
    {
    }

    /// <summary>The error of a server that is not there or does not answer.</summary>
    public sealed class SqlException : DbException
    {
        internal SqlException(string message) : base(message)
        {
        }
    }

    public sealed class SqlConnection : DbConnection, IBridgeConnection
    {
        private const RegexOptions Opts = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;
        private SqliteConnection _inner;
        private SqliteTransaction _transaction;
        private string _database;

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>The folder that holds the servers.</summary>
        internal static string Root => Environment.GetEnvironmentVariable("SQLSERVER_STANDIN_DIR") is { Length: > 0 } dir
            ? dir
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SqlServerStandIn");

        internal static string ServerFolder(string server) =>
            Path.Combine(Root, string.Concat(server.Select(c => Path.GetInvalidFileNameChars().Contains(c) || c == '\\' ? '_' : c)));

        public override string ConnectionString { get; set; }
        public override string Database => _database ?? new SqlConnectionStringBuilder(ConnectionString).InitialCatalog;
        public override string DataSource => new SqlConnectionStringBuilder(ConnectionString).DataSource;
        public override string ServerVersion => _inner?.ServerVersion;
        public override ConnectionState State => _inner == null ? ConnectionState.Closed : ConnectionState.Open;

        /// <summary>
        /// Without a database the connection goes to the server itself ("master"), which holds no
        /// tables; a named database must exist. A server without its folder is refused as one
        /// that does not answer.
        /// </summary>
        public override void Open()
        {
            // Calling Open again replaces the connection instead of throwing
            // InvalidOperationException as the real SqlConnection does.
            if (!Directory.Exists(ServerFolder(DataSource)))
                throw new SqlException("A network-related or instance-specific error occurred while establishing a connection "
                    + $"to SQL Server. The server was not found or was not accessible: '{DataSource}'.");
            _inner = string.IsNullOrEmpty(Database)
                ? Bridge.Open(":memory:", SqliteOpenMode.Memory)
                : Bridge.Open(DatabaseFile(Database), SqliteOpenMode.ReadWrite);
        }

        public override void Close()
        {
            _transaction = null;
            _inner?.Dispose();
            _inner = null;
        }

        public override void ChangeDatabase(string databaseName)
        {
            // Works on a closed connection too and leaves it open; the real SqlConnection throws
            // unless open.
            var inner = Bridge.Open(DatabaseFile(databaseName), SqliteOpenMode.ReadWrite);
            Close();
            _inner = inner;
            _database = databaseName;
        }

        /// <summary>"Databases" (database_name) and "Tables" (TABLE_NAME) of the server.</summary>
        public override DataTable GetSchema(string collectionName)
        {
            IEnumerable<string> names;
            string column;
            if (string.Equals(collectionName, "Databases", StringComparison.OrdinalIgnoreCase))
            {
                column = "database_name";
                names = Directory.GetFiles(ServerFolder(DataSource), "*.db").Select(Path.GetFileNameWithoutExtension);
            }
            else if (string.Equals(collectionName, "Tables", StringComparison.OrdinalIgnoreCase))
            {
                column = "TABLE_NAME";
                var tables = new List<string>();
                using (var command = CreateCommand())
                {
                    command.CommandText = "SELECT [TABLE_NAME] FROM INFORMATION_SCHEMA.TABLES";
                    using (var reader = command.ExecuteReader())
                        while (reader.Read())
                            tables.Add(reader.GetString(0));
                }
                names = tables;
            }
            else
                throw new ArgumentException($"Unknown schema collection {collectionName}", nameof(collectionName));

            // Only one column is made; the real Databases and Tables collections also carry
            // others, such as dbid and TABLE_SCHEMA.
            var table = new DataTable(collectionName);
            table.Columns.Add(column, typeof(string));
            foreach (var name in names)
                table.Rows.Add(name);
            return table;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            _transaction = Bridge.Begin(_inner, isolationLevel);
            return new BridgeTransaction(this, this, isolationLevel);
        }

        protected override DbCommand CreateDbCommand() => new BridgeCommand(this, this, () => new SqlParameter());

        SqliteConnection IBridgeConnection.Inner => _inner;
        SqliteTransaction IBridgeConnection.ActiveTransaction => _transaction;
        void IBridgeConnection.EndTransaction() => _transaction = null;

        /// <summary>
        /// CREATE DATABASE makes the file; snapshot isolation is SQLite's write-ahead log, which
        /// ALTER DATABASE ... SET ALLOW_SNAPSHOT_ISOLATION turns on and off and sys.databases reads.
        /// </summary>
        bool IBridgeConnection.TryExecuteOwn(string sql, out object result)
        {
            result = null;
            Match match;
            if ((match = Regex.Match(sql, @"^\s*CREATE\s+DATABASE\s+\[?([^\]\s;]+)\]?\s*;?\s*$", Opts)).Success)
            {
                var file = DatabaseFile(match.Groups[1].Value);
                // SQL Server answers an existing name with a SqlException, not this
                // InvalidOperationException.
                if (File.Exists(file))
                    throw new InvalidOperationException($"Database '{match.Groups[1].Value}' already exists.");
                Bridge.Open(file, SqliteOpenMode.ReadWriteCreate).Dispose();
                return true;
            }
            if ((match = Regex.Match(sql, @"^\s*ALTER\s+DATABASE\s+\[?([^\]\s;]+)\]?\s+SET\s+ALLOW_SNAPSHOT_ISOLATION\s+(ON|OFF)\s*;?\s*$", Opts)).Success)
            {
                RunOn(match.Groups[1].Value, SqliteOpenMode.ReadWrite,
                    "PRAGMA journal_mode=" + (match.Groups[2].Value.ToUpperInvariant() == "ON" ? "WAL" : "DELETE"));
                return true;
            }
            if ((match = Regex.Match(sql, @"^\s*SELECT\s+snapshot_isolation_state\s+FROM\s+sys\.databases\s+WHERE\s+name\s*=\s*'((?:[^']|'')*)'\s*$", Opts)).Success)
            {
                var name = match.Groups[1].Value.Replace("''", "'");
                if (File.Exists(DatabaseFile(name)))
                    result = (byte)(string.Equals((string)RunOn(name, SqliteOpenMode.ReadOnly, "PRAGMA journal_mode"), "wal",
                        StringComparison.OrdinalIgnoreCase) ? 1 : 0);
                return true;
            }
            return false;
        }

        private string DatabaseFile(string database) => Path.Combine(ServerFolder(DataSource), database + ".db");

        private object RunOn(string database, SqliteOpenMode mode, string sql)
        {
            using (var connection = Bridge.Open(DatabaseFile(database), mode))
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}

namespace System.Data.Sql
{
    using System.Data.SqlClient;

    /// <summary>Lists the servers: the folders under the stand-in's directory.</summary>
    public sealed class SqlDataSourceEnumerator
    {
        public static SqlDataSourceEnumerator Instance { get; } = new SqlDataSourceEnumerator();

        public DataTable GetDataSources()
        {
            // The real enumerator also returns IsClustered and Version columns and finds servers
            // on the network.
            var table = new DataTable("SqlDataSources");
            table.Columns.Add("ServerName", typeof(string));
            table.Columns.Add("InstanceName", typeof(string));
            if (Directory.Exists(SqlConnection.Root))
                foreach (var folder in Directory.GetDirectories(SqlConnection.Root))
                    table.Rows.Add(Path.GetFileName(folder), DBNull.Value);
            return table;
        }
    }
}
