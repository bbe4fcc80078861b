/*
 * Groups the descriptive parts of a soil for XML: a genetic index, a geological age and two
 * classification objects.
 */
using System.Xml.Serialization;
using Sybedor.Calculates.SoilClassification;

namespace Sybedor.Soils
{
    public sealed class Soil
    {
        private GeneticIndex _geneticIndex;
        private GeoAge _geoAge;

        [XmlElement("GeneticIndex")]
        public GeneticIndex GeneticIndex
        {
            // These getters create and store an empty object on first read, so callers never see
            // null.
            get { return _geneticIndex ?? (_geneticIndex = new GeneticIndex()); }
            set { _geneticIndex = value; }
        }

        [XmlElement("GeoAge")]
        public GeoAge GeoAge
        {
            get { return _geoAge ?? (_geoAge = new GeoAge()); }
            set { _geoAge = value; }
        }

        [XmlElement("SoilClassification")]
        public SoilClassificationObj SoilClassification { get; set; }

        [XmlElement("SpSoilClassification")]
        public SpSoilClassificationObj SpSoilClassification { get; set; }

        [JetBrains.Annotations.UsedImplicitlyAttribute]
        public bool ShouldSerializeGeoAge()
        {
            // Checks the backing field, not the property, so an untouched GeoAge or GeneticIndex
            // is left out of the XML. Reading the property first creates the object, and it is
            // then serialized.
            return _geoAge != null;
        }

        [JetBrains.Annotations.UsedImplicitlyAttribute]
        public bool ShouldSerializeGeneticIndex()
        {
            return _geneticIndex != null;
        }
    }
}
