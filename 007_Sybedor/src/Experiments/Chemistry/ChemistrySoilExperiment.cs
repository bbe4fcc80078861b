/*
 * Holds the results of a chemical analysis of a soil extract and connects them to the calculators
 * that use them. Ion entries live in the serializable ChemistrySoilData object and are created
 * lazily by the property getters, and each getter registers its new entry through
 * UpdateChemResultData. After Data is replaced, OnDataChanged points each existing entry's Inputs
 * back at this experiment and recalculates the entries unless manual input is on. The
 * aggressiveness calcs and the Pankova salinization calc are built once in the constructor and
 * read their inputs through this object. Soil type, humus and frozen state come from delegates set
 * by the caller.
 */
using System;
using System.Xml.Serialization;
using Sybedor.Experiments.Chemistry.Calcs;
using Sybedor.Experiments.Chemistry.Calcs.Soil;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.ByGost;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Aggressiveness.BySp;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization;
using static Sybedor.Calculates.SoilClassification.Types.DispersiveSoil;

namespace Sybedor.Experiments.Chemistry
{
    public sealed class ChemistrySoilExperiment : ChemistryBaseExperiment<ChemistrySoilExperiment.ChemistrySoilData>, IChemSoilCalcsInputs,
                                                  Calcs.Soil.Aggressiveness.ISoilAggrCalcHolder
    {
        /// <summary>
        /// The base receives the static CurrentUnits, so a new instance starts in whatever units
        /// were last chosen on any soil experiment. AggrByGost and AggrBySp share one input
        /// adapter. NaKSum is registered here rather than lazily, with the same true flag that the
        /// cation entries get; the anion entries get false.
        /// </summary>
        public ChemistrySoilExperiment() : base(CurrentUnits)
        {
            var calcHolder = new SoilAggrInputParamsFromChemExp(this);
            AggrByGost = new SoilAggrByGostCalcs(calcHolder);
            SalinizationByPankova = new SalinizationDegreeByPankova() 
            {
                Inputs = this
            };
            AggrBySp = new SoilAggrBySpCalcs(calcHolder);
            NaKSum = new NaKSoilCalc { Inputs = this };
            UpdateChemResultData(NaKSum, true);

        }

        /// <summary>
        /// This is static, so it is shared by every instance. OnUsedUnitsChanged writes it, and the
        /// constructor reads it.
        /// </summary>
        public static ChemistryResult.Units CurrentUnits { get; private set; } 

        /// <summary>
        /// The percent units in which the soil reports give the ions.
        /// </summary>
        public static ChemistryResult.Units PercUnits => ChemistryResult.Units.Perc;

        public override string TypeName => "Хим. анализ вытяжки пробы грунта";

        /// <summary>
        /// The first read creates the calc and registers it, so even a getter call changes Data.
        /// </summary>
        public Ca2Mg2SoilCalc Ca2Mg2
        {
            get
            {
                if (Data.Ca2Mg2 == null)
                {
                    Data.Ca2Mg2 = new Ca2Mg2SoilCalc { Inputs = this };
                    UpdateChemResultData(Data.Ca2Mg2, true);
                }
                return Data.Ca2Mg2;
            }
        }

        public ManualExpResult<ChemistryResult> K
        {
            get
            {
                if (Data.K == null)
                {
                    Data.K = ManualExpResult<ChemistryResult>.Create();
                    // The constant 39.0983 is the atomic mass of potassium. OnDataChanged repeats
                    // the same value, and the two must stay equal.
                    UpdateChemResultData(Data.K, 39.0983, true);
                }
                return Data.K;
            }
        }

        public ManualExpResult<ChemistryResult> Na
        {
            get
            {
                if (Data.Na == null)
                {
                    Data.Na = ManualExpResult<ChemistryResult>.Create();
                    // The constant 22.989768 is sodium's atomic mass, and it is repeated in
                    // OnDataChanged.
                    UpdateChemResultData(Data.Na, 22.989768, true);
                }
                return Data.Na;
            }
        }

        public ClSoilCalc Cl
        {
            get
            {
                if (Data.Cl == null)
                {
                    Data.Cl = new ClSoilCalc {Inputs = this};
                    UpdateChemResultData(Data.Cl, false);
                }
                return Data.Cl;
            }
        }

        public So42SoilCalc So42
        {
            get
            {
                if (Data.So42 == null)
                {
                    Data.So42 = new So42SoilCalc { Inputs = this };
                    UpdateChemResultData(Data.So42, false);
                }
                return Data.So42;
            }
        }

        public Hco3Co3SoilCalc Hco3Co3
        {
            get
            {
                if (Data.Hco3Co3 == null)
                {
                    Data.Hco3Co3 = new Hco3Co3SoilCalc {Inputs = this};
                    UpdateChemResultData(Data.Hco3Co3, false);
                }
                return Data.Hco3Co3;
            }
        }
 
        /// <summary>
        /// Unlike the ion entries, this calc is wired with InitCalc(this) rather than by setting
        /// Inputs, and it is not passed to UpdateChemResultData.
        /// </summary>
        public DryResidueSoilCalc DryResidue
        {
            get
            {
                if (Data.DryResidue == null)
                {
                    Data.DryResidue = new DryResidueSoilCalc();
                    Data.DryResidue.InitCalc(this);
                }
                return Data.DryResidue;
            }
        }

        /// <summary>
        /// The null-coalescing assignment stores the new empty result in Data on first access, so
        /// later reads return the same object.
        /// </summary>
        public ManualExpResult<double?> ElResistance => Data.ElResistance ?? (Data.ElResistance = new ManualExpResult<double?>());

        public ManualExpResult<double?> CurrDensity => Data.CurrDensity ?? (Data.CurrDensity = new ManualExpResult<double?>());

        /// <summary>
        /// GetDispersiveSoilType is invoked without a null check, so it must be set before this is
        /// called. Any type other than the four listed maps to Ohter.
        /// </summary>
        public SalinizationDegree.SoilType GetSoilType()
        {
            switch (GetDispersiveSoilType())
            {
                case Types.Sand:
                    return SalinizationDegree.SoilType.Sand;
                case Types.Clay:
                    return SalinizationDegree.SoilType.Clay;
                case Types.Loam:
                    return SalinizationDegree.SoilType.Loam;
                case Types.SandyLoam:
                    return SalinizationDegree.SoilType.SandyLoam;
                default:
                    return SalinizationDegree.SoilType.Ohter;
            }
        }

        public Func<Types> GetDispersiveSoilType { private get; set; }

        public Func<double?> GetGumusFunc { private get; set; }

        public Func<bool> IsFrozenSoilFunc { private get; set; }

        /// <summary>
        /// This is false when no delegate has been set.
        /// </summary>
        public bool IsFrozenSoil => IsFrozenSoilFunc != null && IsFrozenSoilFunc();

        /// <summary>
        /// This returns null when GetGumusFunc is unset.
        /// </summary>
        public override double? GetHumus()
        {
            return GetGumusFunc?.Invoke();
        }

        /// <summary>
        /// It reads the Data field rather than the lazy property, so summing never creates the
        /// Ca2Mg2 entry.
        /// </summary>
        public override double? CalcKatSumInUnit(ChemistryResult.Units unit)
        {
            return CalcBaseKatSum(unit, Data.Ca2Mg2);
        }

        public override double? CalcAnSumInUnit(ChemistryResult.Units unit)
        {
            // As with the cation sum, the Data fields are passed directly, so entries that were
            // never created go in as null.
            return CalcBaseAnSum(unit, Data.Hco3Co3, Data.So42, Data.Cl);
        }


        /// <summary>
        /// The result object is created with this experiment on first access and then kept in Data.
        /// </summary>
        public GypsumCalc Gypsum {
            get
            {
                return Data.Gypsum ?? (Data.Gypsum = new GypsumCalc 
                {Inputs = this,Result = ExpResultWithFlag<double?>.Create(this)});
            }
        }

        public SoilAggrByGostCalcs AggrByGost { get; private set; }
        public SoilAggrBySpCalcs AggrBySp { get; private set; }

        public SalinizationDegree Salinization {
            get
            {
                return Data.Salinization ?? (Data.Salinization = new SalinizationDegree
                {Inputs = this});
            }
        }

        public DegreeGypsum DegreeGypsum
        {
            get
            {
                return Data.DegreeGypsum ?? (Data.DegreeGypsum = new DegreeGypsum());
            }
        }

        public SalinityConduct SalinityConduct
        {
            get
            {
                return Data.SalinityConduct ?? (Data.SalinityConduct = new SalinityConduct());
            }
        }

        /// <summary>
        /// The value follows an order of precedence: a manual conductivity value wins, then the dry
        /// residue result, then DryResidueCalced. For example, with no manual value and a dry
        /// residue of 0.3, this returns 0.3. Reading it creates SalinityConduct and DryResidue if
        /// they are missing.
        /// </summary>
        public double? DegreeSalinity
        {
            get
            {
                var manVal = SalinityConduct.ResultManual;
                if (manVal.HasValue)
                    return manVal;
                var dryValRes = DryResidue.Result.Value;
                return dryValRes.HasValue ? dryValRes : DryResidueCalced;
            }
        }

        public SalinizationDegreeByPankova SalinizationByPankova { get; private set; }

        protected override bool IsWaterExperiment()
        {
            return false;
        }

        /// <summary>
        /// The static CurrentUnits is updated first, and then only the entries that already exist
        /// are switched to the new units. Entries created later get their units when they are
        /// registered.
        /// </summary>
        protected override void OnUsedUnitsChanged()
        {
            CurrentUnits = UsedUnits;
            base.OnUsedUnitsChanged();
            if (Data.Ca2Mg2 != null)
            {
                UpdateUsedUnits(Data.Ca2Mg2.Ca2Result);
                UpdateUsedUnits(Data.Ca2Mg2.Mg2Result);
            }
            if (Data.Na != null)
                UpdateUsedUnits(Data.Na);
            if (Data.K != null)
                UpdateUsedUnits(Data.K);
            
            if (Data.Hco3Co3 != null)
            {
                UpdateUsedUnits(Data.Hco3Co3.Hco3Result);
                UpdateUsedUnits(Data.Hco3Co3.Co3Result);
            }
            if (Data.Cl != null)
                UpdateUsedUnits(Data.Cl.Result);
            if (Data.So42 != null)
                UpdateUsedUnits(Data.So42.Result);
        }

        /// <summary>
        /// This re-attaches each existing entry to this experiment and re-registers it with the
        /// same flags and atomic masses that the getters use. It then recalculates, so a freshly
        /// loaded Data is usable without touching the getters.
        /// </summary>
        protected override void OnDataChanged()
        {
            base.OnDataChanged();
            if (Data.Ca2Mg2 != null)
            {
                Data.Ca2Mg2.Inputs = this;
                UpdateChemResultData(Data.Ca2Mg2, true);
            }
            if (Data.Na != null)
                UpdateChemResultData(Data.Na, 22.989768, true);
            if (Data.K != null)
                UpdateChemResultData(Data.K, 39.0983, true);
            if (Data.Hco3Co3 != null)
            {
                Data.Hco3Co3.Inputs = this;
                UpdateChemResultData(Data.Hco3Co3, false);
            }
            if (Data.Cl != null)
            {
                Data.Cl.Inputs = this;
                UpdateChemResultData(Data.Cl, false);
            }
            if (Data.So42 != null)
            {
                Data.So42.Inputs = this;
                UpdateChemResultData(Data.So42, false);
            }
            if (Data.DryResidue != null)
                Data.DryResidue.InitCalc(this);
            if (Data.Gypsum != null)
                Data.Gypsum.Update(this);
            if (Data.Salinization != null)
                Data.Salinization.Inputs = this;
            // Recalculation runs last, after every entry has been re-linked.
            RecalcParams();
        }

        protected override Hco3Co3BaseCalc GetHco3Co3Calc()
        {
            return Data.Hco3Co3;
        }

        /// <summary>
        /// Nothing is recalculated under ManualInput, which leaves the entered values untouched.
        /// Absent entries are skipped, but NaKSum is always recalculated because the constructor
        /// creates it.
        /// </summary>
        private void RecalcParams()
        {
            if (ManualInput)
                return;
            if (Data.Hco3Co3 != null)
                Data.Hco3Co3.CalcResults();
            if (Data.Cl != null)
                Data.Cl.CalcResults();
            if (Data.So42 != null)
                Data.So42.CalcResults();
            if (Data.No3 != null)
                Data.No3.CalcResults();
            if (Data.Fe != null)
                Data.Fe.CalcResults();
            if (Data.Ca2Mg2 != null)
                Data.Ca2Mg2.CalcResults();
            NaKSum.CalcResults();
        }

        /// <summary>
        /// XmlSerializer uses the type name and the ElementName values as the stored tags. Renaming
        /// a C# property is harmless, but changing an ElementName stops saved data from loading
        /// into that property.
        /// </summary>
        [XmlType("ChemistrySoilData")]
        public sealed class ChemistrySoilData : ChemistryBaseExperiment<ChemistrySoilExperiment.ChemistrySoilData>.ChemistryBaseData
        {
            [XmlElement(ElementName = "Ca2Mg2")]
            public Ca2Mg2SoilCalc Ca2Mg2 { get; set; }
            [XmlElement(ElementName = "K")]
            public ManualExpResult<ChemistryResult> K { get; set; }
            [XmlElement(ElementName = "Na")]
            public ManualExpResult<ChemistryResult> Na { get; set; }
            [XmlElement(ElementName = "Hco3Co3")]
            public Hco3Co3SoilCalc Hco3Co3 { get; set; }
            [XmlElement(ElementName = "So42")]
            public So42SoilCalc So42 { get; set; }
            [XmlElement(ElementName = "Cl")]
            public ClSoilCalc Cl { get; set; }
            [XmlElement(ElementName = "DryResidue")]
            public DryResidueSoilCalc DryResidue { get; set; }
            [XmlElement(ElementName = "DegreeGypsum")]
            public DegreeGypsum DegreeGypsum { get; set; }
            [XmlElement(ElementName = "Gypsum")]
            public GypsumCalc Gypsum { get; set; }
            [XmlElement(ElementName = "ElResistance")]
            public ManualExpResult<double?> ElResistance { get; set; }
            [XmlElement(ElementName = "CurrDensity")]
            public ManualExpResult<double?> CurrDensity { get; set; }

            [XmlElement(ElementName = "Salinization")]
            public SalinizationDegree Salinization { get; set; }

            [XmlElement(ElementName = "SalinityConduct")]
            public SalinityConduct SalinityConduct { get; set; }
        }
    }
}
