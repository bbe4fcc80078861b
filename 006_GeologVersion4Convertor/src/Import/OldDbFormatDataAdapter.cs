using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Linq;
using GeologVersion4Convertor.Exceptions;
using GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters;
using Sybedor;
using Sybedor.Import;

namespace GeologVersion4Convertor
{
    /// <summary>
    /// Reads a version-4 database file into the model. An object that the model already has (same
    /// type and name; a probe also in the same hole) is kept as it is; any other is added.
    /// </summary>
    public abstract class OldDbFormatDataAdapter : IDisposable
    {
        private OleDbConnection _connection;

        protected OldDbFormatDataAdapter(GeoLabModel model)
        {
            Model = model;
        }

        protected GeoLabModel Model { get; }

        protected ImportLabDataHelper ImportHelper { get; } = new ImportLabDataHelper { Inputs = new ImportInputData() };

        /// <summary>
        /// Opens the file, which must exist and hold the version row of the version that the export
        /// writes, and reads it into the model. A database failure comes as GeologV4ConvertorDbException.
        /// </summary>
        public void LoadData(string filePath)
        {
            try
            {
                _connection?.Dispose();
                _connection = new OleDbConnection(new OleDbConnectionStringBuilder
                {
                    Provider = "Microsoft.Jet.OLEDB.4.0",
                    DataSource = filePath
                }.ConnectionString);
                _connection.Open();
                using (var adapter = new tFileVersionTableAdapter { Connection = _connection })
                {
                    var row = adapter.GetData().FirstOrDefault();
                    if (row == null || row.Version != ToGeoDrawDataExporter.DbVersion) throw new InvalidDbVersionException();
                }
                LoadData(_connection);
            }
            catch (DbException exception)
            {
                throw new GeologV4ConvertorDbException(exception);
            }
        }

        protected abstract void LoadData(OleDbConnection connection);

        /// <summary>
        /// The named columns of all rows of a table that no typed table adapter reads.
        /// </summary>
        protected static DataTable ReadTable(OleDbConnection connection, string table, params string[] columns)
        {
            var sql = "SELECT " + string.Join(", ", columns.Select(c => "[" + c + "]")) + " FROM [" + table + "]";
            using (var command = new OleDbCommand(sql, connection))
            using (var adapter = new OleDbDataAdapter(command))
            {
                var result = new DataTable(table);
                adapter.Fill(result);
                return result;
            }
        }

        public void Dispose()
        {
            _connection?.Dispose();
            _connection = null;
        }
    }
}
