/*
 * Prepares the triaxial compression report, deformation or strength, for one soil probe and one
 * measurement. It builds a file name from the hole, depth and probe name, and registers the
 * probe's physical parameters with their display formats. It also builds two data sets from the
 * measurement's table records. When exactly two records of a kind are flagged manual, InitDataSets
 * fits a tangent line through StraightLineCreator; up to two lines are fitted. The tangent end
 * points are placed ahead of one row per record. The measurement passed to the constructor is the
 * one InitDataSets reads.
 */
using System;
using System.Collections.Generic;

using Sybedor.Experiments.Mechanical.TriaxCompression.LineCreator;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using Sybedor.Models;
using Sybedor.Probes;

namespace Reports.Models.SoilProbeReports.TriaxCompressionReports
{
    public sealed class TriaxCompressionDeformationInfoCollector : BaseProbeCollector
    {
        public TriaxCompressionDeformationInfoCollector(ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription, 
            SoilProbe probe, TriaxCompressionMeasure triaxCompressionMeasure, Func<Common.Data.SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision)
        {
            // Kept for InitDataSets; the probe itself is handed to the base class.
            TriaxCompressionMeasure = triaxCompressionMeasure;
        }

        private TriaxCompressionMeasure TriaxCompressionMeasure { get; set; }

        /// <summary>
        /// Joins the hole, depth, probe name and report title into the fixed format string. The
        /// hole and probe name go through CleanFileName; the depth and the title do not.
        /// </summary>
        public override string GenerateFileName()
        {
            string reportName;
            // Only the deformation template gets the deformation title; every other template gets
            // the strength title.
            if (TemplateReports == TemplatesReports.TriaxCompressionDeformationReport)
            {
                reportName = "Трехосное сжатие (деформация)";
            }
            else
            {
                reportName = "Трехосное сжатие (прочность)";
            }

            var holeName = Probe.Hole != null ? Probe.Hole.Name : string.Empty;
            // Depth text: From 1.5 and To 3 give 1.50-3.00, To alone gives 3.00, and no depth
            // gives an empty string. The decimal separator follows the current culture.
            var depth = Probe.Depth != null
                ? Probe.Depth.From.HasValue
                    ? Probe.Depth.From.Value.ToString("0.00") + "-" + Probe.Depth.To.ToString("0.00")
                    : Probe.Depth.To.ToString("0.00")
                : string.Empty;

            return string.Format("Скв.{0};Глуб.{1};Номер{2}_{3}", CleanFileName(holeName), depth, CleanFileName(Probe.Name), reportName);
        }

        /// <summary>
        /// Both data sets are registered even when the range check below fails; in that case both
        /// are empty.
        /// </summary>
        protected override void InitDataSets()
        {
            var triaxCompressionItems = new List<TriaxCompressionInfo>();
            var triaxCompressionMeasuresItems = new List<TriaxCompressionMeasuresInfo>();
            // Runs only when both range-flag lists exist and each holds exactly two entries.
            // Otherwise no summary row and no measure rows are produced.
            if (TriaxCompressionMeasure.ModuleRangeFlag != null && TriaxCompressionMeasure.ModuleRangeFlag.Count == 2 &&
                TriaxCompressionMeasure.KoefCrossRangeFlag != null && TriaxCompressionMeasure.KoefCrossRangeFlag.Count == 2)
            {
                // Parallel lists: each index pairs a Sigma1 value with the E1Prop value from the
                // same record. The manual list keeps only the Sigma1 values of records that have
                // ManualE set.
                var sigma1List = new List<double>();
                var sigma1Prop = new List<double>();
                var manualSigma1List = new List<double>();

                // Same layout for the cross-deformation line: EvProp is paired with E1Prop, and
                // the manual list keeps the EvProp values of records that have ManualKoefCross
                // set.
                var koefCrossList = new List<double>();
                var koefCrossProp = new List<double>();
                var manualKoevCrossList = new List<double>();

                // A record enters a pair of lists only when both of its values are present, so the
                // two lists of each pair stay the same length.
                foreach (var measure in TriaxCompressionMeasure.MeasureTableDataRecords)
                {
                    // модуль деформации
                    if (measure.Sigma1.HasValue && measure.E1Prop.HasValue)
                    {
                        sigma1List.Add(measure.Sigma1.Value);
                        sigma1Prop.Add(measure.E1Prop.Value);

                        if (measure.ManualE)
                        {
                            manualSigma1List.Add(measure.Sigma1.Value);
                        }
                    }

                    // коэффициент поперечной деформации
                    if (measure.EvProp.HasValue && measure.E1Prop.HasValue)
                    {
                        koefCrossList.Add(measure.EvProp.Value);
                        koefCrossProp.Add(measure.E1Prop.Value);

                        if (measure.ManualKoefCross)
                        {
                            manualKoevCrossList.Add(measure.EvProp.Value);
                        }
                    }
                }

                // A line is fitted only when exactly two records are flagged manual; with one,
                // three or more flagged, no tangent rows are added. The two manual values are
                // passed to CalcStraightLine in table order.
                if (manualSigma1List.Count == 2)
                {
                    var line1 = new StraightLineCreator(sigma1List, sigma1Prop);
                    line1.CalcStraightLine(manualSigma1List[0], manualSigma1List[1]);
                    // Tangent rows are added only when the creator reports IsValid2Tangent. Each
                    // of the two rows carries one end point and no record.
                    if (line1.IsValid2Tangent)
                    {
                        triaxCompressionMeasuresItems.Add(new TriaxCompressionMeasuresInfo(null) { Sigma1TangX = line1.TangStartX, Sigma1TangY = line1.TangStartY });
                        triaxCompressionMeasuresItems.Add(new TriaxCompressionMeasuresInfo(null) { Sigma1TangX = line1.TangEndX, Sigma1TangY = line1.TangEndY });
                    }
                }

                if (manualKoevCrossList.Count == 2)
                {
                    // The second line uses the cross-deformation lists and writes its end points
                    // to the Sigma2Tang fields. Its rows therefore differ from the first line's
                    // rows in which fields are set.
                    var line2 = new StraightLineCreator(koefCrossList, koefCrossProp);
                    line2.CalcStraightLine(manualKoevCrossList[0], manualKoevCrossList[1]);
                    if (line2.IsValid2Tangent)
                    {
                        triaxCompressionMeasuresItems.Add(new TriaxCompressionMeasuresInfo(null) { Sigma2TangX = line2.TangStartX, Sigma2TangY = line2.TangStartY });
                        triaxCompressionMeasuresItems.Add(new TriaxCompressionMeasuresInfo(null) { Sigma2TangX = line2.TangEndX, Sigma2TangY = line2.TangEndY });
                    }
                }

                // Exactly one summary row is added, built from the whole measurement.
                triaxCompressionItems.Add(new TriaxCompressionInfo(TriaxCompressionMeasure, true));

                // Record rows follow the tangent rows, one per table record. This includes records
                // that the lists above skipped for missing values.
                foreach (var measure in TriaxCompressionMeasure.MeasureTableDataRecords)
                {
                    triaxCompressionMeasuresItems.Add(new TriaxCompressionMeasuresInfo(measure));
                }
            }

            AddDataSet("TriaxCompressionDataSet", triaxCompressionItems);
            AddDataSet("TriaxCompressionMeasuresDataSet", triaxCompressionMeasuresItems);
        }

