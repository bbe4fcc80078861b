/*
 * Checks mechanical test calculations against hand figures. These cover the compression modulus
 * from corrected dial readings and its β, and the consolidation t90, ε90 and compressibility from
 * the square-root-of-time construction. They also cover a triaxial log import with comma decimals,
 * a triaxial tangent, and the cohesion and angle of a shear line. The consolidation tests feed
 * readings generated from U, a closed-form curve of average consolidation, so the expected values
 * can be traced from that curve. Experiments that need probe data get it through SetProbeLink.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Consolidation;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Experiments.Mechanical.TriaxCompression.Importers;
using Sybedor.Experiments.Mechanical.TriaxCompression.LineCreator;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.LabDevices.DeformationCorrection;
using Sybedor.Probes;
using Xunit;

namespace Geolog.Tests.Model
{
    public class MechanicalTests
    {
        [Fact]
        public void CompressionModuleFromCorrectedReadings()
        {
            var exp = new CompressionExperiment { KoefBetaCalcType = KoefBetaCalcTypes.Manual, KoefBeta = 0.8 };
            // A height of 2.5 is the 25 mm the corrected readings are divided by.
            exp.RingTare1.Height = 2.5;
            // At load 0.2 the device's own settlement of 0.05 is taken off that reading: 0.35 −
            // 0.05 = 0.30.
            exp.CompressDevice.DeformationCorrectionTable = new List<DeformationCorrectionItem>
            {
                new DeformationCorrectionItem { Load = 0.1, Correction = 0 },
                new DeformationCorrectionItem { Load = 0.2, Correction = 0.05 }
            };
            exp.CompressionExperimentTable.RewriteCompressionExperimentTable(new[]
            {
                new CompressionExperimentTableItem { Load = 0.1, N1 = 0.1, IsLoad = true },
                new CompressionExperimentTableItem { Load = 0.2, N1 = 0.35, IsLoad = true }
            });

            // Readings less corrections over 25 mm: 0.004 and 0.012; (0.2 - 0.1) / 0.008 * 0.8.
            var items = exp.CompressionExperimentTable.CompressionExperimentTableItems;
            Assert.Equal(0.012, items[1].ShrinkageProp.Value, 9);
            // 0.1 / 0.008 = 12.5, times β 0.8, gives 10; the experiment's module and the row's own
            // Ek agree.
            Assert.Equal(10, exp.EkModule.Value, 6);
            Assert.Equal(10, items[1].Ek.Value, 6);

            // A hand-entered settlement wins over the readings.
            items[1].ShrinkageProp = 0.024;
            // The relative settlement step becomes 0.024 − 0.004 = 0.020, so 0.1 / 0.02 · 0.8 = 4.
            Assert.Equal(4, exp.EkModule.Value, 6);
        }

        [Fact]
        public void CompressionBetaByGost2010ForLoam()
        {
            var probe = new SoilProbe { Wl = new WlExperiment(), Wp = new WpExperiment() };
            probe.Wp.Result.Value = 0.2;
            probe.Wl.Result.Value = 0.32;
            var exp = new CompressionExperiment { KoefBetaCalcType = KoefBetaCalcTypes.ByGost2010 };
            // The link lets the experiment read Wl and Wp from the probe: Ip = 0.32 − 0.2 = 0.12.
            exp.SetProbeLink(probe);

            // Ip 0.12 is a loam, for which GOST 12248-2010 takes beta 0.5.
            Assert.Equal(0.5, exp.KoefBeta.Value, 9);
        }

        [Fact]
        public void ConsolidationSqrtTimeFindsT90()
        {
            // Terzaghi curve with Tv = t / 100 (t90 = 84.8 min in theory), final settlement 0.02.
            var exp = new ConsolidationExperiment { EpsilonFirstTangent = 0.008 };
            // Most of these times are squares, so √t takes round values 0.5, 1, 1.5, 2, 3 … 10,
            // 12, 15 and 20.
            var times = new[] { 0.25, 1, 2.25, 4, 9, 16, 25, 36, 49, 64, 81, 100, 144, 225, 400 };
            // Times are stored as ticks, and each settlement is 0.02 · U(t / 100), so the curve
            // levels off near 0.02.
            exp.ConsolidationExperimentTable.ConsolidationExperimentTableItems = times
                .Select(t => new ConsolidationExperimentTableItem { Time = TimeSpan.FromMinutes(t).Ticks, Shrinkage = 0.02 * U(t / 100) })
                .ToList();

            // Reading the table builds the construction. The readings up to ε = 0.008 (√t = 0.5..3)
            // lie on ε = 0.02·√(4t/100π) = 0.0022568·√t: tangent a = 0.0000011, b = 0.0022557. The
            // 1.15 line (slope 0.0019615) passes the curve between √t = 9 (ε 0.0177998, line
            // 0.0176543) and √t = 10 (ε 0.0185758, line 0.0196157): √t90 = 9 + 0.0001455 /
            // (0.0001455 + 0.0010399) = 9.1227, t90 = 83.22 min, ε90 = 0.017895.
            _ = exp.ConsolidationExperimentTable;
            // Compared to two decimals, as the hand trace rounds t90 to 83.22 min.
            Assert.Equal(83.22, exp.ConsolSqrtTimet90.Value, 2);
            Assert.Equal(0.017895, exp.ConsolSqrtTimeEpsilon90.Value, 6);
        }

        [Fact]
        public void ConsolidationSqrtTimeCompressibilityUsesFullStrain()
        {
            var probe = new SoilProbe { WExp = new WExperiment(), Pr = new PrExperiment(), PsExperiment = new PsExperiment() };
            // W 0.3, ρ 2.08 and ρs 2.7 give ρd = 2.08 / 1.3 = 1.6 and e0 = 2.7 / 1.6 − 1 = 0.6875,
            // so 1 + e0 = 1.6875.
            probe.WExp.Result.Value = 0.3;
            probe.Pr.Result.Value = 2.08;
            probe.PsExperiment.Result.Value = 2.7;
            // The load of 0.1 is the p in the denominator of the expected value.
            var exp = new ConsolidationExperiment { EpsilonFirstTangent = 0.008, Load = 0.1 };
            exp.SetProbeLink(probe);
            var times = new[] { 0.25, 1, 2.25, 4, 9, 16, 25, 36, 49, 64, 81, 100, 144, 225, 400 };
            exp.ConsolidationExperimentTable.ConsolidationExperimentTableItems = times
                .Select(t => new ConsolidationExperimentTableItem { Time = TimeSpan.FromMinutes(t).Ticks, Shrinkage = 0.02 * U(t / 100) })
                .ToList();
            // Reading the table builds the construction, and ε90 and ConsolSqrtTimed are read
            // after it.
            _ = exp.ConsolidationExperimentTable;

            // e0 = 0.6875: (e(ε0) - e(ε100)) / (0.1 · p) = (ε90 / 0.9 - ε0) · 1.6875 / 0.01.
            var expected = (exp.ConsolSqrtTimeEpsilon90.Value / 0.9 - exp.SqrtCalc.epsilon0.Value) * 1.6875 / 0.01;
            Assert.Equal(expected, exp.ConsolSqrtTimed.Value, 6);
        }

        private static double U(double tv)
        {
            // For small Tv the result is √(4Tv/π), the early-time Terzaghi solution, and the
            // denominator holds it near 1 for large Tv. For example, Tv = 0.01 gives a = 0.01273
            // and U ≈ 0.1128, a settlement of 0.002257 at t = 1 min. Tv = 4 gives U ≈ 0.996.
            var a = 4 * tv / Math.PI;
            return Math.Sqrt(a) / Math.Pow(1 + Math.Pow(a, 2.8), 0.179);
        }

        [Fact]
        public void TriaxLogReadsCommaDecimals()
        {
            var path = Path.GetTempFileName();
            // A tab-separated header and one row whose decimals use commas.
            File.WriteAllText(path, "Action\tVerticalPress_MPa\tVerticalDeformation_mm\tTopPorePress_MPa\tBottomPorePress_MPa\n"
                + "WaitLimit\t0,25\t1,5\t0,1\t0,14\n");

            var record = Assert.Single(new TriaxCompressionLogImporter().Import(path));

            // The comma decimals must read as 0.25 and 1.5.
            Assert.Equal((0.25, 1.5), (record.Sigma1.Value, record.DeltaH.Value));
            // U 0.12 is the mean of the top and bottom pore pressures, 0.1 and 0.14.
            Assert.Equal(0.12, record.U.Value, 9);
        }

        [Fact]
        public void TriaxTangentThroughThePeakOfReadingsThatFallBack()
        {
            // Stress rises to 4 and falls back after the peak; the chosen readings are at 1 and 4.
            var line = new StraightLineCreator(new List<double> { 0, 1, 2, 3, 4, 1.5, 1.2 },
                new List<double> { 0, 1, 2, 3, 4, 5, 6 });
            line.CalcStraightLine(1, 4);

            Assert.True(line.IsValid2Tangent);
            // Both chosen readings lie on stress = strain, so the tangent runs from (0, 0) to the
            // peak (4, 4), and the readings after the peak do not bend it.
            Assert.Equal((0d, 0d, 4d, 4d), (line.TangStartX.Value, line.TangStartY.Value, line.TangEndX.Value, line.TangEndY.Value));
        }

        [Fact]
        public void ShiftLineGivesCohesionAndAngle()
        {
            var exp = new ShiftExperimentKp();
            foreach (var p in new[] { 0.1, 0.2, 0.3 })
            {
                // τ = 0.05 + 0.5·p through the force on a 40 cm² ring: T = 10·F / area.
                exp.Measures.Add(new ShearMeasure { RingSquare = 40, P = p, F1 = (0.05 + 0.5 * p) * 4 });
            }
            // The line is recalculated explicitly once all readings are in, and its C and Phi are
            // read afterwards.
            exp.NormalLine.NeedReCalculate();

            Assert.Equal(0.05, exp.NormalLine.C.Value, 9);
            // A slope of 0.5 is tan φ, so φ = atan 0.5 ≈ 26.57°.
            Assert.Equal(Math.Atan(0.5) * 180 / Math.PI, exp.NormalLine.Phi.Value, 9);
        }
    }
}
