/*
 * Byte-backed compression-test choices: how KoefBeta and KoefMk are obtained (by a named standard,
 * from Eoed or by hand) and the probe's starting state.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Common.EnumExtensions;

namespace Sybedor.Experiments.Mechanical.Compression
{
    [DataContract(Name = "KoefBetaCalcType")]
    public enum KoefBetaCalcTypes : byte
    {
        /// <summary>
        /// Each member has three spellings: XmlSerializer writes the digit, data contracts write
        /// the EnumMember text, and the description is the display name. The digit matches the
        /// implicit value, so ByEoed is 2.
        /// </summary>
        [XmlEnum("0")]
        [EnumMember(Value = "ByGost96")]
        [EnumDescription("ГОСТ 12248-96")]
        ByGost96 = 0,

        [XmlEnum("1")]
        [EnumMember(Value = "ByGost2010")]
        [EnumDescription("ГОСТ 12248-2010")]
        ByGost2010,


        [XmlEnum("2")]
        [EnumMember(Value = "ByEoed")]
        [EnumDescription("Eoed")]
        ByEoed,

        [XmlEnum("3")]
        [EnumMember(Value = "Manual")]
        [EnumDescription("Вручную")]
        Manual,
    }

    [DataContract(Name = "KoefMkCalcType")]
    public enum KoefMkCalcTypes : byte
    {
        [XmlEnum("0")]
        [EnumMember(Value = "IsMkOed")]
        [EnumDescription("СП 22.13330.2016")]
        IsMkOed = 0,

        [XmlEnum("1")]
        [EnumMember(Value = "IsMk")]
        [EnumDescription("СП 22.13330.2011")]
        IsMk,

        [XmlEnum("2")]
        [EnumMember(Value = "Manual")]
        [EnumDescription("Вручную")]
        Manual,
    }

    /// <summary>
    /// This enum has no serialization attributes, so XmlSerializer would write the member names.
    /// </summary>
    public enum ProbeStartingStateNames : byte
    {
        [EnumDescription("Природной влажности")]
        NaturalHumidity,

        [EnumDescription("Заданой влажности")]
        SettedHumidity,

        [EnumDescription("Водонасыщенное")]
        Water,
    }
}
