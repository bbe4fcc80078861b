/*
 * Organic-content choices: the organic substance class, with data-contract names, the peat kind
 * and the peat subtype. Each one starts with None at 0.
 */
using System.Runtime.Serialization;

namespace Sybedor.Experiments.Organical.Ir
{
    [DataContract(Name = "IrOrganicSubstance")]
    public enum IrOrganicSubstance
    {
        [EnumMember(Value = "None")]
        None = 0,
        [EnumMember(Value = "Peat")]
        Peat = 1,
        [EnumMember(Value = "SludgeAndSapropel")]
        SludgeAndSapropel = 2,
        [EnumMember(Value = "OrganicMaterial")]
        OrganicMaterial = 3
    }

    /// <summary>Тип торфа по виду</summary>
    public enum IrPeatType
    {
        None = 0,
        UplandPeat,
        TransitionalPeat,
        LowlandPeat,
    }

    /// <summary>Подтип торфа</summary>
    public enum IrPeatSubtype
    {
        None = 0,
        /// <summary>
        /// Subtype names end with their kind from IrPeatType: values 1–4 are upland, 5 is
        /// transitional and 6–7 are lowland.
        /// </summary>
        PineCottonUpland,
        CottonUpland,
        CottonSphagnumUpland,
        OtherTypeUpland,
        AllTypesTransitional,
        WoodLowland,
        OtherTypeLowland
    }
}
