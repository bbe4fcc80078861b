/*
 * Builds the data sets and parameters for a frozen-soil compression report on one probe.
 * InitDataSets turns each row of the probe's CompressionFrozen table into a report row. It
 * collects the copied rows that have both P and ShrinkageProp as points, fits them with
 * LinearRegression.SquareRegression and appends one trend row per point to the same data set. A
 * second data set carries the single Ef value. InitParams adds the probe and hole details, the
 * device and ring setup for measured tests, and the number formats.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Common.Utils;
using Sybedor.Experiments.Mechanical.CompressionFrozen;
using Sybedor.Models;
using Sybedor.Probes;
using JetBrains.Annotations;
using Microsoft.Reporting.WinForms;

namespace Reports.Models.FrozenSoilReports
{
    [UsedByReports]
    internal sealed class CompressionFrozenInfo
    {
        public double? CompressFrozenEf { get; set; }
    }

    /// <summary>
    /// Serves as both a table row and a trend row. Table rows fill IsCopied, P, Time, Shrinkage, Mf
    /// and Ef. Trend rows fill only TrendP and TrendShrinkage and leave the rest null or false.
    /// </summary>
    [UsedByReports]
    internal sealed class CompressionFrozenTableInfo
    {
        public bool IsCopied { get; set; }

        public double? P { get; set; }

        public double? TrendP { get; set; }

        public double? Time { get; set; }

        public double? Shrinkage { get; set; }

        public double? TrendShrinkage { get; set; }

        public double? Mf { get; set; }

        public double? Ef { get; set; }
    }

    public sealed class CompressionFrozenInfoCollector : BaseProbeCollector
    {
        public CompressionFrozenInfoCollector(ProjectData projectData, TemplatesReports templateReports,
            string projectName, string projectDescription, SoilProbe probe,
            Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision)
        {
        }

        protected override void InitDataSets()
        {
            var compressionFrozenTableInfo = new List<CompressionFrozenTableInfo>();
            var points = new List<Point2D>();
            if (Probe.CompressionFrozen != null)
            {
                foreach (var item in Probe.CompressionFrozen.CompressionFrozenExperimentTable.CompressionFrozenExperimentTableItems)
                {
                    // Only copied rows with both P and ShrinkageProp feed the fit, but every row,
                    // including rows without P, is still shown in the table.
                    if (item.P.HasValue)
                    {
                        if (item.ShrinkageProp.HasValue && item.IsCopied)
                        {
                            points.Add(new Point2D {X = item.P.Value, Y = item.ShrinkageProp.Value});
                        }
                    }

                    compressionFrozenTableInfo.Add(new CompressionFrozenTableInfo
                    {
                        IsCopied = item.IsCopied,
                        P = item.P,
                        Time = item.T,
                        Shrinkage = item.ShrinkageProp,
                        Mf = item.MfProp,
                        Ef = item.EfProp,
                    });
                }

                // Trend rows follow the measured rows in the same list, in the order the points
                // were collected. Their Y comes from the fitted curve at each point's X, not from
                // the measured shrinkage. When SquareRegression returns null, no trend rows are
                // added.
                var trend = LinearRegression.SquareRegression(points);
                if (trend != null)
                {
                    foreach (var point in points)
                    {
                        compressionFrozenTableInfo.Add(new CompressionFrozenTableInfo
                        {
                            TrendP = point.X,
                            TrendShrinkage = trend.Predict(point.X),
                        });
                    }
                }
            }

            AddDataSet("CompressionFrozenTableDataSet", compressionFrozenTableInfo);

            // Holds one row when the experiment exists and none otherwise. Neither data set here
            // checks ManualInput, so hand-entered tests still fill the table and the Ef row.
            var compressionFrozenInfo = new List<CompressionFrozenInfo>();
            if (Probe.CompressionFrozen != null)
            {
                compressionFrozenInfo.Add(new CompressionFrozenInfo {CompressFrozenEf = Probe.CompressionFrozen.Ef.Value});
            }

            AddDataSet("CompressionFrozenDataSet", compressionFrozenInfo);
        }

        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);

            AddParam("ProbeName", Probe.Name);
            AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "");
            AddParam("IgeName", Probe.Ige != null ? Probe.Ige.Name : "");

            // Same depth rule as the other reports: "From - To" text with CanConvertDepth false, a
            // bare To value with true, and nothing when Depth is null.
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
            AddParam("Wet", Probe.WtotFrozen?.Result.Value);

            var exp = Probe.CompressionFrozen;
            if (exp != null)
            {
                if (!exp.ManualInput)
                {
                    AddParam("Temperature", exp.Temperature);
                    // The property pattern falls back to an empty name when there is no device or
                    // its name is null.
                    AddParam("CompressDeviceName", exp.CompressDevice is {Name: not null} ? exp.CompressDevice.Name : "");
                    AddParam("RingHeight", exp.RingTare.Height);
                    AddParam("RingDiameter", exp.RingTare.Diameter);
                }

                // Added only when the experiment exists, unlike the moisture and density formats
                // below.
                AddParam("FormatCompressFrozenEf", GetParamFormat(SoilProbeParams.CompressFrozenEf));
            }

            AddParam("FormatW", GetParamFormat(SoilProbeParams.Wtot));
            AddParam("FormatP", GetParamFormat(SoilProbeParams.P));
        }
    }
}
