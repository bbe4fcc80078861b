using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Common.Data
{
    /// <summary>
    /// The XML type name differs from the data contract name, so the two serializers use different
    /// element names for the same enum.
    /// </summary>
    [XmlType(TypeName = "WaterProbeParamsEnum")]
    [DataContract(Name = "WaterProbeParams", Namespace = "")]
    public enum WaterProbeParams
    {
        /// <summary>
        /// The data contract writes this member as "LabNumber" rather than "Name", so renaming
        /// either side breaks existing serialized data.
        /// </summary>
        [EnumMember(Value = "LabNumber")]
        Name = 0,

        /// <summary>
        /// Without a Value, the member name itself is serialized, so renaming a member changes the
        /// output.
        /// </summary>
        [EnumMember]
        HoleName = 1,

        [EnumMember]
        ExtractDate = 2,

        [EnumMember]
        Classification = 3,

        [EnumMember]
        Ph = 4,

        [EnumMember]
        NaKSum = 5,

        [EnumMember]
        Ca2 = 6,

        [EnumMember]
        Mg2 = 7,

        [EnumMember]
        Fe = 8,

        [EnumMember]
        KatSum = 9,

        [EnumMember]
        Co32 = 10,

        [EnumMember]
        Hco3 = 11,

        [EnumMember]
        So42 = 12,

        [EnumMember]
        Cl = 13,

        [EnumMember]
        No3 = 14,

        [EnumMember]
        AnSum = 15,

        [EnumMember]
        IonSum = 16,

        [EnumMember]
        DryResidueCalced = 17,

        [EnumMember]
        DryResidue = 18,

        [EnumMember]
        Depth = 19,

        [EnumMember]
        WaterHorizon = 20,
        /// <summary>
        /// Numeric values are what gets stored; keep them fixed and append new members after 36
        /// instead of renumbering.
        /// </summary>
        [EnumMember]
        K = 21,

        [EnumMember]
        Na = 22,

        [EnumMember]
        Nh4 = 23,

        [EnumMember]
        Fe2 = 24,
        [EnumMember]
        Fe3 = 25,

        [EnumMember]
        Co2Aggr = 26,

        [EnumMember]
        Co2Free = 27,

        [EnumMember]
        No2 = 28,

        [EnumMember]
        F = 29,

        [EnumMember]
        Po43 = 30,

        [EnumMember]
        Oxid = 31,

        [EnumMember]
        SolubleHumus = 32,

        [EnumMember]
        GenHardness = 33,

        [EnumMember]
        TempHardness = 34,

        [EnumMember]
        PermHardness = 35,

        [EnumMember]
        T = 36
    }
 
}
