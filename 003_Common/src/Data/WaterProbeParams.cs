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
        T = 36,
        // Names the other parts use.
        AACaCl,
        ANI,
        Ag,
        Al,
        Al3plus,
        AlkalinityHclConcentration,
        AlkalinityHclForOrange,
        AnionicSurfactants,
        Ba,
        Borehole,
        CO2,
        CO2agg,
        CO2free,
        CO3,
        Ca,
        Ca2Mg2,
        Ca2plus,
        ClMinus,
        Class,
        Co,
        Co2,
        Co32minus,
        Cr6plus,
        Cu,
        DateTime,
        DissolvedOxygen,
        DrySolidCalc,
        DrySolidFact,
        Dsal,
        DsalCalced,
        Fe2plus,
        Fe3plus,
        Felog,
        Fminus,
        FreeCO2,
        GrossAlphaActivity,
        GrossBetaActivity,
        GroundWaterType,
        H2S,
        H2SiO3,
        HCO3,
        Hardness,
        HardnessCommon,
        HardnessHclConcentration,
        HardnessPerm,
        HardnessPermanent,
        HardnessTemp,
        HardnessTemporary,
        HardnessTrilB,
        Hco3minus,
        Humus,
        InfCl,
        InfHco3,
        InfMg,
        KAT,
        KMnO4,
        KNa,
        Kp,
        Kplus,
        Ksum,
        Li,
        Mg,
        Mg2plus,
        Mineralisation,
        Mn,
        NH4,
        NO2,
        NO3,
        NP,
        NaK,
        Naplus,
        Nh4Conc,
        Nh4plus,
        No2minus,
        No3minus,
        Number,
        O2,
        OH,
        Odor_20C,
        Odor_60C,
        OilProducts,
        Oxidability,
        Pb,
        Perm,
        PhenolicSubstances,
        Phosphates,
        Po43minus,
        RestCl,
        SO4,
        ST25_9775_2003,
        So4,
        So42minus,
        SolidPart,
        SolidResidueIgniting,
        SolubleHumusKgNorm,
        SolubleHumusOxidabilKMnO4Conc,
        Sr,
        SumOfSalts,
        Sup6,
        SupCo3,
        Temperature,
        Turbidity,
        WaterHardness,
        WaterTemperature,
        Zn,
        Zr,
        pH
    }
 
}
