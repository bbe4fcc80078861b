/*
 * Stores the results of a chemistry analysis for an experiment and converts each ion's value
 * between measurement units. ChemistryBaseExperiment keeps serializable Ph, Fe and No3 entries in
 * its data and creates them on first read. It wires each entry with the experiment as inputs, the
 * current units, the water-or-soil flag and a cation or anion sum callback. It also totals cations
 * and anions. ChemistryResult stores one value in mg/l and derives every other unit from it using
 * the molar weight, that flag and, for equivalent percent, the ion-sum callback. The extension
 * reports whether any ion of a soil experiment has a stored value.
 */
using System;
using System.Xml.Serialization;
using Common.Utils;
using Sybedor.Experiments.Chemistry.Calcs;
using Sybedor.Experiments.Chemistry.Calcs.Colorimeter;

namespace Sybedor.Experiments.Chemistry
{
    #region class ChemistryBaseExperiment

    /// <summary>
    /// Base for chemistry experiments whose data type T must derive from the nested
    /// ChemistryBaseData, so Data always exposes Ph, Fe and No3.
    /// </summary>
    public abstract class ChemistryBaseExperiment<T> : BaseExperiment<T>, IChemBaseExpProps, IChemBaseCalcsInputs, IManualInput where T : ChemistryBaseExperiment<T>.ChemistryBaseData, new()
    {
        #region class ChemistryBaseData

        /// <summary>
        /// Serialized part of the experiment; Ph, Fe and No3 stay null until first read through the
        /// experiment's properties.
        /// </summary>
        public class ChemistryBaseData : BaseExperimentData
        {
            [XmlElement(ElementName = "Ph")]
            public ManualExpResult<double?> Ph { get; set; }

            [XmlElement(ElementName = "Fe")]
            public FeCalc Fe { get; set; }

            [XmlElement(ElementName = "No3")]
            public No3Calc No3 { get; set; }
        }

        #endregion

        /// <summary>
        /// Delegates are created once in the constructor and handed to every result, so each result
        /// calls the subclass's abstract sum methods with whatever unit it asks for at that moment.
        /// </summary>
        private readonly Func<ChemistryResult.Units, double?> _kationSumFunc;
        private readonly Func<ChemistryResult.Units, double?> _anionSumFunc;

        /// <summary>
        /// Built on the first read of DryResidueCalced and reused afterwards; the water flag and
        /// this experiment are captured at that point.
        /// </summary>
        private DryResidueRuntimeCalc _dryResidueCalced;
        private ChemistryResult.Units _usedUnits;

        protected ChemistryBaseExperiment(ChemistryResult.Units usedUnits)
        {
            _usedUnits = usedUnits;

            _kationSumFunc = CalcKatSumInUnit;
            _anionSumFunc = CalcAnSumInUnit;
        }

        public ChemistryResult.Units UsedUnits
        {
            get { return _usedUnits; }
            // Setting the same unit does nothing; a new unit is pushed to NaKSum and to any
            // existing Fe and No3 results through OnUsedUnitsChanged, which reads NaKSum without a
            // null check, so NaKSum must be assigned before the units change.
            set
            {
                if (_usedUnits == value)
                    return;
                _usedUnits = value;
                OnUsedUnitsChanged();
            }
        }
        public ManualExpResult<double?> Ph
        {
            // Creates the Ph entry on first read and stores it in Data, so it is serialized from
            // then on.
            get { return Data.Ph ?? (Data.Ph = ManualExpResult<double?>.Create()); }
        }
        public NaKBaseCalc NaKSum { get; protected set; }
        public FeCalc Fe
        {
            get
            {
                // Fe is created on first read with this experiment as its inputs and registered as
                // a cation (default isKation), so its equivalent percent is taken against the
                // cation sum.
                if (Data.Fe == null)
                {
                    Data.Fe = new FeCalc()
                              {
                                  Inputs = this
                              };
                    UpdateChemResultData(Data.Fe);
                }
                return Data.Fe;
            }
        }
        public double? KatSum { get { return CalcKatSumInUnit(UsedUnits); } }
        public No3Calc No3
        {
            get
            {
                if (Data.No3 == null)
                {
                    Data.No3 = new No3Calc()
                               {
                                   Inputs = this
                               };
                    // No3 is registered as an anion (false), so its equivalent percent uses the
                    // anion sum instead.
                    UpdateChemResultData(Data.No3, false);
                }
                return Data.No3;
            }
        }
        public double? AnSum { get { return CalcAnSumInUnit(UsedUnits); } }
        public double? IonSum { get { return CalcIonSumInUnit(UsedUnits); } }
        public double? DryResidueCalced
        {
            get
            {
                if (_dryResidueCalced == null)
                    _dryResidueCalced = new DryResidueRuntimeCalc(IsWaterExperiment(), this, GetHco3Co3Calc);
                return _dryResidueCalced.GetResult();
            }
        }

