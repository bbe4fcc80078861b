/*
 * Maps a water probe onto a test-general row: the shared probe fields, its single depth value, and
 * Type 1, which sets it apart from soil probes (2 or 3).
 */
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using Sybedor.Probes;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.ProbeDa.ObjectDa
{
	internal sealed class WaterProbeExportDataAdapter : BaseProbeExportDataAdapter<WaterProbe>
	{
		public WaterProbeExportDataAdapter(string progDescription)
			: base(progDescription)
		{ }

		public override void SaveData(tTestGeneralRow dataRow, WaterProbe item)
		{
			base.SaveData(dataRow, item);

			dataRow.Depth = item.Depth;
			dataRow.Type = 1;
		}
	}
}
