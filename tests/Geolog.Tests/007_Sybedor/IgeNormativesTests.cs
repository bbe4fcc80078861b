/*
 * Builds an in-memory model in which one IGE's layer in a hole holds soil probes with fixed
 * physical test results, then checks what the IGE derives from them. The shared helper creates the
 * project, IGE, hole, layer and probes in that order, since each step needs a collection or Guid
 * from the one before. The tests read the statistics in Normatives, the parameters gathered by
 * CollectNormParams and the classification. They then change inputs (an excluded value, grain
 * sizes, climate and calculation type) and read the recalculated results.
 */
using System.Linq;
using Common.Data;
using CommonModel;
using Options.App;
using Sybedor;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.Holes.Layers;
using Sybedor.Iges;
using Sybedor.Projects.Climate;
using Xunit;

namespace Geolog.Tests.Model
{
    /// <summary>An IGE's normatives from the probes inside its layer, and what is read from them.</summary>
    public class IgeNormativesTests
    {
        /// <summary>An IGE (Wp 0.22, ρ 1.95, ρs 2.71) whose layer in a hole holds probes of the given moistures.</summary>
        internal static Ige IgeWithProbes(double wl, params double[] moistures)
        {
            var model = new GeoLabModel();
            ((IModel)model).Project = model.Projects.Create();
            var data = model.ProjectData;
            var ige = data.IgeCol.Create();
            ige.Normatives.SafetyRatioParamsOptions = new SafetyRatioOptions();
            var hole = data.HoleCol.Create();
            // The layer is tied to the IGE only by its TypeGuid; probes reach the IGE through this
            // layer.
            hole.GeoLayers.AddLayer(new InternalLayer { Depth = new LayerDepth(10.0), TypeGuid = ige.Guid });
            foreach (var w in moistures)
            {
                var probe = data.SoilProbeCol.Create();
                // ParentGuid places the probe in the hole, and its depth then decides which layer
                // of that hole it falls in.
                probe.ParentGuid = hole.Guid;
                // For the moistures used in these tests the depths are 2.5, 2.7 and 2.9, all less
                // than the layer depth of 10.0, so every probe counts as inside the IGE.
                probe.Depth.To = w * 10;
                probe.WExp = new WExperiment();
                probe.WExp.Result.Value = w;
                probe.Wl = new WlExperiment();
                probe.Wl.Result.Value = wl;
                probe.Wp = new WpExperiment();
                probe.Wp.Result.Value = 0.22;
                probe.Pr = new PrExperiment();
                probe.Pr.Result.Value = 1.95;
                probe.PsExperiment = new PsExperiment();
                probe.PsExperiment.Result.Value = 2.71;
            }
            return ige;
        }

        [Fact]
        public void NormativesComeFromTheProbesInTheLayerAndFeedTheClassification()
        {
            // Wl 0.35 with W 0.25, 0.27 and 0.29 is the set that every test here starts from.
            var ige = IgeWithProbes(0.35, 0.25, 0.27, 0.29);

            var w = ige.Normatives[SoilProbeParams.PsSigNy];
            // Three probes give Count 3 and a mean of (0.25 + 0.27 + 0.29) / 3 = 0.27. The
            // standard deviation 0.02 is √(0.0008 / 2), so the divisor is n − 1; dividing by n
            // would give about 0.0163.
            Assert.Equal(3, w[NormParam.Count]);
            Assert.Equal(0.27, w[NormParam.Mean].Value, 9);
            Assert.Equal(0.02, w[NormParam.StandardDeviation].Value, 9);
            // The reports read the same statistics under their own names.
            Assert.Equal(w[NormParam.Mean], w[NormParam.NormativeValue]);
            Assert.Equal(w[NormParam.Calculated_0_95], w[NormParam.Calced095]);

            // Ip, Il, ρd and e of the IGE are those of its normative W, Wl, Wp, ρ and ρs.
            var soil = ige.CollectNormParams();
            // ρd = ρ / (1 + W) = 1.95 / 1.27 ≈ 1.535, using the normative W of 0.27.
            var pd = 1.95 / 1.27;
            // Ip = Wl − Wp = 0.35 − 0.22 = 0.13, Il = (W − Wp) / Ip = 0.05 / 0.13 ≈ 0.385, and e =
            // ρs / ρd − 1 ≈ 0.765.
            Assert.Equal(0.13, soil.Ip.Value, 9);
            Assert.Equal(0.05 / 0.13, soil.Il.Value, 9);
            Assert.Equal(pd, soil.Pd.Value, 9);
            Assert.Equal(2.71 / pd - 1, soil.E.Value, 9);

            // With Ip 0.13 the IGE is classed as loam, and with Il about 0.385 as tight-plastic.
            Assert.True(ige.Classification.IsType(DispersiveSoil.Types.Loam));
            Assert.Equal(SoilByIl.Properties.TightPlastic, ige.Classification.GetProperty<SoilByIl>().Type);

            // A value excluded by the user leaves the statistics once they are recalculated.
            ige.ExcludedProbeParamsColl.ToggleExcludeParam(SoilProbeParams.PsSigNy, ige.ProbesInside.Last().Guid);
            // The asserted mean of 0.26 = (0.25 + 0.27) / 2 shows that the value dropped is the
            // 0.29 probe's.
            ige.Normatives.Update();
            Assert.Equal(2, ige.Normatives[SoilProbeParams.PsSigNy][NormParam.Count]);
            Assert.Equal(0.26, ige.Normatives[SoilProbeParams.PsSigNy][NormParam.Mean].Value, 9);
        }

