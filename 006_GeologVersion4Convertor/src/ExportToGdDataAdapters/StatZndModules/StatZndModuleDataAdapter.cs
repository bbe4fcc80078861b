/*
 * Fills one module-result row from a calculated module result, labelled with its IGE and sounding
 * point names. Missing values are written as 0.
 */
using System;
using GeologVersion4Convertor.DataAdapters;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using Sybedor.StatZnd.Calculations.Modules;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.StatZndModules
{
	internal static class StatZndModuleDataAdapter
	{
		public static void SaveData(tModuleResultRow dataRow, ModuleResult item, string igeName, string zndPointName)
		{
			// Each row gets a freshly generated Guid, so exporting again produces new keys.
			dataRow.Guid = DaHelper.GetStringGuid(Guid.NewGuid());
			dataRow.HoleGuid = DaHelper.GetStringGuid(item.ZndPointGuid);
			dataRow.From = item.Depth;
			dataRow.QLob = item.Qc.GetValueOrDefault();
			dataRow.QBok = item.Fc.GetValueOrDefault();
			dataRow.Module = item.E.GetValueOrDefault();
			// C is scaled by 1000 on export, e.g. 0.025 becomes 25.
			dataRow.Link = item.C.GetValueOrDefault() * 1000;
			dataRow.Angle = item.Phi.GetValueOrDefault();
			dataRow.IL = item.Il.GetValueOrDefault();
			dataRow.Thick = item.RhoSand;
			dataRow.IGE = igeName;
			dataRow.PName = zndPointName;
			dataRow.CodeIGE = string.Empty;
		}
	}
}
