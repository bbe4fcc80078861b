/*
 * Reads and writes the module-result table through one TableAdapterCore built from the table's
 * schema. The caller sets Connection, then calls GetData to read every row or Update to save a
 * changed table.
 */
using System.Data.OleDb;
using GeologVersion4Convertor.DataAdapters;

namespace GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters
{
    /// <summary>
    /// Fills and saves the tModuleResult table of the version-4 file through its connection.
    /// </summary>
    public class tModuleResultTableAdapter : System.ComponentModel.Component,
        ITableAdapter<ExportToGdDataSet.tModuleResultDataTable>
    {
        private readonly TableAdapterCore _core =
            new TableAdapterCore(ExportToGdDataSet.tModuleResultDataTable.Schema);

        private OleDbDataAdapter Adapter
        {
            get { return _core.Adapter; }
        }

        public OleDbConnection Connection
        {
            get { return _core.Connection; }
            set { _core.Connection = value; }
        }

        public virtual ExportToGdDataSet.tModuleResultDataTable GetData()
        {
            return _core.Fill(new ExportToGdDataSet.tModuleResultDataTable());
        }

        public virtual int Update(ExportToGdDataSet.tModuleResultDataTable dataTable)
        {
            // Returns how many rows were saved; each changed row goes through the insert, update
            // or delete command that its row state selects.
            return Adapter.Update(dataTable);
        }
    }
}
