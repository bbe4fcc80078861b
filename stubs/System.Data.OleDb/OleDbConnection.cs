// Stand-in for System.Data.OleDb over SQLite: the file named by Data Source is opened as a SQLite database.
using System.Data.Common;

using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : DbConnection
    {
        private SqliteConnection _inner;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString { get; set; } = string.Empty;

        public override string Database => string.Empty;

        public override string DataSource => new OleDbConnectionStringBuilder(ConnectionString).DataSource;

        public override string ServerVersion => Inner.ServerVersion;

        public override ConnectionState State => _inner?.State ?? ConnectionState.Closed;

        /// <summary>The open SQLite connection the commands run on.</summary>
        internal SqliteConnection Inner =>
            _inner != null && _inner.State != ConnectionState.Closed
                ? _inner
                : throw new InvalidOperationException("The connection is not open.");

        /// <summary>Like the Jet engine, opens an existing file only.</summary>
        public override void Open()
        {
            if (State == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is already open.");
            }

            // Only Data Source is read; Provider and every other keyword are ignored, so a string
            // without Provider opens here, where the real OleDbConnection rejects it.
            var builder = new SqliteConnectionStringBuilder
            {
                DataSource = DataSource,
                Mode = SqliteOpenMode.ReadWrite,
                Pooling = false
            };
            _inner?.Dispose();
            _inner = new SqliteConnection(builder.ConnectionString);
            _inner.Open();
        }

        public override void Close() => _inner?.Close();

        public override void ChangeDatabase(string databaseName) => throw new NotSupportedException();

        public new OleDbCommand CreateCommand() => new OleDbCommand { Connection = this };

        protected override DbCommand CreateDbCommand() => CreateCommand();

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) =>
            Inner.BeginTransaction(isolationLevel);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _inner?.Dispose();
                _inner = null;
            }

            base.Dispose(disposing);
        }
    }
}
