/*
 * Checks field and statistics calculations against figures worked by hand: normative statistics
 * and the 0.85 design value, interpolated and clamped reads of coefficient tables, a signed
 * decimal latitude, pile capacity after a failed recalculation, the design pressure of a frozen
 * saline soil, dynamic sounding, impeller shear, the stamp modulus and pycnometer particle
 * density. Each test builds its own inputs, mostly plain objects set through their properties.
 * Each then compares one computed value with a number given in the assertion or its comment. Only
 * the pile capacity test builds a whole model, with a project, a sounding point and a capacity
 * variant.
 */
using System;
using CommonModel;
using Sybedor;
using Sybedor.Calculates;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Common;
using Sybedor.DynZnd;
using Sybedor.Experiments.Organical.Ir;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.Wh;
using Sybedor.Iges;
using Sybedor.Impeller;
using Sybedor.LabDevices.Pycnometer;
using Sybedor.Stamp;
using Sybedor.StatZnd.Calculations.Helpers;
using Sybedor.StatZnd.Measurements;
using Xunit;

namespace Geolog.Tests.Model
{
    public class FieldAndStatisticsTests
    {
        [Fact]
        public void NormativeStatisticsAndDesignValue()
        {
            var norm = new NormCalculations();
            // The null is not counted (five values later give Count 5), so this call leaves three
            // values, and with them the design value stays unset.
            norm.AddRange(new double?[] { 16, 18, null, 20 });
            Assert.Null(norm.Calculated085);
            norm.AddRange(new double?[] { 22, 24 });

            // The mean of 16..24 is 20. The squared deviations 16 + 4 + 0 + 4 + 16 = 40, divided
            // by n − 1 = 4, give 10, so the standard deviation uses n − 1 and equals √10 ≈ 3.162.
            Assert.Equal(5, norm.Count);
            Assert.Equal(20, norm.Mean.Value, 9);
            Assert.Equal(Math.Sqrt(10), norm.StandardDeviation.Value, 9);
            // V = s / mean = 3.162 / 20 ≈ 0.158, so the design value comes to 20 · (1 − 1.19 ·
            // 0.158 / 2.236) ≈ 18.32.
            var v = Math.Sqrt(10) / 20;
            Assert.Equal(v, norm.VariationCoefficient.Value, 9);
            // t(0.85, k = n − 1 = 4) = 1.19: Xn · (1 − t · V / √n).
            Assert.Equal(20 * (1 - 1.19 * v / Math.Sqrt(5)), norm.Calculated085.Value, 9);
        }

        [Fact]
        public void ConsolidationCoefficientInterpolatesTable()
        {
            // Between the grid nodes mt 0.1..0.2 and il 0.1..0.2: the mean of 0.97, 0.96, 0.91, 0.89.
            Assert.Equal(0.9325, KlCalculation.Instance.KlGet(0.15, 0.15).Value, 9);
            // A read far from that cell, mt 0.9 with il 0, is expected at exactly 1.
            Assert.Equal(1, KlCalculation.Instance.KlGet(0.9, 0).Value, 9);
        }

        [Fact]
        public void ConsolidationCoefficientClampsIlBeyondTable()
        {
            // mt 0.8 and il 0.7 are both past the grid: read at its corner mt 0.6, il 0.6.
            Assert.Equal(0.28, KlCalculation.Instance.KlGet(0.8, 0.7).Value, 9);
        }

        [Fact]
        public void KmClampsCfWhenTemperatureIsBeyondTable()
        {
            // Cf 3e6 and t −12 are both past the grid: read at its corner Cf 2.5e6, t −10.
            Assert.Equal(1.2, KmCalculation.Instance.KmGet(3e6, -12).Value, 9);
        }

        [Fact]
        public void KeClampsKfrWhenMtIsBeyondTable()
        {
            // mt 0.8 is read at 0.6 and kfr 0.05 at the first row 0.1.
            Assert.Equal(1, KeCalculation.Instance.KeGet(0.8, 0.05).Value, 9);
        }

