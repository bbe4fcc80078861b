/*
 * One load step of a stamp test, serialized to XML and exposed as a 2D point: Pressure is X and
 * Shift is Y. The regression in StampExperiment uses these points to get its slope.
 * IsIncludedInCalculations decides whether the step takes part in that regression and in the
 * pressure range. Clone copies all four stored values into a new instance.
 */
using System;
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Stamp;

[XmlType("StampMeasurement")]
public sealed class StampMeasurement : ICloneable, IPoint2D
{
    [XmlElement(ElementName = nameof(Pressure))]
    public double Pressure { get; set; }

    [XmlElement(ElementName = nameof(Shift))]
    public double Shift { get; set; }

    [XmlElement(ElementName = nameof(StabilizationTime))]
    public double StabilizationTime { get; set; }

    [XmlElement(ElementName = nameof(IsIncludedInCalculations))]
    public bool IsIncludedInCalculations { get; set; }

    public object Clone()
    {
        return new StampMeasurement
        {
            Pressure = Pressure,
            Shift = Shift,
            StabilizationTime = StabilizationTime,
            IsIncludedInCalculations = IsIncludedInCalculations
        };
    }

    public double X => Pressure;

    public double Y => Shift;
}
