/*
 * One shear-test reading with optional time, deformation and tangent pressure. Time is kept as a
 * TimeSpan but written to XML as a duration string through TimeString. The ShouldSerialize methods
 * let XmlSerializer leave out each element whose value is null.
 */
using System;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace Sybedor.Experiments.Mechanical.Shift;

[XmlType("ShearTest")]
public sealed class ShearTest : ICloneable
{
    [XmlIgnore]
    public TimeSpan? Time { get; set; }

    [XmlElement(ElementName = "Deformation")]
    public double? Deformation { get; set; }

    [XmlElement(ElementName = "TangentPress")]
    public double? TangentPress { get; set; }

    [XmlElement(ElementName = "Time")]
    public string TimeString
    {
        get => Time.HasValue ? XmlConvert.ToString(Time.Value) : null;
        // A null string gives a null Time, but an empty string gives TimeSpan.Zero.
        set => Time = value != null ? (value.Any() ? XmlConvert.ToTimeSpan(value) : TimeSpan.Zero) : (TimeSpan?)null;
    }

    [UsedImplicitly]
    public bool ShouldSerializeTimeString() => Time.HasValue;

    [UsedImplicitly]
    public bool ShouldSerializeDeformation() => Deformation.HasValue;

    [UsedImplicitly]
    public bool ShouldSerializeTangentPress() => TangentPress.HasValue;

    public object Clone() => MemberwiseClone();
}
