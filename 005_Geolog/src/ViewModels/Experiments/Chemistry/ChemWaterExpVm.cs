/*
 * Presents one water chemistry experiment to the UI as bindable properties. It covers measured
 * components, derived ion sums, hardness, formula parts, classification and the aggressiveness
 * assessments. The constructor builds one child view model per component and passes most of them
 * the same ExpParamChanged callback, so each edit reports its WaterProbeParams value.
 * ExpParamChanged then uses CheckIonSum and CheckAggr to decide which derived values to
 * recalculate and re-announce. Getters re-read the model through GetFunc on every access instead
 * of caching it, so with no experiment they return null or false and setters return without doing
 * anything.
 */
using System;
using Geolog.ViewModels.Experiments.Chemistry.CalcsVm;
using Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Water;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm;
using Common.Data;
using Geolog.Helpers;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Water;
using System.Linq.Expressions;


namespace Geolog.ViewModels.Experiments.Chemistry
{
    public sealed class ChemWaterExpVm : ChemBaseExpVm<ChemistryWaterExperiment, WaterProbeParams>, IWaterAggrCalcHolderVm
    {
        #region PropertyNames

        /// <summary>
        /// Holds the names passed to RaisePropertyChanged for this class's properties. Each name is
        /// obtained once from a lambda that selects the property, instead of being typed as a
        /// string literal.
        /// </summary>
        private static class PropertyNames
        {
            public static readonly string AggrByGost = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AggrByGost);
            public static readonly string AggrBySpTabB4 = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AggrBySpTabB4);
            public static readonly string AggrBySpTabB5 = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AggrBySpTabB5);
            public static readonly string AggrBySpTabB3 = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AggrBySpTabB3);
            public static readonly string AggrBySpTabG2 = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AggrBySpTabG2);
            public static readonly string AggrBySpTabX5 = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AggrBySpTabX5);
            public static readonly string AggrBySpTabX3 = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AggrBySpTabX3);
            public static readonly string TempHardness = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.TempHardness);
            public static readonly string GenHardness = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.GenHardness);
            public static readonly string PermHardness = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.PermHardness);

            public static readonly string KationSumInMgLitr = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.KationSumInMgLitr);
            public static readonly string KationSumInMgEqvLitr = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.KationSumInMgEqvLitr);
            public static readonly string KationSumInEqvPerc = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.KationSumInEqvPerc);

            public static readonly string AnionSumInMgLitr = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AnionSumInMgLitr);
            public static readonly string AnionSumInMgEqvLitr = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AnionSumInMgEqvLitr);
            public static readonly string AnionSumInEqvPerc = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.AnionSumInEqvPerc);

            public static readonly string IonSumInMgLitr = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.IonSumInMgLitr);

            public static readonly string IsKfLess01 = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.IsKfLess01);
            public static readonly string IsNotKfLess01 = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.IsNotKfLess01);

            public static readonly string T = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.T);

            public static readonly string Smell = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.Smell);
            public static readonly string Taste = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.Taste);
            public static readonly string Color = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.Color);
            public static readonly string Muddiness = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.Muddiness);
            public static readonly string Sludge = CommonHelpers.GetTypePropertyName<ChemWaterExpVm>(i => i.Sludge);


        }

        #endregion

        #region Values

        public override bool IsWaterExperiment
        {
            get { return true; }
        }

        /// <summary>
        /// Ca2Mg2, Nh4, Hco3Co32, So42, Cl, Co2Aggr, Co2Free and No2 are calculator view models
        /// built in the constructor with the shared change callback. The ChemWaterExpResVmProp
        /// members are plain result wrappers, each tied to its own WaterProbeParams value.
        /// </summary>
        public Ca2Mg2WaterCalcVm Ca2Mg2 { get; private set; }
        public Nh4CalcVm Nh4 { get; private set; }
        /// <summary>
        /// Fe2, Fe3, K and Na have no calculator of their own. ExpParamChanged refreshes their
        /// equivalent-percent results after any parameter change, because that share depends on the
        /// other cations too.
        /// </summary>
        public ChemWaterExpResVmProp<ChemistryWaterExperiment> Fe2 { get; private set; }
        public ChemWaterExpResVmProp<ChemistryWaterExperiment> Fe3 { get; private set; }
        public ChemWaterExpResVmProp<ChemistryWaterExperiment> K { get; private set; }
        public ChemWaterExpResVmProp<ChemistryWaterExperiment> Na { get; private set; }
        public Hco3Co3WaterCalcVm Hco3Co32 { get; private set; }
        public So42WaterCalcVm So42 { get; private set; }
        public ClWaterCalcVm Cl { get; private set; }
        public Co2AggrCalcVm Co2Aggr { get; private set; }
        public Co2FreeCalcVm Co2Free { get; private set; }
        public No2CalcVm No2 { get; private set; }
        public ChemWaterExpResVmProp<ChemistryWaterExperiment> F { get; private set; }
        public ChemWaterExpResVmProp<ChemistryWaterExperiment> Po43 { get; private set; }

        /// <summary>
        /// The model computes the cation sum in the requested unit. The three cation properties
        /// differ only in the unit they pass. If GetFunc returns null, the null-conditional call
        /// yields null instead of a sum.
        /// </summary>
        public double? KationSumInMgLitr
        {
            get
            {
                var exp = GetFunc();

                return exp?.CalcKatSumInUnit(ChemistryResult.Units.MgLitr);
            }
        }
        public double? KationSumInMgEqvLitr
        {
            get
            {
                var exp = GetFunc();

                return exp?.CalcKatSumInUnit(ChemistryResult.Units.MgEqvLitr);
            }
        }
        public double? KationSumInEqvPerc
        {
            get
            {
                var exp = GetFunc();

                return exp?.CalcKatSumInUnit(ChemistryResult.Units.EqvPerc);
            }
        }


        /// <summary>
        /// Same pattern as the cation sums, but over anions. ExpParamChanged re-announces these
        /// three only after an anion parameter has changed, except for the mg/l sum, which it
        /// raises after every change.
        /// </summary>
        public double? AnionSumInMgLitr
        {
            get
            {
                var exp = GetFunc();

                return exp?.CalcAnSumInUnit(ChemistryResult.Units.MgLitr);
            }
        }
        public double? AnionSumInMgEqvLitr
        {
            get
            {
                var exp = GetFunc();

                return exp?.CalcAnSumInUnit(ChemistryResult.Units.MgEqvLitr);
            }
        }
        public double? AnionSumInEqvPerc
        {
            get
            {
                var exp = GetFunc();

                return exp?.CalcAnSumInUnit(ChemistryResult.Units.EqvPerc);
            }
        }


        /// <summary>
        /// Total of cations and anions in mg/l, read from the model. It is re-announced after every
        /// parameter change.
        /// </summary>
        public double? IonSumInMgLitr
        {
            get
            {
                var exp = GetFunc();

                return exp?.CalcIonSumInUnit(ChemistryResult.Units.MgLitr);
            }
        }

        public DryResidueWaterCalcVm DryResidue { get; private set; }
        public OxidabilityCalcVm Oxid { get; private set; }

        public ExpResVmProp<ChemistryWaterExperiment> SolubleHumus { get; private set; }

        /// <summary>
        /// Read from the model's Hardness results. The null-conditional on exp also skips the
        /// Hardness access, so a missing experiment yields null rather than an exception.
        /// ExpParamChanged re-announces this value only for the two hardness parameters.
        /// </summary>
        public double? GenHardness
        {
            get
            {
                var exp = GetFunc();

                return exp?.Hardness.GeneralResult;
            }
        }

        /// <summary>
        /// Unlike GenHardness, this value and PermHardness are also re-announced when either
        /// alkalinity parameter changes.
        /// </summary>
        public double? TempHardness
        {
            get
            {
                var exp = GetFunc();

                return exp?.Hardness.TemporaryResult;
            }
        }

        public double? PermHardness
        {
            get
            {
                var exp = GetFunc();

                return exp?.Hardness.PermanentResult;
            }
        }

        /// <summary>
        /// Alkalinity is built without the change callback, so its edits do not pass through
        /// ExpParamChanged. Its refresh there is triggered by the alkalinity-related parameters
        /// instead.
        /// </summary>
        public AlkalinityCalcVm Alkalinity { get; private set; }

        /// <summary>
        /// The aggressiveness view models receive only the experiment getter. They report nothing
        /// back; their bindings are refreshed purely by the property-change notifications that
        /// CheckAggr and the IsKfLess01 pair raise.
        /// </summary>
        public WaterAggrByGostVm AggrByGost { get; private set; }
        public WaterAggrBySpTabB4Vm AggrBySpTabB4 { get; private set; }
        public WaterAggrBySpTabB5Vm AggrBySpTabB5 { get; private set; }
        public WaterAggrBySpTabB3Vm AggrBySpTabB3 { get; private set; }

        public WaterAggrBySpTabG2Vm AggrBySpTabG2 { get; private set; }

        public WaterAggrBySpTabX3Vm AggrBySpTabX3 { get; private set; }
        public WaterAggrBySpTabX5Vm AggrBySpTabX5 { get; private set; }

        /// <summary>
        /// Works with IsNotKfLess01 as a radio-button pair. This setter only ever switches the flag
        /// on, so assigning false is ignored and the flag is cleared through IsNotKfLess01. An
        /// assignment that would not change the model also returns early, which means no snapshot
        /// is taken and no modification is reported.
        /// </summary>
        public bool IsKfLess01
        {
            get
            {
                var exp = GetFunc();
                return exp != null && exp.IsKfLess01;
            }
            set
            {
                var exp = GetFunc();

                if (exp == null || !value || exp.IsKfLess01) return;

                // CopyObjStateBeforeEdit is called before the model is touched, so whatever it
                // records reflects the old flag. ModifyExperiment is always the last step of an
                // edit.
                CopyObjStateBeforeEdit();
                exp.IsKfLess01 = true;
                RaisePropertyChanged(PropertyNames.IsKfLess01);
                RaisePropertyChanged(PropertyNames.IsNotKfLess01);

                //обновление пересчета Р2, МБ, ВБ
                RaisePropertyChanged(PropertyNames.AggrBySpTabB4);
                // Only tables B4, B5 and B3 are re-announced; the other aggressiveness tables do
                // not get a notification from this flag.
                RaisePropertyChanged(PropertyNames.AggrBySpTabB5);
                RaisePropertyChanged(PropertyNames.AggrBySpTabB3);

                ModifyExperiment();
            }
        }

        public bool IsNotKfLess01
        {
            get { return !IsKfLess01; }
            set
            {
                var exp = GetFunc();

                // The mirror of the IsKfLess01 setter: it acts only when value is true and the
                // flag is currently set. For example, assigning true while IsKfLess01 is already
                // false does nothing.
                if (exp == null || !value || !exp.IsKfLess01) return;
                CopyObjStateBeforeEdit();
                exp.IsKfLess01 = false;
                RaisePropertyChanged(PropertyNames.IsKfLess01);
                RaisePropertyChanged(PropertyNames.IsNotKfLess01);

                //обновление пересчета Р2, МБ, ВБ
                RaisePropertyChanged(PropertyNames.AggrBySpTabB4);
                RaisePropertyChanged(PropertyNames.AggrBySpTabB5);
                RaisePropertyChanged(PropertyNames.AggrBySpTabB3);

                ModifyExperiment();
            }
        }

        /// <summary>
        /// Copies the project's yearly average temperature into the model, then re-announces only
        /// table X5. Any other view that depends on that temperature is not notified here.
        /// </summary>
        public void UpdateYearlyAverageTemperatureDependencies()
        {
            InitExp();
            RaisePropertyChanged(PropertyNames.AggrBySpTabX5);
        }

        /// <summary>
        /// T is a nullable double. The Equals check in the setter returns early when the value is
        /// unchanged, including the case where both values are null. Besides its own notification,
        /// setting T re-announces the four formula parts so bound formula text is read from the
        /// model again.
        /// </summary>
        public double? T
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.T;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null || value.Equals(exp.T)) return;

                CopyObjStateBeforeEdit();

                exp.T = value;
                RaisePropertyChanged(PropertyNames.T);
                RaiseFormulaPropertiesChanged();
                ModifyExperiment();
            }
        }

        public string Smell
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Smell;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null || value.Equals(exp.Smell)) return;

                CopyObjStateBeforeEdit();

                // What gets stored is the value returned by Smells.SetValue for the old and new
                // text, not necessarily value itself. The Taste, Color, Muddiness and Sludge
                // setters follow the same pattern with their own option lists.
                exp.Smell = OtherOptionsVM.Smells.SetValue(exp.Smell, value);
                RaisePropertyChanged(PropertyNames.Smell);
                ModifyExperiment();
            }
        }

        /// <summary>
        /// An expression-bodied property, so the global options are looked up on every access
        /// rather than captured once.
        /// </summary>
        private static OtherOptionsVM OtherOptionsVM => VMLocator.GlobalStatic.Options.Other;
        public string Taste
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Taste;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null || value.Equals(exp.Taste)) return;

                CopyObjStateBeforeEdit();

                exp.Taste = OtherOptionsVM.Tastes.SetValue(exp.Taste, value);
                RaisePropertyChanged(PropertyNames.Taste);
                ModifyExperiment();
            }
        }

        public string Color
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Color;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null || value.Equals(exp.Color)) return;

                CopyObjStateBeforeEdit();

                exp.Color = OtherOptionsVM.Colors.SetValue(exp.Color, value);
                RaisePropertyChanged(PropertyNames.Color);
                ModifyExperiment();
            }
        }

        public string Muddiness
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Muddiness;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null || value.Equals(exp.Muddiness)) return;

                CopyObjStateBeforeEdit();

                // This setter uses the option list named Mudiness, spelled as the options object
                // names it.
                exp.Muddiness = OtherOptionsVM.Mudiness.SetValue(exp.Muddiness, value);
                RaisePropertyChanged(PropertyNames.Muddiness);
                ModifyExperiment();
            }
        }

        public string Sludge
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Sludge;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null || value.Equals(exp.Sludge)) return;

                CopyObjStateBeforeEdit();

                exp.Sludge = OtherOptionsVM.Sludges.SetValue(exp.Sludge, value);
                RaisePropertyChanged(PropertyNames.Sludge);
                ModifyExperiment();
            }
        }

        /// <summary>
        /// FormulaBegin, FormulaEnd, FormulaNumerator and FormulaDenominator are read-only views of
        /// the model's Formula. RaiseFormulaPropertiesChanged re-announces these four parts, but
        /// not Formula itself.
        /// </summary>
        public string FormulaBegin
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Formula.Begin;
            }
        }
        public string FormulaEnd
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Formula.End;
            }
        }
        public string FormulaNumerator
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Formula.Numerator;
            }
        }
        public string FormulaDenominator
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Formula.Denominator;
            }
        }
        public ChemistryWaterFormula Formula
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Formula;
            }
        }


        /// <summary>
        /// Classification text computed by the model. It is re-announced as the last step of
        /// ExpParamChanged.
        /// </summary>
        public string WaterClassification
        {
            get
            {
                var exp = GetFunc();
                if (exp == null) return null;

                return exp.Classification;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Calls the base initialization first. The water-specific reagent concentrations and probe
        /// volumes are then taken from the application's experiment defaults, so they are assigned
        /// after anything the base sets. Values are read at initialization time, so later changes
        /// to the defaults do not reach experiments that were already initialized.
        /// </summary>
        protected override void InitializeExperiment(ChemistryWaterExperiment experiment)
        {
            base.InitializeExperiment(experiment);

            var experimentDefaults = VMLocator.GlobalStatic.Options.App.ChemistryWaterExperimentDefaultsVM;
            experiment.Hco3Co3.HclConcentration = experimentDefaults.Hco3Co3HclConcentration;
            experiment.Hco3Co3.ProbeVol = experimentDefaults.Hco3Co3ProbeVolume;
            experiment.Cl.AgNo3Concentration = experimentDefaults.ClAgNo3Concentration;
            experiment.Cl.ProbeVol = experimentDefaults.ClProbeVolume;
            experiment.So42.ProbeVol = experimentDefaults.So42ProbeVolume;
            experiment.No3.ProbeVol = experimentDefaults.No3ProbeVolume;
            experiment.No2.ProbeVol = experimentDefaults.No2ProbeVolume;
            experiment.Ca2Mg2.TrilBConcentration = experimentDefaults.Ca2Mg2TrilBConcentration;
            experiment.Ca2Mg2.ProbeVol = experimentDefaults.Ca2Mg2ProbeVolume;
            experiment.Fe.ProbeVol = experimentDefaults.FeProbeVolume;
            experiment.Nh4.ProbeVol = experimentDefaults.Nh4ProbeVolume;
            experiment.DryResidue.ProbeVol = experimentDefaults.DryResidueProbeVolume;
            experiment.Co2Aggr.ProbeVol = experimentDefaults.Co2AggrProbeVolume;
            experiment.Co2Free.NaOhConcentration = experimentDefaults.Co2FreeNaOhConcentration;
            experiment.Co2Free.ProbeVol = experimentDefaults.Co2FreeProbeVolume;
            experiment.Alkalinity.HclConcentration = experimentDefaults.AlkalinityHclConcentration;
            experiment.Alkalinity.ProbeVol = experimentDefaults.AlkalinityProbeVolume;
            experiment.Oxidability.KmnO4Concentration = experimentDefaults.OxidabilityKmnO4Concentration;
            experiment.Oxidability.ProbeVol = experimentDefaults.OxidabilityProbeVolume;
        }

        /// <summary>
        /// When the display units change, the ion components' bindings are refreshed so their
        /// results are read again in the newly selected units.
        /// </summary>
        protected override void OnUsedUnitsChanged()
        {
            base.OnUsedUnitsChanged();
            UpdateWaterChemResults();
        }

        /// <summary>
        /// A newly added experiment receives the current project's yearly average temperature
        /// before anything else reads it.
        /// </summary>
        protected override void OnAddExperiment()
        {
            base.OnAddExperiment();
            InitExp();
        }

        /// <summary>
        /// The order matters here. InitExp runs first, so the model holds the current project
        /// temperature before any recalculation. RecalcParamsResults then runs before
        /// UpdateWaterChemResults, so the refreshed bindings read fresh results. Finally, the
        /// components that UpdateWaterChemResults does not cover are refreshed after the base
        /// class.
        /// </summary>
        public override void UpdateBindings()
        {
            InitExp();
            RecalcParamsResults();
            UpdateWaterChemResults();

            base.UpdateBindings();

            Co2Aggr.UpdateBindings();
            Co2Free.UpdateBindings();
            DryResidue.UpdateBindings();
            Oxid.UpdateBindings();
            Alkalinity.UpdateBindings();

            SolubleHumus.UpdateBindings();
        }

        /// <summary>
        /// Both helpers tolerate a missing experiment and run the model's own CalcResults on the
        /// NaKSum and SolubleHumus parts.
        /// </summary>
        private void RecalcNaKSum()
        {
            var exp = GetFunc();
            exp?.NaKSum.CalcResults();
        }

        private void RecalcSolubleHumus()
        {
            var exp = GetFunc();
            exp?.SolubleHumus.CalcResults();
        }

        /// <summary>
        /// Recalculates every component in a fixed order. The ion calculators run first and the
        /// NaKSum model part comes after them. The remaining calculators follow, with SolubleHumus
        /// last, after Oxid. Fe and No3 are inherited members assigned in the constructor.
        /// </summary>
        private void RecalcParamsResults()
        {
            Hco3Co32.RecalcResults();
            So42.RecalcResults();
            Cl.RecalcResults();
            No2.RecalcResults();
            No3.RecalcResults();
            Fe.RecalcResults();
            Nh4.RecalcResults();
            Ca2Mg2.RecalcResults();
            RecalcNaKSum();

            DryResidue.RecalcResults();
            Co2Aggr.RecalcResults();
            Co2Free.RecalcResults();
            Oxid.RecalcResults();
            Alkalinity.RecalcResults();
            RecalcSolubleHumus();
        }

        /// <summary>
        /// Central handler for every change reported by a child view model. For example, a So42
        /// change is classified as an anion by CheckIonSum. CheckAggr then raises tables B4, B5, X5
        /// and X3, and all anion percentages and sums are refreshed. Finally the block that runs
        /// for every parameter recalculates NaKSum and refreshes the cation percentages, the ion
        /// sums, the formula parts and the classification.
        /// </summary>
        private void ExpParamChanged(WaterProbeParams param)
        {
            bool isKationChanged;
            bool isAnionChanged;

            CheckIonSum(param, out isKationChanged, out isAnionChanged);

            if (param == WaterProbeParams.HardnessTrilB || param == WaterProbeParams.HardnessHclConcentration)
            {
                RaisePropertyChanged(PropertyNames.GenHardness);
                RaisePropertyChanged(PropertyNames.TempHardness);
                RaisePropertyChanged(PropertyNames.PermHardness);

                CheckAggr(WaterProbeParams.ST25_9775_2003);
            }
            if (param == WaterProbeParams.AlkalinityHclForOrange || param == WaterProbeParams.AlkalinityHclConcentration)
            {
                RaisePropertyChanged(PropertyNames.TempHardness);
                RaisePropertyChanged(PropertyNames.PermHardness);

                //обновим в случае если Е(по фенолфталеину) кидал эксепшн
                Alkalinity.UpdateBindings();
                Alkalinity.RecalcResults();
            }

            // Only the orange-indicator titration reaches the CO2 aggressiveness calculator; a
            // change to the alkalinity HCl concentration alone does not.
            if (param == WaterProbeParams.AlkalinityHclForOrange)
            {
                //обновим в случае если СО2мин кидал эксепшн
                Co2Aggr.RecalcResults();
                Co2Aggr.UpdateBindings();
            }

            // Soluble humus is recalculated from the model before its binding is refreshed, so the
            // binding shows the new result.
            if (param == WaterProbeParams.SolubleHumusOxidabilKMnO4Conc)
            {
                RecalcSolubleHumus();
                SolubleHumus.UpdateBindings();
            }

            CheckAggr(param);

            if (isAnionChanged)//EqvPerc всех анионов зависит от всех анионов
            {
                // The Hco3 and Co32 results both live inside the Hco3Co32 calculator. F and Po43
                // are plain wrappers, so their percentages are updated on the wrapper itself.
                Hco3Co32.Hco3.UpdateEqvPercResult();
                Hco3Co32.Co32.UpdateEqvPercResult();
                Cl.Result.UpdateEqvPercResult();
                So42.Result.UpdateEqvPercResult();
                No3.Result.UpdateEqvPercResult();
                No2.Result.UpdateEqvPercResult();
                F.UpdateEqvPercResult();
                Po43.UpdateEqvPercResult();

                RaisePropertyChanged(PropertyNames.AnionSumInMgLitr);
                RaisePropertyChanged(PropertyNames.AnionSumInMgEqvLitr);
                RaisePropertyChanged(PropertyNames.AnionSumInEqvPerc);
            }

            // From here to the end, every step runs for any reported parameter, including pH.
            // NaKSum is recalculated in the model before its binding is refreshed, so the binding
            // reads the new result.
            RecalcNaKSum();
            NaKSum.UpdateBindings();

            Ca2Mg2.Ca2.UpdateEqvPercResult();
            Ca2Mg2.Mg2.UpdateEqvPercResult();
            Fe.Result.UpdateEqvPercResult();
            Nh4.Result.UpdateEqvPercResult();
            Na.UpdateEqvPercResult();
            K.UpdateEqvPercResult();
            Fe2.UpdateEqvPercResult();
            Fe3.UpdateEqvPercResult();

            RaisePropertyChanged(PropertyNames.KationSumInMgLitr);
            RaisePropertyChanged(PropertyNames.AnionSumInMgLitr);
            RaisePropertyChanged(PropertyNames.IonSumInMgLitr);

            RaisePropertyChanged(PropertyNames.KationSumInMgLitr);
            RaisePropertyChanged(PropertyNames.KationSumInMgEqvLitr);
            RaisePropertyChanged(PropertyNames.KationSumInEqvPerc);

            // IonSum and DryResidueCalced are names defined on the base class. They are raised
            // from here because their values change with the ion data handled in this class.
            RaisePropertyChanged(BasePropertyNames.IonSum);
            RaisePropertyChanged(BasePropertyNames.DryResidueCalced);

            RaiseFormulaPropertiesChanged();


            RaisePropertyChanged(() => WaterClassification);
        }

        /// <summary>
        /// Public so other code can refresh the formula display. Inside this class it is called
        /// from the T setter and at the end of ExpParamChanged.
        /// </summary>
        public void RaiseFormulaPropertiesChanged()
        {
            RaisePropertyChanged(() => FormulaBegin);
            RaisePropertyChanged(() => FormulaEnd);
            RaisePropertyChanged(() => FormulaNumerator);
            RaisePropertyChanged(() => FormulaDenominator);
        }

        /// <summary>
        /// Uses five independent switches, so one parameter can refresh several tables. For
        /// example, Ph raises AggrByGost, B3, X5 and X3, while Cl raises AggrByGost, G2, X5 and X3.
        /// AlkalinityHclForOrange raises B4, B5 and B3. A parameter that appears in no switch, such
        /// as No2, raises nothing here.
        /// </summary>
        private void CheckAggr(WaterProbeParams param)
        {
            switch (param)
            {
                case WaterProbeParams.Ph:
                case WaterProbeParams.Fe:
                case WaterProbeParams.Cl:
                case WaterProbeParams.No3:
                case WaterProbeParams.SolubleHumusOxidabilKMnO4Conc:
                case WaterProbeParams.SolubleHumusKgNorm:
                case WaterProbeParams.ST25_9775_2003:
                    RaisePropertyChanged(PropertyNames.AggrByGost);
                    break;
            }

            switch (param)
            {
                case WaterProbeParams.AlkalinityHclForOrange:
                case WaterProbeParams.So42:
                    RaisePropertyChanged(PropertyNames.AggrBySpTabB4);
                    RaisePropertyChanged(PropertyNames.AggrBySpTabB5);
                    break;
            }

            switch (param)
            {
                case WaterProbeParams.Ph:
                case WaterProbeParams.NaK:
                case WaterProbeParams.HardnessHclConcentration:
                case WaterProbeParams.AlkalinityHclForOrange:
                case WaterProbeParams.K:
                case WaterProbeParams.Na:
                case WaterProbeParams.Ca2Mg2:
                case WaterProbeParams.Nh4Conc:
                case WaterProbeParams.Co2Aggr:
                    RaisePropertyChanged(PropertyNames.AggrBySpTabB3);
                    break;
            }

            switch (param)
            {
                case WaterProbeParams.Cl:
                    RaisePropertyChanged(PropertyNames.AggrBySpTabG2);
                    break;
            }

            switch (param)
            {
                case WaterProbeParams.Ph:
                case WaterProbeParams.So42:
                case WaterProbeParams.Cl:
                    RaisePropertyChanged(PropertyNames.AggrBySpTabX5);
                    RaisePropertyChanged(PropertyNames.AggrBySpTabX3);
                    break;
            }
            
        }


        /// <summary>
        /// Static, and both outputs start as false, so every path leaves them assigned. For
        /// example, Nh4Conc and NaK are not listed under either case and fall through to the
        /// default, leaving both flags false.
        /// </summary>
        private static void CheckIonSum(WaterProbeParams param, out bool isKationChanged, out bool isAnionChanged)
        {
            isKationChanged = false;
            isAnionChanged = false;

            switch (param)
            {
                //Изменился катион
                case WaterProbeParams.HardnessTrilB:
                case WaterProbeParams.HardnessHclConcentration:
                case WaterProbeParams.Fe:
                case WaterProbeParams.K:
                case WaterProbeParams.Na:
                case WaterProbeParams.Ca2Mg2:
                case WaterProbeParams.Fe2:
                case WaterProbeParams.Fe3:
                    isKationChanged = true;
                    return;

                //Изменился анион
                case WaterProbeParams.AlkalinityHclConcentration:
                case WaterProbeParams.AlkalinityHclForOrange:
                case WaterProbeParams.So42:
                case WaterProbeParams.Cl:
                case WaterProbeParams.No3:
                case WaterProbeParams.No2:
                case WaterProbeParams.F:
                case WaterProbeParams.Po43:
                    isAnionChanged = true;
                    return;

                //Для остальных (pH и т.д.) Сумма ионов не меняется --> не пересчитываем
                default:
                    return;

            }
        }


        /// <summary>
        /// Copies the current project's yearly average temperature into the model; it does nothing
        /// when there is no experiment. It is called from the constructor, OnAddExperiment,
        /// UpdateBindings and UpdateYearlyAverageTemperatureDependencies.
        /// </summary>
        private void InitExp()
        {
            var exp = GetFunc();
            if (exp == null) return;
            exp.AverageAnnualT = VMLocator.ModelStatic.CurrentProjectVM.YearlyAverageTemperature;
        }

        /// <summary>
        /// Refreshes only the bindings of these ion view models; nothing is recalculated here.
        /// Callers that need fresh values run RecalcParamsResults first, as UpdateBindings does.
        /// </summary>
        private void UpdateWaterChemResults()
        {
            Ca2Mg2.UpdateBindings();
            Nh4.UpdateBindings();
            Na.UpdateBindings();
            K.UpdateBindings();
            Fe2.UpdateBindings();
            Fe3.UpdateBindings();
            Hco3Co32.UpdateBindings();
            So42.UpdateBindings();
            Cl.UpdateBindings();
            No2.UpdateBindings();
            F.UpdateBindings();
            Po43.UpdateBindings();
        }





        #endregion

        #region  Ctor

        /// <summary>
        /// The base constructor runs first, so GetFunc is already usable when InitExp is called.
        /// The result lambdas such as () =&gt; GetFunc().Ph are evaluated on each read rather than
        /// captured. As a result, every wrapper follows whichever experiment the getter returns at
        /// that moment.
        /// </summary>
        public ChemWaterExpVm(Func<ChemistryWaterExperiment> getExp, Action<ChemistryWaterExperiment> setExp, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVm)
            : base(getExp, setExp, restoreExpFunc, modifyExpVm)
        {
            // One delegate instance is passed to every child that reports changes, so all of their
            // edits converge on ExpParamChanged.
            Action<WaterProbeParams> onExpParamChanged = ExpParamChanged;

            InitExp();

            Ph = new WaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyExpVm, () => GetFunc().Ph, this, WaterProbeParams.Ph, onExpParamChanged);
            Ca2Mg2 = new Ca2Mg2WaterCalcVm(getExp, modifyExpVm, onExpParamChanged, this);
            Fe = new FeCalcVm<ChemistryWaterExperiment, WaterProbeParams>(getExp, modifyExpVm, onExpParamChanged, this, WaterProbeParams.Fe);
            Fe2 = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyExpVm, () => GetFunc().Fe2, this, WaterProbeParams.Fe2, onExpParamChanged);
            Fe3 = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyExpVm, () => GetFunc().Fe3, this, WaterProbeParams.Fe3, onExpParamChanged);

            Nh4 = new Nh4CalcVm(getExp, modifyExpVm, onExpParamChanged, this);

            K = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyExpVm, () => GetFunc().K, this, WaterProbeParams.K, onExpParamChanged);
            Na = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyExpVm, () => GetFunc().Na, this, WaterProbeParams.Na, onExpParamChanged);

            Hco3Co32 = new Hco3Co3WaterCalcVm(getExp, modifyExpVm, onExpParamChanged, this);
            So42 = new So42WaterCalcVm(getExp, modifyExpVm, onExpParamChanged, this);
            Cl = new ClWaterCalcVm(getExp, modifyExpVm, onExpParamChanged, this);
            Co2Free = new Co2FreeCalcVm(getExp, modifyExpVm, onExpParamChanged, this);
            Co2Aggr = new Co2AggrCalcVm(getExp, modifyExpVm, onExpParamChanged, this);
            No2 = new No2CalcVm(getExp, modifyExpVm, onExpParamChanged, this);
            No3 = new No3CalcVm<ChemistryWaterExperiment, WaterProbeParams>(getExp, modifyExpVm, onExpParamChanged, this, WaterProbeParams.No3);
            F = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyExpVm, () => GetFunc().F, this, WaterProbeParams.F, onExpParamChanged);
            Po43 = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyExpVm, () => GetFunc().Po43, this, WaterProbeParams.Po43, onExpParamChanged);

            // The NaKSum result is calculated in the model before the wrapper that reads it is
            // created. NaKSum itself is an inherited member.
            RecalcNaKSum();
            NaKSum = new ChemWaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyExpVm, () => GetFunc().NaKSum.Result, this, WaterProbeParams.NaK, onExpParamChanged);

            DryResidue = new DryResidueWaterCalcVm(getExp, modifyExpVm, onExpParamChanged, this);
            Oxid = new OxidabilityCalcVm(getExp, modifyExpVm, onExpParamChanged, this);
            Alkalinity = new AlkalinityCalcVm(getExp, modifyExpVm);

            // Soluble humus reports its edits as SolubleHumusKgNorm. ExpParamChanged then passes
            // that value to CheckAggr, which re-announces AggrByGost.
            SolubleHumus = new WaterExpResVmProp<ChemistryWaterExperiment>(getExp, modifyExpVm, () => GetFunc().SolubleHumus.Result, this, WaterProbeParams.SolubleHumusKgNorm, onExpParamChanged);

            // Built last; these view models need only the experiment getter and none of the other
            // children.
            AggrByGost = new WaterAggrByGostVm(getExp);
            AggrBySpTabB3 = new WaterAggrBySpTabB3Vm(getExp);
            AggrBySpTabB4 = new WaterAggrBySpTabB4Vm(getExp);
            AggrBySpTabB5 = new WaterAggrBySpTabB5Vm(getExp);
            AggrBySpTabG2 = new WaterAggrBySpTabG2Vm(getExp);
            AggrBySpTabX3 = new WaterAggrBySpTabX3Vm(getExp);
            AggrBySpTabX5 = new WaterAggrBySpTabX5Vm(getExp);
        }

        #endregion
    }
}
