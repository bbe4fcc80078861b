/*
 * Computes free CO2 from an NaOH titration: concentration times volume times 1000 over ProbeVol,
 * times a fixed factor.
 */
using Common.Utils;
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Water
{
    public sealed class Co2FreeWaterCalc : SingleResultCalc<double?, IManualInput>
    {
        private const double Kcoeff = 1;

        [XmlElement(ElementName = "NaOhConcentration")]
        public double? NaOhConcentration { get; set; }

        [XmlElement(ElementName = "NaOhTitrVol")]
        public double? NaOhTitrVol { get; set; }

        protected override void OnCalcResults()
        {
            Result.Value = null;
            if (!MathUtils.IsNotZero(ProbeVol)) return;
            // Example: concentration 0.05, volume 2 and ProbeVol 100 give 0.1*10*44.0095 =
            // 44.0095.
            Result.CalcedValue = ((NaOhConcentration * Kcoeff) * NaOhTitrVol) * 1000 / ProbeVol * 44.0095;
        }
    }
}
