/*
 * Holds two concentration thresholds for the water formula, serialized as XML elements;
 * CreateDefault sets MinConcentration to 1 and UseBracketsMinConcentration to 25, while the
 * constructor leaves both at 0.
 */
using System.Xml.Serialization;
using Sybedor.Calculates.SoilClassification;
using Sybedor.Calculates.SoilClassification.Types;
using Common.Utils;

namespace Sybedor.Projects
{
    public sealed class WaterFormulaSettings
    {
        public static WaterFormulaSettings CreateDefault()
        {
            return new WaterFormulaSettings
            {
                MinConcentration = 1,
                UseBracketsMinConcentration =25
            };
        }

        [XmlElement("MinConcentration")]
        public double MinConcentration { get; set; }

        [XmlElement("UseBracketsMinConcentration")]
        public double UseBracketsMinConcentration { get; set; }
        
    }
}
