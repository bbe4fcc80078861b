using System.Xml.Serialization;
using Common.EnumExtensions;

namespace Sybedor.StatZnd.Points
{
    public enum SubsidenceTypes
    {
        /// <summary>
        /// NoSubsidence is 0 and so is the default.
        /// </summary>
        [XmlEnum("0")]
        [EnumDescription("Без просадки")]
        NoSubsidence = 0,

        [XmlEnum("1")]
        [EnumDescription("Тип I")]
        Subsidence1,

        [XmlEnum("2")]
        [EnumDescription("Тип II")]
        Subsidence2
    }
}
