/*
 * Holds the dry soil weight and the extract volume, and turns them, together with an aliquot
 * volume, into the factor that the soil calcs multiply their results by.
 */
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class SoilInputs
    {
        public const string ElementName = "SoilInputParams";

        [XmlElement(ElementName = "DryGroundWeight")]
        public double? DryGroundWeight { get; set; }

        [XmlElement(ElementName = "ExtractVolume")]
        public double? ExtractVolume { get; set; }

        public bool HasBaseParamsNotZeroValues(double? probeVolume)
        {
            return MathUtils.IsNotZero(probeVolume) &&
                   MathUtils.IsNotZero(DryGroundWeight) &&
                   MathUtils.IsNotZero(ExtractVolume);
        }

        public double? CalcExpression(double? probeVolume)
        {
            // For example, 250 / 50 × 100 / 25 = 20. Callers check HasBaseParamsNotZeroValues
            // first so that no zero divisor reaches this line.
            var res = (ExtractVolume / DryGroundWeight) * 100.0 / probeVolume;
            return res;
        }
    }
}