        [Fact]
        public void KfiClampsKfrAboveTable()
        {
            // kfr 0.5 is read at the last row 0.4; mt 0.5 lies on the grid.
            Assert.Equal(0.67, KfiCalculation.Instance.KfiGet(0.5, 0.5).Value, 9);
        }

        [Fact]
        public void NegativeDecimalLatitudeKeepsItsSign()
        {
            // −0.5 lies south of the equator with zero whole degrees; setting it must succeed and
            // read back negative, not as 0.5.
            var coordinates = new WGS84Coordinates();
            Assert.True(coordinates.TrySetLatitudeDecimals(-0.5));
            Assert.Equal(-0.5, coordinates.LatitudeDecimals.Value, 9);
        }

        [Fact]
        public void PileCapacityThatFailsToRecalculateKeepsNoOldResults()
        {
            // The project is assigned through the explicit IModel interface before any ProjectData
            // collection creates the point or the variant.
            var model = new GeoLabModel();
            ((IModel)model).Project = model.Projects.Create();
            var point = model.ProjectData.StatZndPointCol.Create();
            // Fifteen measurements: the first value runs 0.2, 0.4 … 3.0, and the other two stay at
            // 5 and 50.
            for (var i = 1; i <= 15; i++)
                point.MeasurementCollection.Add(StatZndMeasurement.CreateAndInitValues(0.2 * i, 5, 50));
            var variant = model.ProjectData.CarryingCapacityColl.Create();
            variant.PileLenght = 1;
            variant.PileA = 30;
            // Before the failure the variant yields exactly one result, which the later reads must
            // not hand back.
            Assert.Single(variant.Results);

            // A cone reading the calculation cannot take makes the next run throw.
            point.MeasurementCollection[7].Front = double.NaN;
            variant.RequestRecalc();
            // The first read after the request throws instead of returning the earlier result. The
            // second read checks that the failure is raised again, not remembered as an empty or
            // stale result.
            Assert.ThrowsAny<Exception>(() => variant.Results);
            Assert.ThrowsAny<Exception>(() => variant.Results);
        }

        [Fact]
        public void SalineSandyLoamUnderShallowFoundationTakesTheShallowTable()
        {
            // A pile depth left set does not turn a shallow foundation into a pile: -3 °C and
            // salinity 0.3 read 660 from the shallow sandy loam table (the pile table gives 750).
            var sandyLoam = SoilClassificationObj.Create(new SoilParams { Ip = 0.05 });
            Assert.Equal(660, Calc.CalcPressureR(sandyLoam, FoundationType.Pillar, null, -3, 0.3, null, 5).Value, 9);
        }

        [Fact]
        public void StaticSoundingIlInterpolatesFlowRateTable()
        {
            // Il by side friction and cone resistance, between four table cells.
            Assert.Equal((0.22 + 0.16 + 0.09 + 0.04) / 4, FlowRateTable.Instance.GetIl(0.03, 4).Value, 9);
        }

        [Fact]
        public void DynamicSoundingResistance()
        {
            // NStrokes 12 matches N · K1 · K2 = 10 · 1 · 1.2. Pd then scales it by DynZndTareA
            // over 10000 · H: 50000 · 12 / 1000 = 600.
            var measure = new DynZndImpactMeasure { N = 10, H = 0.1, K1 = 1, K2 = 1.2, DynZndTareA = 50000 };
            Assert.Equal(12, measure.NStrokes.Value, 9);
            Assert.Equal(50000 * 12 / (10000 * 0.1), measure.Pd.Value, 9);
        }

