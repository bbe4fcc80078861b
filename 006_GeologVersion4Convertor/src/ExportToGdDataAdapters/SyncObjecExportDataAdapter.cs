/*
 * Base for mappers that write one synchronizable item into one data row. Subclasses implement
 * SaveData and call SaveSyncData to fill the shared bookkeeping columns.
 */
using System;
using System.Data;
using CommonModel;
using GeologVersion4Convertor.DataAdapters;

namespace GeologVersion4Convertor.ExportToGdDataAdapters
{
	internal abstract class SyncObjecExportDataAdapter<TDataRow, TItem>
		where TDataRow : DataRow
		where TItem : SyncObject
	{
		public abstract void SaveData(TDataRow dataRow, TItem item);
		private readonly string _progDescription;

		protected SyncObjecExportDataAdapter(string progDescription)
		{
			_progDescription = progDescription;
		}

		protected void SaveSyncData(IObjectInfoExportDataRow dataRow, TItem item)
		{
			dataRow.Guid = DaHelper.GetStringGuid(item.Guid);
			dataRow.Computer = item.UserInfo.Computer;
			// User holds the item's user followed by the program description, e.g. "user1,
			// Converter".
			dataRow.User = item.UserInfo.User + ", " + _progDescription;
			// Time records the moment of export, not a timestamp taken from the item.
			dataRow.Time = System.DateTime.Now;
			dataRow.Action = 1;
			dataRow.IsDeleted = false;
			dataRow.ExportedByGeolog5 = true;
		}
	}
}
