/*
 * Builds the data sets and parameters for a ball-stamp test report on one soil probe. InitDataSets
 * copies the readings from the probe's BallStamp experiment into row objects. Long-series readings
 * go to one table, short-series readings are split between the long and short tables by a running
 * row count, and each series also adds one summary row. InitParams adds project, hole, depth and
 * soil values, the test settings and the number formats. When the experiment is missing or entered
 * by hand, the lists stay empty but every data set is still registered, so the report gets empty
 * tables rather than missing ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Sybedor.Experiments.Mechanical.BallStamps;
using Sybedor.Experiments.Mechanical.BallStamps.SeriesData;
using Sybedor.Experiments.PhysicalFrozen.Wtot;
using Sybedor.Models;
using Sybedor.Probes;
using JetBrains.Annotations;
using Microsoft.Reporting.WinForms;

namespace Reports.Models.FrozenSoilReports
{
    /// <summary>
    /// One reading of a ball-stamp series; SerialNumber and SerialType link the row to its series
    /// and to the test-kind label.
    /// </summary>
    [UsedByReports]
    internal sealed class BallStampInfo
    {
        public string Time { get; set; }

        public double? Indicator { get; set; }

        public double? Depth { get; set; }

        public double? Ceq { get; set; }

        public int SerialNumber { get; set; }

        public string SerialType { get; set; }
    }

    /// <summary>
    /// One summary row per series: for short series K, ShortTimeResult and the scaled Result are
    /// filled, for long series only Result is.
    /// </summary>
    [UsedByReports]
    internal sealed class BallStampCollInfo
    {
        public int SeriesNumber { get; set; }

        public double? K { get; set; }

        public double? ShortTimeResult { get; set; }

        public double? Result { get; set; }
    }

    public sealed class BallStampInfoCollector : BaseProbeCollector
    {
        public BallStampInfoCollector(ProjectData projectData, TemplatesReports templateReports, string projectName,
            string projectDescription, SoilProbe probe, Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision)
        {
        }

        protected override void InitDataSets()
        {
            var longBallStampInfo = new List<BallStampInfo>();
            var shortBallStampInfo = new List<BallStampInfo>();
            var ballStampsInfo = new List<BallStampCollInfo>();

            // Running sizes of the long and short tables: each series counts as 3 and each reading
            // adds 1, and these sizes decide where short series are placed.
            int longSeriesCount = 0;
            int shortSeriesCount = 0;

            var experiment = Probe.BallStamp;
            if (experiment != null && !experiment.ManualInput)
            {
                if (experiment.LongSeries.Count != 0)
                {
                    foreach (var seriesGroup in experiment.LongSeries)
                    {
                        longSeriesCount += 3;
                        if (seriesGroup.CollectionData != null && seriesGroup.CollectionData.Count != 0)
                        {
                            foreach (var seriesData in seriesGroup.CollectionData)
                            {
                                longBallStampInfo.Add(new BallStampInfo
                                {
                                    Time = seriesData.Time,
                                    Indicator = seriesData.Indicator,
                                    Depth = seriesData.Depth,
                                    Ceq = seriesData.Ceq,
                                    SerialNumber = seriesGroup.SeriesNumber,
                                    SerialType = $"Длительное испытание. Серия"
                                });
                                longSeriesCount++;
                            }
                        }
                    }
                }

                // Each short series goes to whichever table is smaller so far, and a tie goes to
                // the long table. Example: one long series with 4 readings gives a long size of 7.
                // A first short series with 5 readings sees 7 <= 0 as false, so it goes to the
                // short table, which reaches 8. A second short series sees 7 <= 8 and lands in the
                // long table.
                foreach (var seriesGroup in experiment.ShortSeries)
                {
                    // isLong picks only the target table; the rows keep the eight-hour label
                    // wherever they land.
                    bool isLong = longSeriesCount <= shortSeriesCount;
                    if (isLong)
                    {
                        longSeriesCount += 3;
                    }
                    else
                    {
                        shortSeriesCount += 3;
                    }

                    if (seriesGroup.CollectionData != null && seriesGroup.CollectionData.Count != 0)
                    {
                        foreach (var info in seriesGroup.CollectionData.Select(item => new BallStampInfo
                                 {
                                     Time = item.Time,
                                     Indicator = item.Indicator,
                                     Depth = item.Depth,
                                     Ceq = item.Ceq,
                                     SerialNumber = seriesGroup.SeriesNumber,
                                     SerialType = $"Восьмичасовое испытание. Серия"
                                 }))
                        {
                            if (isLong)
                            {
                                longBallStampInfo.Add(info);
                                longSeriesCount++;
                            }
                            else
                            {
                                shortBallStampInfo.Add(info);
                                shortSeriesCount++;
                            }
                        }
                    }
                }

                // Long-series summaries are added before the short ones, so the summary table
                // lists every long series first.
                foreach (var series in experiment.LongSeries)
                {
                    var info = new BallStampCollInfo {SeriesNumber = series.SeriesNumber, Result = series.Result};
                    ballStampsInfo.Add(info);
                }

                foreach (var series in experiment.ShortSeries)
                {
                    // Short results are scaled by the fixed factor 0.8, e.g. 2.5 gives 2.0; a null
                    // result stays null because multiplying a null double? yields null.
                    var info = new BallStampCollInfo
                    {
                        SeriesNumber = series.SeriesNumber,
                        K = 0.8,
                        ShortTimeResult = series.Result,
                        Result = series.Result * 0.8
                    };

                    ballStampsInfo.Add(info);
                }
            }

            // The data sets are registered even when empty, so each name is present for the
            // report.
            AddDataSet("LongSeriesDataSet", longBallStampInfo);
            AddDataSet("ShortSeriesDataSet", shortBallStampInfo);
            AddDataSet("BallStampsDataSet", ballStampsInfo);
        }

        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);

            AddParam("ProbeName", Probe.Name);
            AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "");

            // With a From value, HoleDepth is "From - To" text with two decimals, e.g. 1.5 and 2
            // give "1.50 - 2.00", and CanConvertDepth is false. With only To, the raw number is
            // passed and CanConvertDepth is true. With no Depth, neither parameter is added.
            if (Probe.Depth != null && Probe.Depth.From.HasValue)
            {
                AddParam("HoleDepth", Probe.Depth.From.Value.ToString("F2") + " - " + Probe.Depth.To.ToString("F2"));
                AddParam("CanConvertDepth", false);
            }
            else if (Probe.Depth != null)
            {
                AddParam("HoleDepth", Probe.Depth.To);
                AddParam("CanConvertDepth", true);
            }

            AddParam("Classification", Probe.ClassificationHolder.ClassificationString ?? "");
            AddParam("Density", Probe.PFrozen);
            // Null when the probe has no WtotFrozen object.
            AddParam("Wet", Probe.WtotFrozen?.Result.Value);

            var exp = Probe.BallStamp;
            if (exp != null)
            {
                // The device settings are reported only for measured tests, but Ceq is added for
                // hand-entered tests as well.
                if (!exp.ManualInput)
                {
                    AddParam("Temperature", exp.Temperature);
                    AddParam("Load", exp.Load);
                    AddParam("Diameter", exp.Diameter);
                }

                AddParam("Ceq", exp.Ceq.Value);
            }

            AddParam("FormatW", GetParamFormat(SoilProbeParams.Wtot));
            AddParam("FormatP", GetParamFormat(SoilProbeParams.P));
            AddParam("FormatCeq", GetParamFormat(SoilProbeParams.Ceq));
        }
    }
}
