/*
 * Serializes an optional three-axis coordinate; values are set only through the constructor or by
 * the serializer through the private setters.
 */
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Common
{
  /// <summary>
  /// Координата
  /// </summary>
  [DataContract(Name = "Coordinate", Namespace = "")]
  internal sealed class CoordinateXmlAdapter
  {
    public CoordinateXmlAdapter(double? x, double? y, double? z)
    {
      X = x;
      Y = y;
      Z = z;
    }

    /// <summary>
    /// EmitDefaultValue = false leaves a null axis out of the XML, so an absent element reads back
    /// as null.
    /// </summary>
    [DataMember(Name = "X", EmitDefaultValue = false)]
    public double? X { get; private set; }

    [DataMember(Name = "Y", EmitDefaultValue = false)]
    public double? Y { get; private set; }

    [DataMember(Name = "Z", EmitDefaultValue = false)]
    public double? Z { get; private set; }
  }
}
