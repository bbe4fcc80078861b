/*
 * XmlSerializer names this type Point2D and writes its coordinates as X and Y elements.
 */
using System.Xml.Serialization;

namespace Common.Utils
{
    [XmlType("Point2D")]
    public sealed class Point2D : IPoint2D
    {
        [XmlElement(ElementName = "X")]
        public double X { get; set; }

        [XmlElement(ElementName = "Y")]
        public double Y { get; set; }
    }
}