        [Fact]
        public void DalniisByNormativesTakesTheIgesGrainSizeAndPlasticity()
        {
            var ige = IgeWithProbes(0.35, 0.25, 0.27, 0.29);
            // k runs 1, 2, 3 over the probes, so each probe gets a different grain make-up.
            var k = 0;
            foreach (var probe in ige.ProbesInside)
            {
                // 3, 4, 5 % in each of the eight fractions above 2 mm, the rest evenly in the ten below.
                var gran = new GaExperiment();
                var coarse = new[] { gran.DiameterMore200, gran.DiameterFrom100To200, gran.DiameterFrom60To100, gran.DiameterFrom40To60,
                    gran.DiameterFrom20To40, gran.DiameterFrom10To20, gran.DiameterFrom5To10, gran.DiameterFrom2To5 };
                var fine = new[] { gran.DiameterFrom1To2, gran.DiameterFrom05To1, gran.DiameterFrom025To05, gran.DiameterFrom01To025, gran.DiameterFrom005To01,
                    gran.DiameterFrom001To005, gran.DiameterFrom0005To001, gran.DiameterFrom0002To0005, gran.DiameterFrom0001To0002, gran.DiameterLess0001 };
                k++;
                foreach (var fraction in coarse) fraction.Value = k + 2;
                // The coarse totals are 8 · 3 = 24, then 32 and 40 %. Each fine fraction gets (100
                // − 24) / 10 = 7.6, then 6.8 and 6.0, so every probe sums to 100 %.
                foreach (var fraction in fine) fraction.Value = (100 - 8.0 * (k + 2)) / 10;
                probe.Gran = gran;
            }
            ige.IsDalniisCalcByNormatives = true;
            // Update runs after the grain sizes and the flag are set, so the statistics read below
            // come from them.
            ige.Normatives.Update();

            var probes = ige.ProbesInside.ToList();
            // The mean coarse share is (24 + 32 + 40) / 3 = 32 %, which leaves 68 % below 2 mm;
            // these are the 32 and 68 used for P2 and P1 in the Mt check.
            var p1 = ige.Normatives[SoilProbeParams.P1][NormParam.Mean].Value;
            var p2 = ige.Normatives[SoilProbeParams.P2][NormParam.Mean].Value;
            Assert.Equal(probes.Average(p => p.P1.Value), p1, 9);
            Assert.Equal(probes.Average(p => p.P2.Value), p2, 9);
            // P1 68 / P2 32 · Ip 0.13 · (1 + IL 0.05 / 0.13)
            Assert.Equal(68.0 / 32 * 0.13 * (1 + 0.05 / 0.13), ige.Normatives[SoilProbeParams.Mt][NormParam.Mean].Value, 9);
            // For these results only the presence of a mean is checked, not its value.
            foreach (var result in new[] { SoilProbeParams.DK1, SoilProbeParams.DFiN1, SoilProbeParams.DFiN2, SoilProbeParams.DCn1, SoilProbeParams.DCn2 })
                Assert.NotNull(ige.Normatives[result][NormParam.Mean]);
        }

        [Fact]
        public void FrostHeaveOfLoamFollowsTheSnipGuide()
        {
            var ige = IgeWithProbes(0.35, 0.25, 0.27, 0.29);
            var climate = ige.Model.Project.ClimateSettings.ClimateTemperatureTable;
            // Months 0, 1 and 11 are −16, −14 and −12, and the other nine are +5. The M0 of 14
            // used below equals (16 + 14 + 12) / 3.
            climate.ClimateTemperatureTableItems = Enumerable.Range(0, 12)
                .Select(m => new ClimateTemperatureTableItem { T = m == 0 ? -16 : m == 1 ? -14 : m == 11 ? -12 : 5 }).ToList();
            // The calculation type is set before FrostyHeaving is read.
            ige.FrostyHeavingCalcType = FrostyHeaving.CalculationTypes.SnipGuide;
            // Wcr = (0.6793 · 35 − 1.4175) / 100 ≈ 0.2236, with Wl taken in percent.
            var heave = ige.FrostyHeaving;

            // Ip 0.13 is a node of the table: Wcr = (0.6793·Wl% − 1.4175) / 100.
            Assert.Equal((0.6793 * 35 - 1.4175) / 100, heave.Wcr.Value, 9);
            // Rf = [0.012(W − 0.1) + W(W − Wcr)² / (Wl·Wp·√M0)]·ρd/1.5 with M0 = 14.
            var rf = (0.012 * 0.17 + 0.27 * System.Math.Pow(0.27 - heave.Wcr.Value, 2) / (0.35 * 0.22 * System.Math.Sqrt(14))) * 1.95 / 1.27 / 1.5;
            // With that Wcr, Rf ≈ 0.00416, that is 0.416 %, inside the 0.35..0.71 band used next.
            Assert.Equal(rf, heave.Rf.Value, 9);
            // Loam without the fine fractions: Rf% between 0.35 and 0.71 gives 0.035..0.07.
            Assert.Equal(0.035 + (rf * 100 - 0.35) / 0.36 * 0.035, heave.Efh.Value, 9);
            // Efh = 0.035 + (0.416 − 0.35) / 0.36 · 0.035 ≈ 0.0414, and for this value the
            // description asserted here is returned.
            Assert.Equal("Грунт среднепучинистый", heave.Description);
        }
    }
}