        /// <summary>
        /// Registers the project, probe and hole texts, the depth, the classification and the
        /// probe's soil parameters, each paired with a Format entry from GetParamFormat.
        /// </summary>
        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("ProbeName", Probe.Name);
            AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "");
            AddParam("IgeName", Probe.Ige != null ? Probe.Ige.Name : "");
            // With a From value, HoleDepth is text such as 1.50 - 3.00 and CanConvertDepth is
            // false. With only To, HoleDepth is the raw number and CanConvertDepth is true. With
            // no depth, neither param is added.
            if (Probe.Depth != null && Probe.Depth.From != null)
            {
                AddParam("HoleDepth", Probe.Depth.From.Value.ToString("F2") + " - " + Probe.Depth.To.ToString("F2"));
                AddParam("CanConvertDepth", false);
            }
            else
            {
                if (Probe.Depth != null)
                {
                    AddParam("HoleDepth", Probe.Depth.To);
                    AddParam("CanConvertDepth", true);
                }
            }
            // A null classification string becomes an empty string.
            AddParam("Classification", Probe.ClassificationHolder.ClassificationString ?? "");

            AddParam("W", Probe.W);
            // Wl and Wp pass their Result value, or null when the test object itself is absent.
            AddParam("Wl", Probe.Wl == null ? (double?)null : Probe.Wl.Result.Value);
            AddParam("Wp", Probe.Wp == null ? (double?)null : Probe.Wp.Result.Value);
            AddParam("Ip", Probe.Ip);
            AddParam("Il", Probe.Il);
            AddParam("IlLess2", Probe.IlLess2);
            AddParam("Sr", Probe.Sr);
            AddParam("Ps", Probe.Ps);
            AddParam("P", Probe.P);
            AddParam("Pd", Probe.Pd);
            AddParam("E", Probe.E);

            // Each Format param comes from GetParamFormat for the matching SoilProbeParams member,
            // so each value param, such as W, has a matching format param, such as FormatW.
            AddParam("FormatW", GetParamFormat(Common.Data.SoilProbeParams.W));
            AddParam("FormatWl", GetParamFormat(Common.Data.SoilProbeParams.Wl));
            AddParam("FormatWp", GetParamFormat(Common.Data.SoilProbeParams.Wp));
            AddParam("FormatIp", GetParamFormat(Common.Data.SoilProbeParams.IP));
            AddParam("FormatIl", GetParamFormat(Common.Data.SoilProbeParams.IL));
            AddParam("FormatIlLess2", GetParamFormat(Common.Data.SoilProbeParams.IlLess2));
            AddParam("FormatSr", GetParamFormat(Common.Data.SoilProbeParams.Sr));
            AddParam("FormatPs", GetParamFormat(Common.Data.SoilProbeParams.Ps));
            AddParam("FormatP", GetParamFormat(Common.Data.SoilProbeParams.P));
            AddParam("FormatPd", GetParamFormat(Common.Data.SoilProbeParams.Pd));
            AddParam("FormatE", GetParamFormat(Common.Data.SoilProbeParams.E));
        }
    }
}
