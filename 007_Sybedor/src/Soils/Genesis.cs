/*
 * Defines the soil genesis categories as a byte-backed enum, serialized under the XML type name
 * "GenesisTypes", each value carrying a display description.
 */
using System.Xml.Serialization;
using Common.EnumExtensions;

namespace Sybedor.Soils;

public sealed class Genesis
{
    [XmlType(TypeName = "GenesisTypes")]
    public enum Types : byte
    {
        [EnumDescription("магматические и метаморфические")]
        MagmaticAndMetaphorSoil,

        [EnumDescription("осадочные и вулканогенно-осадочные")]
        SedimentaryAndVulcanianSoil,

        [EnumDescription("не определено")]
        None
    }
}
