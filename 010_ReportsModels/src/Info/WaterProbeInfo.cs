/*
 * Exposes one water probe and its chemistry experiment as flat report fields: identification data,
 * measured ion values in three units, hardness and alkalinity figures, and aggressiveness results
 * for concrete and metal. Every property is computed on read from the wrapped probe, so nothing is
 * cached and later changes to the probe or its experiment show through. Chemistry fields use
 * null-conditional access and yield null when the probe has no experiment. The Sp-based
 * aggressiveness fields instead dereference the experiment directly and map each calculator result
 * to display text through ReportHelper.AggressionType. Apart from the constructor, only HoleName,
 * IgeName and WaterHorizonName can be set by the caller.
 */
using Sybedor.Experiments.Chemistry.Calcs;
using Sybedor.Experiments.Chemistry.Calcs.Aggressiveness;
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness;
using Sybedor.Experiments.Chemistry.Calcs.Water.Aggressiveness.BySp;
using Sybedor.Probes;
using JetBrains.Annotations;
using Unit = Sybedor.Experiments.Chemistry.ChemistryResult.Units;

namespace Reports.Models.Info
{
    /// <summary>
    /// Read-only projection around a single WaterProbe. Apart from the three settable text fields
    /// it holds no state of its own, and each getter walks the probe's object graph again on every
    /// read. A report that reads many fields therefore calls experiment methods such as
    /// CalcKatSumInUnit again each time.
    /// </summary>
    [UsedByReports]
    public sealed class WaterProbeInfo
    {
        // Пользователем (химиком) задан коэффициент м3, по нему в методичке расчитана константа пересчета
        private const double GradKoef = 5.6 / 2.0;

        /// <summary>
        /// The only link to source data; it is assigned once in the constructor and every derived
        /// property reads through it.
        /// </summary>
        private WaterProbe _waterProbe;

        // Значение проставляется из базы
        private string? _holeName;

        /// <summary>
        /// The probe must be non-null: the constructor stores it without checking, and properties
        /// such as Name dereference it with no null guard.
        /// </summary>
        public WaterProbeInfo(WaterProbe waterProbe)
        {
            _waterProbe = waterProbe;
        }

        /// <summary>
        /// Name and ProbeType read straight from the probe with no null handling, so they return
        /// exactly what the probe holds.
        /// </summary>
        public string Name => _waterProbe.Name;

        public string ProbeType => _waterProbe.TypeName;

        public string? HoleName
        {
            // An explicitly assigned name takes precedence; otherwise the name of the probe's Hole
            // is used, and a probe with no Hole gives null. For example, with nothing assigned and
            // a Hole named "H-1" the result is "H-1"; after assigning "H-2" it is "H-2".
            get => _holeName ?? _waterProbe.Hole?.Name;
            // Assigning null clears the override, so the getter falls back to the Hole name again
            // rather than returning null.
            set => _holeName = value;
        }

        /// <summary>
        /// Not derived from the probe; like WaterHorizonName below, it stays null until the code
        /// building the report assigns it.
        /// </summary>
        public string? IgeName { get; set; }

        public string? WaterHorizonName { get; set; }

        /// <summary>
        /// Passes the probe's Depth through unchanged, including null.
        /// </summary>
        public double? DepthSelection => _waterProbe.Depth;

        /// <summary>
        /// Formats the extraction date as two-digit day, two-digit month and four-digit year
        /// separated by dots. The dots are literal characters in a custom format string, so the
        /// separator does not change with culture. A missing ExtractDate yields null rather than an
        /// empty string.
        /// </summary>
        public string? Date => _waterProbe.ExtractDate?.ToString("dd.MM.yyyy");

        /// <summary>
        /// Constant 1 for every probe; it does not depend on the wrapped data.
        /// </summary>
        public int MatrixId => 1;

        /// <summary>
        /// The ?. operator short-circuits the whole remaining member chain. When the probe has no
        /// ChemistryWaterExperiment, this and the following chemistry properties return null
        /// instead of throwing. Members after the ?. are dereferenced normally, so only the
        /// experiment itself may be absent, and further down So42 and No3.
        /// </summary>
        public double? Gymys => _waterProbe.ChemistryWaterExperiment?.GetHumus();

        public double? Ph => _waterProbe.ChemistryWaterExperiment?.Ph.Value;

