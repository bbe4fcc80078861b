/*
 * Checks that an IGE's normative statistics reach the statistics grid and two report collectors
 * under the names those read. LoamWithShear builds three loam probes through
 * IgeNormativesTests.IgeWithProbes and gives each a Kp shear experiment on the first surface, with
 * readings that lie exactly on its line. It then recomputes the normatives. The expected figures
 * are worked out once in static fields. The grid test indexes the normatives by parameter and
 * statistic. The report tests run a collector's Init against a Captured service and read the
 * dataset it stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Common.EnumExtensions;
using Reports;
using Reports.Models;
using Reports.Models.CalcedReports;
using Reports.Models.IgeReport;
using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Iges;
using Xunit;

namespace Geolog.Tests.Model
{
    /// <summary>
    /// The IGE's statistics reach the statistics grid and the reports under the names these read.
    /// Three loam probes: W 0.25 / 0.27 / 0.29, Wl 0.35, Wp 0.22, ρ 1.95, ρs 2.71; Kp shear of the
    /// natural surface c 0.020 / 0.025 / 0.030 MPa, φ 18 / 20 / 22°, τ(0.1 MPa) = c + 0.1·tgφ.
    /// </summary>
    public class IgeStatisticsNamesTests
    {
        private static readonly double[] C = { 0.020, 0.025, 0.030 };
        private static readonly double[] Phi = { 18, 20, 22 };

        /// <summary>
        /// The shear stress of probe i at normal pressure p is c plus p · tan φ, with φ turned from
        /// degrees to radians.
        /// </summary>
        private static double Tau(int i, double p) => C[i] + p * Math.Tan(Phi[i] * Math.PI / 180);

        private static Ige LoamWithShear()
        {
            var ige = IgeNormativesTests.IgeWithProbes(0.35, 0.25, 0.27, 0.29);
            // i pairs each probe with C and Phi in collection order, so the collection can hold at
            // most three probes.
            var i = 0;
            foreach (var probe in ige.Model.ProjectData.SoilProbeCol)
            {
                probe.ShiftKp = ExperimentsCreator.CreateExperiment<ShiftExperimentKp>();
                // C1 and Fi1 get the same c and φ that the readings added below lie on.
                probe.ShiftKp.C1.Value = C[i];
                probe.ShiftKp.Fi1.Value = Phi[i];
                foreach (var p in new[] { 0.1, 0.2, 0.3 })
                    probe.ShiftKp.Measures.Add(new ShearMeasure { RingSquare = 40, P = p, F1 = Tau(i, p) * 4 });
                i++;
            }
            // The normatives are recomputed once every probe carries its shear data, so the
            // returned IGE's statistics include them.
            ige.Normatives.Update();
            return ige;
        }

        // Hand figures: mean e = ρs(1 + W̄)/ρ − 1, since e of a probe is linear in its W.
        private static readonly double E = 2.71 * 1.27 / 1.95 - 1;
        /// <summary>
        /// The mean of τ at 0.1 MPa is 0.025 + 0.1 · (tan 18° + tan 20° + tan 22°) / 3 ≈ 0.025 +
        /// 0.0364 = 0.0614.
        /// </summary>
        private static readonly double Tau01 = Enumerable.Range(0, 3).Average(i => Tau(i, 0.1));
        // The IGE fits c and φ through all (p, τ) points of the scheme: φ = atan(mean tgφ).
        private static readonly double PhiFit = Math.Atan(Phi.Average(f => Math.Tan(f * Math.PI / 180))) * 180 / Math.PI;

        [Fact]
        public void StatisticsGridNamesReadTheModelsValues()
        {
            var norm = LoamWithShear().Normatives;
            // IgeStatisticsRowVM shows norm[<its name>][<its row's statistic>].
            double? Cell(SoilProbeParams p, NormParam row) => norm[p]?[row];

            // Three probes give count 3. The ?. in Cell turns a parameter with no statistics into
            // null instead of throwing.
            Assert.Equal(3, Cell(SoilProbeParams.W, NormParam.Count));
            Assert.Equal(0.27, Cell(SoilProbeParams.W, NormParam.Mean).Value, 9);
            // s of 0.25, 0.27 and 0.29 with n − 1: (0.0004 + 0 + 0.0004) / 2 = 0.0004, whose root
            // is 0.02.
            Assert.Equal(0.02, Cell(SoilProbeParams.W, NormParam.StandardDeviation).Value, 9);
            Assert.Equal(0.35, Cell(SoilProbeParams.Wl, NormParam.Mean).Value, 9);
            Assert.Equal(0.22, Cell(SoilProbeParams.Wp, NormParam.Mean).Value, 9);
            // Ip = Wl − Wp = 0.35 − 0.22 = 0.13.
            Assert.Equal(0.13, Cell(SoilProbeParams.Ip, NormParam.Mean).Value, 9);
            // Every probe has ρ 1.95, so the maximum equals it.
            Assert.Equal(1.95, Cell(SoilProbeParams.P, NormParam.Max).Value, 9);
            // E ≈ 2.71 · 1.27 / 1.95 − 1 ≈ 0.765.
            Assert.Equal(E, Cell(SoilProbeParams.E, NormParam.Mean).Value, 9);
            Assert.Equal(0.025, Cell(SoilProbeParams.CKpShift1, NormParam.Mean).Value, 9);
            // This is φ of the joint fit, about 20.02°, not the plain mean of 18, 20 and 22.
            Assert.Equal(PhiFit, Cell(SoilProbeParams.FiKpShift1, NormParam.Mean).Value, 9);
            // The press levels of one surface are consecutive members: τ at 0.1 MPa is the fourth.
            Assert.Equal(Tau01, Cell(SoilProbeParams.T01KpShift1, NormParam.Mean).Value, 9);
            // Each probe gives τ at 0.3 MPa, so the count is 3. Surface 2 has no readings, and its
            // count on the next line is 0 rather than null.
            Assert.Equal(3, Cell(SoilProbeParams.T03KpShift1, NormParam.Count));
            Assert.Equal(0, Cell(SoilProbeParams.T01KpShift2, NormParam.Count));
            // A row's caption is its statistic's description, whichever other names it has.
            Assert.Equal("Нормативное значение", NormParam.Mean.GetDescription());
        }

        /// <summary>
        /// Records what a collector hands over: each dataset by name, turned into an array so it
        /// can be read after Init returns, and each parameter by name. A repeated name keeps only
        /// the last call's value.
        /// </summary>
        internal sealed class Captured : IReportService
        {
            public readonly Dictionary<string, object[]> Sets = new Dictionary<string, object[]>();
            public readonly Dictionary<string, string> Params = new Dictionary<string, string>();
            public void AddDataSet<T>(string datasetName, IEnumerable<T> objects) => Sets[datasetName] = objects.Cast<object>().ToArray();
            public void AddParam(string name, string value) => Params[name] = value;
        }

        [Fact]
        public void CalculatedSummaryReportBuildsWithTheFigures()
        {
            var ige = LoamWithShear();
            var collector = new CalcedIgeInfoCollector(ige.Model.ProjectData, TemplatesReports.CalculatedSummarySoilReport,
                "Объект", "", ProbeSortingTypes.HoleDepthSort, ige, null, p => 2);
            var report = new Captured();
            collector.SetReportService(report);

            collector.Init();

            // The dataset holds one row per probe, and the first is checked.
            var rows = report.Sets["ProbeByIgeDataSet"].Cast<CalcedIgeInfo>().ToList();
            Assert.Equal(3, rows.Count);
            var row = rows[0];
            Assert.Equal(3, row.CountW);
            // This report gives moisture and plasticity in percent (0.27 → 27), while ρ and e stay
            // in their own units.
            Assert.Equal(27, row.NormativeW.Value, 9);
            Assert.Equal(35, row.NormativeWl.Value, 9);
            Assert.Equal(13, row.NormativeIp.Value, 9);
            Assert.Equal(1.95, row.NormativeP.Value, 9);
            Assert.Equal(E, row.NormativeE.Value, 9);
            // 2 matches W's standard deviation of 0.02 from the grid test, in percent.
            Assert.Equal(2, row.AverageW.Value, 9);
        }

        [Fact]
        public void IgeSummaryFieldsShowTheModelsValues()
        {
            var ige = LoamWithShear();
            var collector = new IgeInfoCollector(ige.Model.ProjectData, TemplatesReports.SummaryIgeReport, "Объект", "", p => 2);
            var report = new Captured();
            collector.SetReportService(report);

            collector.Init();

            // The IGE summary stores exactly one IgeInfo for the one IGE.
            var info = report.Sets["IgeDataSet"].Cast<IgeInfo>().Single();
            Assert.Equal(3, info.CountW);
            // Unlike in the calculated report, W and Wl stay as fractions here; only the field
            // named Percent gives Ip as 13.
            Assert.Equal(0.27, info.NormativeW.Value, 9);
            Assert.Equal(0.29, info.MaxW.Value, 9);
            Assert.Equal(0.35, info.NormativeWl.Value, 9);
            Assert.Equal(13, info.NormativeIpPercent.Value, 9);
            Assert.Equal(1.95, info.NormativeP.Value, 9);
            Assert.Equal(E, info.NormativeE.Value, 9);
            // c reads 0.025 MPa in this field and 25, the same value in kPa, in
            // NormativeShiftC1Kpa below.
            Assert.Equal(0.025, info.NormativeShiftCKp1.Value, 9);
            Assert.Equal(PhiFit, info.NormativeShiftFiKp1.Value, 9);
            // Fields that pick the first scheme with results read the Kp scheme here.
            Assert.Equal(25, info.NormativeShiftC1Kpa.Value, 9);
            Assert.Equal(Tau01, info.NormativeShiftT011.Value, 9);
            // 0.02 matches W's standard deviation again, here as a fraction.
            Assert.Equal(0.02, info.AverageW.Value, 9);
        }
    }
}
