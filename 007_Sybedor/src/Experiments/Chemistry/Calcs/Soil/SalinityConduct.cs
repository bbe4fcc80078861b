/*
 * Holds a manually entered salinity conductivity value, serialized in XML as ManualResult.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments.Chemistry.Calcs.Soil
{
    public sealed class SalinityConduct
    {
        [XmlElement(ElementName = "ManualResult")]
        public double? ResultManual { get; set; }
    }
}