        // минерализация
        public double? MineralizationPercent => _waterProbe.ChemistryWaterExperiment?.CalcIonSumInUnit(Unit.Mg);

        // xсух(расч)
        public double? DryCalcPercent => _waterProbe.ChemistryWaterExperiment?.DryResidueCalced;

        // xсух(факт)
        public double? DryActualPercent => _waterProbe.ChemistryWaterExperiment?.DryResidue.Result.Value;

        // жобщ
        public double? HardnessTotalMgEqv => _waterProbe.ChemistryWaterExperiment?.Hardness.GeneralResult;

        /// <summary>
        /// Multiplies the mg-eq general hardness by GradKoef, which is 5.6 / 2.0 = 2.8; for example
        /// 3.5 mg-eq gives about 9.8. When the experiment is missing the product is null, because
        /// multiplying a null double? by a constant yields null.
        /// </summary>
        public double? HardnessTotalGrad => _waterProbe.ChemistryWaterExperiment?.Hardness.GeneralResult * GradKoef;

        // жпост
        public double? HardnessConstMgEqv => _waterProbe.ChemistryWaterExperiment?.Hardness.PermanentResult;

        /// <summary>
        /// Same 2.8 factor applied to permanent hardness; for example 2.0 mg-eq becomes 5.6.
        /// </summary>
        public double? HardnessConstGrad => _waterProbe.ChemistryWaterExperiment?.Hardness.PermanentResult * GradKoef;

        // жкарб
        public double? HardnessCardonateMgEqv => _waterProbe.ChemistryWaterExperiment?.Hardness.TemporaryResult;

        /// <summary>
        /// Temporary hardness uses the same factor, so changing GradKoef changes all three Grad
        /// values together.
        /// </summary>
        public double? HardnessCardonateGrad => _waterProbe.ChemistryWaterExperiment?.Hardness.TemporaryResult * GradKoef;
        /// <summary>
        /// Free and aggressive CO2 are read from each component's Result.Value as a single number,
        /// with no GetResultInUnit conversion.
        /// </summary>
        public double? CarbonDioxideFreeMgL => _waterProbe.ChemistryWaterExperiment?.Co2Free.Result.Value;
        public double? CarbonDioxideAggressMgL => _waterProbe.ChemistryWaterExperiment?.Co2Aggr.Result.Value;

        // Щобщ
        public double? AlkyTotalMgEqv => _waterProbe.ChemistryWaterExperiment?.Alkalinity.GeneralResult;

        // Щсв (значение, не мг/л )
        public double? AlkyTotalMgFree => _waterProbe.ChemistryWaterExperiment?.Alkalinity.FreeResult;

        /// <summary>
        /// From here on each ion is exposed as a triple. The same stored result is converted by
        /// GetResultInUnit into the Mg, MgEqv and Percent units, so the conversion rules live in
        /// the result object, not in this class.
        /// </summary>
        public double? KPlMgL => _waterProbe.ChemistryWaterExperiment?.K.Value.GetResultInUnit(Unit.Mg);

        public double? KPlMgEqL => _waterProbe.ChemistryWaterExperiment?.K.Value.GetResultInUnit(Unit.MgEqv);

        public double? KPlEqPercent => _waterProbe.ChemistryWaterExperiment?.K.Value.GetResultInUnit(Unit.Percent);

        public double? NaPlMgL => _waterProbe.ChemistryWaterExperiment?.Na.Value.GetResultInUnit(Unit.Mg);

        public double? NaPlMgEqL => _waterProbe.ChemistryWaterExperiment?.Na.Value.GetResultInUnit(Unit.MgEqv);

        public double? NaPlEqPercent => _waterProbe.ChemistryWaterExperiment?.Na.Value.GetResultInUnit(Unit.Percent);

        /// <summary>
        /// Reads the combined NaKSum component, which is a separate result from the individual K
        /// and Na values above; this class does not add them itself.
        /// </summary>
        public double? NaKMgL => _waterProbe.ChemistryWaterExperiment?.NaKSum.Result.Value.GetResultInUnit(Unit.Mg);

        public double? NaKMgEqL => _waterProbe.ChemistryWaterExperiment?.NaKSum.Result.Value.GetResultInUnit(Unit.MgEqv);

        public double? NaKEqPercent => _waterProbe.ChemistryWaterExperiment?.NaKSum.Result.Value.GetResultInUnit(Unit.Percent);

