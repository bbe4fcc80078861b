/*
 * Reads and writes the sounding table through one TableAdapterCore built from the table's schema.
 * Connection must be set before GetData reads the rows or Update saves a changed table.
 */
using System.Data.OleDb;
using GeologVersion4Convertor.DataAdapters;

namespace GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters
{
    /// <summary>
    /// Fills and saves the tProbe table of the version-4 file through its connection.
    /// </summary>
    public class tProbeTableAdapter : System.ComponentModel.Component,
        ITableAdapter<ExportToGdDataSet.tProbeDataTable>
    {
        private readonly TableAdapterCore _core =
            new TableAdapterCore(ExportToGdDataSet.tProbeDataTable.Schema);

        private OleDbDataAdapter Adapter
        {
            get { return _core.Adapter; }
        }

        public OleDbConnection Connection
        {
            get { return _core.Connection; }
            set { _core.Connection = value; }
        }

        public virtual ExportToGdDataSet.tProbeDataTable GetData()
        {
            // Each call fills a new table, so tables returned by earlier calls are neither
            // refreshed nor merged.
            return _core.Fill(new ExportToGdDataSet.tProbeDataTable());
        }

        public virtual int Update(ExportToGdDataSet.tProbeDataTable dataTable)
        {
            return Adapter.Update(dataTable);
        }
    }
}