        /// <summary>
        /// Adds the cation and anion sums in the given unit; a missing side is skipped, so the
        /// result is null only when both are null. In EqvPerc the total is halved: cations 100 and
        /// anions 100 give 200 / 2 = 100.
        /// </summary>
        public double? CalcIonSumInUnit(ChemistryResult.Units unit)
        {
            double? result = null;

            double? katSum = CalcKatSumInUnit(unit);
            if (katSum.HasValue)
                result = katSum;

            double? anSum = CalcAnSumInUnit(unit);
            if (anSum.HasValue)
            {
                if (!result.HasValue)
                    result = 0;
                result = result + anSum;
            }

            if (unit == ChemistryResult.Units.EqvPerc && result.HasValue)
                result = result / 2;

            return result;
        }

        protected virtual void OnUsedUnitsChanged()
        {
            UpdateUsedUnits(NaKSum.Result);
            if (Data.Fe != null)
                UpdateUsedUnits(Data.Fe.Result);
            if (Data.No3 != null)
                UpdateUsedUnits(Data.No3.Result);
        }
        /// <summary>
        /// Adds Na+K, Ca, Mg and Fe in the given unit, counting absent calcs and null values as 0.
        /// A total that MathUtils.IsZero treats as zero becomes null, so "no data" and "sums to
        /// zero" look the same. Example: Na+K 2.5, Ca 1.0, Mg null, no Fe gives 3.5.
        /// </summary>
        protected double? CalcBaseKatSum(ChemistryResult.Units unit, Ca2Mg2BaseCalc ca2Mg2)
        {
            double result = 0;
            if (NaKSum != null)
                result += NaKSum.Result.Value.GetResultInUnit(unit) ?? 0;
            if (ca2Mg2 != null)
            {
                result += ca2Mg2.Ca2Result.Value.GetResultInUnit(unit) ?? 0;
                result += ca2Mg2.Mg2Result.Value.GetResultInUnit(unit) ?? 0;
            }
            if (Data.Fe != null)
                result += Data.Fe.Result.Value.GetResultInUnit(unit) ?? 0;
            return MathUtils.IsZero(result) ? null : (double?)result;
        }
        /// <summary>
        /// Anion counterpart of CalcBaseKatSum over CO3, HCO3, SO4, Cl and No3, with the same
        /// null-as-zero counting and zero-to-null rule.
        /// </summary>
        protected double? CalcBaseAnSum(ChemistryResult.Units unit, Hco3Co3BaseCalc hco3Co3, So42BaseCalc so42, ClBaseCalc cl)
        {
            double result = 0;
            if (hco3Co3 != null)
            {
                result += hco3Co3.Co3Result.Value.GetResultInUnit(unit) ?? 0;
                result += hco3Co3.Hco3Result.Value.GetResultInUnit(unit) ?? 0;
            }
            if (so42 != null)
                result += so42.Result.Value.GetResultInUnit(unit) ?? 0;
            if (cl != null)
                result += cl.Result.Value.GetResultInUnit(unit) ?? 0;
            if (Data.No3 != null)
                result += Data.No3.Result.Value.GetResultInUnit(unit) ?? 0;
            return MathUtils.IsZero(result) ? null : (double?)result;
        }
        /// <summary>
        /// Passes the water flag, the current units and either the cation or the anion sum delegate
        /// to the calc, chosen by isKation.
        /// </summary>
        protected void UpdateChemResultData(IUpdateChemParams chemResult, bool isKation = true)
        {
            chemResult.UpdateParams(IsWaterExperiment(),
                                    UsedUnits,
                                    isKation ? _kationSumFunc : _anionSumFunc);
        }
        /// <summary>
        /// Returns without change when the result has no value. An already set MolWeight is kept,
        /// and molWeight only fills a missing one; the water flag, units and sum delegate are
        /// always overwritten.
        /// </summary>
        protected void UpdateChemResultData(ManualExpResult<ChemistryResult> chemResult, double molWeight, bool isKation = true)
        {
            ChemistryResult value = chemResult.Value;
            if (value == null)
                return;
            if (!value.MolWeight.HasValue)
                value.MolWeight = molWeight;
            value.IsWaterExperiment = IsWaterExperiment();
            value.UsedUnits = _usedUnits;
            value.IonSum = isKation ? _kationSumFunc : _anionSumFunc;
        }
        /// <summary>
        /// MolWeight, IsWaterExperiment, UsedUnits and IonSum on ChemistryResult are XmlIgnore, and
        /// Inputs is set only in code, so existing Fe and No3 entries are rewired to this
        /// experiment and recalculated whenever the data changes.
        /// </summary>
        protected override void OnDataChanged()
        {
            if (Data.Fe != null)
            {
                Data.Fe.Inputs = this;
                UpdateChemResultData(Data.Fe);
                Data.Fe.CalcResults();
            }
            if (Data.No3 != null)
            {
                Data.No3.Inputs = this;
                UpdateChemResultData(Data.No3, false);
                Data.No3.CalcResults();
            }
        }
        protected void UpdateUsedUnits(ExperimentResult<ChemistryResult> result) { result.Value.UsedUnits = UsedUnits; }
        /// <summary>
        /// A manual-and-calculated result keeps two values, and both need the unit so they show in
        /// the same unit.
        /// </summary>
        protected void UpdateUsedUnits(ExpResultManualAndCalced<ChemistryResult> result)
        {
            result.ManualValue.UsedUnits = UsedUnits;
            result.CalcedValue.UsedUnits = UsedUnits;
        }

