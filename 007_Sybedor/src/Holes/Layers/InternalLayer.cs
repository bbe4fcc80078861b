/*
 * Holds the persisted data of one geological layer: its bottom as a LayerDepth, a description and
 * a type Guid, written as child elements named by the XmlElement attributes.
 */
using System;
using System.Xml.Serialization;

namespace Sybedor.Holes.Layers
{
    /// <summary>
    /// Класс слоя скважины. Только непосредственно для сериализации.
    /// </summary>
    public sealed class InternalLayer
    {
        public InternalLayer Clone()
        {
            // Used by GeoLayerCollection.DeepInsideCopy to give the copy its own layer objects.
            return new InternalLayer {Depth = Depth, Description = Description, TypeGuid = TypeGuid};
        }

        [XmlElement("Depth")]
        public LayerDepth Depth { get; set; }

        [XmlElement("Description")]
        public string Description { get; set; }

        [XmlElement("TypeGuid")]
        public Guid TypeGuid { get; set; }
    }
}