        [Fact]
        public void ImpellerReadingGivesShearStrengthAndPeatType()
        {
            var measurement = new ImpellerMeasurement { Nmax = 40, Nstdy = 10 };
            // Each later step reads a result of an earlier one (Taumax takes Mmax, Taustdy takes
            // Mstdy), and CalcPstr comes last, so each call must follow the one that sets its
            // input.
            measurement.CalcMmax(measurement.Nmax, 0.5);
            measurement.CalcMstdy(measurement.Nstdy, 0.5);
            measurement.CalcTaumax(measurement.Mmax, 1000);
            measurement.CalcTaustdy(measurement.Mstdy, 1000);
            measurement.CalcPstr();

            // The figures fit Mmax = 40 · 0.5 = 20 and τmax = 20 / 1000 = 0.02. Pstr 4 equals 40 /
            // 10, the peak reading over the steady one.
            Assert.Equal(0.02, measurement.Taumax.Value, 9);
            Assert.Equal(4, measurement.Pstr.Value, 9);
            var peat = SoilClassificationObj.Create(new SoilParams { IrOrganicSubstance = IrOrganicSubstance.Peat, Ir = 80 });
            // A peat with Ir 80 at τmax 0.02 gets type 1 in the first item of the returned tuple.
            // With no soil the method returns null rather than a tuple.
            Assert.Equal(1, ImpellerMeasurement.CalcPeatType(peat, measurement.Taumax).Item1);
            Assert.Null(ImpellerMeasurement.CalcPeatType(null, measurement.Taumax));
        }

        [Fact]
        public void StampModulusFromPressureSettlementLine()
        {
            var stamp = new StampExperiment { StampType = StampTypes.II1000 };
            // With the manual flag set, ν = 0.3 is used as given, so 1 − ν² = 0.91 in the expected
            // value.
            stamp.Data.IsManualPoissonRatio = true;
            stamp.Data.PoissonRatio = 0.3;
            foreach (var (p, s) in new[] { (0.05, 1.0), (0.1, 2.0), (0.15, 3.0) })
                stamp.NaturalStampMeasurements.Add(new StampMeasurement { Pressure = p, Shift = s, IsIncludedInCalculations = true });

            // ΔP = 0.1, ΔS = 0.1 · 20 / 10 = 0.2; E = (1 − ν²)·Kp·K1·D·ΔP/ΔS.
            var d = StampExperiment.StampDiameter(StampTypes.II1000);
            Assert.Equal(0.91 * 1 * 0.79 * d * 0.1 / 0.2, stamp.ENatural().Value, 6);
        }

        [Fact]
        public void PycnometerTareGivesParticleDensity()
        {
            // The dry method takes the soil's mass as weighed: 45 − 30 = 15 g.
            var exp = new PsExperiment { Method = PsMethodType.Dry };
            // The 9.4 of the worked figure is 139.4 − 130, the gain over the water-filled
            // pycnometer. Both temperatures are 20, and the parallel reaches its experiment, and
            // so the method, through the Experiment delegate.
            var parallel = new PsParallel
            {
                DeviceData = new PycnometerTare.PycnometerData { Weight = 30, WeightWithWater = 130, TarTemperature = 20 },
                WeightWithSoil = 45,
                WeightWithSoilAndWater = 139.4,
                Temperature = 20,
                Experiment = () => exp
            };
            // 15 g of soil displacing 15 - 9.4 = 5.6 g of water: 15 / 5.6 · ρw.
            Assert.Equal(15 / 5.6 * parallel.DeviceData.WaterDensity, parallel.CalcResult.Value, 3);
        }

        [Fact]
        public void PycnometerWetMethodTakesDryMassWithoutTare()
        {
            var wh = new WhExperiment();
            wh.Result.Value = 0.25;
            // The wet method reads the moisture through the WhExperiment delegate, so the Wh
            // result is set before CalcResult is read.
            var exp = new PsExperiment { Method = PsMethodType.Wet, WhExperiment = () => wh };
            var parallel = new PsParallel
            {
                DeviceData = new PycnometerTare.PycnometerData { Weight = 30, WeightWithWater = 130, TarTemperature = 20 },
                WeightWithSoil = 50,
                WeightWithSoilAndWater = 139.4,
                Temperature = 20,
                Experiment = () => exp
            };
            // 20 g of moist soil at Wh 0.25 is 16 g dry, displacing 16 - 9.4 = 6.6 g of water.
            Assert.Equal(16 / 6.6 * parallel.DeviceData.WaterDensity, parallel.CalcResult.Value, 3);
        }
    }
}
