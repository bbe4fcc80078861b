using System;
using System.Collections.Generic;
using System.Linq;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.Experiments.Mechanical.Consolidation;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.LabDevices.DeformationCorrection;
using Xunit;

namespace Geolog.Tests.Model
{
    public class MechanicalTests
    {
        [Fact]
        public void CompressionModuleFromCorrectedReadings()
        {
            var exp = new CompressionExperiment { KoefBetaCalcType = KoefBetaCalcTypes.Manual, KoefBeta = 0.8 };
            exp.RingTare1.Height = 2.5;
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
            Assert.Equal(10, exp.EkModule.Value, 6);
            Assert.Equal(10, items[1].Ek.Value, 6);

            // A hand-entered settlement wins over the readings.
            items[1].ShrinkageProp = 0.024;
            Assert.Equal(4, exp.EkModule.Value, 6);
        }

        [Fact]
        public void ConsolidationSqrtTimeFindsT90()
        {
            // Terzaghi curve with Tv = t / 100: t90 = 84.8 min, final settlement 0.02.
            var exp = new ConsolidationExperiment { EpsilonFirstTangent = 0.008 };
            var times = new[] { 0.25, 1, 2.25, 4, 9, 16, 25, 36, 49, 64, 81, 100, 144, 225, 400 };
            exp.ConsolidationExperimentTable.ConsolidationExperimentTableItems = times
                .Select(t => new ConsolidationExperimentTableItem { Time = TimeSpan.FromMinutes(t).Ticks, Shrinkage = 0.02 * U(t / 100) })
                .ToList();

            Assert.NotNull(exp.ConsolidationExperimentTable);
            Assert.True(exp.SqrtCalcIsValid);
            Assert.InRange(exp.ConsolSqrtTimet90.Value, 75, 95);
            Assert.InRange(exp.ConsolSqrtTimeEpsilon90.Value, 0.017, 0.0195);
        }

        private static double U(double tv)
        {
            var a = 4 * tv / Math.PI;
            return Math.Sqrt(a) / Math.Pow(1 + Math.Pow(a, 2.8), 0.179);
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
            exp.NormalLine.NeedReCalculate();

            Assert.Equal(0.05, exp.NormalLine.C.Value, 9);
            Assert.Equal(Math.Atan(0.5) * 180 / Math.PI, exp.NormalLine.Phi.Value, 9);
        }
    }
}
