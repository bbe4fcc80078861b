using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using Sybedor.Iges;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.IgeDa
{
	internal sealed class IgeExportDataAdapter : SyncObjecExportDataAdapter<tIGERow, Ige>
	{
		public IgeExportDataAdapter(string progDescription)
			: base(progDescription)
		{ }

		/// <summary>
		/// The element is written under its name, with its classification and description.
		/// </summary>
		public override void SaveData(tIGERow dataRow, Ige item)
		{
			SaveSyncData(dataRow, item);
			dataRow.IGE = item.Name;
			dataRow.GroundClassify = item.ClassificationString;
			dataRow.Desc = item.Description;
		}
	}
}
