/*
 * Exercises four separate calculations of the soil model. These are shear lines fitted per surface
 * of a shear experiment and the τ values a report reads from them, a probe's temperature from its
 * hole's thermometry records, a water horizon's formula end from the chemistry of its probes, and
 * the weathering class from Kwrt for each genesis. Each test builds only the objects its
 * calculation reads, links probes to holes by ParentGuid, and asserts on worked values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using CommonModel;
using Reports.Models.Info;
using Sybedor;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Holes.Layers;
using Sybedor.Probes;
using Sybedor.Soils;
using Xunit;

namespace Geolog.Tests.Model
{
    /// <summary>Shear surfaces, temperature below the last record, a horizon's formula, weathering by Kwrt.</summary>
    public class ShearThermometryHorizonKwrtTests
    {
        [Fact]
        public void ShearTestGivesEachSurfaceItsLineAndTheReportItsTau()
        {
            // τ = c + P·tanφ per surface: 0.05 + 0.4P, 0.03 + 0.3P, 0.02 + 0.2P.
            var probe = new SoilProbe { ShiftNp = ExperimentsCreator.CreateExperiment<ShiftExperimentNp>(false) };
            // Loads 0.1, 0.2 and 0.3 give τ1 of 0.09, 0.13, 0.17, τ2 of 0.06, 0.09, 0.12 and τ3 of
            // 0.04, 0.06, 0.08. The points lie exactly on the lines, so each fit returns the c and
            // tanφ that made it.
            var exp = probe.ShiftNp;
            foreach (var p in new[] { 0.1, 0.2, 0.3 })
                exp.Measures.Add(new ShearMeasure { P = p, T1 = 0.05 + 0.4 * p, T2 = 0.03 + 0.3 * p, T3 = 0.02 + 0.2 * p });
            // As the view model's RaiseC1Phi1Changed … RaiseC3Phi3Changed.
            foreach (var (line, c, fi) in new[] { (exp.NormalLine, exp.C1, exp.Fi1), (exp.PreparedSurfaceLine, exp.C2, exp.Fi2),
                         (exp.PreparedWettedSurfaceLine, exp.C3, exp.Fi3) })
            {
                // The line is refitted to the measures before C and Phi are read. The values are
                // then copied into the experiment's own C and Fi pairs, which the getters below
                // read.
                line.NeedReCalculate();
                c.Value = line.C;
                fi.Value = line.Phi;
            }

            // The view model's walk over the surfaces (GetParamsWithResults).
            var results = new List<(ShiftType, double?, double?, double?)>();
            // The loop relies on the three ShiftType values being consecutive from NormalSurface
            // to PreparedAndWettedSurface; a surface without a C value is skipped.
            for (var type = ShiftType.NormalSurface; type <= ShiftType.PreparedAndWettedSurface; type++)
                if (exp.GetCValue(type) != null)
                    results.Add((type, exp.GetCValue(type), exp.GetFiValue(type), exp.GetTanFiValue(type)));
            Assert.Equal(new[] { ShiftType.NormalSurface, ShiftType.PreparedSurface, ShiftType.PreparedAndWettedSurface }, results.Select(r => r.Item1));
            var expected = new[] { (0.05, 0.4), (0.03, 0.3), (0.02, 0.2) };
            for (var i = 0; i < 3; i++)
            {
                Assert.Equal(expected[i].Item1, results[i].Item2.Value, 9);
                // Fi is given in degrees: for tanφ 0.4, atan gives about 21.80°.
                Assert.Equal(Math.Atan(expected[i].Item2) * 180 / Math.PI, results[i].Item3.Value, 9);
                Assert.Equal(expected[i].Item2, results[i].Item4.Value, 9);
            }

            var report = new ReportSoilProbeInfo(probe, _ => 3);
            // T01 and T03 are τ at P 0.1 and P 0.3 on each surface, from 0.05 + 0.4 · 0.1 = 0.09
            // up to 0.02 + 0.2 · 0.3 = 0.08.
            var tau = new[] { report.ShiftT01Np1, report.ShiftT01Np2, report.ShiftT01Np3, report.ShiftT03Np1, report.ShiftT03Np2, report.ShiftT03Np3 };
            // Rounding to nine places absorbs floating-point error, and a null τ is compared as
            // null.
            Assert.Equal(new double?[] { 0.09, 0.06, 0.04, 0.17, 0.12, 0.08 }, tau.Select(t => t.HasValue ? Math.Round(t.Value, 9) : t));
        }

        [Fact]
        public void ProbeBelowTheLastThermometryRecordTakesItsTemperature()
        {
            var model = new GeoLabModel();
            ((IModel)model).Project = model.Projects.Create();
            var hole = model.ProjectData.HoleCol.Create();
            var thermometry = hole.Thermometry;
            // There is one measurement date, so each record holds a single temperature.
            thermometry.AddMeasurement(new DateTime(2026, 1, 10));
            foreach (var t in new[] { 5.0, 3.0, 1.5 })
                thermometry.AddRecord().Temperatures.Single().Temperature = t;
            // Records added without a depth get 0, 1 and 2, one unit apart.
            Assert.Equal(new[] { 0.0, 1.0, 2.0 }, thermometry.Records.Select(r => r.Depth));

            SoilProbe Probe(double depth)
            {
                var probe = model.ProjectData.SoilProbeCol.Create();
                probe.ParentGuid = hole.Guid;
                probe.Depth.To = depth;
                return probe;
            }

            // Below the last record at 2.0, the probe takes that record's 1.5 unchanged.
            Assert.Equal(1.5, Probe(3.0).T);
            // Between the records at 1.0 (3.0) and 2.0 (1.5) the value is interpolated: 3.0 + 0.5
            // · (1.5 − 3.0) = 2.25.
            Assert.Equal(2.25, Probe(1.5).T);
        }

        [Fact]
        public void HorizonOfSeveralWaterProbesGivesItsFormulaEnd()
        {
            var model = new GeoLabModel();
            ((IModel)model).Project = model.Projects.Create();
            var data = model.ProjectData;
            var horizon = data.WaterHorizonCol.Create();
            var hole = data.HoleCol.Create();
            // The water layer links the horizon to the hole; the probes below reach the horizon
            // only through it.
            hole.WaterLayers.AddLayer(new WaterLayer { WaterHorizonGuid = horizon.Guid, UppvDepth = 2 });
            // The asserted end rounds each mean to two decimals and writes T with an explicit plus
            // sign.
            foreach (var (depth, ph, t) in new[] { (3.0, 7.0, 10.0), (4.0, 7.4, 12.0), (5.0, 7.3, 14.5) })
            {
                var probe = data.WaterProbeCol.Create();
                probe.ParentGuid = hole.Guid;
                probe.Depth = depth;
                probe.ChemistryWaterExperiment = new ChemistryWaterExperiment();
                probe.ChemistryWaterExperiment.Ph.Value = ph;
                probe.ChemistryWaterExperiment.T = t;
            }

            // Means: pH (7.0 + 7.4 + 7.3) / 3 = 7.2333, T (10 + 12 + 14.5) / 3 = 12.1667.
            Assert.Equal("pH 7.23, T +12.17", horizon.Formula.End);
        }

        [Fact]
        public void WeatheringByKwrtTakesEachGenesisScale()
        {
            // Each case runs Calculate on a fresh property, so no result carries over from one
            // case to the next.
            LargeSoilByKwrt.Properties Classify(Genesis.Types genesis, double kwrt)
            {
                var property = new LargeSoilByKwrt();
                property.Calculate(new SoilParams { GenesisType = genesis, Kwrt = kwrt });
                return property.Type;
            }

            // Magmatic and metamorphic: 0.5 / 0.75; sedimentary: 0.33 / 0.67.
            Assert.Equal(LargeSoilByKwrt.Properties.NotWeathered, Classify(Genesis.Types.MagmaticAndMetaphorSoil, 0.4));
            // 0.7 lies between 0.5 and 0.75, so the soil is weakly weathered; the 0.4 above is
            // below 0.5 and was not weathered.
            Assert.Equal(LargeSoilByKwrt.Properties.WeaklyWeathered, Classify(Genesis.Types.MagmaticAndMetaphorSoil, 0.7));
            // The same 0.4 lands one class higher on the sedimentary scale, between 0.33 and 0.67.
            Assert.Equal(LargeSoilByKwrt.Properties.WeaklyWeathered, Classify(Genesis.Types.SedimentaryAndVulcanianSoil, 0.4));
            // 0.7 is above 0.67, so the soil is strongly weathered.
            Assert.Equal(LargeSoilByKwrt.Properties.StronglyWeathered, Classify(Genesis.Types.SedimentaryAndVulcanianSoil, 0.7));
        }
    }
}
