using System;
using System.Data;
using System.Data.OleDb;
using System.Linq;

namespace GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters
{
    /// <summary>
    /// The commands of one table adapter, made from its table's schema: a select of all columns,
    /// an insert of the written columns and an update that finds its row by the original values
    /// of the compared columns (an update that finds none raises a concurrency error).
    /// </summary>
    internal sealed class TableAdapterCore
    {
        private readonly TableSchema _schema;
        private OleDbDataAdapter _adapter;
        private OleDbConnection _connection;

        public TableAdapterCore(TableSchema schema)
        {
            _schema = schema;
        }

        public OleDbDataAdapter Adapter
        {
            get { return _adapter ?? (_adapter = CreateAdapter()); }
        }

        public OleDbConnection Connection
        {
            get { return _connection; }
            set
            {
                _connection = value;
                Adapter.SelectCommand.Connection = value;
                Adapter.InsertCommand.Connection = value;
                Adapter.UpdateCommand.Connection = value;
            }
        }

        private static string Quote(string column)
        {
            return "[" + column + "]";
        }

        private OleDbDataAdapter CreateAdapter()
        {
            var columns = _schema.Columns.Select(c => c.Key).ToArray();
            var all = _schema.IdColumn == null ? columns : new[] { _schema.IdColumn }.Concat(columns);
            var table = Quote(_schema.Name);
            var adapter = new OleDbDataAdapter
            {
                SelectCommand = new OleDbCommand("SELECT " + string.Join(", ", all.Select(Quote)) + " FROM " + table),
                InsertCommand = new OleDbCommand("INSERT INTO " + table + " (" + string.Join(", ", columns.Select(Quote)) +
                    ") VALUES (" + string.Join(", ", columns.Select(c => "?")) + ")"),
                UpdateCommand = new OleDbCommand("UPDATE " + table + " SET " + string.Join(", ", columns.Select(c => Quote(c) + " = ?")) +
                    " WHERE " + string.Join(" AND ", _schema.WhereColumns.Select(c => Quote(c) + " IS ?")))
            };
            AddParameters(adapter.InsertCommand, columns, DataRowVersion.Current);
            AddParameters(adapter.UpdateCommand, columns, DataRowVersion.Current);
            AddParameters(adapter.UpdateCommand, _schema.WhereColumns, DataRowVersion.Original);
            return adapter;
        }

        private static void AddParameters(OleDbCommand command, string[] columns, DataRowVersion version)
        {
            foreach (var column in columns)
            {
                command.Parameters.Add(new OleDbParameter
                {
                    ParameterName = (version == DataRowVersion.Original ? "Original_" : "") + column,
                    SourceColumn = column,
                    SourceVersion = version,
                    IsNullable = true
                });
            }
        }

        public TTable Fill<TTable>(TTable table) where TTable : DataTable
        {
            Adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// Runs the command with the values given in its parameters' order, a null as NULL. A
        /// connection that was closed is opened for it and closed again.
        /// </summary>
        public int Execute(OleDbCommand command, params object[] values)
        {
            for (var i = 0; i < values.Length; i++)
                command.Parameters[i].Value = values[i] ?? DBNull.Value;
            var previousState = command.Connection.State;
            if ((previousState & ConnectionState.Open) != ConnectionState.Open)
                command.Connection.Open();
            try
            {
                return command.ExecuteNonQuery();
            }
            finally
            {
                if (previousState == ConnectionState.Closed)
                    command.Connection.Close();
            }
        }
    }
}
