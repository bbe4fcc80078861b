using System.Collections.Generic;
using System.Data;

namespace GeologVersion4Convertor.DataAdapters
{
    /// <summary>
    /// Saves a collection of objects into one table of the version-4 file through its table
    /// adapter.
    /// </summary>
    internal abstract class BaseCollectionDataAdapter<TItem, TDataRow, TDataTable>
        where TDataRow : DataRow
        where TDataTable : TypedTableBase<TDataRow>
    {
        protected BaseCollectionDataAdapter(IEnumerable<TItem> collection)
        {
            Collection = collection;
        }

        protected IEnumerable<TItem> Collection { get; }

        protected ITableAdapter<TDataTable> TableAdapter { get; set; }

        protected TDataTable Table { get; set; }

        public void SaveData()
        {
            OnSavingData();
        }

        protected abstract void OnSavingData();
    }
}
