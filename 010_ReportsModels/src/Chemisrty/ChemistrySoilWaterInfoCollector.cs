/*
 * Prepares the data and parameters for a soil chemistry report. InitDataSets keeps only the soil
 * probes that carry chemistry results and sorts them with SoilProbeHoleDepthComparer. It then
 * wraps each in a ReportSoilProbeInfo, together with the precision callback handed to the
 * constructor, and registers the list under one data-set name. InitParams registers the project
 * name and description plus one format string per chemistry parameter, each taken from the base
 * class's GetParamFormat.
 */
using System.Linq;
using Sybedor.Probes;
using Reports.Models.Info;
using Common.Data;
using Sybedor.Models;

namespace Reports.Models.Chemisrty
{
    public sealed class ChemistrySoilWaterInfoCollector : BaseSoilProbeParamsCollector
    {
        public ChemistrySoilWaterInfoCollector(
            ProjectData projectData, 
            TemplatesReports templateReports, 
            string projectName, 
            string projectDescription,
            System.Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
        {
        }

        protected override void InitDataSets()
        {
            // Filtering runs before sorting, so the comparer never sees a probe without chemistry.
            // A project with no such probes yields an empty list, and that empty list is still
            // registered.
            var soilProbeData = ProjectData.SoilProbeCol
                .Where(item => item.Chemistry != null)
                .OrderBy(item => item, new SoilProbeHoleDepthComparer())
                .Select(item => new ReportSoilProbeInfo(item, GetSoilProbeParamPrecision))
                .ToList();
            AddDataSet("ChemistryWaterDataSet", soilProbeData);
        }

        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            // Each of the 21 format keys is "Format" followed by the SoilProbeParams member name.
            // A new parameter therefore needs an entry here with a key that matches wherever the
            // parameters are read.
            AddParam("FormatPh", GetParamFormat(SoilProbeParams.Ph));
            AddParam("FormatHumus", GetParamFormat(SoilProbeParams.Humus));
            AddParam("FormatCurrDensity", GetParamFormat(SoilProbeParams.CurrDensity));
            AddParam("FormatElResistance", GetParamFormat(SoilProbeParams.ElResistance));
            AddParam("FormatNaKSum", GetParamFormat(SoilProbeParams.NaKSum));
            AddParam("FormatCa2", GetParamFormat(SoilProbeParams.Ca2));
            AddParam("FormatMg2", GetParamFormat(SoilProbeParams.Mg2));
            AddParam("FormatFe", GetParamFormat(SoilProbeParams.Fe));
            AddParam("FormatNa", GetParamFormat(SoilProbeParams.Na));
            AddParam("FormatK", GetParamFormat(SoilProbeParams.K));
            AddParam("FormatKatSum", GetParamFormat(SoilProbeParams.KatSum));
            AddParam("FormatCo32", GetParamFormat(SoilProbeParams.Co32));
            AddParam("FormatHco3", GetParamFormat(SoilProbeParams.Hco3));
            AddParam("FormatSo42", GetParamFormat(SoilProbeParams.So42));
            AddParam("FormatCl", GetParamFormat(SoilProbeParams.Cl));
            AddParam("FormatNo3", GetParamFormat(SoilProbeParams.No3));
            AddParam("FormatAnSum", GetParamFormat(SoilProbeParams.AnSum));
            AddParam("FormatIonSum", GetParamFormat(SoilProbeParams.IonSum));
            AddParam("FormatDsalCalced", GetParamFormat(SoilProbeParams.DsalCalced));
            AddParam("FormatDsal", GetParamFormat(SoilProbeParams.Dsal));
            AddParam("FormatGypsum", GetParamFormat(SoilProbeParams.Gypsum));
        }
    }
}
