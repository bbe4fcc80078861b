/*
 * Prepares the data and parameters for a water chemistry report, following the same pattern as the
 * soil chemistry collector. InitDataSets keeps the water probes that have a
 * ChemistryWaterExperiment, orders them with WaterProbeComparer, wraps each in a WaterProbeInfo
 * and registers the list under one data-set name. InitParams adds the project name and description
 * and one format string per WaterProbeParams member from GetParamFormat. The precision callback is
 * handed only to the base class, because each WaterProbeInfo is built from the probe alone.
 */
using System.Linq;
using Sybedor.Probes;
using Reports.Models.Info;
using Sybedor.Models;
using Common.Data;

namespace Reports.Models.Chemisrty
{
    public sealed class ChemistryWaterWaterInfoCollector : BaseWaterProbeInfoCollector
    {
        public ChemistryWaterWaterInfoCollector(
            ProjectData projectData,
            TemplatesReports templateReports,
            string projectName,
            string projectDescription,
            System.Func<WaterProbeParams, int> getWaterProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getWaterProbeParamPrecision)
        {
        }

        protected override void InitDataSets()
        {
            // Declaring the range variable as WaterProbe makes the query call Cast<WaterProbe>()
            // on the filtered, ordered sequence. The cast therefore runs after Where and OrderBy,
            // and any element that is not a WaterProbe makes ToList throw.
            var waterProbeData = (from WaterProbe waterProbe in ProjectData.WaterProbeCol
                                      .Where(item => item.ChemistryWaterExperiment != null)
                                      .OrderBy(item => item, new WaterProbeComparer())
                                  select new WaterProbeInfo(waterProbe)).ToList();
            // The list is registered even when it is empty, so a project without water chemistry
            // still supplies this data set.
            AddDataSet("ChemistryWaterWaterDataSet", waterProbeData);
        }

        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            // The 30 format keys follow the pattern "Format" plus the WaterProbeParams member
            // name. Keys such as FormatNa or FormatPh use the same strings as the soil collector,
            // but here they refer to the water parameter set.
            AddParam("FormatGenHardness", GetParamFormat(WaterProbeParams.GenHardness));
            AddParam("FormatPermHardness", GetParamFormat(WaterProbeParams.PermHardness));
            AddParam("FormatTempHardness", GetParamFormat(WaterProbeParams.TempHardness));
            AddParam("FormatCo2Free", GetParamFormat(WaterProbeParams.Co2Free));
            AddParam("FormatCo2Aggr", GetParamFormat(WaterProbeParams.Co2Aggr));
            AddParam("FormatKp", GetParamFormat(WaterProbeParams.Kp));
            AddParam("FormatNa", GetParamFormat(WaterProbeParams.Na));
            AddParam("FormatNaKSum", GetParamFormat(WaterProbeParams.NaKSum));
            AddParam("FormatCa2", GetParamFormat(WaterProbeParams.Ca2));
            AddParam("FormatMg2", GetParamFormat(WaterProbeParams.Mg2));
            AddParam("FormatNh4", GetParamFormat(WaterProbeParams.Nh4));
            AddParam("FormatFe", GetParamFormat(WaterProbeParams.Fe));
            AddParam("FormatFe2", GetParamFormat(WaterProbeParams.Fe2));
            AddParam("FormatFe3", GetParamFormat(WaterProbeParams.Fe3));
            AddParam("FormatKatSum", GetParamFormat(WaterProbeParams.KatSum));
            AddParam("FormatCo32", GetParamFormat(WaterProbeParams.Co32));
            AddParam("FormatHco3", GetParamFormat(WaterProbeParams.Hco3));
            AddParam("FormatSo42", GetParamFormat(WaterProbeParams.So42));
            AddParam("FormatCl", GetParamFormat(WaterProbeParams.Cl));
            AddParam("FormatNo2", GetParamFormat(WaterProbeParams.No2));
            AddParam("FormatNo3", GetParamFormat(WaterProbeParams.No3));
            AddParam("FormatF", GetParamFormat(WaterProbeParams.F));
            AddParam("FormatPo43", GetParamFormat(WaterProbeParams.Po43));
            AddParam("FormatAnSum", GetParamFormat(WaterProbeParams.AnSum));
            AddParam("FormatIonSum", GetParamFormat(WaterProbeParams.IonSum));
            AddParam("FormatDsalCalced", GetParamFormat(WaterProbeParams.DsalCalced));
            AddParam("FormatDsal", GetParamFormat(WaterProbeParams.Dsal));
            AddParam("FormatOxid", GetParamFormat(WaterProbeParams.Oxid));
            AddParam("FormatPh", GetParamFormat(WaterProbeParams.Ph));
            AddParam("FormatHumus", GetParamFormat(WaterProbeParams.Humus));
        }
    }
}
