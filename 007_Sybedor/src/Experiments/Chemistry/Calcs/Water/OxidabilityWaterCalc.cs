/*
 * Computes oxidability as the KmnO4 titration volume minus KmnO4IdleTitrVol, times concentration,
 * 8 and 1000, over ProbeVol.
 */
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class OxidabilityWaterCalc : SingleResultCalc<double?, IManualInput>
    {
        private const double Kcoeff = 1;

        [XmlElement(ElementName = "KmnO4Concentration")]
        public double? KmnO4Concentration { get; set; }

        [XmlElement(ElementName = "KmnO4TitrVol")] 
        public double? KmnO4TitrVol { get; set; }

        [XmlElement(ElementName = "KmnO4IdleTitrVol")]
        public double? KmnO4IdleTitrVol { get; set; }

        protected override void OnCalcResults()
        {
            Result.CalcedValue = null;
            if (!MathUtils.IsNotZero(ProbeVol)) return;
            // Example: volumes 5.2 and 0.2, concentration 0.01 and ProbeVol 100 give 4.
            // SolubleHumusCalc reads these same inputs.
            Result.CalcedValue = ((KmnO4TitrVol - KmnO4IdleTitrVol) * KmnO4Concentration * 8.0 * Kcoeff * 1000) / ProbeVol;
        }
    }
}