        /// <summary>
        /// Calcium and magnesium both come from the shared Ca2Mg2 component, through its Ca2Result
        /// and Mg2Result.
        /// </summary>
        public double? Ca2MgL => _waterProbe.ChemistryWaterExperiment?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? Ca2MgEqL => _waterProbe.ChemistryWaterExperiment?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? Ca2EqPercent => _waterProbe.ChemistryWaterExperiment?.Ca2Mg2.Ca2Result.Value.GetResultInUnit(Unit.Percent);

        public double? Mg2MgL => _waterProbe.ChemistryWaterExperiment?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? Mg2MgEqL => _waterProbe.ChemistryWaterExperiment?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? Mg2EqPercent => _waterProbe.ChemistryWaterExperiment?.Ca2Mg2.Mg2Result.Value.GetResultInUnit(Unit.Percent);

        public double? NH4MgL => _waterProbe.ChemistryWaterExperiment?.Nh4.Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? NH4MgEqL => _waterProbe.ChemistryWaterExperiment?.Nh4.Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? NH4EqPercent => _waterProbe.ChemistryWaterExperiment?.Nh4.Result.Value.GetResultInUnit(Unit.Percent);

        /// <summary>
        /// Total iron goes through Fe.Result.Value, while Fe2 and Fe3 below are reached directly
        /// through .Value, so the two kinds of component expose their result differently.
        /// </summary>
        public double? FeMgL => _waterProbe.ChemistryWaterExperiment?.Fe.Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? FeMgEqL => _waterProbe.ChemistryWaterExperiment?.Fe.Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? FeEqPercent => _waterProbe.ChemistryWaterExperiment?.Fe.Result.Value.GetResultInUnit(Unit.Percent);

        public double? Fe2MgL => _waterProbe.ChemistryWaterExperiment?.Fe2.Value.GetResultInUnit(Unit.Mg);
        
        public double? Fe2MgEqL => _waterProbe.ChemistryWaterExperiment?.Fe2.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? Fe2EqPercent => _waterProbe.ChemistryWaterExperiment?.Fe2.Value.GetResultInUnit(Unit.Percent);
        
        public double? Fe3MgL => _waterProbe.ChemistryWaterExperiment?.Fe3.Value.GetResultInUnit(Unit.Mg);
        
        public double? Fe3MgEqL => _waterProbe.ChemistryWaterExperiment?.Fe3.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? Fe3EqPercent => _waterProbe.ChemistryWaterExperiment?.Fe3.Value.GetResultInUnit(Unit.Percent);

        /// <summary>
        /// Cation totals are not summed here; each read calls the experiment's CalcKatSumInUnit
        /// with the requested unit.
        /// </summary>
        public double? CationMgL => _waterProbe.ChemistryWaterExperiment?.CalcKatSumInUnit(Unit.Mg);
        
        public double? CationMgEqL => _waterProbe.ChemistryWaterExperiment?.CalcKatSumInUnit(Unit.MgEqv);
        
        public double? CationEqPercent => _waterProbe.ChemistryWaterExperiment?.CalcKatSumInUnit(Unit.Percent);

        /// <summary>
        /// Carbonate and bicarbonate come from one Hco3Co3 component via its Co3Result and
        /// Hco3Result.
        /// </summary>
        public double? CO32MgL => _waterProbe.ChemistryWaterExperiment?.Hco3Co3.Co3Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? CO32MgEqL => _waterProbe.ChemistryWaterExperiment?.Hco3Co3.Co3Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? CO32EqPercent => _waterProbe.ChemistryWaterExperiment?.Hco3Co3.Co3Result.Value.GetResultInUnit(Unit.Percent);

        public double? HCO3MgL => _waterProbe.ChemistryWaterExperiment?.Hco3Co3.Hco3Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? HCO3MgEqL => _waterProbe.ChemistryWaterExperiment?.Hco3Co3.Hco3Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? HCO3EqPercent => _waterProbe.ChemistryWaterExperiment?.Hco3Co3.Hco3Result.Value.GetResultInUnit(Unit.Percent);

        /// <summary>
        /// So42 is accessed with its own ?., so these three sulfate values are null both when the
        /// experiment is missing and when it has no So42 component.
        /// </summary>
        public double? SO42MgL => _waterProbe.ChemistryWaterExperiment?.So42?.Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? SO42MgEqL => _waterProbe.ChemistryWaterExperiment?.So42?.Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? SO42EqPercent => _waterProbe.ChemistryWaterExperiment?.So42?.Result.Value.GetResultInUnit(Unit.Percent);