        public abstract double? GetHumus();
        public abstract double? CalcKatSumInUnit(ChemistryResult.Units unit);
        public abstract double? CalcAnSumInUnit(ChemistryResult.Units unit);

        protected abstract bool IsWaterExperiment();

        protected abstract Hco3Co3BaseCalc GetHco3Co3Calc();
    }

    #endregion

    #region class ChemistryResult

    public sealed class ChemistryResult
    {
        #region Nested

        /// <summary>
        /// Only the first six members are distinct; every later name is an alias of one of them, so
        /// conversion switches on the six base values also cover the aliases.
        /// </summary>
        public enum Units
        {
            MgLitr,
            Perc,
            MgEqvLitr,
            EqvPerc,
            Mg100Gr,
            MgKg,

            // Other names the callers use for the same units.
            MgLiter = MgLitr,
            MgDivLitr = MgLitr,
            mg_l = MgLitr,
            MilligramEquivalent = MgEqvLitr,
            MgEqv = MgEqvLitr,
            PercentEquivalent = EqvPerc,
            Mg100g = Mg100Gr,
            Mg = MgLitr,
            Percent = Perc,
            PercMassPortion = Perc,
            Mg100G = Mg100Gr,
            MgEq = MgEqvLitr,
            MgEqPercent = EqvPerc,
            MgOn100Gram = Mg100Gr,
            MgOnKg = MgKg,
            MgEqv100Gram = MgEqvLitr,
            MgDmCubic = MgLitr,
            MgEqvDmCubic = MgEqvLitr,
            EqvPercent = EqvPerc,
        }

        #endregion

