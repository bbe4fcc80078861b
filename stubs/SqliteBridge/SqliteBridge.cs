// Shared part of the stand-ins for System.Data.SqlServerCe and System.Data.SqlClient: commands,
// parameters and transactions handed on to SQLite (Microsoft.Data.Sqlite), with the few SQL Server
// dialect pieces that the Dal sends turned into SQLite's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqliteStandIn
{
    /// <summary>What a stand-in connection offers its commands.</summary>
    internal interface IBridgeConnection
    {
        SqliteConnection Inner { get; }
        SqliteTransaction ActiveTransaction { get; }
        void EndTransaction();
        /// <summary>Runs a statement that only the connection itself knows (server statements).</summary>
        bool TryExecuteOwn(string sql, out object result);
    }

    internal static class Bridge
    {
        public static SqliteConnection Open(string path, SqliteOpenMode mode)
        {
            var inner = new SqliteConnection(new SqliteConnectionStringBuilder
            {
                DataSource = path,
                Mode = mode,
                Pooling = false,
            }.ToString());
            inner.Open();
            try
            {
                // Reading the schema makes a file that is no database fail here, as the engines do.
                using (var check = inner.CreateCommand())
                {
                    check.CommandText = "SELECT count(*) FROM sqlite_master";
                    check.ExecuteScalar();
                }
            }
            catch
            {
                inner.Dispose();
                throw;
            }
            return inner;
        }

        /// <summary>
        /// Deferred, as the servers do: locks are taken by the statements, and a reader sees one
        /// snapshot (in write-ahead-log mode without blocking writers).
        /// </summary>
        public static SqliteTransaction Begin(SqliteConnection connection, IsolationLevel level) =>
            connection.BeginTransaction(level == IsolationLevel.ReadCommitted || level == IsolationLevel.RepeatableRead || level == IsolationLevel.ReadUncommitted
                ? level
                : IsolationLevel.Serializable, true);
    }

    /// <summary>Turns the SQL Server dialect pieces into SQLite's.</summary>
    internal static class Dialect
    {
        private const RegexOptions Opts = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant;

        private static readonly Regex AddPrimaryKey = new Regex(
            @"^\s*ALTER\s+TABLE\s+(\[?\w+\]?)\s+ADD\s+CONSTRAINT\s+\[?(\w+)\]?\s+PRIMARY\s+KEY\s*\(([^)]*)\)\s*$", Opts);

        private static readonly Regex AddForeignKey = new Regex(
            @"^\s*ALTER\s+TABLE\s+\[?(\w+)\]?\s+ADD\s+CONSTRAINT\s+\[?(\w+)\]?\s+FOREIGN\s+KEY\s*\(([^)]*)\)\s*REFERENCES\s+\[?(\w+)\]?\s*\(([^)]*)\)(\s+ON\s+DELETE\s+CASCADE)?\s*$", Opts);

        private static readonly (Regex Pattern, string Replacement)[] Types =
        {
            (new Regex(@"\bUNIQUEIDENTIFIER\b", Opts), "TEXT COLLATE NOCASE"),
            (new Regex(@"\bN?VARCHAR\s*\(\s*(\d+|MAX)\s*\)", Opts), "TEXT"),
            (new Regex(@"\bNTEXT\b", Opts), "TEXT"),
            (new Regex(@"\bDATETIME\b", Opts), "TEXT"),
            (new Regex(@"\bIMAGE\b", Opts), "BLOB"),
            (new Regex(@"\b(INT|BIT)\b", Opts), "INTEGER"),
        };

        public static string Translate(string sql)
        {
            var pk = AddPrimaryKey.Match(sql);
            if (pk.Success)
                // SQLite cannot add a key to a table: a unique index keeps the same rule.
                return $"CREATE UNIQUE INDEX [{pk.Groups[2].Value}] ON {pk.Groups[1].Value} ({pk.Groups[3].Value})";

            var fk = AddForeignKey.Match(sql);
            if (fk.Success)
                return ForeignKeyTriggers(fk.Groups[1].Value, fk.Groups[2].Value, Unquote(fk.Groups[3].Value),
                    fk.Groups[4].Value, Unquote(fk.Groups[5].Value), fk.Groups[6].Success);

            if (Regex.IsMatch(sql, @"^\s*CREATE\s+TABLE\b", Opts))
                sql = Types.Aggregate(sql, (text, type) => type.Pattern.Replace(text, type.Replacement));

            // An update lock on the rows read: SQLite locks the whole database for writing, which a
            // write that changes nothing takes, waiting at most the command's timeout.
            sql = Regex.Replace(sql, @"^(\s*SELECT\s.*?\sFROM\s+)(\S+)\s+WITH\s*\(\s*UPDLOCK\s*\)", "DELETE FROM $2 WHERE 0; $1$2", Opts | RegexOptions.Singleline);
            return Regex.Replace(sql, @"\bINFORMATION_SCHEMA\.TABLES\b",
                "(SELECT name AS TABLE_NAME FROM sqlite_master WHERE type='table' AND name NOT LIKE 'sqlite%')", Opts);
        }

        private static string Unquote(string column) => column.Trim().Trim('[', ']');

        /// <summary>
        /// A foreign key added later becomes triggers: a row needs its parent, and with cascade
        /// the parent's delete takes its rows along.
        /// </summary>
        private static string ForeignKeyTriggers(string table, string name, string column, string parent, string parentColumn, bool cascade)
        {
            var check = $"CREATE TRIGGER [{name}_ins] BEFORE INSERT ON [{table}] " +
                        $"WHEN NEW.[{column}] IS NOT NULL AND NOT EXISTS (SELECT 1 FROM [{parent}] WHERE [{parentColumn}] = NEW.[{column}]) " +
                        $"BEGIN SELECT RAISE(ABORT, 'FOREIGN KEY constraint {name} failed'); END;";
            var onDelete = cascade
                ? $"DELETE FROM [{table}] WHERE [{column}] = OLD.[{parentColumn}];"
                : $"SELECT RAISE(ABORT, 'FOREIGN KEY constraint {name} failed') WHERE EXISTS (SELECT 1 FROM [{table}] WHERE [{column}] = OLD.[{parentColumn}]);";
            return check + $" CREATE TRIGGER [{name}_del] BEFORE DELETE ON [{parent}] BEGIN {onDelete} END;";
        }
    }

    internal sealed class BridgeCommand : DbCommand
    {
        private readonly IBridgeConnection _owner;
        private readonly Func<DbParameter> _createParameter;
        private readonly BridgeParameterCollection _parameters = new BridgeParameterCollection();
        private SqliteCommand _inner;

        public BridgeCommand(IBridgeConnection owner, DbConnection connection, Func<DbParameter> createParameter)
        {
            _owner = owner;
            DbConnection = connection;
            _createParameter = createParameter;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => _parameters;
        protected override DbTransaction DbTransaction { get; set; }

        public override void Cancel() => _inner?.Cancel();
        /// <summary>
        /// This does nothing here. SqlCommand.Prepare has the server compile the statement before
        /// it runs.
        /// </summary>
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() => _createParameter();

        public override int ExecuteNonQuery() =>
            _owner.TryExecuteOwn(CommandText, out var result) ? Convert.ToInt32(result ?? 0) : Prepared().ExecuteNonQuery();

        public override object ExecuteScalar() =>
            _owner.TryExecuteOwn(CommandText, out var result) ? result : Prepared().ExecuteScalar();

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) => Prepared().ExecuteReader(behavior);

        /// <summary>
        /// The statement runs in the connection's open transaction; Guids go in as text and enums
        /// as numbers, which is how the stand-ins store them.
        /// </summary>
        private SqliteCommand Prepared()
        {
            if (_inner == null || _inner.Connection != _owner.Inner)
            {
                _inner?.Dispose();
                _inner = _owner.Inner.CreateCommand();
            }
            _inner.Transaction = _owner.ActiveTransaction;
            _inner.CommandTimeout = CommandTimeout;
            _inner.CommandText = Dialect.Translate(CommandText);
            _inner.Parameters.Clear();
            // Only each parameter's name and value reach SQLite. Direction, DbType, Size and
            // SqlDbType are ignored, so an output parameter never gets a value back, as it does
            // with SqlCommand.
            foreach (DbParameter p in _parameters)
            {
                var value = p.Value;
                if (value is Guid guid)
                    value = guid.ToString();
                else if (value is Enum)
                    value = Convert.ToInt64(value);
                _inner.Parameters.AddWithValue(p.ParameterName, value ?? DBNull.Value);
            }
            return _inner;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                _inner?.Dispose();
            base.Dispose(disposing);
        }
    }

    internal sealed class BridgeTransaction : DbTransaction
    {
        private readonly IBridgeConnection _owner;
        private readonly SqliteTransaction _inner;

        public BridgeTransaction(IBridgeConnection owner, DbConnection connection, IsolationLevel level)
        {
            _owner = owner;
            DbConnection = connection;
            IsolationLevel = level;
            _inner = owner.ActiveTransaction;
        }

        public override IsolationLevel IsolationLevel { get; }
        protected override DbConnection DbConnection { get; }

        public override void Commit()
        {
            _inner.Commit();
            _owner.EndTransaction();
        }

        public override void Rollback()
        {
            _inner.Rollback();
            _owner.EndTransaction();
        }
    }

    internal sealed class BridgeParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> _items = new List<DbParameter>();

        public override int Count => _items.Count;
        public override object SyncRoot => _items;

        public override int Add(object value)
        {
            _items.Add((DbParameter)value);
            return _items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (var value in values)
                Add(value);
        }

        public override void Clear() => _items.Clear();
        public override bool Contains(object value) => _items.Contains((DbParameter)value);
        public override bool Contains(string value) => IndexOf(value) != -1;
        public override void CopyTo(Array array, int index) => ((ICollection)_items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => _items.GetEnumerator();
        public override int IndexOf(object value) => _items.IndexOf((DbParameter)value);
        public override int IndexOf(string parameterName) =>
            _items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        public override void Insert(int index, object value) => _items.Insert(index, (DbParameter)value);
        public override void Remove(object value) => _items.Remove((DbParameter)value);
        public override void RemoveAt(int index) => _items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => _items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => _items[index];
        /// <summary>
        /// A name that is not in the collection makes IndexOf return -1, so the list throws
        /// ArgumentOutOfRangeException. SqlParameterCollection throws IndexOutOfRangeException
        /// instead.
        /// </summary>
        protected override DbParameter GetParameter(string parameterName) => _items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => _items[index] = value;
        protected override void SetParameter(string parameterName, DbParameter value) => _items[IndexOf(parameterName)] = value;
    }

    /// <summary>The members that both stand-ins' parameters share.</summary>
    public abstract class BridgeParameter : DbParameter
    {
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }
        public override void ResetDbType() => DbType = DbType.String;
        /// <summary>The server's type name of the value; SQLite stores it by the value itself.</summary>
        public SqlDbType SqlDbType { get; set; }
    }
}
