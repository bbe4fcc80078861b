/*
 * Holds one table row with Depth and Consistence serialised as XML elements, and exposes them
 * read-only to IPoint2D as X and Y.
 */
using System.Xml.Serialization;
using Common.Utils;

namespace Cb
{
    public  sealed class DepthConsistenceItem : IPoint2D
    {
        [XmlElement(ElementName = "Depth")]
        public double Depth { get; set; }

        [XmlElement(ElementName = "Consistence")]
        public double Consistence { get; set; }

        public double X { get { return Depth; } }

        public double Y { get { return Consistence; } }

    }
}
