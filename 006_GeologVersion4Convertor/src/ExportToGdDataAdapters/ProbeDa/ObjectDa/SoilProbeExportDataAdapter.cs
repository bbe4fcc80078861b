/*
 * Maps a soil probe onto a test-general row, writing its soil-specific columns after the shared
 * probe fields. Missing nullable measurements and absent experiments are written as 0 rather than
 * left null, so every numeric column is filled.
 */
using GeologVersion4Convertor.DataAdapters;
using static GeologVersion4Convertor.ExportToGdDataSet.ExportToGdDataSet;
using Sybedor.Experiments;
using static Sybedor.Experiments.Chemistry.ChemistryResult;
using Sybedor.Probes;

namespace GeologVersion4Convertor.ExportToGdDataAdapters.ProbeDa.ObjectDa
{
	internal sealed class SoilProbeExportDataAdapter : BaseProbeExportDataAdapter<SoilProbe>
	{
		public SoilProbeExportDataAdapter(string progDescription)
			: base(progDescription)
		{}

		public override void SaveData(tTestGeneralRow dataRow, SoilProbe item)
		{
			base.SaveData(dataRow, item);

			// Only the To end of the probe's depth interval is stored.
			dataRow.Depth = item.Depth.To;
			// Type 3 marks a broken probe and 2 an unbroken one. Water probes use 1.
			dataRow.Type = item.Broken ? 3 : 2;
			dataRow.RockSoilName = item.RockSoilType;
			dataRow.W = item.W.GetValueOrDefault();
			dataRow.WT = GetSimpleExperimentResult(item.Wl);
			dataRow.WR = GetSimpleExperimentResult(item.Wp);
			dataRow.IL = item.Il.GetValueOrDefault();
			dataRow.IP = item.Ip.GetValueOrDefault();
			dataRow.G0 = item.P.GetValueOrDefault();
			dataRow.G = item.Ps.GetValueOrDefault();
			dataRow.GS = item.Pd.GetValueOrDefault();
			dataRow.N = item.N.GetValueOrDefault();
			dataRow.E = item.E.GetValueOrDefault();
			dataRow.SR = item.Sr.GetValueOrDefault();
			dataRow.PPP = GetSimpleExperimentResult(item.Ir);
			dataRow.Z = GetSimpleExperimentResult(item.Das);
			dataRow.Y = GetSimpleExperimentResult(item.Ddp);
			dataRow.H = GetSimpleExperimentResult(item.Humus);
			if (item.Compression != null)
			{
				// Only Compression is null-checked here, so Ek is expected to be present whenever
				// Compression is.
				dataRow.Module = item.Compression.Ek.Value.GetValueOrDefault();
			}
			if (item.Chemistry != null)
			{
				// The ion sum is exported in mg per litre, and a sum that cannot be calculated
				// becomes 0.
				dataRow.c16_Mineral = item.Chemistry.CalcIonSumInUnit(Units.MgLitr).GetValueOrDefault();
			}
			dataRow.GA_Grading = item.ClassificationHolder.ClassificationString;
		}

		/// <summary>
		/// Returns the experiment's result value, or 0 when the experiment is null or its value is
		/// missing. The nested Result.Value is expected to be present.
		/// </summary>
		private static double GetSimpleExperimentResult(ISimpleExperimentResult exp)
		{
			return exp == null ? 0 : exp.Result.Value.GetValueOrDefault();
		}
	}
}
