/*
 * Builds the data sets, parameters and file name for a report on one Freezing experiment of a
 * probe; the experiment is passed in rather than read from the probe. For measured tests,
 * InitDataSets adds the Raf value and calls SetFreezingLoad. That method adds one table row per
 * experiment row with ln Tau and ln l, then trend rows from two fits split at the cut point.
 * GetLnTau and GetLnl supply the logarithms. InitParams adds the probe, hole and test settings and
 * the number formats.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Common.Utils;
using Sybedor.Experiments.Mechanical.Freezing;
using Sybedor.Models;
using Sybedor.Probes;
using JetBrains.Annotations;
using Microsoft.Reporting.WinForms;

namespace Reports.Models.FrozenSoilReports
{
    [UsedByReports]
    internal sealed class FreezingInfo
    {
        public double? FreezingSmRaf { get; set; }

        public double? FreezingScRaf { get; set; }

        public double? FreezingSsRaf { get; set; }
    }

    /// <summary>
    /// A row is either a measured row (IsCopied through Lnl) or a trend point (one pair of Trend
    /// columns); the unused fields stay null or false.
    /// </summary>
    [UsedByReports]
    internal sealed class FreezingTableInfo
    {
        public bool IsCopied { get; set; }

        public bool IsCutPoint { get; set; }

        public double? T { get; set; }

        public double? Tau { get; set; }

        public double? l { get; set; }

        public double? LnTau { get; set; }

        public double? Lnl { get; set; }

        public double? TrendAfterCutPointX { get; set; }

        public double? TrendBeforeCutPointX { get; set; }

        public double? TrendAfterCutPointY { get; set; }

        public double? TrendBeforeCutPointY { get; set; }
    }

    public sealed class FreezingInfoCollector : BaseProbeCollector
    {
        /// <summary>
        /// Set once by the constructor and read by each override below.
        /// </summary>
        private FreezingExperiment Freezing { get; set; }

        public FreezingInfoCollector(ProjectData projectData, TemplatesReports templateReports, string projectName,
            string projectDescription, SoilProbe probe, FreezingExperiment freezing,
            Func<SoilProbeParams, int> getSoilProbeParamPrecision)
            : base(projectData, templateReports, projectName, projectDescription, probe, getSoilProbeParamPrecision)
        {
            Freezing = freezing;
        }

        /// <summary>
        /// Joins the cleaned probe name and the experiment's TypeName into the fixed name pattern.
        /// </summary>
        public override string GenerateFileName()
        {
            return string.Format("Номер{0}_Срез (смерзание)_{1}", BaseInfoCollector.CleanFileName(Probe.Name),
                Freezing.TypeName);
        }

        protected override void InitDataSets()
        {
            var freezingInfo = new List<FreezingInfo>();
            var tableInfo = new List<FreezingTableInfo>();
            if (Freezing != null && !Freezing.ManualInput)
            {
                // Only FreezingSmRaf is filled; the Sc and Ss columns stay null, though InitParams
                // still adds their formats.
                freezingInfo.Add(new FreezingInfo {FreezingSmRaf = Freezing.Raf.Value});
                SetFreezingLoad(Freezing, tableInfo);
            }

            AddDataSet("FreezingDataSet", freezingInfo);
            AddDataSet("FreezingTableDataSet", tableInfo);
        }

        protected override void InitParams()
        {
            AddParam("ProjectName", ProjectName);
            AddParam("ProjectDescription", ProjectDescription);

            AddParam("ProbeName", Probe.Name);
            AddParam("HoleName", Probe.Hole != null ? Probe.Hole.Name : "");
            AddParam("IgeName", Probe.Ige != null ? Probe.Ige.Name : "");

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

            if (Freezing != null)
            {
                if (!Freezing.ManualInput)
                {
                    AddParam("Temperature", Freezing.Temperature);
                    AddParam("DeviceName", Freezing.DeviceName ?? "");
                    AddParam("RingHeight", Freezing.RingTare.Height);
                    AddParam("RingDiameter", Freezing.RingTare.Diameter);
                    AddParam("Note", Freezing.Note);
                }

                AddParam("FormatFreezingSmRaf", GetParamFormat(SoilProbeParams.FreezingSmRaf));
                AddParam("FormatFreezingScRaf", GetParamFormat(SoilProbeParams.FreezingScRaf));
                AddParam("FormatFreezingSsRaf", GetParamFormat(SoilProbeParams.FreezingSsRaf));
            }

            AddParam("FormatW", GetParamFormat(SoilProbeParams.Wtot));
            AddParam("FormatP", GetParamFormat(SoilProbeParams.P));
        }

        /// <summary>
        /// Fills tableInfo in place: first one row per experiment row, then the trend rows of two
        /// fits. Only copied rows with finite logarithms are fitted. The first set takes the rows
        /// up to and including the first IsCutPoint row; the second takes that row and every later
        /// one. Example: fitted rows A, B, C (cut), D, E give A, B, C and C, D, E. With no cut
        /// point, every fitted row goes to the first set and the second stays empty.
        /// </summary>
        private void SetFreezingLoad(FreezingExperiment exp, List<FreezingTableInfo> tableInfo)
        {
            var points = new List<Point2D>();
            var pAfterPoints = new List<Point2D>();
                    
            bool afterPointFlag = false;
            
            foreach (var item in exp.FreezingExperimentTable.FreezingExperimentTableItems)
            {
                // A null row ends the method at once, so the rows after it and both trend sets are
                // left out.
                if (item == null) return;
                double? lnTau = GetLnTau(item.Tau);
                double? lnL = GetLnl(item.l);

                tableInfo.Add(new FreezingTableInfo()
                {
                    IsCopied = item.IsCopied,
                    IsCutPoint = item.IsCutPoint,
                    T = item.T,
                    Tau = item.Tau,
                    l = item.l,
                    Lnl = lnL,
                    LnTau = lnTau
                });

                // Rows whose logarithm is missing or not finite are shown but never fitted.
                if (item.IsCopied && lnTau.HasValue && lnL.HasValue
                    && !double.IsNaN(lnTau.Value) && !double.IsInfinity(lnTau.Value)
                    && !double.IsNaN(lnL.Value) && !double.IsInfinity(lnL.Value))
                {
                    // The flag is set before the second check, so the cut row also goes into
                    // pAfterPoints.
                    if (!afterPointFlag)
                    {
                        if (item.IsCutPoint)
                        {
                            afterPointFlag = true;
                        }
                        points.Add(new Point2D {X = lnTau.Value, Y = lnL.Value});
                    }

                    if (afterPointFlag)
                    {
                        pAfterPoints.Add(new Point2D {X = lnTau.Value, Y = lnL.Value});
                    }
                }
            }

            // The fit of the rows up to the cut point is written into the TrendAfterCutPoint
            // columns. Each trend row holds a point's X and the fitted Y at that X, and a null fit
            // adds no rows.
            var trend = LinearRegression.SquareRegression(points);
            if (trend != null)
            {
                foreach (var point in points)
                {
                    tableInfo.Add(new FreezingTableInfo()
                    {
                        TrendAfterCutPointX = point.X,
                        TrendAfterCutPointY = trend.Predict(point.X),
                    });
                }
            }
                    
            // The fit from the cut point onward is written into the TrendBeforeCutPoint columns.
            trend = LinearRegression.SquareRegression(pAfterPoints);
            if (trend != null)
            {
                foreach (var point in pAfterPoints)
                {
                    tableInfo.Add(new FreezingTableInfo()
                    {
                        TrendBeforeCutPointX = point.X,
                        TrendBeforeCutPointY = trend.Predict(point.X),
                    });
                }
            }
        }

        /// <summary>
        /// Natural logarithm that passes null through. For example, l = 1 gives 0, l = 0 gives
        /// negative infinity and a negative l gives NaN; SetFreezingLoad keeps the last two out of
        /// the fits.
        /// </summary>
        private double? GetLnl(double? l)
        {
            if (!l.HasValue) return null;
            return Math.Log(l.Value);
        }

        /// <summary>
        /// Same rule for Tau; for example, Tau = e gives 1.
        /// </summary>
        private double? GetLnTau(double? tau)
        {
            if (!tau.HasValue) return null;
            return Math.Log(tau.Value);
        }
    }
}
