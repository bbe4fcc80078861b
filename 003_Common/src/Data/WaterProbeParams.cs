/*
 * Lists the measured and descriptive parameters of a water probe as enum values that the data
 * contract and XML serializers write by name. One member is written under a different name.
 * Members up to T carry explicit numbers from 0 to 36, and the marked members after them count on
 * by one. Many later members are aliases that share the number of an earlier member. Code can
 * therefore name one quantity by several members, and comparing them succeeds because only the
 * numbers are compared.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Common.Data
{
    /// <summary>
    /// XmlSerializer knows the type as WaterProbeParamsEnum, while the data contract keeps the name
    /// WaterProbeParams with an empty namespace, so the two formats name the type differently.
    /// </summary>
    [XmlType(TypeName = "WaterProbeParamsEnum")]
    [DataContract(Name = "WaterProbeParams", Namespace = "")]
    public enum WaterProbeParams
    {
        /// <summary>
        /// Data contract output writes this member as LabNumber rather than Name; every other
        /// marked member is written under its own name.
        /// </summary>
        [EnumMember(Value = "LabNumber")]
        Name = 0,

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
        /// <summary>
        /// Aliases like these carry no EnumMember attribute and share the value 6 with Ca2, so Sup6
        /// == Ca2 holds and they add no value to the data contract.
        /// </summary>
        Sup6 = Ca2,
        HardnessTrilB = Ca2,

        [EnumMember]
        Mg2 = 7,
        InfMg = Mg2,
        HardnessHclConcentration = Mg2,

        [EnumMember]
        Fe = 8,

        [EnumMember]
        KatSum = 9,

        [EnumMember]
        Co32 = 10,

        [EnumMember]
        Hco3 = 11,
        InfHco3 = Hco3,
        AlkalinityHclForOrange = Hco3,

        [EnumMember]
        So42 = 12,

        [EnumMember]
        Cl = 13,
        InfCl = Cl,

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
        [EnumMember]
        K = 21,

        [EnumMember]
        Na = 22,

        [EnumMember]
        Nh4 = 23,
        Nh4Conc = Nh4,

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
        [EnumMember] AACaCl,
        /// <summary>
        /// AACaCl above takes 37, one past T, and each member here adds one more, so Ag is 38 and
        /// Zr ends at 100; inserting or reordering a member in this run shifts every later number.
        /// </summary>
        [EnumMember] Ag,
        [EnumMember] Al,
        [EnumMember] Al3plus,
        [EnumMember] AlkalinityHclConcentration,
        [EnumMember] AnionicSurfactants,
        [EnumMember] Ba,
        /// <summary>
        /// CO2 is its own value, 44; it is not an alias of Co2 further down, which equals Co2Aggr
        /// (26). The two names differ only by case.
        /// </summary>
        [EnumMember] CO2,
        [EnumMember] Ca2Mg2,
        /// <summary>
        /// Ca2plus (46), ClMinus and the other plus or minus names in this run are numbers distinct
        /// from Ca2, Cl and the explicit ions above.
        /// </summary>
        [EnumMember] Ca2plus,
        [EnumMember] ClMinus,
        [EnumMember] Co,
        [EnumMember] Co32minus,
        [EnumMember] Cr6plus,
        [EnumMember] Cu,
        [EnumMember] DissolvedOxygen,
        [EnumMember] Dsal,
        [EnumMember] DsalCalced,
        [EnumMember] Felog,
        [EnumMember] Fminus,
        [EnumMember] GrossAlphaActivity,
        [EnumMember] GrossBetaActivity,
        [EnumMember] H2S,
        [EnumMember] H2SiO3,
        [EnumMember] Hardness,
        [EnumMember] HardnessPermanent,
        [EnumMember] HardnessTemporary,
        [EnumMember] Hco3minus,
        [EnumMember] Humus,
        [EnumMember] Kp,
        [EnumMember] Kplus,
        [EnumMember] Ksum,
        [EnumMember] Li,
        [EnumMember] Mg2plus,
        [EnumMember] Mn,
        [EnumMember] NP,
        [EnumMember] NaK,
        [EnumMember] Naplus,
        [EnumMember] Nh4plus,
        [EnumMember] No2minus,
        [EnumMember] No3minus,
        [EnumMember] O2,
        [EnumMember] OH,
        [EnumMember] Odor_20C,
        [EnumMember] Odor_60C,
        [EnumMember] OilProducts,
        [EnumMember] Oxidability,
        /// <summary>
        /// This alias sits inside the counted run and equals Oxidability (83), so Pb continues from
        /// it at 84 and the count is not disturbed.
        /// </summary>
        SolubleHumusOxidabilKMnO4Conc = Oxidability,
        [EnumMember] Pb,
        [EnumMember] PhenolicSubstances,
        [EnumMember] Po43minus,
        [EnumMember] RestCl,
        [EnumMember] ST25_9775_2003,
        [EnumMember] So4,
        [EnumMember] So42minus,
        [EnumMember] SolidResidueIgniting,
        [EnumMember] SolubleHumusKgNorm,
        [EnumMember] Sr,
        [EnumMember] SumOfSalts,
        [EnumMember] SupCo3,
        [EnumMember] Turbidity,
        [EnumMember] WaterHardness,
        [EnumMember] WaterTemperature,
        [EnumMember] Zn,
        [EnumMember] Zr,
        // The options' parameter catalog (ProbeWaterParamsInfo) and the water probe grid's column ids:
        // the quantities the view model and the model name by a member of their own.
        Number = Name,
        Borehole = HoleName,
        DateTime = ExtractDate,
        GroundWaterType = WaterHorizon,
        KNa = NaKSum,
        /// <summary>
        /// Ca and Mg repeat the explicit Ca2 and Mg2 (6 and 7), not Ca2plus or Mg2plus from the
        /// counted run.
        /// </summary>
        Ca = Ca2,
        Mg = Mg2,
        NH4 = Nh4,
        KAT = KatSum,
        CO2agg = Co2Aggr,
        // The aggressive CO2 calculation reports its result under this name.
        Co2 = Co2Aggr,
        CO2free = Co2Free,
        CO3 = Co32,
        HCO3 = Hco3,
        SO4 = So42,
        NO2 = No2,
        NO3 = No3,
        Phosphates = Po43,
        ANI = AnSum,
        DrySolidCalc = DryResidueCalced,
        DrySolidFact = DryResidue,
        Perm = Oxid,
        SolidPart = SolubleHumus,
        HardnessCommon = GenHardness,
        HardnessTemp = TempHardness,
        HardnessPerm = PermHardness,
        Class = Classification,
        // The horizon formula reads the temperature under this name.
        Temperature = T,
        // The default water groups' names (WaterProbeParamGroupCollection) of the grid's columns:
        // Fe²⁺, Fe³⁺, pH, free CO2, the permanganate oxidability and the ion sum (mineralisation).
        Fe2plus = Fe2,
        Fe3plus = Fe3,
        pH = Ph,
        FreeCO2 = Co2Free,
        KMnO4 = Oxid,
        /// <summary>
        /// Mineralisation equals IonSum, 16. Like every alias in this block it adds no new value,
        /// so the enum still holds 101 distinct values, 0 to 100.
        /// </summary>
        Mineralisation = IonSum
    }
 
}
