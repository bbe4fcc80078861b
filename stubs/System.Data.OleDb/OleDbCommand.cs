// Stand-in for System.Data.OleDb over SQLite: runs the command text on the connection's SQLite database.
using System.Data.Common;
using System.Text;

using Microsoft.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private readonly OleDbParameterCollection _parameters = new OleDbParameterCollection();

        private SqliteCommand _inner;

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText) => CommandText = cmdText;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public override string CommandText { get; set; } = string.Empty;

        public override int CommandTimeout { get; set; } = 30;

        public override CommandType CommandType { get; set; } = CommandType.Text;

        public new OleDbConnection Connection { get; set; }

        protected override DbConnection DbConnection
        {
            get => Connection;
            set => Connection = (OleDbConnection)value;
        }

        public new OleDbParameterCollection Parameters => _parameters;

        protected override DbParameterCollection DbParameterCollection => _parameters;

        protected override DbTransaction DbTransaction { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>
        /// OLE DB binds parameters by position: each ? outside quotes and brackets becomes @pN,
        /// bound to the N-th parameter.
        /// </summary>
        private static string MapPositionalParameters(string sql)
        {
            var sb = new StringBuilder(sql.Length);
            var count = 0;
            var close = '\0';
            foreach (var c in sql)
            {
                if (close != '\0')
                {
                    if (c == close)
                    {
                        close = '\0';
                    }
                }
                else if (c == '\'' || c == '"' || c == '`')
                {
                    close = c;
                }
                else if (c == '[')
                {
                    close = ']';
                }
                else if (c == '?')
                {
                    sb.Append("@p").Append(++count);
                    continue;
                }

                sb.Append(c);
            }

            return sb.ToString();
        }

        private SqliteCommand CreateInner()
        {
            if (Connection == null)
            {
                throw new InvalidOperationException("The command has no connection.");
            }

            // Only plain text runs in this stub; the real OleDbCommand also accepts
            // StoredProcedure and TableDirect.
            if (CommandType != CommandType.Text)
            {
                throw new NotSupportedException($"CommandType {CommandType} is not supported.");
            }

            _inner?.Dispose();
            _inner = Connection.Inner.CreateCommand();
            _inner.CommandText = MapPositionalParameters(CommandText);
            _inner.CommandTimeout = CommandTimeout;
            _inner.Transaction = (SqliteTransaction)Transaction;
            for (var i = 0; i < _parameters.Count; i++)
            {
                // Each parameter is bound as input by position only: Direction, OleDbType and Size
                // are ignored, so output and return values are never written back, unlike the real
                // OleDbCommand.
                _inner.Parameters.AddWithValue("@p" + (i + 1), _parameters[i].Value ?? DBNull.Value);
            }

            return _inner;
        }

        public override int ExecuteNonQuery() => CreateInner().ExecuteNonQuery();

        public override object ExecuteScalar() => CreateInner().ExecuteScalar();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) =>
            CreateInner().ExecuteReader(behavior);

        /// <summary>
        /// Does nothing in this stub, even without an open connection, where the real Prepare
        /// throws InvalidOperationException.
        /// </summary>
        public override void Prepare()
        {
        }

        public override void Cancel() => _inner?.Cancel();

        protected override DbParameter CreateDbParameter() => new OleDbParameter();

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