        /// <summary>
        /// Scale factors used by the soil conversions; water values skip the 0.5 factor for mg-eqv
        /// and have no Perc or Mg100Gr value.
        /// </summary>
        private const double GroundKoef = 1000f;
        private const double ToWaterExctractKoef = 0.5;

        [XmlIgnore]
        public Units UsedUnits { get; set; }

        [XmlIgnore]
        public double? ResultInUsedUnits
        {
            get
            {
                return MolWeight == null ? null : ConvertToUnits(ResulMgLitr, UsedUnits);
            }
            set
            {
                if (UsedUnits == Units.EqvPerc)
                    return;
                if (MolWeight != null)
                    ResulMgLitr = ConvertFromUnits(value, UsedUnits);
            }
        }

        /// <summary>
        /// The only serialized number; every other unit is computed from it on demand.
        /// </summary>
        [XmlElement(ElementName = "ResulMgLitr")]
        public double? ResulMgLitr { get; set; }

        [XmlIgnore]
        public double? MolWeight { get; set; }
        [XmlIgnore]
        public bool IsWaterExperiment { private get; set; }
        [XmlIgnore]
        public Func<Units, double?> IonSum { private get; set; }

        public double? GetResultInUnit(Units unit) { return ConvertToUnits(ResulMgLitr, unit); }
        /// <summary>
        /// The unit defaults to MgEqvLitr when the caller gives none.
        /// </summary>
        public void SetResultInUnit(double? result, Units unit = Units.MgEqvLitr) { ResulMgLitr = ConvertFromUnits(result, unit); }

        /// <summary>
        /// Converts by going through mg/l and back. Neither helper handles EqvPerc, so that unit
        /// yields null here.
        /// </summary>
        public static double? ConvertNonEqvPercValue(double? value, double molWeight, Units fromUnits, Units toUnits, bool isWaterValue = false)
        {
            if (!value.HasValue)
                return null;
            if (fromUnits == toUnits)
                return value;
            return ConvertNonEqvPercToUnits(ConvertNonEqvPercFromUnits(value, molWeight, fromUnits, isWaterValue),
                                            molWeight,
                                            toUnits,
                                            isWaterValue);
        }

        private static double? ConvertNonEqvPercToUnits(double? mgLitrValue, double? molWeight, Units toUnit, bool isWaterValue)
        {
            if (!mgLitrValue.HasValue)
                return null;
            // Soil example with 200 mg/l and molar weight 20: Perc 200*0.5/1000 = 0.1, Mg100Gr
            // 100, MgKg 1000, MgEqvLitr 200*0.5/20 = 5. Water example: MgEqvLitr 200/20 = 10,
            // while Perc and Mg100Gr give null.
            switch (toUnit)
            {
                case Units.MgLitr:
                    return mgLitrValue;
                case Units.Perc:
                    return isWaterValue ? null : mgLitrValue * ToWaterExctractKoef / GroundKoef;
                case Units.MgEqvLitr:
                    double eqvKoef = isWaterValue ? 1.0 : ToWaterExctractKoef;
                    double? result = mgLitrValue * eqvKoef;
                    if (result.HasValue && molWeight.HasValue)
                        return result / molWeight;
                    return null;
                case Units.Mg100Gr:
                    return isWaterValue ? null : mgLitrValue * ToWaterExctractKoef;

                #region cm. InteractionLogic.xml

                // Computed from the Mg100Gr value times 10, so water values give null here too.
                case Units.MgKg:
                    double? mg100Gr = ConvertNonEqvPercToUnits(mgLitrValue, molWeight, Units.Mg100Gr, isWaterValue);
                    const double koef = 10.0;
                    if (!mg100Gr.HasValue)
                        return null;
                    return (mg100Gr.Value) * koef;

                #endregion
            }

            return null;
        }

