using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Common.Utils;
using Sybedor.LabDevices.DeformationCorrection;

namespace Sybedor.Experiments.Mechanical.CompressionFrozen;

/// <summary>
/// One load step of a frozen soil compression test: time, load, the two indicator readings and
/// the relative settlement (entered by hand or derived from the readings).
/// </summary>
public sealed class CompressionFrozenExperimentTableItem
{
    /// <summary>
    /// Reference height factor of the modulus: Ef = 0.8 / mf.
    /// </summary>
    public const double H0 = 0.8;

    [XmlIgnore]
    public CompressionFrozenExperiment Experiment { get; set; }

    /// <summary>Row marked for the Ef calculation.</summary>
    [XmlElement(ElementName = "IsLoad")]
    public bool IsLoad { get; set; }

    /// <summary>Row taken to the report's trend.</summary>
    [XmlElement(ElementName = "IsCopied")]
    public bool IsCopied { get; set; }

    /// <summary>Time of the reading.</summary>
    [XmlElement(ElementName = "T")]
    public double? T { get; set; }

    /// <summary>Load.</summary>
    [XmlElement(ElementName = "P")]
    public double? P { get; set; }

    [XmlElement(ElementName = "N1")]
    public double? N1 { get; set; }

    [XmlElement(ElementName = "N2")]
    public double? N2 { get; set; }

    [XmlElement(ElementName = "Shrinkage")]
    public double? Shrinkage { get; set; }

    /// <summary>
    /// Mean reading less the device and ring corrections at the load, mm.
    /// </summary>
    [XmlIgnore]
    public double? NAverageProp
    {
        get
        {
            if (N1 == null && N2 == null)
                return null;
            var average = N1 == null ? N2.Value : N2 == null ? N1.Value : (N1.Value + N2.Value) / 2;
            var load = P ?? 0;
            return average - Correction(Experiment?.CompressDevice?.DeformationCorrectionTable, load)
                           - Correction(Experiment?.RingTare?.DeformationCorrectionTable, load);
        }
    }

    /// <summary>
    /// Relative settlement: the hand value, else the corrected mean reading (mm) over the ring
    /// height (cm × 10).
    /// </summary>
    [XmlIgnore]
    public double? ShrinkageProp
    {
        get
        {
            if (Shrinkage.HasValue)
                return Shrinkage;
            var average = NAverageProp;
            return average.HasValue && Experiment?.RingTare.Height is { } height && height > 0
                ? average.Value / (height * 10)
                : null;
        }
        set => Shrinkage = value;
    }

    /// <summary>
    /// Compressibility over the step from the previous row.
    /// </summary>
    [XmlIgnore]
    public double? MfProp
    {
        get
        {
            var previous = Previous();
            return previous == null ? null : MfCalc(ShrinkageProp, previous.ShrinkageProp, P, previous.P);
        }
    }

    [XmlIgnore]
    public double? EfProp => MfProp is { } mf ? H0 / mf : null;

    /// <summary>
    /// Compressibility between two steps: (ε2 - ε1) / (p2 - p1); null when a value is missing or
    /// the loads are equal.
    /// </summary>
    public static double? MfCalc(double? e2, double? e1, double? p2, double? p1)
    {
        if (e2 == null || e1 == null || p2 == null || p1 == null || MathUtils.Equals(p2.Value, p1.Value, 1e-7))
            return null;
        return (e2.Value - e1.Value) / (p2.Value - p1.Value);
    }

    private CompressionFrozenExperimentTableItem Previous()
    {
        var items = Experiment?.CompressionFrozenExperimentTable.CompressionFrozenExperimentTableItems;
        var index = items?.IndexOf(this) ?? -1;
        return index > 0 ? items[index - 1] : null;
    }

    private static double Correction(IEnumerable<DeformationCorrectionItem> corrections, double load)
    {
        return corrections == null || load < 0 || !corrections.Any()
            ? 0
            : LinearInterpolation.Calculate(corrections, load, false) ?? 0;
    }
}
