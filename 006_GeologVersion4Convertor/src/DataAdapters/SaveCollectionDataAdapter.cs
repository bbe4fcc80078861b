using System.Collections.Generic;
using System.Data;
using System.Linq;
using CommonModel;
using GeologVersion4Convertor.ExportToGdDataAdapters;

namespace GeologVersion4Convertor.DataAdapters
{
    /// <summary>
    /// Writes each object into the table's row with its key, or into a new row when the table
    /// has none, and sends all the rows in one Update.
    /// </summary>
    internal abstract class SaveCollectionDataAdapter<TItem, TDataRow, TDataTable> :
        BaseCollectionDataAdapter<TItem, TDataRow, TDataTable>
        where TItem : SyncObject
        where TDataRow : DataRow, IObjectInfoExportDataRow
        where TDataTable : TypedTableBase<TDataRow>
    {
        protected SaveCollectionDataAdapter(IEnumerable<TItem> collection)
            : base(collection)
        { }

        protected abstract SyncObjecExportDataAdapter<TDataRow, TItem> CreateDataAdapter();

        protected abstract TDataRow CreateNewRow();

        protected override void OnSavingData()
        {
            var dataAdapter = CreateDataAdapter();
            foreach (var item in Collection)
            {
                var dataRow = Table.FirstOrDefault(row => DaHelper.GetGuidFromString(row.Guid) == item.Guid);
                if (dataRow != null)
                {
                    dataAdapter.SaveData(dataRow, item);
                    continue;
                }
                dataRow = CreateNewRow();
                dataAdapter.SaveData(dataRow, item);
                Table.Rows.Add(dataRow);
            }
            TableAdapter.Update(Table);
        }
    }
}
