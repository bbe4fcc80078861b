/*
 * Holds a manually entered gypsum degree value, serialized in XML as ManualResult.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class DegreeGypsum
    {
        [XmlElement(ElementName = "ManualResult")]
        public double? ResultManual { get; set; }
    }
}
