/*
 * Builds the water corrosion report. Water probes that have a chemistry experiment are put in
 * WaterProbeComparer order and become WaterProbeInfo rows of "WaterCorrosionDataSet". The
 * parameters carry the project texts and number formats for the shown values.
 */
using System;
using System.Linq;
using Common.Data;
using Sybedor.Models;
using JetBrains.Annotations;
using Reports.Models.Info;

namespace Reports.Models.WaterCorrosion
{
	public sealed class WaterCorrosionInfoCollector : BaseWaterProbeInfoCollector
	{
		/// <summary>
		/// Precision source for soil parameters, used only for the humus format. The other formats
		/// come from the base GetParamFormat.
		/// </summary>
		private readonly Func<SoilProbeParams, int> _getSoilProbeParamPrecision;

		public WaterCorrosionInfoCollector(
			ProjectData projectData, 
			TemplatesReports templateReports, 
			string projectName, 
			string projectDescription,
			Func<WaterProbeParams, int> getWaterProbeParamPrecision,
			Func<SoilProbeParams, int> getSoilProbeParamPrecision)
			: base(projectData, templateReports, projectName, projectDescription, getWaterProbeParamPrecision)
		{
			_getSoilProbeParamPrecision = getSoilProbeParamPrecision;
		}

		protected override void InitDataSets()
		{
			// Sorting happens before filtering, so the remaining probes keep the comparer's order.
			// Only probes with a chemistry experiment give rows.
			var waterProbes = ProjectData.WaterProbeCol
				.OrderBy(item => item, new WaterProbeComparer())
				.Where(item => item.ChemistryWaterExperiment != null)
				.Select(item => new WaterProbeInfo(item))
				.ToList();

			AddDataSet("WaterCorrosionDataSet", waterProbes);
		}

		protected override void InitParams()
		{
			AddParam("ProjectName", ProjectName);
			AddParam("ProjectDescription", ProjectDescription);
			AddParam("FormatPh", GetParamFormat(WaterProbeParams.Ph));
			AddParam("FormatHardness", GetParamFormat(WaterProbeParams.Hardness));
			AddParam("FormatHumus", ReportHelper.GetParamFormat(_getSoilProbeParamPrecision, SoilProbeParams.Humus));
			AddParam("FormatNo3", GetParamFormat(WaterProbeParams.NO3));
			AddParam("FormatCl", GetParamFormat(WaterProbeParams.Cl));
			AddParam("FormatFe", GetParamFormat(WaterProbeParams.Fe));
		}
	}
}
