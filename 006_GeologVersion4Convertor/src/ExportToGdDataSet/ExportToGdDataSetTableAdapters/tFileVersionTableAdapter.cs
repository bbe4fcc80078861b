/*
 * Loads the tFileVersion table from the version-4 file and writes changed rows back. It uses the
 * select, insert and update commands that TableAdapterCore builds from the table's schema.
 */
using System.Data.OleDb;
using GeologVersion4Convertor.DataAdapters;

namespace GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSetTableAdapters
{
    /// <summary>
    /// Fills and saves the tFileVersion table of the version-4 file through its connection.
    /// </summary>
    public class tFileVersionTableAdapter : System.ComponentModel.Component,
        ITableAdapter<ExportToGdDataSet.tFileVersionDataTable>
    {
        /// <summary>
        /// The core creates its commands on the first access to Adapter.
        /// </summary>
        private readonly TableAdapterCore _core =
            new TableAdapterCore(ExportToGdDataSet.tFileVersionDataTable.Schema);

        private OleDbDataAdapter Adapter
        {
            get { return _core.Adapter; }
        }

        public OleDbConnection Connection
        {
            get { return _core.Connection; }
            // Setting the connection creates the commands if needed and points all three at it. It
            // must be set before GetData or Update.
            set { _core.Connection = value; }
        }

        public virtual ExportToGdDataSet.tFileVersionDataTable GetData()
        {
            return _core.Fill(new ExportToGdDataSet.tFileVersionDataTable());
        }

        public virtual int Update(ExportToGdDataSet.tFileVersionDataTable dataTable)
        {
            // Added rows go through the insert command and modified rows through the update
            // command. An update that matches no row throws DBConcurrencyException.
            return Adapter.Update(dataTable);
        }

        public virtual int Update(ExportToGdDataSet.tFileVersionRow dataRow)
        {
            // The row is wrapped in an array so that only this row is sent.
            return Adapter.Update(new System.Data.DataRow[] { dataRow });
        }
    }
}
