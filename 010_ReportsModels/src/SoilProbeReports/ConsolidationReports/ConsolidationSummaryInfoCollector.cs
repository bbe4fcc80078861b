/*
 * Builds the data for a consolidation test report on one soil probe: a file name, two data sets
 * and a set of scalar parameters, all handed to the base collector through AddDataSet and
 * AddParam. InitDataSets turns each row of the probe's consolidation experiment table into a time
 * row, then appends pairs of rows that each carry the two end points of one line to draw:
 * tangents, intersection markers and the D0 level. Each pair is added only when its values are
 * present. A second data set holds one row of computed consolidation results. InitParams adds
 * project, hole, depth and classification text, the largest experiment time in whole minutes, and
 * display formats for three results.
 */
using Common.Data;
using Sybedor.Probes;
using System;
using System.Collections.Generic;

namespace Reports.Models.SoilProbeReports.ConsolidationReports {
    public sealed class ConsolidationSummaryInfoCollector : BaseProbeCollector {

        /// <summary>
        /// Forwards every argument unchanged to the base collector and adds no state of its own.
        /// </summary>
        public ConsolidationSummaryInfoCollector(Sybedor.Models.ProjectData projectData, TemplatesReports templateReports, string projectName, string projectDescription, Sybedor.Probes.SoilProbe probe, Func<SoilProbeParams,int> getSoilProbeParamPrecision) :
            base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision) { }

        /// <summary>
        /// The name has the shape "Скв.{hole};Глуб.{depth};Номер{probe}_{report}". The report title
        /// is the root variant only for ConsolidationSqrtReport; any other template gets the
        /// logarithm title.
        /// </summary>
        public override string GenerateFileName() {
            var reportName = TemplateReports == TemplatesReports.ConsolidationSqrtReport
                    ? "Консолидация (корень)" : "Консолидация (логарифм)";
            var holeName = Probe.Hole != null ? Probe.Hole.Name : string.Empty;            
            // A depth of From 1.5 and To 2.0 gives "1.50-2.00", a depth with no From gives "2.00",
            // and a missing Depth gives an empty string. Unlike the hole and probe names, the
            // depth text is not passed through CleanFileName.
            var probeDepth = Probe.Depth != null ? Probe.Depth.From.HasValue ? Probe.Depth.From.Value.ToString("0.00") + "-"
                + Probe.Depth.To.ToString("0.00") : Probe.Depth.To.ToString("0.00") : string.Empty;

            return string.Format("Скв.{0};Глуб.{1};Номер{2}_{3}",
                CleanFileName(holeName), probeDepth, CleanFileName(Probe.Name), reportName);
        }
        
