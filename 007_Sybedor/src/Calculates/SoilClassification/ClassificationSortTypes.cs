/*
 * Soil classification sorts, each with a Russian display name: values 1–15 are base sorts, 16–30
 * are their frozen forms, and None is 0. XmlType renames the enum to ClassificationSortTypesEnum
 * in XML. The bare EnumMember attributes make data-contract serialization write the member names.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Common.EnumExtensions;

namespace Sybedor.Calculates.SoilClassification
{
    [XmlType(TypeName = "ClassificationSortTypesEnum")]
    [DataContract]
    public enum ClassificationSortTypes
    {
        /// <summary>
        /// None is the zero value, so an unset field of this type reads as None.
        /// </summary>
        [EnumMember, EnumDescription("None")]
        None = 0,
        [EnumMember, EnumDescription("Супесь")]
        SandyLoam = 1,
        [EnumMember, EnumDescription("Суглинок")]
        Loam = 2,
        [EnumMember, EnumDescription("Глина")]
        Clay = 3,
        [EnumMember, EnumDescription("Торф")]
        Peat = 4,
        [EnumMember, EnumDescription("Песок")]
        Sand = 5,
        [EnumMember, EnumDescription("Ил")]
        Sludge = 6,
        [EnumMember, EnumDescription("Сапропель")]
        Sapropel = 7,
        [EnumMember, EnumDescription("Ракушечный грунт")]
        Shelly = 8,
        [EnumMember, EnumDescription("Валунный грунт")]
        Boulder = 9,
        [EnumMember, EnumDescription("Галечниковый грунт")]
        Pebble = 10,
        [EnumMember, EnumDescription("Гравийный грунт")]
        Gravel = 11,
        [EnumMember, EnumDescription("Глыбовой грунт")]
        Blocky = 12,
        [EnumMember, EnumDescription("Щебенистый грунт")]
        Detrital = 13,
        [EnumMember, EnumDescription("Дресвяный грунт")]
        Grussy = 14,
        /// <summary>
        /// Values are explicit and C# accepts duplicate values without complaint, so a new member
        /// needs a free number; 16 already belongs to SandyLoamFrozen.
        /// </summary>
        [EnumMember, EnumDescription("Скальный")]
        Rocky = 15,


        /// <summary>
        /// Each frozen member is its base sort plus 15, with the same description after a frozen
        /// prefix: SandyLoam 1 becomes SandyLoamFrozen 16, and Rocky 15 becomes RockyFrozen 30.
        /// Adding a sort to only one block breaks that offset.
        /// </summary>
        [EnumMember, EnumDescription("Мерзлый. Супесь")]
        SandyLoamFrozen = 16,
        [EnumMember, EnumDescription("Мерзлый. Суглинок")]
        LoamFrozen = 17,
        [EnumMember, EnumDescription("Мерзлый. Глина")]
        ClayFrozen = 18,
        [EnumMember, EnumDescription("Мерзлый. Торф")]
        PeatFrozen = 19,
        [EnumMember, EnumDescription("Мерзлый. Песок")]
        SandFrozen = 20,
        [EnumMember, EnumDescription("Мерзлый. Ил")]
        SludgeFrozen = 21,
        [EnumMember, EnumDescription("Мерзлый. Сапропель")]
        SapropelFrozen = 22,
        [EnumMember, EnumDescription("Мерзлый. Ракушечный грунт")]
        ShellyFrozen = 23,
        [EnumMember, EnumDescription("Мерзлый. Валунный грунт")]
        BoulderFrozen = 24,
        [EnumMember, EnumDescription("Мерзлый. Галечниковый грунт")]
        PebbleFrozen = 25,
        [EnumMember, EnumDescription("Мерзлый. Гравийный грунт")]
        GravelFrozen = 26,
        [EnumMember, EnumDescription("Мерзлый. Глыбовой грунт")]
        BlockyFrozen = 27,
        [EnumMember, EnumDescription("Мерзлый. Щебенистый грунт")]
        DetritalFrozen = 28,
        [EnumMember, EnumDescription("Мерзлый. Дресвяный грунт")]
        GrussyFrozen = 29,
        [EnumMember, EnumDescription("Мерзлый. Скальный")]
        RockyFrozen = 30,
    }
}
