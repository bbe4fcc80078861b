/*
 * xUnit tests that build experiments and soil probes in memory, enter raw measurements and read
 * what is derived from them: a chloride titration and its round trip through DataString,
 * classification by grain sizes and by plasticity, a heave property, a line through the origin,
 * water hardness, aggressiveness grades and the water class name. Each test makes fresh objects,
 * and results are read through ChemistryResult units.
 */
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Types;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Sybedor.Experiments.Chemistry.Calcs.Colorimeter;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Experiments.Physical.Wl;
using Sybedor.Experiments.Physical.Wp;
using Sybedor.Probes;
using Xunit;

namespace Geolog.Tests.Model
{
    public class ChemistryAndSoilTests
    {
        [Fact]
        public void ChlorideTitrationSurvivesSaveAndLoad()
        {
            var exp = new ChemistryWaterExperiment();
            exp.Cl.ProbeVol = 100;
            exp.Cl.AgNo3Concentration = 0.05;
            exp.Cl.AgNo3TitrVolume = 2;
            // CalcResults turns the entered titration into Result, which the assertions below
            // read.
            exp.Cl.CalcResults();

            // 2 ml · 0.05 N · 1000 / 100 ml = 1 mg-eq/l of Cl⁻ (35.45 mg/l).
            Assert.Equal(35.4527, exp.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.MgLitr).Value, 4);

            // The result is written to XML and read back into a new experiment; 1 mg-eq/l is the
            // 35.45 mg/l read above.
            var loaded = new ChemistryWaterExperiment { DataString = exp.DataString };
            Assert.Equal(1, loaded.Cl.Result.Value.GetResultInUnit(ChemistryResult.Units.MgEqvLitr).Value, 9);
        }

        [Fact]
        public void GranulometryClassifiesMediumSand()
        {
            var gran = new GaExperiment();
            gran.DiameterFrom2To5.Value = 10;
            gran.DiameterFrom05To1.Value = 30;
            gran.DiameterFrom025To05.Value = 40;
            gran.DiameterFrom01To025.Value = 20;
            var probe = new SoilProbe { Gran = gran };

            // The four fractions add to 10 + 30 + 40 + 20 = 100; those coarser than 0.25 mm make
            // up 80 of them, and the test expects medium sand.
            Assert.Equal(100, gran.Sum.Value, 9);
            var classification = probe.ClassificationHolder.SoilClassification;
            Assert.True(classification.IsType(DispersiveSoil.Types.Sand));
            Assert.Equal(SandByGrade.Properties.MediumSize, classification.GetProperty<SandByGrade>().Type);
        }

        [Theory]
        [InlineData(0.05, DispersiveSoil.Types.SandyLoam)]
        [InlineData(0.12, DispersiveSoil.Types.Loam)]
        [InlineData(0.2, DispersiveSoil.Types.Clay)]
        public void PlasticityIndexGivesClaySoilType(double ip, DispersiveSoil.Types type)
        {
            var probe = new SoilProbe { Wl = new WlExperiment(), Wp = new WpExperiment() };
            probe.Wp.Result.Value = 0.2;
            // Both limits are fractions, so the plasticity index Wl − Wp equals ip exactly: 0.05,
            // 0.12 and 0.2.
            probe.Wl.Result.Value = 0.2 + ip;

            Assert.Equal(type, probe.ClassificationHolder.GetDispersiveSoilType());
        }

        [Fact]
        public void ZeroHeaveStrainIsNotHeaving()
        {
            var property = new SoilByEfn();
            // A heave strain of zero is expected to fall in the lowest, non-heaving grade.
            property.Calculate(new SoilParams { Efh = 0 });
            Assert.Equal(SoilByEfn.Properties.NotHeaving, property.Type);
        }

        [Fact]
        public void ColorimeterLineThroughZeroIsLeastSquares()
        {
            var fit = new LeastSquaresMethodFromZeroPoint();
            fit.Add(1, 0.1);
            fit.Add(2, 0.5);
            // Slope Σxy / Σx² = (0.1 + 1.0) / (1 + 4) = 0.22.
            Assert.Equal(0.22, fit.GetY(1).Value, 9);
        }

        [Fact]
        public void PermanentHardnessIsNotNegativeWithoutCalciumMagnesium()
        {
            var exp = new ChemistryWaterExperiment();
            exp.Hco3Co3.Hco3Result.Value.SetResultInUnit(2, ChemistryResult.Units.MgEqvLitr);
            // With no calcium or magnesium entered and 2 mg-eq/l of bicarbonate, permanent
            // hardness is expected to stay at 0 rather than go below it.
            Assert.Equal(0, exp.Hardness.PermanentResult.Value, 9);
        }

        [Fact]
        public void LowPhWaterIsHighlyAggressiveToMetal()
        {
            var exp = new ChemistryWaterExperiment();
            exp.Ph.Value = 2;
            // Very acid water, pH 2, with 1000 mg/l of chloride.
            exp.Cl.Result.Value.SetResultInUnit(1000, ChemistryResult.Units.MgLitr);
            Assert.Equal("Сильноагрессивная", exp.AggrBySp.LiqAggrToMetalStructs.CalcAggrResult());
        }

        [Fact]
        public void MuchAggressiveCo2IsHighlyAggressiveToW4Concrete()
        {
            var exp = new ChemistryWaterExperiment();
            exp.Co2Aggr.Result.Value = 150;
            // The same 150 of aggressive CO₂ drops from highly to medium aggressive as the
            // concrete grade rises from W4 to W6.
            Assert.Equal("Сильноагрессивная", exp.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(ConcreteGrade.W4));
            Assert.Equal("Среднеагрессивная", exp.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(ConcreteGrade.W6));
        }

        [Fact]
        public void BicarbonateFrom105IsNotAggressiveToW4Concrete()
        {
            var exp = new ChemistryWaterExperiment();
            exp.Hco3Co3.Hco3Result.Value.SetResultInUnit(2, ChemistryResult.Units.MgEqvLitr);
            // 2 mg-eq/l is above the 1.05 that the test name refers to, and the water is expected
            // to be non-aggressive.
            Assert.Equal("Неагрессивная", exp.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(ConcreteGrade.W4));
        }

        [Fact]
        public void WaterClassNamesDominantAnionLast()
        {
            var exp = new ChemistryWaterExperiment();
            exp.Cl.Result.Value.SetResultInUnit(2, ChemistryResult.Units.MgEqvLitr);
            exp.Hco3Co3.Hco3Result.Value.SetResultInUnit(1, ChemistryResult.Units.MgEqvLitr);
            // Chloride at 2 mg-eq/l outweighs bicarbonate at 1, so chloride ends the name and
            // bicarbonate precedes it.
            Assert.StartsWith("Вода гидрокарбонатно-хлоридная", exp.Classification);
        }
    }
}
