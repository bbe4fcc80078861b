/*
 * One serializable row of the freezing measurement table, stored in public fields rather than
 * properties, with both flags defaulting to false.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments.Mechanical.Freezing;

public sealed class FreezingExperimentTableItem
{
    [XmlElement(ElementName = "IsCopied")]    
    public bool IsCopied = false;
    
    [XmlElement(ElementName = "IsCutPoint")]    
    public bool IsCutPoint = false;

    [XmlElement(ElementName = "T")]    
    public double? T;

    [XmlElement(ElementName = "l")]    
    public double? l;

    [XmlElement(ElementName = "Tau")]    
    public double? Tau;
}
