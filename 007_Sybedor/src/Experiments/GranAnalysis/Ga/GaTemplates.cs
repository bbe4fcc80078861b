/*
 * Byte-backed choices for granulometric analysis: the state of the whole probe (absolutely dry,
 * air-dry or natural) and the method used for the fraction under 0.05.
 */
using System.Xml.Serialization;
using Common.EnumExtensions;

namespace Sybedor.Experiments.GranAnalysis.Ga
{
    /// <summary>
    /// Состояние грунта целостной пробы
    /// </summary>
    public enum CompositeProbeConditions : byte
    {
        [XmlEnum("AbsolutelyDry")]
        [EnumDescription("абс.-сухая")]
        AbsolutelyDry = 0,

        [XmlEnum("AirDry")]
        [EnumDescription("возд.-сухая")]
        AirDry = 1,

        [XmlEnum("Natural")]
        [EnumDescription("природная")]
        Natural = 2
    }

    /// <summary>
    /// Метод анализа для трубки до 0,05
    /// </summary>
    public enum DiameterLess005Methods : byte
    {
        /// <summary>
        /// XmlEnum fixes the XML text to these names, so a member can be renamed without changing
        /// stored files while the attribute stays.
        /// </summary>
        [XmlEnum("Areometer")]
        Areometer = 0,

        [XmlEnum("Pipet")]
        Pipet = 1,

        [XmlEnum("LaserMicroAnalyzer")]
        LaserMicroAnalyzer = 2
    }
}
