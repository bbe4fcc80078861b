/*
 * Base XML record for point objects, holding local coordinates, WGS84 coordinates and geo layers.
 * XmlSerializer calls the ShouldSerialize methods to drop null or empty parts. Coordinates are
 * written only when AreDefined is true, and layers only when at least one exists.
 */
namespace Sybedor.Common
{
    using JetBrains.Annotations;
    using System.Xml.Serialization;
    using global::Sybedor.Holes.Layers;

    [XmlType("PointObjectData")]
    public abstract class PointObjectData : PointObjectCommonData
    {
        [XmlElement(ElementName = "Coordinates")]
        public Coordinates Coordinates { get; set; }

        [XmlElement(ElementName = "WGS84Coordinates")]
        public WGS84Coordinates WGS84Coordinates { get; set; }

        [XmlElement(ElementName = "GeoLayers")]
        public GeoLayerCollection GeoLayers { get; set; }

        /// <summary>
        /// A second way into the same collection, under the element name Layers. Because
        /// ShouldSerializeGeoLayersSerializer returns false, it is never written, but a Layers
        /// element found while reading still fills GeoLayers.
        /// </summary>
        [XmlElement(ElementName = "Layers")]
        public GeoLayerCollection GeoLayersSerializer
        {
            get { return GeoLayers; }
            set { GeoLayers = value; }
        }

        [UsedImplicitly]
        public bool ShouldSerializeGeoLayersSerializer()
        {
            return false;
        }

        [UsedImplicitly]
        public bool ShouldSerializeGeoLayers()
        {
            return GeoLayers != null && GeoLayers.Count != 0;
        }

        [UsedImplicitly]
        public bool ShouldSerializeCoordinates()
        {
            return Coordinates != null && Coordinates.AreDefined;
        }

        [UsedImplicitly]
        public bool ShouldSerializeWGS84Coordinates()
        {
            return WGS84Coordinates != null && WGS84Coordinates.AreDefined;
        }
    }
}
