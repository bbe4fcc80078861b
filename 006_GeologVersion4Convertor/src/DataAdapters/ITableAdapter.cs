using System.Data;

namespace GeologVersion4Convertor.DataAdapters
{
    /// <summary>
    /// A table adapter of the version-4 file: reads its whole table and saves a table's changes.
    /// </summary>
    public interface ITableAdapter<TDataTable> where TDataTable : DataTable
    {
        TDataTable GetData();

        int Update(TDataTable dataTable);
    }
}
