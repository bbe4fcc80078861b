/*
 * Fills the columns that every probe export row shares: sync metadata, a lab number, the
 * extraction date and the parent hole key. Soil and water subclasses call this SaveData first,
 * then add their own columns.
 */
using System.Text.RegularExpressions;
using CommonModel;
using GeologVersion4Convertor.DataAdapters;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using Sybedor.Probes;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.ProbeDa.ObjectDa
{
	internal abstract class BaseProbeExportDataAdapter<TItem> :
		SyncObjecExportDataAdapter<tTestGeneralRow, TItem>
		where TItem : SyncObject, IBaseProbeProperties
	{
		protected BaseProbeExportDataAdapter(string progDescription)
			: base(progDescription)
		{ }

		public override void SaveData(tTestGeneralRow dataRow, TItem item)
		{
			SaveSyncData(dataRow, item);
			int val;
			// The first run of digits in the name becomes LabID, e.g. "P-12a" gives 12. If there
			// are no digits, or the run overflows int, the parse fails and LabID is left
			// unchanged.
			if (item.Name != null && int.TryParse(Regex.Match(item.Name, @"\d+").Value, out val))
			{
				dataRow.LabID = val;
			}
			if (item.ExtractDate.HasValue)
			{
				dataRow.Date = item.ExtractDate.Value;
			}
			dataRow.HoleGuid = DaHelper.GetStringGuid(item.ParentGuid);
		}
	}
}
