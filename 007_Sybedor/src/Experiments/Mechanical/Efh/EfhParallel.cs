/*
 * Holds one parallel measurement of the heave test as Hf and Df and derives its result as their
 * ratio.
 */
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Experiments.Mechanical.Efh;

/// <summary>
/// Параллельное измерение эксеримента по определению относительной деформации пучения.
/// </summary>
public sealed class EfhParallel : IParallel
{
    [XmlElement(ElementName = "Hf")]
    public double? Hf { get; set; }

    [XmlElement(ElementName = "Df")]
    public double? Df { get; set; }

    public double? CalcResult
    {
        get
        {
            // Result is null unless both values are present, Hf is at least zero and Df is above
            // zero by MathUtils with a 1e-07 tolerance. For example, Hf 0.5 and Df 20 give 0.025,
            // and Df 0 gives null.
            if (Hf is null || Df is null || !MathUtils.GreaterEqual(Hf.Value, 0d, 1e-07) || !MathUtils.GreaterZero(Df.Value, 1e-07))
                return null;

            return Hf / Df;
        }
    }
}