        public double? ClMgL => _waterProbe.ChemistryWaterExperiment?.Cl.Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? ClMgEqL => _waterProbe.ChemistryWaterExperiment?.Cl.Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? ClEqPercent => _waterProbe.ChemistryWaterExperiment?.Cl.Result.Value.GetResultInUnit(Unit.Percent);

        public double? NO2MgL => _waterProbe.ChemistryWaterExperiment?.No2.Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? NO2MgEqL => _waterProbe.ChemistryWaterExperiment?.No2.Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? NO2EqPercent => _waterProbe.ChemistryWaterExperiment?.No2.Result.Value.GetResultInUnit(Unit.Percent);

        /// <summary>
        /// As with sulfate, an absent No3 component yields null rather than an exception.
        /// </summary>
        public double? NO3MgL => _waterProbe.ChemistryWaterExperiment?.No3?.Result.Value.GetResultInUnit(Unit.Mg);
        
        public double? NO3MgEqL => _waterProbe.ChemistryWaterExperiment?.No3?.Result.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? NO3EqPercent => _waterProbe.ChemistryWaterExperiment?.No3?.Result.Value.GetResultInUnit(Unit.Percent);

        /// <summary>
        /// Fluoride and phosphate, like K, Na, Fe2 and Fe3, are read through .Value without a
        /// Result step.
        /// </summary>
        public double? FMgL => _waterProbe.ChemistryWaterExperiment?.F.Value.GetResultInUnit(Unit.Mg);
        
        public double? FMgEqL => _waterProbe.ChemistryWaterExperiment?.F.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? FEqPercent => _waterProbe.ChemistryWaterExperiment?.F.Value.GetResultInUnit(Unit.Percent);


        public double? PO43MgL => _waterProbe.ChemistryWaterExperiment?.Po43.Value.GetResultInUnit(Unit.Mg);
        
        public double? PO43MgEqL => _waterProbe.ChemistryWaterExperiment?.Po43.Value.GetResultInUnit(Unit.MgEqv);
        
        public double? PO43EqPercent => _waterProbe.ChemistryWaterExperiment?.Po43.Value.GetResultInUnit(Unit.Percent);

        /// <summary>
        /// Anion totals are computed by the experiment's CalcAnSumInUnit on every read, in the same
        /// way as the cation totals above.
        /// </summary>
        public double? AnionMgL => _waterProbe.ChemistryWaterExperiment?.CalcAnSumInUnit(Unit.Mg);
        
        public double? AnionMgEqL => _waterProbe.ChemistryWaterExperiment?.CalcAnSumInUnit(Unit.MgEqv);
        
        public double? AnionEqPercent => _waterProbe.ChemistryWaterExperiment?.CalcAnSumInUnit(Unit.Percent);

        // окисляемость
        public double? Oxidability => _waterProbe.ChemistryWaterExperiment?.Oxidability.Result.Value;

        /// <summary>
        /// The AggrByGost values are already strings and are returned as they are, without the
        /// ReportHelper lookup used by the Sp-based properties below. A missing experiment gives
        /// null.
        /// </summary>
        public string? PhPlumbumStr => _waterProbe.ChemistryWaterExperiment?.AggrByGost.PhToPb;

        public string? TotalHardenssStr => _waterProbe.ChemistryWaterExperiment?.AggrByGost.GenHardnessToPb;

        public string? HymysStr => _waterProbe.ChemistryWaterExperiment?.AggrByGost.GumusToPb;

        public string? NitrateIonStr => _waterProbe.ChemistryWaterExperiment?.AggrByGost.No3ToPb;

        /// <summary>
        /// The Al group (pH, chloride, iron) is read from the same AggrByGost object as the Pb
        /// group above.
        /// </summary>
        public string? PhAluminiumStr => _waterProbe.ChemistryWaterExperiment?.AggrByGost.PhToAl;

        public string? ChlorineIonStr => _waterProbe.ChemistryWaterExperiment?.AggrByGost.ClToAl;

        public string? IronIonStr => _waterProbe.ChemistryWaterExperiment?.AggrByGost.FeToAl;
        
