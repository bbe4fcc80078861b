/*
 * Kinds of soil in an Ige (main, technogenic, vegetative layer, water, ice or other) and kinds of
 * foundation (pillar or pile), each with a Russian display name.
 */
using System.Xml.Serialization;
using Common.EnumExtensions;

namespace Sybedor.Iges
{
    /// <summary>
    /// XmlType and XmlEnum fix the XML names, so members can be renamed without changing stored
    /// XML; the values run 0–5 implicitly.
    /// </summary>
    [XmlType("IgeSoilType")]
    public enum IgeSoilType
    {
        [XmlEnum(Name = "Main")]
        [EnumDescription("Основной грунт")]
        Main = 0,

        [XmlEnum(Name = "Technogenic")]
        [EnumDescription("Техногенный грунт")]
        Technogenic,

        [XmlEnum(Name = "Vegetative")]
        [EnumDescription("ПРС")]
        Vegetative,

        [XmlEnum(Name = "Water")]
        [EnumDescription("Вода")]
        Water,

        [XmlEnum(Name = "Ice")]
        [EnumDescription("Лед")]
        Ice,

        [XmlEnum(Name = "Other")]
        [EnumDescription("Прочий грунт")]
        Other
    }

    [XmlType("FoundationType")]
    public enum FoundationType
    {
        [XmlEnum(Name = "Pillar")]
        [EnumDescription("Столбчатый")]
        Pillar,

        [XmlEnum(Name = "Pile")]
        [EnumDescription("Свайный")]
        Pile
    }
}
