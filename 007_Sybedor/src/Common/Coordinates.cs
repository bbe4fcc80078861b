/*
 * Holds three optional coordinate values for XML, writing an element only for a value that is set.
 */
namespace Sybedor.Common;

using System.Xml.Serialization;
using JetBrains.Annotations;

/// <summary>
///     Координаты
/// </summary>
public sealed class Coordinates
{
    /// <summary>
    ///     Координата X
    /// </summary>
    [XmlElement(ElementName = nameof(X))]
    public double? X { get; set; }

    /// <summary>
    ///     Координата Y
    /// </summary>
    [XmlElement(ElementName = nameof(Y))]
    public double? Y { get; set; }

    /// <summary>
    ///     Координата Z
    /// </summary>
    [XmlElement(ElementName = nameof(Z))]
    public double? Z { get; set; }

    /// <summary>
    /// True when at least one of X, Y or Z has a value; marked so the serializer leaves it out of
    /// the XML.
    /// </summary>
    [XmlIgnore]
    public bool AreDefined => X is not null || Y is not null || Z is not null;

    /// <summary>
    /// XmlSerializer finds these methods by their ShouldSerialize prefix and omits the element of a
    /// null coordinate.
    /// </summary>
    [UsedImplicitly]
    public bool ShouldSerializeX() => X is not null;
    [UsedImplicitly]
    public bool ShouldSerializeY() => Y is not null;
    [UsedImplicitly]
    public bool ShouldSerializeZ() => Z is not null;
}
