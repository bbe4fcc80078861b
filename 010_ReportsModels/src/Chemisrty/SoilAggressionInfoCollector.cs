/*
 * Builds the soil aggressiveness report data. Each Ige in the project contributes one row per
 * matching soil probe with chemistry, followed by a normative row for the Ige itself when it has
 * at least one such probe. Ige groups are visited in LegendId order; their probes are matched by
 * Ige Guid and sorted with SoilProbeHoleDepthComparer. Each row copies So42, Cl and pH values and
 * the grade texts that the probe's or the Ige's AggrBySp calculators return for each cement type
 * and concrete grade, with the undefined text blanked by IsNotUndefined. All rows go into one data
 * set, and InitParams adds the project fields, the area humidity and three format strings.
 */
using System;
using System.Linq;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using System.Collections.Generic;
using Sybedor.Iges;
using Sybedor.Models;
using Sybedor.Probes;
using JetBrains.Annotations;
using CommonModel;
using Common.Data;

namespace Reports.Models.Chemisrty
{
    /// <summary>
    /// One row of the soil aggressiveness data set, either a probe row or an Ige's normative row.
    /// The normative row sets HoleNum to a fixed label and leaves every depth property at its
    /// default.
    /// </summary>
    [UsedByReports]
    public class SoilAggressionInfo
    {
        /// <summary>
        /// Constant 1 on every row, whether the row comes from a probe or an Ige.
        /// </summary>
        public int MatrixId { get { return 1; } }
        public string IgeNum { get; set; }
        public string HoleNum { get; set; }
        public string InterfaceDepth { get; set; }
        /// <summary>
        /// True only when the probe has a Depth whose From has a value. On normative rows it stays
        /// false and InterfaceDepth stays null.
        /// </summary>
        public bool DepthFromExist { get; set; }
        public double? DepthTo { get; set; }
        public double? So42 { get; set; }
        public double? Cl { get; set; }
        public double? Ph { get; set; }

        /// <summary>
        /// Each grade-suffixed string holds the text returned by CalcByConcreteGrade for that
        /// cement type, or an empty string when the calculator reports the undefined result. The
        /// W10 properties are filled from ConcreteGrade.W10_14.
        /// </summary>
        public string W4PortlandCement { get; set; }
        public string W6PortlandCement { get; set; }
        public string W8PortlandCement { get; set; }
        public string W10PortlandCement { get; set; }
        public string W16PortlandCement { get; set; }

        public string W4SlagPortlandCement { get; set; }
        public string W6SlagPortlandCement { get; set; }
        public string W8SlagPortlandCement { get; set; }
        public string W10SlagPortlandCement { get; set; }
        public string W16SlagPortlandCement { get; set; }

        public string W4SulfateCement { get; set; }
        public string W6SulfateCement { get; set; }
        public string W8SulfateCement { get; set; }
        public string W10SulfateCement { get; set; }
        public string W16SulfateCement { get; set; }

        /// <summary>
        /// The chloride columns stop at W10 and then jump to W14MoreFerroConcreteCl, which is
        /// filled from ConcreteGrade.W14_More, so this group has no W16 entry.
        /// </summary>
        public string W4FerroConcreteCl { get; set; }
        public string W6FerroConcreteCl { get; set; }
        public string W8FerroConcreteCl { get; set; }
        public string W10FerroConcreteCl { get; set; }
        public string W14MoreFerroConcreteCl { get; set; }
    }

    public sealed class SoilAggressionInfoCollector : BaseSoilProbeParamsCollector
    {
        /// <summary>
        /// Area humidity text, kept only so it can be passed through as the AreaHumidity report
        /// parameter.
        /// </summary>
        private readonly string _areaHumidity;

        public SoilAggressionInfoCollector(
            ProjectData projectData,
            TemplatesReports templateReports,
            string projectName,
            string projectDescription,
            string areaHumidity,
            Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, getSoilProbeParamPrecision)
        {
            _areaHumidity = areaHumidity;
        }