        /// <summary>
        /// Конвертирует в mg/Litr
        /// </summary>
        /// <returns>в mg/Litr</returns>
        private static double? ConvertNonEqvPercFromUnits(double? value, double? molWeight, Units fromUnit, bool isWaterValue)
        {
            if (!value.HasValue)
                return null;

            // Inverse of ConvertNonEqvPercToUnits. Soil example: 5 MgEqvLitr with molar weight 20
            // gives 5*20/0.5 = 200 mg/l, and 1000 MgKg gives 1000/0.5/10 = 200 mg/l. A null molar
            // weight makes MgEqvLitr return null.
            switch (fromUnit)
            {
                case Units.MgLitr:
                    return value;
                case Units.Perc:
                    return isWaterValue ? null : value / ToWaterExctractKoef * GroundKoef;
                case Units.MgEqvLitr:
                    double eqvKoef = isWaterValue ? 1.0 : ToWaterExctractKoef;
                    double? result = value * molWeight;
                    if (result.HasValue)
                        return result / eqvKoef;
                    return null;
                case Units.Mg100Gr:
                    return isWaterValue ? null : value / ToWaterExctractKoef;

                #region cm. InteractionLogic.xml

                case Units.MgKg:
                    double? mg100Gr = ConvertNonEqvPercFromUnits(value, molWeight, Units.Mg100Gr, isWaterValue);
                    const double koef = 10.0;
                    if (!mg100Gr.HasValue)
                        return null;
                    return (mg100Gr.Value) / koef;

                #endregion
            }

            return null;
        }

        /// <summary>
        /// For EqvPerc, the ion's mg-eqv is divided by the sum from the IonSum callback, also in
        /// mg-eqv, and multiplied by 100; with ion 5 and sum 20 that gives 25. Without a callback
        /// or either value the result is null.
        /// </summary>
        private double? ConvertToUnits(double? mgLitrValue, Units toUnit)
        {
            if (toUnit != Units.EqvPerc)
                return ConvertNonEqvPercToUnits(mgLitrValue, MolWeight, toUnit, IsWaterExperiment);
            if (IonSum == null)
                return null;
            double? eqvPerc = ConvertNonEqvPercToUnits(mgLitrValue, MolWeight, Units.MgEqvLitr, IsWaterExperiment);
            var iondSumEqv = IonSum(Units.MgEqvLitr);
            if (!eqvPerc.HasValue || !iondSumEqv.HasValue)
                return null;
            return eqvPerc.Value / iondSumEqv.Value * 100;
        }
        /// <summary>
        /// Inverse of ConvertToUnits: for EqvPerc, the percentage times the mg-eqv sum divided by
        /// 100 gives mg-eqv (25*20/100 = 5), which is then converted to mg/l.
        /// </summary>
        private double? ConvertFromUnits(double? value, Units fromUnit)
        {
            if (fromUnit != Units.EqvPerc)
                return ConvertNonEqvPercFromUnits(value, MolWeight, fromUnit, IsWaterExperiment);
            if (IonSum == null)
                return null;
            double? mgEqv = value;
            var iondSumEqv = IonSum(Units.MgEqvLitr);
            double? neqvPerc = mgEqv.HasValue && iondSumEqv.HasValue ? mgEqv.Value * iondSumEqv.Value / 100 : (double?)null;
            return ConvertNonEqvPercFromUnits(neqvPerc, MolWeight, Units.MgEqvLitr, IsWaterExperiment);
        }
    }

    #endregion

    #region public extention methods to probe experimental sample

    /// <summary>
    /// Returns true at the first ion with a stored mg/l value. Reading Fe and No3 through the
    /// experiment creates their entries if they are missing.
    /// </summary>
    internal static class ChemistryExtention
    {
        internal static bool HasIonResults(this ChemistrySoilExperiment exp)
        {
            if (exp.K.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Na.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.NaKSum.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Ca2Mg2.Ca2Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Ca2Mg2.Mg2Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Fe.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Hco3Co3.Hco3Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Hco3Co3.Co3Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.Cl.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.So42.Result.Value.ResulMgLitr.HasValue)
                return true;
            if (exp.No3.Result.Value.ResulMgLitr.HasValue)
                return true;
            return false;
        }
    }

    #endregion
}
