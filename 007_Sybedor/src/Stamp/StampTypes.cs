/*
 * Stamp kinds serialized as the digits 0–4, with display names. global:: is needed because inside
 * Sybedor a bare Common would resolve to Sybedor.Common.
 */
using System.Xml.Serialization;

namespace Sybedor.Stamp
{
    public enum StampTypes
    {
        [XmlEnum("0")]
        [global::Common.EnumExtensions.EnumDescription("I-2500")]
        I2500 = 0,

        [XmlEnum("1")]
        [global::Common.EnumExtensions.EnumDescription("I-5000")]
        I5000,

        [XmlEnum("2")]
        [global::Common.EnumExtensions.EnumDescription("II-1000")]
        II1000,

        [XmlEnum("3")]
        [global::Common.EnumExtensions.EnumDescription("III-600 (плоский)")]
        III600Flat,

        [XmlEnum("4")]
        [global::Common.EnumExtensions.EnumDescription("IV-600 (винтовой)")]
        IV600Screw
    }
}
