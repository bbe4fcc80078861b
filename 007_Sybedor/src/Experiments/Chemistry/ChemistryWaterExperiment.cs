/*
 * Water-sample chemistry experiment built over a serializable ChemistryWaterData. Each ion or calc
 * is created lazily by its property, bound to this experiment and stamped through
 * UpdateChemResultData, while the two sum methods read only entries already present in Data. When
 * Data is replaced, OnDataChanged rebinds every stored calc, since Inputs is not serialized, and
 * recalculates in a fixed order. OnUsedUnitsChanged pushes a new display unit to each stored
 * result and records it in a static, so the next instance starts in that unit.
 */
namespace Sybedor.Experiments.Chemistry
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Linq;
    using global::System.Xml.Serialization;
    using global::Common.Utils;
    using Calcs;
    using Calcs.Colorimeter;
    using Calcs.Water;
    using Calcs.Water.Aggressiveness;
    using Calcs.Water.Aggressiveness.ByGost;
    using Calcs.Water.Aggressiveness.BySp;

    using Sybedor.Probes;

    using JetBrains.Annotations;

    public sealed class ChemistryWaterExperiment : ChemistryBaseExperiment<ChemistryWaterExperiment.ChemistryWaterData>,
                                                   IChemWaterCalcsInputs,
                                                   IWaterAggrCalcHolder
    {
        /// <summary>
        /// Shared by all instances: it is written on every unit change and read by the constructor,
        /// so a new experiment inherits the unit most recently chosen in any experiment.
        /// </summary>
        public static ChemistryResult.Units CurrentUnits { get; private set; }

        /// <summary>
        /// Hardness and both aggressiveness calcs live outside Data and are built per instance
        /// rather than loaded. Both aggressiveness calcs read this experiment through one shared
        /// adapter.
        /// </summary>
        public ChemistryWaterExperiment() : base(CurrentUnits)
        {
            Hardness = new HardnessWaterCalc(this);
            var aggrFromChem = new WaterAggrInputParamsFromChemExp(this);
            AggrByGost = new WaterAggrByGostCalcs(aggrFromChem);
            AggrBySp = new WaterAggrBySpCalcs(aggrFromChem);

            // NaKSum is not lazy. Inputs is set before UpdateChemResultData here, and NaKSum is
            // recalculated at the end of OnDataChanged.
            NaKSum = new NaKWaterCalc { Inputs = this };
            UpdateChemResultData(NaKSum, true);
        }

        public WaterProbe Probe { get; set; }

        private ChemistryWaterFormula _formula;

        /// <summary>
        /// Created on first access and then kept for the lifetime of the instance.
        /// </summary>
        public ChemistryWaterFormula Formula => _formula ?? (_formula
            = new ChemistryWaterFormula(new ChemistryWaterFormulaForExp(this)));

        private ChemistryWaterClassification _classification;

        public string Classification
        {
            get
            {
                // The classifier is created once, but ToString runs on every read.
                if (_classification == null)
                {
                    _classification = new ChemistryWaterClassification(new ChemistryWaterFormulaForExp(this));
                }

                return _classification.ToString();
            }
        }

        public override string TypeName => "Хим. анализ пробы воды";

        public Ca2Mg2WaterCalc Ca2Mg2
        {
            get
            {
                // Lazy-creation pattern shared by the ion properties: a missing entry is created,
                // given this experiment as Inputs before UpdateChemResultData, and stored in Data
                // so that it is serialized. The flag is true for Ca2Mg2, Fe2, Fe3, K, Na, Nh4 and
                // NaKSum and false for Cl, So42, Hco3Co3, No2, F and Po43, the same grouping
                // OnDataChanged uses.
                if (Data.Ca2Mg2 == null)
                {
                    Data.Ca2Mg2 = new Ca2Mg2WaterCalc
                                      {
                                          Inputs = this
                                      };

                    UpdateChemResultData(Data.Ca2Mg2, true);
                }

                return Data.Ca2Mg2;
            }
        }

        public ManualExpResult<ChemistryResult> Fe2
        {
            get
            {
                if (Data.Fe2 == null)
                {
                    // Manual-only results have no calc of their own, so their molWeight is passed
                    // here. The same number is repeated in OnDataChanged, and both places must
                    // change together.
                    Data.Fe2 = ManualExpResult<ChemistryResult>.Create();
                    UpdateChemResultData(Data.Fe2, 27.9235, true);
                }

                return Data.Fe2;
            }
        }

        public ManualExpResult<ChemistryResult> Fe3
        {
            get
            {
                if (Data.Fe3 == null)
                {
                    Data.Fe3 = ManualExpResult<ChemistryResult>.Create();
                    UpdateChemResultData(Data.Fe3, 18.615667, true);
                }

                return Data.Fe3;
            }
        }

        public ManualExpResult<ChemistryResult> K
        {
            get
            {
                if (Data.K == null)
                {
                    Data.K = ManualExpResult<ChemistryResult>.Create();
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
                    UpdateChemResultData(Data.Na, 22.989768, true);
                }

                return Data.Na;
            }
        }

        public Nh4Calc Nh4
        {
            get
            {
                if (Data.Nh4 == null)
                {
                    Data.Nh4 = new Nh4Calc { Inputs = this };
                    UpdateChemResultData(Data.Nh4, true);
                }

                return Data.Nh4;
            }
        }

        public ClWaterCalc Cl
        {
            get
            {
                if (Data.Cl == null)
                {
                    Data.Cl = new ClWaterCalc { Inputs = this };
                    // Cl, So42, Hco3Co3 and No2 use the false flag, both here and in
                    // OnDataChanged.
                    UpdateChemResultData(Data.Cl, false);
                }

                return Data.Cl;
            }
        }

        public So42WaterCalc So42
        {
            get
            {
                if (Data.So42 == null)
                {
                    Data.So42 = new So42WaterCalc { Inputs = this };
                    UpdateChemResultData(Data.So42, false);
                }

                return Data.So42;
            }
        }

        public Hco3Co3WaterCalc Hco3Co3
        {
            get
            {
                if (Data.Hco3Co3 == null)
                {
                    // The Alkalinity getter reads this property, so reading Alkalinity can create
                    // this calc.
                    Data.Hco3Co3 = new Hco3Co3WaterCalc { Inputs = this };
                    UpdateChemResultData(Data.Hco3Co3, false);
                }

                return Data.Hco3Co3;
            }
        }

        public No2Calc No2
        {
            get
            {
                if (Data.No2 == null)
                {
                    Data.No2 = new No2Calc { Inputs = this };
                    UpdateChemResultData(Data.No2, false);
                }

                return Data.No2;
            }
        }

        public Co2FreeWaterCalc Co2Free
        {
            get
            {
                if (Data.Co2Free == null)
                {
                    // Co2Free, DryResidue, Oxidability and SolubleHumus receive the experiment
                    // through UpdateResult(this) rather than through an Inputs property.
                    Data.Co2Free = new Co2FreeWaterCalc();
                    Data.Co2Free.UpdateResult(this);
                }

                return Data.Co2Free;
            }
        }

        public Co2AggrWaterCalc Co2Aggr
        {
            get
            {
                if (Data.Co2Aggr == null)
                {
                    // Co2Aggr takes Inputs instead and is updated with a null argument, the same
                    // pairing OnDataChanged uses.
                    Data.Co2Aggr = new Co2AggrWaterCalc { Inputs = this };
                    Data.Co2Aggr.UpdateResult(null);
                }

                return Data.Co2Aggr;
            }
        }

        public ManualExpResult<ChemistryResult> F
        {
            get
            {
                if (Data.F == null)
                {
                    Data.F = ManualExpResult<ChemistryResult>.Create();
                    // F and Po43 are manual-only with the false flag, and their molWeight values
                    // are repeated in OnDataChanged.
                    UpdateChemResultData(Data.F, 18.998403, false);
                }

                return Data.F;
            }
        }

        public ManualExpResult<ChemistryResult> Po43
        {
            get
            {
                if (Data.Po43 == null)
                {
                    Data.Po43 = ManualExpResult<ChemistryResult>.Create();
                    UpdateChemResultData(Data.Po43, 31.657121, false);
                }

                return Data.Po43;
            }
        }

        public DryResidueWaterCalc DryResidue
        {
            get
            {
                if (Data.DryResidue == null)
                {
                    Data.DryResidue = new DryResidueWaterCalc();
                    Data.DryResidue.UpdateResult(this);
                }

                return Data.DryResidue;
            }
        }

        public AlkalinityWaterCalc Alkalinity
        {
            get
            {
                if (Data.Alkalinity == null)
                {
                    Data.Alkalinity = new AlkalinityWaterCalc();
                }

                // OnDataChanged never links Alkalinity, so the link is checked on every read
                // rather than only on creation. Linking goes through the Hco3Co3 getter, which
                // creates that calc if Data has none.
                if (Data.Alkalinity.ExternalSource == null)
                {
                    Data.Alkalinity.ExternalSource = Hco3Co3;
                }

                return Data.Alkalinity;
            }
        }

        public OxidabilityWaterCalc Oxidability
        {
            get
            {
                if (Data.Oxidability == null)
                {
                    Data.Oxidability = new OxidabilityWaterCalc();
                    Data.Oxidability.UpdateResult(this);
                }

                return Data.Oxidability;
            }
        }

        /// <summary>
        /// Hardness, AggrByGost and AggrBySp are assigned only by the constructor.
        /// </summary>
        public HardnessWaterCalc Hardness { get; private set; }

        public WaterAggrByGostCalcs AggrByGost { get; private set; }

        public WaterAggrBySpCalcs AggrBySp { get; private set; }

        public SolubleHumusCalc SolubleHumus
        {
            get
            {
                if (Data.SolubleHumus == null)
                {
                    Data.SolubleHumus = new SolubleHumusCalc();
                    Data.SolubleHumus.UpdateResult(this);
                }

                return Data.SolubleHumus;
            }
        }

        public double? AverageAnnualT { get; set; }

        public bool IsKfLess01
        {
            // Stored in Data, unlike AverageAnnualT, so it is part of the serialized data.
            get => Data.IsKfLess01;
            set => Data.IsKfLess01 = value;
        }

        /// <summary>
        /// Goes through the SolubleHumus getter, so it creates and updates that calc if Data has
        /// none.
        /// </summary>
        public override double? GetHumus() => SolubleHumus.Result.Value;

        /// <summary>
        /// Reads Data fields directly rather than the lazy properties, so summing never creates
        /// missing entries. An absent entry or a null value adds 0. Example: Nh4 2, Fe2 with no
        /// value, no Fe3 and a base sum of 10 give 12. A zero total returns null.
        /// </summary>
        public override double? CalcKatSumInUnit([NotNull] ChemistryResult.Units unit)
        {
            var sum = 0.0;
            if (Data.Nh4 != null)
            {
                sum += Data.Nh4.Result.Value.GetResultInUnit(unit) ?? 0;
            }

            if (Data.Fe2 != null)
            {
                sum += Data.Fe2.Value.GetResultInUnit(unit) ?? 0;
            }

            if (Data.Fe3 != null)
            {
                sum += Data.Fe3.Value.GetResultInUnit(unit) ?? 0;
            }

            // Data.Ca2Mg2 is passed even when null; CalcBaseKatSum decides what it contributes,
            // and a null return adds 0.
            sum += CalcBaseKatSum(unit, Data.Ca2Mg2) ?? 0;

            return MathUtils.IsZero(sum) ? (double?)null : sum;
        }

        /// <summary>
        /// Mirrors CalcKatSumInUnit for anions: No2, F and Po43 are added here and Hco3Co3, So42
        /// and Cl through CalcBaseAnSum. Absent entries add 0, and a zero total becomes null.
        /// </summary>
        public override double? CalcAnSumInUnit([NotNull] ChemistryResult.Units unit)
        {
            var sum = 0.0;
            if (Data.No2 != null)
            {
                sum += Data.No2.Result.Value.GetResultInUnit(unit) ?? 0;
            }

            if (Data.F != null)
            {
                sum += Data.F.Value.GetResultInUnit(unit) ?? 0;
            }

            if (Data.Po43 != null)
            {
                sum += Data.Po43.Value.GetResultInUnit(unit) ?? 0;
            }

            sum += CalcBaseAnSum(unit, Data.Hco3Co3, Data.So42, Data.Cl) ?? 0;

            return MathUtils.IsZero(sum) ? (double?)null : sum;
        }

        /// <summary>
        /// T and the descriptive text properties below simply pass through to Data.
        /// </summary>
        public double? T
        {
            get => Data.T;
            set => Data.T = value;
        }

        public string Smell
        {
            get => Data.Smell;
            set => Data.Smell = value;
        }

        public string Taste
        {
            get => Data.Taste;
            set => Data.Taste = value;
        }

        public string Color
        {
            get => Data.Color;
            set => Data.Color = value;
        }

        public string Muddiness
        {
            get => Data.Muddiness;
            set => Data.Muddiness = value;
        }

        public string Sludge
        {
            get => Data.Sludge;
            set => Data.Sludge = value;
        }

        protected override bool IsWaterExperiment()
        {
            return true;
        }

        protected override void OnUsedUnitsChanged()
        {
            // The shared static is updated first, so the next new instance starts in this unit.
            CurrentUnits = UsedUnits;
            base.OnUsedUnitsChanged();

            // Only entries already present in Data are updated; NaKSum and the non-ion calcs such
            // as DryResidue are not visited here.
            if (Data.Ca2Mg2 != null)
            {
                UpdateUsedUnits(Data.Ca2Mg2.Ca2Result);
                UpdateUsedUnits(Data.Ca2Mg2.Mg2Result);
            }

            if (Data.Nh4 != null)
            {
                UpdateUsedUnits(Data.Nh4.Result);
            }

            if (Data.Fe2 != null)
            {
                UpdateUsedUnits(Data.Fe2);
            }

            if (Data.Fe3 != null)
            {
                UpdateUsedUnits(Data.Fe3);
            }

            if (Data.Na != null)
            {
                UpdateUsedUnits(Data.Na);
            }

            if (Data.K != null)
            {
                UpdateUsedUnits(Data.K);
            }

            if (Data.Hco3Co3 != null)
            {
                UpdateUsedUnits(Data.Hco3Co3.Hco3Result);
                UpdateUsedUnits(Data.Hco3Co3.Co3Result);
            }

            if (Data.Cl != null)
            {
                UpdateUsedUnits(Data.Cl.Result);
            }

            if (Data.So42 != null)
            {
                UpdateUsedUnits(Data.So42.Result);
            }

            if (Data.No2 != null)
            {
                UpdateUsedUnits(Data.No2.Result);
            }

            if (Data.F != null)
            {
                UpdateUsedUnits(Data.F);
            }

            if (Data.Po43 != null)
            {
                UpdateUsedUnits(Data.Po43);
            }
        }

        protected override void OnDataChanged()
        {
            // Runs after Data is replaced, for example after loading XML. Inputs is ignored by
            // XML, so each stored calc is rebound to this experiment before UpdateChemResultData
            // and CalcResults. BaseManualCalc.CalcResults does nothing while Inputs is null.
            base.OnDataChanged();

            if (Data.Ca2Mg2 != null)
            {
                Data.Ca2Mg2.Inputs = this;
                UpdateChemResultData(Data.Ca2Mg2, true);
                Data.Ca2Mg2.CalcResults();
            }

            if (Data.Nh4 != null)
            {
                Data.Nh4.Inputs = this;
                UpdateChemResultData(Data.Nh4, true);
                Data.Nh4.CalcResults();
            }

            // Manual results only need their molWeight and flag applied again; they have nothing
            // to calculate.
            if (Data.Fe2 != null)
            {
                UpdateChemResultData(Data.Fe2, 27.9235, true);
            }

            if (Data.Fe3 != null)
            {
                UpdateChemResultData(Data.Fe3, 18.615667, true);
            }

            if (Data.Na != null)
            {
                UpdateChemResultData(Data.Na, 22.989768, true);
            }

            if (Data.K != null)
            {
                UpdateChemResultData(Data.K, 39.0983, true);
            }

            if (Data.Hco3Co3 != null)
            {
                Data.Hco3Co3.Inputs = this;
                UpdateChemResultData(Data.Hco3Co3, false);
                Data.Hco3Co3.CalcResults();
            }

            if (Data.Cl != null)
            {
                Data.Cl.Inputs = this;
                UpdateChemResultData(Data.Cl, false);
                Data.Cl.CalcResults();
            }

            if (Data.So42 != null)
            {
                Data.So42.Inputs = this;
                UpdateChemResultData(Data.So42, false);
                Data.So42.CalcResults();
            }

            if (Data.No2 != null)
            {
                Data.No2.Inputs = this;
                UpdateChemResultData(Data.No2, false);
                Data.No2.CalcResults();
            }

            if (Data.F != null)
            {
                UpdateChemResultData(Data.F, 18.998403, false);
            }

            if (Data.Po43 != null)
            {
                UpdateChemResultData(Data.Po43, 31.657121, false);
            }

            // These calcs come after all ion calcs have been rebound and recalculated, so any of
            // them that reads ion results sees the refreshed values.
            if (Data.DryResidue != null)
            {
                Data.DryResidue.UpdateResult(this);
            }

            if (Data.Oxidability != null)
            {
                Data.Oxidability.UpdateResult(this);
            }

            // Co2Aggr is rebound through Inputs and refreshed with UpdateResult(null), as in its
            // getter.
            if (Data.Co2Aggr != null)
            {
                Data.Co2Aggr.Inputs = this;
                Data.Co2Aggr.UpdateResult(null);
            }

            if (Data.Co2Free != null)
            {
                Data.Co2Free.UpdateResult(this);
            }

            // Unlike the other entries, SolubleHumus is created here when missing, so after any
            // Data change it always exists and has been calculated.
            if (Data.SolubleHumus == null)
            {
                Data.SolubleHumus = new SolubleHumusCalc();
            }

            Data.SolubleHumus.UpdateResult(this);
            Data.SolubleHumus.CalcResults();

            // NaKSum runs last, after every other entry has been refreshed.
            NaKSum.CalcResults();
        }

        /// <summary>
        /// Returns Data.Hco3Co3 without lazy creation, so it is null when that calc was never
        /// created or loaded.
        /// </summary>
        protected override Hco3Co3BaseCalc GetHco3Co3Calc() => Data.Hco3Co3;

        /// <summary>
        /// XML shape of the experiment's data. Each reference entry is optional, and null means it
        /// has not been created yet, which both the lazy getters and OnDataChanged rely on.
        /// </summary>
        [XmlType("ChemistryWaterData")]
        public sealed class ChemistryWaterData : ChemistryBaseData
        {
            [XmlElement(ElementName = "Ca2Mg2")]
            public Ca2Mg2WaterCalc Ca2Mg2 { get; set; }

            [XmlElement(ElementName = "Fe2")]
            public ManualExpResult<ChemistryResult> Fe2 { get; set; }

            [XmlElement(ElementName = "Fe3")]
            public ManualExpResult<ChemistryResult> Fe3 { get; set; }

            [XmlElement(ElementName = "Nh4")]
            public Nh4Calc Nh4 { get; set; }

            [XmlElement(ElementName = "K")]
            public ManualExpResult<ChemistryResult> K { get; set; }

            [XmlElement(ElementName = "Na")]
            public ManualExpResult<ChemistryResult> Na { get; set; }

            [XmlElement(ElementName = "Hco3Co3")]
            public Hco3Co3WaterCalc Hco3Co3 { get; set; }

            [XmlElement(ElementName = "So42")]
            public So42WaterCalc So42 { get; set; }

            [XmlElement(ElementName = "Cl")]
            public ClWaterCalc Cl { get; set; }

            [XmlElement(ElementName = "Co2Aggr")]
            public Co2AggrWaterCalc Co2Aggr { get; set; }

            [XmlElement(ElementName = "Co2Free")]
            public Co2FreeWaterCalc Co2Free { get; set; }

            [XmlElement(ElementName = "No2")]
            public No2Calc No2 { get; set; }

            [XmlElement(ElementName = "F")]
            public ManualExpResult<ChemistryResult> F { get; set; }

            [XmlElement(ElementName = "Po43")]
            public ManualExpResult<ChemistryResult> Po43 { get; set; }

            [XmlElement(ElementName = "DryResidue")]
            public DryResidueWaterCalc DryResidue { get; set; }

            [XmlElement(ElementName = "Oxidability")]
            public OxidabilityWaterCalc Oxidability { get; set; }

            [XmlElement(ElementName = "Alkalinity")]
            public AlkalinityWaterCalc Alkalinity { get; set; }

            [XmlElement(ElementName = "SolubleHumus")]
            public SolubleHumusCalc SolubleHumus { get; set; }

            [XmlElement(ElementName = "IsKfLess01")]
            public bool IsKfLess01 { get; set; }

            [XmlElement(ElementName = "T")]
            public double? T { get; set; }

            [XmlElement(ElementName = "Smell")]
            public string Smell { get; set; }

            [XmlElement(ElementName = "Taste")]
            public string Taste { get; set; }

            [XmlElement(ElementName = "Color")]
            public string Color { get; set; }

            [XmlElement(ElementName = "Muddiness")]
            public string Muddiness { get; set; }

            [XmlElement(ElementName = "Sludge")]
            public string Sludge { get; set; }
        }
    }
}
