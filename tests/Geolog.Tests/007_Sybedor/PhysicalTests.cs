/*
 * Checks physical property calculations against hand figures. These cover the moisture of one
 * weighed parallel, and the plasticity, dry density and void ratio a probe derives from its
 * experiments' results. They also cover reads of a frozen-soil thermal table.
 */
using Sybedor.Calculates.Frozen;
using Sybedor.Experiments.Physical.Pr;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.WBase;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.LabDevices.Buksa;
using Sybedor.Probes;
using Xunit;

namespace Geolog.Tests.Model
{
    public class PhysicalTests
    {
        [Fact]
        public void ParallelWeighedInBuksaGivesMoisture()
        {
            var parallel = new WParallel
            {
                DeviceData = new BuksaTare.BuksaData { Weight = 20 },
                WetGroundWeight = 50,
                DryGroundWeight = 45
            };
            // Water of 50 − 45 = 5 g over dry soil of 45 − 20 = 25 g gives 0.2.
            Assert.Equal(0.2, parallel.CalcResult.Value, 9);
            parallel.DryGroundWeight = 55;
            // A dry weight above the wet one gives no result rather than a negative moisture.
            Assert.Null(parallel.CalcResult);
        }

        [Fact]
        public void ProbeDerivesPlasticityDensityAndPorosity()
        {
            var probe = new SoilProbe
            {
                WExp = new WExperiment(),
                Wl = new WlExperiment(),
                Wp = new WpExperiment(),
                Pr = new PrExperiment(),
                PsExperiment = new PsExperiment()
            };
            probe.WExp.Result.Value = 0.3;
            probe.Wl.Result.Value = 0.4;
            probe.Wp.Result.Value = 0.2;
            probe.Pr.Result.Value = 2.08;
            probe.PsExperiment.Result.Value = 2.7;

            // Ip = 0.4 − 0.2 = 0.2; Il = (0.3 − 0.2) / 0.2 = 0.5; ρd = 2.08 / 1.3 = 1.6; e = 2.7 /
            // 1.6 − 1 = 0.6875.
            Assert.Equal(0.2, probe.Ip.Value, 9);
            Assert.Equal(0.5, probe.Il.Value, 9);
            Assert.Equal(1.6, probe.Pd.Value, 9);
            Assert.Equal(0.6875, probe.E.Value, 9);
        }

        [Fact]
        public void SnipThermalTableRisesWithMoisture()
        {
            var probe = new SoilProbe { WExp = new WExperiment(), Pr = new PrExperiment() };
            // ρd = 2.04 / 1.275 = 1.6, the density the table is read at below.
            probe.WExp.Result.Value = 0.275;
            probe.Pr.Result.Value = 2.04;
            var snip = probe.CalcFrozen.SnipCalc;
            // Pd 1.6: halfway between the W 0.25 and 0.30 rows, (3.15 + 3.48) / 2.
            Assert.Equal(3.315, snip.Cth().Value, 6);
            // GetResultFromTable takes W and ρd directly, here W 0.175 at the same ρd of 1.6. The
            // next call selects the sand rows and the λth value.
            Assert.Equal(2.645, snip.GetResultFromTable(0.175, 1.6, SnipTableRow020488.GroundType.Cth).Value, 6);
            Assert.Equal(2.67, snip.GetResultFromTable(0.2, 1.8, SnipTableRow020488.GroundType.Sand, SnipTableRow020488.ParamType.LambdaTh).Value, 6);
        }
    }
}
