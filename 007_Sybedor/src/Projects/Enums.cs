/*
 * Project site settings: area humidity and eight-point wind direction, each serialized as a digit
 * and shown by its Russian name.
 */
using Common.EnumExtensions;
using System.Xml.Serialization;

namespace Sybedor.Projects
{
    public enum AreaHumidity
    {
        /// <summary>
        /// None is the zero default and carries an empty description.
        /// </summary>
        [XmlEnum("0")]
        [EnumDescription("")]
        None = 0,

        [XmlEnum("1")]
        [EnumDescription("Влажная")]
        Wet,

        [XmlEnum("2")]
        [EnumDescription("Нормальная")]
        Normal,

        [XmlEnum("3")]
        [EnumDescription("Сухая")]
        Dry
    }

    public enum WindDirection
    {
        [XmlEnum("0")]
        [EnumDescription("")]
        None = 0,

        /// <summary>
        /// Directions run clockwise from North at 1 to Northwest at 8, one per 45 degrees, and each
        /// XML digit equals its value.
        /// </summary>
        [XmlEnum("1")]
        [EnumDescription("Север")]
        North,

        [XmlEnum("2")]
        [EnumDescription("Северо-восток")]
        Northeast,

        [XmlEnum("3")]
        [EnumDescription("Восток")]
        East,

        [XmlEnum("4")]
        [EnumDescription("Юго-восток")]
        Southeast,

        [XmlEnum("5")]
        [EnumDescription("Юг")]
        South,

        [XmlEnum("6")]
        [EnumDescription("Юго-запад")]
        Southwest,

        [XmlEnum("7")]
        [EnumDescription("Запад")]
        West,

        [XmlEnum("8")]
        [EnumDescription("Северо-запад")]
        Northwest
    }
}
