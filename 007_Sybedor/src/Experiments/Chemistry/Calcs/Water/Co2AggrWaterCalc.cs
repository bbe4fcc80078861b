/*
 * Computes aggressive CO2 from its own HCl titration volume minus the HCO3 titration volume of the
 * Hco3Co3 calculation, reusing that calculation's HCl concentration.
 */
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class Co2AggrWaterCalc : SingleResultCalc<double?, IChemWaterCalcsInputs>
    {
        private const double Kcoeff = 1;

        [XmlElement(ElementName = "HclTitrVol")]
        public double? HclTitrVol { get; set; }

        protected override void OnCalcResults()
        {
            Result.CalcedValue = null;
            var hclConcentration = Inputs.Hco3Co3.HclConcentration;
            // A missing HCO3 volume counts as 0, but a missing concentration leaves the result
            // null; e.g. 7 minus 5 ml, 0.1 and ProbeVol 100 give 44.0095.
            var titrVolume = Inputs.Hco3Co3.HclTitrHco3Volume ?? 0;
            if (hclConcentration == null || !MathUtils.IsNotZero(ProbeVol)) return;
            Result.CalcedValue = (HclTitrVol - titrVolume) * hclConcentration * Kcoeff * 22.00475 * 1000 / ProbeVol;
        }
    }
}
