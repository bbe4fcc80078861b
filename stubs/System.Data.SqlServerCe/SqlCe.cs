// Stand-in for System.Data.SqlServerCe (SQL Server Compact), over SQLite: the database file named
// by "Data Source" is a SQLite file.
using System.Data.Common;
using System.IO;
using Microsoft.Data.Sqlite;
using SqliteStandIn;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnectionStringBuilder : DbConnectionStringBuilder
    {
        public SqlCeConnectionStringBuilder()
        {
        }

        public SqlCeConnectionStringBuilder(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string DataSource
        {
            get => TryGetValue("Data Source", out var value) ? (string)value : null;
            set => this["Data Source"] = value;
        }

        public int InitialLcid
        {
            get => Convert.ToInt32(this["Locale Identifier"]);
            set => this["Locale Identifier"] = value;
        }

        public int MaxDatabaseSize
        {
            get => Convert.ToInt32(this["Max Database Size"]);
            set => this["Max Database Size"] = value;
        }
    }

    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string _path;

        public SqlCeEngine(string connectionString)
        {
            _path = new SqlCeConnectionStringBuilder(connectionString).DataSource;
        }

        /// <summary>Creates the database file; an existing file is an error, as with the engine.</summary>
        public void CreateDatabase()
        {
            // The SQL Server Compact engine reports an existing file with a SqlCeException; this
            // stub throws IOException instead.
            if (File.Exists(_path))
                throw new IOException($"The database file already exists: {_path}");
            using (var connection = Bridge.Open(_path, SqliteOpenMode.ReadWriteCreate))
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "VACUUM";
                command.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }
    }

    public sealed class SqlCeParameter : BridgeParameter
    {
    }

    public sealed class SqlCeConnection : DbConnection, IBridgeConnection
    {
        private SqliteConnection _inner;
        private SqliteTransaction _transaction;

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; }
        public override string Database => Path.GetFileNameWithoutExtension(DataSource);
        public override string DataSource => new SqlCeConnectionStringBuilder(ConnectionString).DataSource;
        public override string ServerVersion => _inner?.ServerVersion;
        public override ConnectionState State => _inner == null ? ConnectionState.Closed : ConnectionState.Open;

        /// <summary>The file must exist and be a database.</summary>
        public override void Open() => _inner = Bridge.Open(DataSource, SqliteOpenMode.ReadWrite);

        public override void Close()
        {
            _transaction = null;
            _inner?.Dispose();
            _inner = null;
        }

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            _transaction = Bridge.Begin(_inner, isolationLevel);
            return new BridgeTransaction(this, this, isolationLevel);
        }

        protected override DbCommand CreateDbCommand() => new BridgeCommand(this, this, () => new SqlCeParameter());

        SqliteConnection IBridgeConnection.Inner => _inner;
        SqliteTransaction IBridgeConnection.ActiveTransaction => _transaction;
        void IBridgeConnection.EndTransaction() => _transaction = null;

        bool IBridgeConnection.TryExecuteOwn(string sql, out object result)
        {
            result = null;
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }
}