        protected override void InitDataSets() {
            var consolidationTableList = new List<ConsolidationTableInfo>();
            // The cast to object makes this a plain reference null check, so any == operator
            // overloaded on the consolidation type is not used.
            if ((object)Probe.Consolidation != null) {
                foreach (var item in Probe.Consolidation.ConsolidationExperimentTable.ConsolidationExperimentTableItems) {
                    // Time is stored in ticks. For example, 90 seconds is 900,000,000 ticks, which
                    // gives "00:01:30" and TimeM 1.5. The text keeps only the hours, minutes and
                    // seconds parts, while TimeM holds the whole duration in minutes.
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        NAverage = item.NAverageProp,
                        Shrinkage = item.ShrinkageProp,
                        Time = TimeSpan.FromTicks(item.Time).ToString("hh\\:mm\\:ss"),
                        TimeM = TimeSpan.FromTicks(item.Time).TotalMinutes
                    });
                }
                // Each line is stored as two extra rows in the same data set, after all the time
                // rows. Only that line's own X and Y properties are set on these rows, so a chart
                // series bound to those properties gets exactly a start point and an end point,
                // and every other row leaves them null.
                if (Probe.Consolidation.SqrtTangentStartX.HasValue && Probe.Consolidation.SqrtTangentEndX.HasValue && Probe.Consolidation.SqrtTangentStartY.HasValue
                    && Probe.Consolidation.SqrtTangentEndY.HasValue) {
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        SqrtTangentX = Probe.Consolidation.SqrtTangentStartX,
                        SqrtTangentY = Probe.Consolidation.SqrtTangentStartY
                    });
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        SqrtTangentX = Probe.Consolidation.SqrtTangentEndX,
                        SqrtTangentY = Probe.Consolidation.SqrtTangentEndY
                    });
                }
                if (Probe.Consolidation.SqrtTangent015StartX.HasValue && Probe.Consolidation.SqrtTangent015EndX.HasValue &&
                    Probe.Consolidation.SqrtTangent015StartY.HasValue && Probe.Consolidation.SqrtTangent015EndY.HasValue) {
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        SqrtTangent015X = Probe.Consolidation.SqrtTangent015StartX,
                        SqrtTangent015Y = Probe.Consolidation.SqrtTangent015StartY
                    });
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        SqrtTangent015X = Probe.Consolidation.SqrtTangent015EndX,
                        SqrtTangent015Y = Probe.Consolidation.SqrtTangent015EndY
                    });
                }
                // X is the square root of t90, which places the point on a root-of-time axis. Both
                // rows hold the same point.
                if (Probe.Consolidation.ConsolSqrtTimet90.HasValue && Probe.Consolidation.ConsolSqrtTimeEpsilon90.HasValue) {
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        SqrtIntersectX = Math.Sqrt(Probe.Consolidation.ConsolSqrtTimet90.Value),
                        SqrtIntersectY = Probe.Consolidation.ConsolSqrtTimeEpsilon90
                    });
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        SqrtIntersectX = Math.Sqrt(Probe.Consolidation.ConsolSqrtTimet90.Value),
                        SqrtIntersectY = Probe.Consolidation.ConsolSqrtTimeEpsilon90
                    });
                }
                // Draws a horizontal segment at height ConsolLgD0 from x = 1 to x = 1.5.
                if (Probe.Consolidation.ConsolLgD0.HasValue) {
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        D0X = 1,
                        D0Y = Probe.Consolidation.ConsolLgD0
                    });
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        D0X = 1.5,
                        D0Y = Probe.Consolidation.ConsolLgD0
                    });
                }
                // Only the X ends are checked here, so the Y values are copied as they are and may
                // be null.
                if (Probe.Consolidation.LogTangentStartX.HasValue && Probe.Consolidation.LogTangentEndX.HasValue) {
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        LogTangentX = Probe.Consolidation.LogTangentStartX,
                        LogTangentY = Probe.Consolidation.LogTangentStartY
                    });
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        LogTangentX = Probe.Consolidation.LogTangentEndX,
                        LogTangentY = Probe.Consolidation.LogTangentEndY
                    });
                }
                if (Probe.Consolidation.LogTangent2StartX.HasValue && Probe.Consolidation.LogTangent2EndX.HasValue) {
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        LogTangent2X = Probe.Consolidation.LogTangent2StartX,
                        LogTangent2Y = Probe.Consolidation.LogTangent2StartY
                    });
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        LogTangent2X = Probe.Consolidation.LogTangent2EndX,
                        LogTangent2Y = Probe.Consolidation.LogTangent2EndY
                    });
                }
                // Both rows hold the same t100 intersection point.
                if (Probe.Consolidation.ConsolLgt100.HasValue && Probe.Consolidation.ConsolLgEpsilon100.HasValue) {
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        LogIntersectX = Probe.Consolidation.ConsolLgt100,
                        LogIntersectY = Probe.Consolidation.ConsolLgEpsilon100
                    });
                    consolidationTableList.Add(new ConsolidationTableInfo() {
                        LogIntersectX = Probe.Consolidation.ConsolLgt100,
                        LogIntersectY = Probe.Consolidation.ConsolLgEpsilon100
                    });
                }
            }
            // The data set is added even when there is no consolidation, and it is then an empty
            // list.
            AddDataSet("ConsolidationTableDataSet", consolidationTableList);

            var compressionInfoList = new List<ConsolidationInfo>();
            if ((object)Probe.Consolidation != null) {
                // ConsolSqrtTimeCnu, ConsolSqrtTimeKf, ConsolLgCalpha and ConsolLgCnu are read
                // with .Value, so each of them must have a value, or this row throws
                // InvalidOperationException. The other results are copied as nullable values.
                compressionInfoList.Add(new ConsolidationInfo() {
                    ConsolSqrtTimeEpsilon100 = Probe.Consolidation.ConsolSqrtTimeEpsilon100,
                    ConsolSqrtTimeEpsilon90 = Probe.Consolidation.ConsolSqrtTimeEpsilon90,
                    ConsolSqrtTimeft = Probe.Consolidation.ConsolSqrtTimeft,
                    ConsolSqrtTimeh = Probe.Consolidation.ConsolSqrtTimeh,
                    ConsolSqrtTimetime90 = Probe.Consolidation.ConsolSqrtTimet90,
                    ConsolSqrtTimet100 = Probe.Consolidation.ConsolSqrtTimet100,
                    ConsolSqrtTimeT90 = Probe.Consolidation.ConsolSqrtTimeT90,
                    ConsolSqrtTimeCnu = Probe.Consolidation.ConsolSqrtTimeCnu.Value,
                    ConsolSqrtTimeKf = Probe.Consolidation.ConsolSqrtTimeKf.Value,
                    ConsolLgAlpha = Probe.Consolidation.ConsolLgAlpha,
                    ConsolLgtime50 = Probe.Consolidation.ConsolLgt50,
                    ConsolLgt100 = Probe.Consolidation.ConsolLgt100,
                    ConsolLgT50 = Probe.Consolidation.ConsolLgT50,
                    ConsolLgt1 = Probe.Consolidation.ConsolLgt1,
                    ConsolLgt2 = Probe.Consolidation.ConsolLgt2,
                    ConsolLgEpsilon50 = Probe.Consolidation.ConsolLgEpsilon50,
                    ConsolLgEpsilon100 = Probe.Consolidation.ConsolLgEpsilon100,
                    ConsolLgD0 = Probe.Consolidation.ConsolLgD0,
                    ConsolLgEpsilont1 = Probe.Consolidation.ConsolLgEpsilont1,
                    ConsolLgEpsilont2 = Probe.Consolidation.ConsolLgEpsilont2,
                    ConsolLgh = Probe.Consolidation.ConsolLgh,
                    ConsolLgCalpha = Probe.Consolidation.ConsolLgCalpha.Value,
                    ConsolLgCnu = Probe.Consolidation.ConsolLgCnu.Value
                });
            }
            // The data set holds one row, or none when there is no consolidation.
            AddDataSet("ConsolidationDataSet", compressionInfoList);
        }

        protected override void InitParams() {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);
            AddParam("ProbeName", Probe.Name);
            AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "");
            AddParam("IgeName", Probe.Ige != null ? Probe.Ige.Name : "");

            // maxTime starts at zero, so when there is no consolidation or the table has no rows,
            // TimeMMax is 0.
            var maxTime = 0d;
            if ((object)Probe.Consolidation != null) {
                foreach (var item in Probe.Consolidation.ConsolidationExperimentTable.ConsolidationExperimentTableItems) {
                    var tim = TimeSpan.FromTicks(item.Time).TotalMinutes;
                    if (tim > maxTime) {
                        maxTime = tim;
                    }
                }
            }
            // The maximum is cut down to whole minutes but still passed as a double; for example,
            // 12.75 minutes becomes 12.0.
            AddParam("TimeMMax", (double)(int)maxTime);

            // With both ends set, HoleDepth is text such as "1.50 - 2.00" and CanConvertDepth is
            // false. With only To set, the raw number is passed and CanConvertDepth is true. When
            // Depth is null, neither parameter is added.
            if (Probe.Depth != null && Probe.Depth.From.HasValue) {
                AddParam("HoleDepth", Probe.Depth.From.Value.ToString("F2") + " - " + Probe.Depth.To.ToString("F2"));
                AddParam("CanConvertDepth", false);
            } else if (Probe.Depth != null) {
                AddParam("HoleDepth", Probe.Depth.To);
                AddParam("CanConvertDepth", true);
            }

            // ClassificationHolder is used without a null check; only a null classification string
            // is replaced with an empty one.
            AddParam("Classification", Probe.ClassificationHolder.ClassificationString != null ?
                Probe.ClassificationHolder.ClassificationString : "");

            var experimentData = Probe.Consolidation;
            if (experimentData != null) {
                // Temperature, load and ring height are added only for measured data and are left
                // out for manual input. The three format parameters are added whenever
                // consolidation data exists.
                if (!experimentData.ManualInput) {
                    AddParam("Temperature", experimentData.T);
                    AddParam("Load", experimentData.Load);
                    AddParam("RingHeight", experimentData.RingTare.Height);
                }
                AddParam("FormatConsolSqrtTimeCnu", GetParamFormat(SoilProbeParams.ConsolSqrtTimeCnu));
                AddParam("FormatConsolLgCalpha", GetParamFormat(SoilProbeParams.ConsolLgCalpha));
                AddParam("FormatConsolLgCnu", GetParamFormat(SoilProbeParams.ConsolLgCnu));
            }
        }
    }

}
