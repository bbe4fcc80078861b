/*
 * Builds the soil corrosion report data from the project's soil probes. Probes are sorted with
 * SoilProbeHoleDepthComparer, only those with chemistry data are kept, and each is wrapped as a
 * ReportSoilProbeInfo row in one dataset. The parameters carry the project name and description
 * plus one display format for each chemistry value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Reports.Models.Info;
using Sybedor.Models;
using Common.Data;

namespace Reports.Models.SoilCorrosion
{
    public sealed class SoilCorrosionInfoCollector : BaseSoilProbeParamsCollector
    {
        public SoilCorrosionInfoCollector(ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription,
            Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
        {
        }

        protected override void InitDataSets()
        {
            // Sorting runs before filtering, so the comparer also sees probes without chemistry.
            // Those probes are dropped afterwards, and the row order stays the comparer's order.
            List<ReportSoilProbeInfo> soilCorrosionInfoCol = ProjectData.SoilProbeCol
                .OrderBy(item => item, new SoilProbeHoleDepthComparer())
                .Where(item => item.Chemistry != null)
                .Select(item => new ReportSoilProbeInfo(item, GetSoilProbeParamPrecision, null, null))
                .ToList();

            // The dataset is registered under this fixed key, so renaming it changes the key the
            // report receives.
            AddDataSet("SoilCorrosionDataSet", soilCorrosionInfoCol);
        }

        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            // Each Format parameter comes from GetParamFormat for the matching SoilProbeParams
            // value, so each of the seven chemistry columns gets its own format.
            AddParam("FormatPh", GetParamFormat(SoilProbeParams.Ph));
            AddParam("FormatCl", GetParamFormat(SoilProbeParams.Cl));
            AddParam("FormatFe", GetParamFormat(SoilProbeParams.Fe));
            AddParam("FormatHumus", GetParamFormat(SoilProbeParams.Humus));
            AddParam("FormatNo3", GetParamFormat(SoilProbeParams.No3));
            AddParam("FormatElResist", GetParamFormat(SoilProbeParams.ElResist));
            AddParam("FormatIdensity", GetParamFormat(SoilProbeParams.Idensity));
        }
    }
}