        protected override void InitDataSets()
        {
            IgeCollection igeCollection = ProjectData.IgeCol;
            var soilAggrData = new List<SoilAggressionInfo>();
            Sybedor.Probes.SoilProbeCollection soilProbes = ProjectData.SoilProbeCol;

            // Ordering by LegendId fixes the order of the Ige groups in the output. The rows of
            // one Ige stay together because each pass appends only that Ige's rows.
            foreach (var ige in igeCollection.OrderBy(ige => ige.LegendId))
            {
                // Probes with no Ige, or with an Ige whose Guid is Guid.Empty, are excluded
                // explicitly. As a result, an Ige whose own Guid is empty collects no probes.
                List<SoilProbe> chemistrySoilProbes = (from probe in soilProbes
                                                       where probe.Ige != null 
                                                       && probe.Ige.Guid != Guid.Empty 
                                                       && probe.Ige.Guid == ige.Guid
                                                       select probe).ToList();
                // Counts the probe rows added for this Ige, so the normative row is skipped when
                // none of its probes has chemistry.
                int probeCount = 0;
                foreach (var soilProbe in chemistrySoilProbes
                                              .Where(item => item.Chemistry != null)
                                              .OrderBy(item => item, new SoilProbeHoleDepthComparer()))
                {
                    probeCount++;
                    // In a probe row, HoleNum falls back to an empty string when there is no hole.
                    // InterfaceDepth is "From - To" in two-decimal format using the current
                    // culture: From 1.5 and To 3 give "1.50 - 3.00", and it is empty when From is
                    // missing. So42 is null when the probe has no So42 experiment. Cl is converted
                    // to the same percent units, while Ph is copied as stored.
                    var soilAggrInfo = new SoilAggressionInfo
                    {
                        IgeNum = ige.Name,
                        HoleNum = soilProbe.Hole != null ? soilProbe.Hole.Name : "",
                        DepthFromExist = soilProbe.Depth != null && soilProbe.Depth.From.HasValue,
                        DepthTo = soilProbe.Depth == null ? (double?)null : soilProbe.Depth.To,
                        InterfaceDepth = soilProbe.Depth == null || soilProbe.Depth.From.HasValue == false
                            ? ""
                            : soilProbe.Depth.From.Value.ToString("F2") + " - " + soilProbe.Depth.To.ToString("F2"),
                        So42 = soilProbe.Chemistry.So42?.Result.Value.GetResultInUnit(ChemistrySoilExperiment.PercUnits),
                        Cl = soilProbe.Chemistry.Cl.Result.Value.GetResultInUnit(ChemistrySoilExperiment.PercUnits),
                        Ph = soilProbe.Chemistry.Ph.Value,
                        W4PortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W4)),
                        W6PortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W6)),
                        W8PortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W8)),
                        W10PortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W10_14)),
                        W16PortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W16)),
                        W4SlagPortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W4)),
                        W6SlagPortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W6)),
                        W8SlagPortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W8)),
                        W10SlagPortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W10_14)),
                        W16SlagPortlandCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W16)),
                        W4SulfateCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W4)),
                        W6SulfateCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W6)),
                        W8SulfateCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W8)),
                        W10SulfateCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W10_14)),
                        W16SulfateCement = IsNotUndefined(soilProbe.Chemistry.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W16)),
                        W4FerroConcreteCl = IsNotUndefined(soilProbe.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W4)),
                        W6FerroConcreteCl = IsNotUndefined(soilProbe.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W6)),
                        W8FerroConcreteCl = IsNotUndefined(soilProbe.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W8)),
                        W10FerroConcreteCl = IsNotUndefined(soilProbe.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W10_14)),
                        W14MoreFerroConcreteCl = IsNotUndefined(soilProbe.Chemistry.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W14_More))
                    };
                    // Probe rows are appended in sorted probe order, ahead of the normative row
                    // for the same Ige.
                    soilAggrData.Add(soilAggrInfo);
                }
                // In the normative row, values come from the Ige's Normatives at
                // NormParam.DzmInUgTo. So42 and Cl are converted from
                // ChemistrySoilExperiment.CurrentUnits to PercUnits through
                // ConvertNonEqvPercValue, each with its own constant, while pH is taken
                // unconverted. The grade columns come from the Ige's own AggrBySp calculators
                // rather than from any probe.
                if (probeCount > 0)
                {
                    // Добавление нормативных данных
                    var calculatedIge = new SoilAggressionInfo
                    {
                        IgeNum = ige.Name,
                        HoleNum = "Нормативное значение",
                        So42 = ChemistryResult.ConvertNonEqvPercValue(ige.Normatives[SoilProbeParams.So42][NormParam.DzmInUgTo], 48.0318, ChemistrySoilExperiment.CurrentUnits, ChemistrySoilExperiment.PercUnits, false),
                        Cl = ChemistryResult.ConvertNonEqvPercValue(ige.Normatives[SoilProbeParams.Cl][NormParam.DzmInUgTo], 35.4527, ChemistrySoilExperiment.CurrentUnits, ChemistrySoilExperiment.PercUnits, false),
                        Ph = ige.Normatives[SoilProbeParams.Ph][NormParam.DzmInUgTo],
                        W4PortlandCement = (IsNotUndefined(ige.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W4))),
                        W6PortlandCement = (IsNotUndefined(ige.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W6))),
                        W8PortlandCement = (IsNotUndefined(ige.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W8))),
                        W10PortlandCement = (IsNotUndefined(ige.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W10_14))),
                        W16PortlandCement = (IsNotUndefined(ige.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W16))),
                        W4SlagPortlandCement = (IsNotUndefined(ige.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W4))),
                        W6SlagPortlandCement = (IsNotUndefined(ige.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W6))),
                        W8SlagPortlandCement = (IsNotUndefined(ige.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W8))),
                        W10SlagPortlandCement = (IsNotUndefined(ige.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W10_14))),
                        W16SlagPortlandCement = (IsNotUndefined(ige.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W16))),
                        W4SulfateCement = (IsNotUndefined(ige.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W4))),
                        W6SulfateCement = (IsNotUndefined(ige.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W6))),
                        W8SulfateCement = (IsNotUndefined(ige.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W8))),
                        W10SulfateCement = (IsNotUndefined(ige.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W10_14))),
                        W16SulfateCement = (IsNotUndefined(ige.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W16))),
                        W4FerroConcreteCl = (IsNotUndefined(ige.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W4))),
                        W6FerroConcreteCl = (IsNotUndefined(ige.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W6))),
                        W8FerroConcreteCl = (IsNotUndefined(ige.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W8))),
                        W10FerroConcreteCl = (IsNotUndefined(ige.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W10_14))),
                        W14MoreFerroConcreteCl = (IsNotUndefined(ige.AggrBySp.FerroConcreteCl.CalcByConcreteGrade(ConcreteGrade.W14_More)))
                    };
                    soilAggrData.Add(calculatedIge);
                }
            }
            // One data set holds the probe rows and normative rows grouped by Ige. When no probe
            // matches, the data set is registered empty.
            AddDataSet("SoilAggrDataSet", soilAggrData);
        }

        /// <summary>
        /// Turns the exact text "Не определено" into an empty string and returns any other value
        /// unchanged, including null. The comparison is ordinal, so text that differs in case or
        /// spacing is passed through as it stands.
        /// </summary>
        private static string IsNotUndefined(string result)
        {
            if (result != "Не определено")
            {
                return result;
            }
            return string.Empty;
        }

        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            // Passed on exactly as the constructor received it, including null.
            AddParam("AreaHumidity", _areaHumidity);
            // Only the three measured values that appear on each row get format strings.
            AddParam("FormatSo42", GetParamFormat(SoilProbeParams.So42));
            AddParam("FormatCl", GetParamFormat(SoilProbeParams.Cl));
            AddParam("FormatPh", GetParamFormat(SoilProbeParams.Ph));
        }
    }
}