        // Агрессивность воды
        // Порлландцемент
        public string W4PortlandCement
        {
            get
            {
                // Every Sp-based property below follows this pattern. The calculator for one
                // cement type or ion is asked for a result at a given ConcreteGrade, and that
                // result is the key into ReportHelper.AggressionType; the text returned through
                // the out variable is the property value. ChemistryWaterExperiment and AggrBySp
                // are dereferenced without ?., so a probe lacking an experiment makes these
                // getters throw instead of returning null.
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W4), out var state);
                return state;
            }
        }

        public string W6PortlandCement
        {
            get
            {
                // Each grade makes its own CalcByConcreteGrade call on the same calculator, and
                // nothing is shared between the W4 to W16 properties.
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W6), out var state);
                return state;
            }
        }

        public string W8PortlandCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W8), out var state);
                return state;
            }
        }

        public string W10PortlandCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W10),
                    out var state);
                return state;
            }
        }

        public string W1014PortlandCement
        {
            get
            {
                // W1014 is passed as one ConcreteGrade value, so this is a single lookup, not a
                // combination of separate grade results.
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W1014),
                    out var state);
                return state;
            }
        }

        public string W16PortlandCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.PortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W16),
                    out var state);
                return state;
            }
        }

        // Шлакопортландцемент
        public string W4SlagPortlandCement
        {
            get
            {
                // Slag Portland cement uses the SlagPortlandCementSo42 calculator with the same
                // grade list as plain Portland cement, W4 through W16.
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W4), out var state);
                return state;
            }
        }

        public string W6SlagPortlandCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W6), out var state);
                return state;
            }
        }

        public string W8SlagPortlandCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W8), out var state);
                return state;
            }
        }

        public string W10SlagPortlandCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W10), out var state);
                return state;
            }
        }

        public string W1014SlagPortlandCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W1014), out var state);
                return state;
            }
        }

        public string W16SlagPortlandCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SlagPortlandCementSo42.CalcByConcreteGrade(ConcreteGrade.W16),
                    out var state);
                return state;
            }
        }

        // Сульфатостойкий
        public string W4SulfateCement
        {
            get
            {
                // Sulfate-resisting cement uses SulfateCementSo42; its grades here are W4, W6, W8,
                // W1014 and W16.
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W4), out var state);
                return state;
            }
        }

        public string W6SulfateCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W6), out var state);
                return state;
            }
        }

        public string W8SulfateCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W8), out var state);
                return state;
            }
        }

        public string W1014SulfateCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W1014),
                    out var state);
                return state;
            }
        }

        public string W16SulfateCement
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.SulfateCementSo42.CalcByConcreteGrade(ConcreteGrade.W16),
                    out var state);
                return state;
            }
        }
        
        // агрессивно воде по взаимодействию к железобетонным конструкциям цепи хлора
        public string W6PermWettingFerroConcreteCl
        {
            get
            {
                // The chloride calculators take no grade: CalcAggrResult is called without
                // arguments. The W6, W8 and W10 permanent-wetting properties therefore make the
                // same call on PermWettingFerrConcrCl and return the same text.
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.PermWettingFerrConcrCl.CalcAggrResult(), out var state);
                return state;
            }
        }

        public string W8PermWettingFerroConcreteCl
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.PermWettingFerrConcrCl.CalcAggrResult(), out var state);
                return state;
            }
        }

        public string W10PermWettingFerroConcreteCl
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.PermWettingFerrConcrCl.CalcAggrResult(), out var state);
                return state;
            }
        }

        // (периодическое смачивание)
        public string W6TempWettingFerroConcreteCl
        {
            get
            {
                // TempWettingFerrConcrCl is used in the same way; its three grade-named properties
                // also share one ungraded result.
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.TempWettingFerrConcrCl.CalcAggrResult(), out var state);
                return state;
            }
        }

        public string W8TempWettingFerroConcreteCl
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.TempWettingFerrConcrCl.CalcAggrResult(), out var state);
                return state;
            }
        }

        public string W10TempWettingFerroConcreteCl
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(
                    _waterProbe.ChemistryWaterExperiment.AggrBySp.TempWettingFerrConcrCl.CalcAggrResult(), out var state);
                return state;
            }
        }
        
        // Агрессивность воды к бетону
        // Hco3-
        public string W4Hco3AggrToConcrete
        {
            get
            {
                // Aggressiveness to concrete from HCO3 is evaluated for W4 to W10 only, through
                // Hco3ToConcrete.CalcByConcreteGrade and the same lookup.
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(ConcreteGrade.W4), out var state);
                return state;
            }
        }

        public string W6Hco3AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(ConcreteGrade.W6), out var state);
                return state;
            }
        }

        public string W8Hco3AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(ConcreteGrade.W8), out var state);
                return state;
            }
        }

        public string W10Hco3AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Hco3ToConcrete.CalcByConcreteGrade(ConcreteGrade.W10), out var state);
                return state;
            }
        }

        // pH
        public string W4PhAggrToConcrete
        {
            get
            {
                // The pH, CO2, Mg, NH4 and Na+K groups below follow the same four-grade pattern,
                // each with its own calculator on AggrBySp.
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(ConcreteGrade.W4), out var state);
                return state;
            }
        }

        public string W6PhAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(ConcreteGrade.W6), out var state);
                return state;
            }
        }

        public string W8PhAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(ConcreteGrade.W8), out var state);
                return state;
            }
        }

        public string W10PhAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.PhToConcrete.CalcByConcreteGrade(ConcreteGrade.W10), out var state);
                return state;
            }
        }

        // co2
        public string W4Co2AggrToConcrete
        {
            get
            {
                // Co2ToConcrete is a different member from the Co2Aggr measurement read earlier,
                // and this class does not pass one into the other.
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(ConcreteGrade.W4), out var state);
                return state;
            }
        }

        public string W6Co2AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(ConcreteGrade.W6), out var state);
                return state;
            }
        }

        public string W8Co2AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(ConcreteGrade.W8), out var state);
                return state;
            }
        }

        public string W10Co2AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Co2ToConcrete.CalcByConcreteGrade(ConcreteGrade.W10), out var state);
                return state;
            }
        }

         // Mg
        public string W4MgAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(ConcreteGrade.W4), out var state);
                return state;
            }
        }

        public string W6MgAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(ConcreteGrade.W6), out var state);
                return state;
            }
        }

        public string W8MgAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(ConcreteGrade.W8), out var state);
                return state;
            }
        }

        public string W10MgAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.MgToConcrete.CalcByConcreteGrade(ConcreteGrade.W10), out var state);
                return state;
            }
        }

        // Nh4
        public string W4Nh4AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(ConcreteGrade.W4), out var state);
                return state;
            }
        }

        public string W6Nh4AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(ConcreteGrade.W6), out var state);
                return state;
            }
        }

        public string W8Nh4AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(ConcreteGrade.W8), out var state);
                return state;
            }
        }

        public string W10Nh4AggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.Nh4ToConcrete.CalcByConcreteGrade(ConcreteGrade.W10), out var state);
                return state;
            }
        }

        // NaK
        public string W4NaKAggrToConcrete
        {
            get
            {
                // NaKToConcrete is the last graded calculator; the two metal-related properties
                // after it are ungraded, like the chloride ones.
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(ConcreteGrade.W4), out var state);
                return state;
            }
        }

        public string W6NaKAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(ConcreteGrade.W6), out var state);
                return state;
            }
        }

        public string W8NaKAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(ConcreteGrade.W8), out var state);
                return state;
            }
        }

        public string W10NaKAggrToConcrete
        {
            get
            {
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.NaKToConcrete.CalcByConcreteGrade(ConcreteGrade.W10), out var state);
                return state;
            }
        }

        // Агрессивность воды к металлическим конструкциям
        public string WaterAggrToMetalStructs
        {
            get
            {
                // Aggressiveness to metal structures comes from AggrToMetalStructs.CalcAggrResult,
                // which takes no grade, and is mapped through the same lookup.
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.AggrToMetalStructs.CalcAggrResult(), out var state);
                return state;
            }
        }

        // Агрессивность жидкой среды в баковых установках
        public string LiqAggrToMetalStructs
        {
            get
            {
                // This uses the separate LiqAggrToMetalStructs calculator. Like every Sp-based
                // getter, it needs a non-null experiment.
                var s = ReportHelper.AggressionType.TryGetValue(_waterProbe.ChemistryWaterExperiment.AggrBySp.LiqAggrToMetalStructs.CalcAggrResult(),
                        out var state);
                return state;
            }
        }
    }
}
