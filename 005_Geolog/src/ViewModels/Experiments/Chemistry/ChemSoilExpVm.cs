/*
 * Presents one soil chemistry experiment to the UI and keeps its ion, salinity, gypsum and
 * aggressiveness figures in step with each other and with the owning soil probe. The constructor
 * subscribes to the probe's frozen-type event and gives the experiment delegates that read the
 * probe. It then builds one child view model per measured parameter and hands each the same
 * callback. Any edited parameter therefore routes through SoilExpParamChanged, which classifies it
 * as a cation, an anion or neither. It then recalculates the Na+K sum, refreshes
 * equivalent-percent results, raises change notifications for the sums and dependent views, and
 * reports the change to the probe's ParamsHelper. UpdateBindings re-installs the delegates,
 * recalculates every child and refreshes its bindings before the base class does its part.
 */
using System;
using Geolog.Helpers;
using System.Linq.Expressions;
using CommonModel;
using Geolog.ViewModels.Locator;
using Common.Data;
using Geolog.ViewModels.Probes;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;
using Sybedor.Experiments.Chemistry.Calcs.Soil;
using Geolog.ViewModels.Experiments.Chemistry.CalcsVm.Soil;
using Geolog.ViewModels.Experiments.Chemistry.CalcsVm;
using Geolog.ViewModels.OptionsVm.App;
using Geolog.ViewModels.OptionsVm;


namespace Geolog.ViewModels.Experiments.Chemistry
{
    public sealed class ChemSoilExpVm : ChemBaseExpVm<ChemistrySoilExperiment, SoilProbeParams>, ISoilAggrCalcHolderVm
    {
        #region property names

        /// <summary>
        /// Property names used in RaisePropertyChanged calls, computed once when this nested class
        /// is first used, from expressions that name each property.
        /// </summary>
        private static class PropertyNames
        {
            public static readonly string AggrByGost = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.AggrByGost);
            public static readonly string AggrBySp = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.AggrBySp);
            public static readonly string SalinizationCalcVm = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.SalinizationCalcVm);
            public static readonly string IonSumInPerc = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.IonSumInPerc);
            public static readonly string KationSumInPerc = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.KationSumInPerc);
            public static readonly string KationSumInMgEqvLitr = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.KationSumInMgEqvLitr);
            public static readonly string KationSumInMg100Gr = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.KationSumInMg100Gr);
            public static readonly string KationSumInEqvPerc = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.KationSumInEqvPerc);
            public static readonly string AnionSumInPerc = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.AnionSumInPerc);
            public static readonly string AnionSumInMgEqvLitr = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.AnionSumInMgEqvLitr);
            public static readonly string AnionSumInMg100Gr = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.AnionSumInMg100Gr);
            public static readonly string AnionSumInEqvPerc = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.AnionSumInEqvPerc);
            
            public static readonly string IsFrozenSoil = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.IsFrozenSoil);
            public static readonly string IsNotFrozenSoil = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.IsNotFrozenSoil);

            public static readonly string DegreeSalinity = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.DegreeSalinity);
            public static readonly string DegreeGypsum = CommonHelpers.GetTypePropertyName<ChemSoilExpVm>(i => i.DegreeGypsum);
        }

        #endregion

        /// <summary>
        /// Probe that owns the experiment. It supplies the frozen flag, humus and classification
        /// read by the experiment's delegates, and the ParamsHelper through which parameter changes
        /// are reported back.
        /// </summary>
        private readonly SoilProbeVM _probeVm;

        public ChemSoilExpVm(Func<ChemistrySoilExperiment> getExp, Action<ChemistrySoilExperiment> setExp,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVm, SoilProbeVM probeVm)
            : base(getExp, setExp, restoreExpFunc, modifyExpVm)
        {
            _probeVm = probeVm;
            // Keeps IsFrozenSoil and IsNotFrozenSoil bindings current when the probe's frozen type
            // changes, independent of any experiment edit.
            _probeVm.FrozenTypeChanged += OnProbeFrozenTypeChanged;
            // Runs before any child view model is created, so the experiment's delegates already
            // point at this probe when the children are built.
            InitExp();

            // One callback shared by every child that reports edits. An edit to any of those
            // parameters ends in SoilExpParamChanged with that parameter's enum value.
            var expParamChangedFunc = new Action<SoilProbeParams>(SoilExpParamChanged);
            // The trailing true is passed only to the pH, electrical resistance and current
            // density wrappers.
            Ph = new SoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyExpVm, () => GetFunc().Ph, this, SoilProbeParams.PH, expParamChangedFunc, true);
            Ca2Mg2 = new Ca2Mg2SoilCalcVm(getExp, modifyExpVm, expParamChangedFunc, this);
            Fe = new FeCalcVm<ChemistrySoilExperiment, SoilProbeParams>(getExp, modifyExpVm, expParamChangedFunc, this, SoilProbeParams.FE);
            Hco3Co32 = new Hco3Co3SoilCalcVm(getExp, modifyExpVm, expParamChangedFunc, this);
            So42 = new So42SoilCalcVm(getExp, modifyExpVm, expParamChangedFunc, this);
            Cl = new ClSoilCalcVm(getExp, modifyExpVm, expParamChangedFunc, this);
            No3 = new No3CalcVm<ChemistrySoilExperiment, SoilProbeParams>(getExp, modifyExpVm, expParamChangedFunc, this, SoilProbeParams.NO3);
            DryResidue = new DryResidueSoilCalcVm(getExp, modifyExpVm, expParamChangedFunc, this);

            // Computes the Na+K sum before its wrapper is created, so the first read of
            // NaKSum.Result sees a calculated value.
            RecalcNaKSum();
            NaKSum = new ChemExpResVmProp<ChemistrySoilExperiment>(getExp, modifyExpVm, () => GetFunc().NaKSum.Result, this);
            K = new ChemSoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyExpVm, () => GetFunc().K, this, SoilProbeParams.K, expParamChangedFunc);
            Na = new ChemSoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyExpVm, () => GetFunc().Na, this, SoilProbeParams.NA, expParamChangedFunc);
            // Gypsum receives no change callback. SoilExpParamChanged recalculates and refreshes
            // it explicitly whenever SO42 changes.
            Gypsum = new GypsumCalcVm(getExp, modifyExpVm, null, this);
            ElResistance = new SoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyExpVm, () => GetFunc().ElResistance, this, SoilProbeParams.EL_RESISTANCE, expParamChangedFunc, true);
            CurrDensity = new SoilExpResVmProp<ChemistrySoilExperiment>(getExp, modifyExpVm, () => GetFunc().CurrDensity, this, SoilProbeParams.CURR_DENSITY, expParamChangedFunc, true);

            // Salinization gets the probe's ParamsHelper directly rather than the shared change
            // callback.
            SalinizationCalcVm = new SalinizationVm(getExp, modifyExpVm, probeVm.ParamsHelper, this);

            AggrByGost = new AggrByGostVm(getExp);
            AggrBySp = new AggrBySpVm(getExp);


        }

        /// <summary>
        /// Raises both frozen flags because IsNotFrozenSoil is derived from IsFrozenSoil and
        /// bindings need to re-read each.
        /// </summary>
        private void OnProbeFrozenTypeChanged()
        {
            RaisePropertyChanged(PropertyNames.IsFrozenSoil);
            RaisePropertyChanged(PropertyNames.IsNotFrozenSoil);
        }

        public Ca2Mg2SoilCalcVm Ca2Mg2 { get; private set; }

        public ChemSoilExpResVmProp<ChemistrySoilExperiment> K { get; private set; }
        public ChemSoilExpResVmProp<ChemistrySoilExperiment> Na { get; private set; }

        public Hco3Co3SoilCalcVm Hco3Co32 { get; private set; }
        public So42SoilCalcVm So42 { get; private set; }
        public ClSoilCalcVm Cl { get; private set; }
        public DryResidueSoilCalcVm DryResidue { get; private set; }
        public GypsumCalcVm Gypsum { get; private set; }

        public IExpBaseResVmProps ElResistance { get; private set; }
        public IExpBaseResVmProps CurrDensity { get; private set; }

        public AggrByGostVm AggrByGost { get; private set; }
        public AggrBySpVm AggrBySp { get; private set; }

        public SalinizationVm SalinizationCalcVm { get; private set; }

        /// <summary>
        /// The cation and anion sums below are not stored. Each read recomputes the sum from the
        /// experiment in the named unit, and each returns null when there is no experiment.
        /// SoilExpParamChanged raises their names so bindings re-read them after an ion edit.
        /// </summary>
        public double? KationSumInMgEqvLitr
        {
            get
            {
                var exp = GetFunc();
                return exp?.CalcKatSumInUnit(ChemistryResult.Units.MgEqvLitr);
            }
        }

        public double? KationSumInPerc
        {
            get
            {
                var exp = GetFunc();
                return exp?.CalcKatSumInUnit(ChemistryResult.Units.Perc);
            }
        }

        public double? KationSumInMg100Gr
        {
            get
            {
                var exp = GetFunc();
                return exp?.CalcKatSumInUnit(ChemistryResult.Units.Mg100Gr);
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

        public double? AnionSumInMgEqvLitr
        {
            get
            {
                var exp = GetFunc();
                return exp?.CalcAnSumInUnit(ChemistryResult.Units.MgEqvLitr);
            }
        }

        public double? AnionSumInPerc
        {
            get
            {
                var exp = GetFunc();
                return exp?.CalcAnSumInUnit(ChemistryResult.Units.Perc);
            }
        }

        public double? AnionSumInMg100Gr
        {
            get
            {
                var exp = GetFunc();
                return exp?.CalcAnSumInUnit(ChemistryResult.Units.Mg100Gr);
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
        /// The total of cations and anions in percent, raised together with both partial sums after
        /// any ion change.
        /// </summary>
        public double? IonSumInPerc
        {
            get
            {
                var exp = GetFunc();
                return exp?.CalcIonSumInUnit(ChemistryResult.Units.Perc);
            }
        }

        /// <summary>
        /// Read-only. It is re-raised when SALINIZATION changes and after DegreeSalinityConduct is
        /// set.
        /// </summary>
        public double? DegreeSalinity
        {
            get
            {
                var exp = GetFunc();
                return exp?.DegreeSalinity;
            }
        }

        /// <summary>
        /// Exposes the manual result of the conductivity-based salinity. The setter returns early
        /// when there is no experiment or the value is unchanged. Equals on the nullable treats
        /// null against null as equal, so clearing an already empty value does nothing.
        /// </summary>
        public double? DegreeSalinityConduct
        {
            get
            {
                var exp = GetFunc();
                return exp?.SalinityConduct.ResultManual;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null) return;
                if (exp.SalinityConduct.ResultManual.Equals(value)) return;
                // The pre-edit state is captured before the assignment, so it holds the old value.
                CopyObjStateBeforeEdit();
                exp.SalinityConduct.ResultManual = value;
                exp.Modify();
                // After the experiment is marked modified, the owner is notified with this view
                // model, then the probe is told which parameter changed.
                ModifyExpVmFunc(this);
                _probeVm.ParamsHelper.ExpParamChanged(SoilProbeParams.SALINITY_CONDUCT);
                // The notification raised here is DegreeSalinity, not this property's own name.
                RaisePropertyChanged(PropertyNames.DegreeSalinity);
                SoilExpParamChanged(SoilProbeParams.SALINITY_CONDUCT);
            }
        }

        /// <summary>
        /// Same edit sequence as DegreeSalinityConduct, applied to the manual gypsum degree and
        /// reported as DEGREE_GYPSUM.
        /// </summary>
        public double? DegreeGypsum
        {
            get
            {
                var exp = GetFunc();
                return exp?.DegreeGypsum.ResultManual;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null) return;
                if (exp.DegreeGypsum.ResultManual.Equals(value)) return;
                CopyObjStateBeforeEdit();
                exp.DegreeGypsum.ResultManual = value;
                exp.Modify();
                ModifyExpVmFunc(this);
                _probeVm.ParamsHelper.ExpParamChanged(SoilProbeParams.DEGREE_GYPSUM);
                RaisePropertyChanged(PropertyNames.DegreeGypsum);
                SoilExpParamChanged(SoilProbeParams.DEGREE_GYPSUM);
            }
        }


        #region MethodsForProbes

        /// <summary>
        /// False when no experiment is loaded, so IsNotFrozenSoil is then true.
        /// </summary>
        public bool IsFrozenSoil
        {
            get
            {
                var exp = GetFunc();
                return exp != null && exp.IsFrozenSoil;
            }
        }

        public bool IsNotFrozenSoil => !IsFrozenSoil;
        
        /// <summary>
        /// Does nothing without an experiment. Otherwise it recomputes the Na+K sum stored on the
        /// experiment. Callers refresh the NaKSum wrapper afterwards.
        /// </summary>
        private void RecalcNaKSum()
        {
            var exp = GetFunc();
            if (exp == null) return;
            exp.NaKSum.CalcResults();
        }

        /// <summary>
        /// Recalculates every child in a fixed order: anions, then Ca2Mg2 and Fe, then the Na+K
        /// sum, and last dry residue and gypsum. Changing this order changes which values the later
        /// steps read.
        /// </summary>
        private void RecalcParamsResults()
        {
            Hco3Co32.RecalcResults();
            So42.RecalcResults();
            Cl.RecalcResults();
            No3.RecalcResults();

            Ca2Mg2.RecalcResults();
            Fe.RecalcResults();

            RecalcNaKSum();

            DryResidue.RecalcResults();
            Gypsum.RecalcResult();
        }

        /// <summary>
        /// Example: editing CL marks an anion change. While the salinization type is not manual it
        /// reports ChemSalType, and it raises SalinizationCalcVm, AggrByGost and AggrBySp. It then
        /// refreshes anion equivalent-percent results and sums, recalculates Na+K, refreshes cation
        /// results and sums, and raises the total ion sum and calculated dry residue.
        /// </summary>
        private void SoilExpParamChanged(SoilProbeParams param)
        {
            bool isKationChanged, isAnionChanged;
            CheckIonSum(param, out isKationChanged, out isAnionChanged);
            CheckSalinization(param, isKationChanged, isAnionChanged);
            CheckAggr(param);
            // SO42 is the only parameter that recalculates gypsum here.
            if (param == SoilProbeParams.SO42)
            {
                Gypsum.RecalcResult();
                Gypsum.UpdateBindings();
            }
            var isDegreeSalinityChanged = false;
            // A SALINIZATION change is forwarded to the probe and refreshes DegreeSalinity. It is
            // neither a cation nor an anion, so the method then returns below.
            if (param == SoilProbeParams.SALINIZATION)
            {
                _probeVm.ParamsHelper.ExpParamChanged(param);
                isDegreeSalinityChanged = true;
                RaisePropertyChanged(PropertyNames.DegreeSalinity);
            }
            if (param == SoilProbeParams.DEGREE_GYPSUM)
            {
                _probeVm.ParamsHelper.ExpParamChanged(param);
            }

            // Parameters outside the ten ions, such as pH, EL_RESISTANCE or CURR_DENSITY, stop
            // here after the salinization and aggressiveness notifications.
            if (!isKationChanged && !isAnionChanged) return;

            // Only the anion block is gated. The cation block below runs for a change of either
            // kind.
            if (isAnionChanged)
            {
                Hco3Co32.Hco3.UpdateEqvPercResult();
                Hco3Co32.Co32.UpdateEqvPercResult();
                Cl.Result.UpdateEqvPercResult();
                So42.Result.UpdateEqvPercResult();
                No3.Result.UpdateEqvPercResult();
                RaisePropertyChanged(PropertyNames.AnionSumInPerc);
                RaisePropertyChanged(PropertyNames.AnionSumInMgEqvLitr);
                RaisePropertyChanged(PropertyNames.AnionSumInEqvPerc);
                RaisePropertyChanged(PropertyNames.AnionSumInMg100Gr);
            }

            // The Na+K sum is recomputed before NaKSum, K and Na refresh their bindings, so they
            // display the new value.
            RecalcNaKSum();
            NaKSum.UpdateBindings();
            K.UpdateBindings();
            Na.UpdateBindings();

            Ca2Mg2.Ca2.UpdateEqvPercResult();
            Ca2Mg2.Mg2.UpdateEqvPercResult();
            Fe.Result.UpdateEqvPercResult();
            RaisePropertyChanged(PropertyNames.KationSumInPerc);
            RaisePropertyChanged(PropertyNames.KationSumInMgEqvLitr);
            RaisePropertyChanged(PropertyNames.KationSumInEqvPerc);
            RaisePropertyChanged(PropertyNames.KationSumInMg100Gr);

            RaisePropertyChanged(PropertyNames.IonSumInPerc);
            RaisePropertyChanged(BasePropertyNames.IonSum);
            RaisePropertyChanged(BasePropertyNames.DryResidueCalced);

            if (!isDegreeSalinityChanged)
            {
                // After an ion change with no dry residue result, SALINIZATION is reported to the
                // probe.
                if (!DryResidue.Result.Result.HasValue) _probeVm.ParamsHelper.ExpParamChanged(SoilProbeParams.SALINIZATION);
            }
        }

        /// <summary>
        /// Exactly one flag is set for K, NA, CA2, MG2 and FE (cations) or for CL, NO3, SO42, CO32
        /// and HCO3 (anions). Any other parameter leaves both flags false.
        /// </summary>
        private static void CheckIonSum(SoilProbeParams param, out bool isKationChanged, out bool isAnionChanged)
        {
            isKationChanged = isAnionChanged = false;
            switch (param)
            {
                case SoilProbeParams.K:
                case SoilProbeParams.NA:
                case SoilProbeParams.CA2:
                case SoilProbeParams.MG2:
                case SoilProbeParams.FE:
                    isKationChanged = true;
                    break;
                case SoilProbeParams.CL:
                case SoilProbeParams.NO3:
                case SoilProbeParams.SO42:
                case SoilProbeParams.CO32:
                case SoilProbeParams.HCO3:
                    isAnionChanged = true;
                    break;
            }
        }

        /// <summary>
        /// The salinity type is re-reported to the probe only while it is not set manually, and
        /// only for CL, SO42 or SALINIZATION. The salinization view is re-raised for any ion, for
        /// pH and for SALINIZATION.
        /// </summary>
        private void CheckSalinization(SoilProbeParams param, bool isKationChanged, bool isAnionChanged)
        {
            if (!SalinizationCalcVm.IsManualSalType)
            {
                if (param == SoilProbeParams.CL || param == SoilProbeParams.SO42 || param == SoilProbeParams.SALINIZATION)
                    _probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.ChemSalType);
            }
            if (isKationChanged || isAnionChanged || param == SoilProbeParams.PH || param == SoilProbeParams.SALINIZATION)
            {
                RaisePropertyChanged(PropertyNames.SalinizationCalcVm);
            }
        }

        /// <summary>
        /// GOST aggressiveness reacts to six parameters and SP aggressiveness to SO42 and CL. An
        /// edit to CL therefore raises both.
        /// </summary>
        private void CheckAggr(SoilProbeParams param)
        {
            switch (param)
            {
                case SoilProbeParams.PH:
                case SoilProbeParams.FE:
                case SoilProbeParams.CL:
                case SoilProbeParams.NO3:
                case SoilProbeParams.EL_RESISTANCE:
                case SoilProbeParams.CURR_DENSITY:
                    RaisePropertyChanged(PropertyNames.AggrByGost);
                    break;
            }
            if (param == SoilProbeParams.SO42 || param == SoilProbeParams.CL)
            {
                RaisePropertyChanged(PropertyNames.AggrBySp);
            }
        }

        /// <summary>
        /// Installs lambdas that read the probe each time they are called, so later probe changes
        /// are seen without re-running this. It is repeated after adding an experiment and in
        /// UpdateBindings, so whichever experiment GetFunc then returns has them. It does nothing
        /// without an experiment.
        /// </summary>
        private void InitExp()
        {
            var exp = GetFunc();
            if (exp == null) return;
            exp.GetDispersiveSoilType = () => _probeVm.DataObject.ClassificationHolder.GetDispersiveSoilType();
            // Yields null when the probe has no humus result.
            exp.GetGumusFunc = () => _probeVm.DataObject.Humus?.Result.Value;
            exp.IsFrozenSoilFunc = () => _probeVm.Frozen;
        }

        #endregion

        /// <summary>
        /// Entry point for probe-level changes. Only ChemAggrByGost, ChemFrozenSalType and IsFrozen
        /// cause notifications. All other values are ignored.
        /// </summary>
        public void UpdateParams(AdditionalSoilParams param)
        {
            switch (param)
            {
                case AdditionalSoilParams.ChemAggrByGost:
                    RaisePropertyChanged(PropertyNames.AggrByGost);
                    break;
                case AdditionalSoilParams.ChemFrozenSalType:
                    RaisePropertyChanged(PropertyNames.SalinizationCalcVm);
                    break;
                case AdditionalSoilParams.IsFrozen:
                    RaisePropertyChanged(PropertyNames.SalinizationCalcVm);
                    RaisePropertyChanged(PropertyNames.IsFrozenSoil);
                    RaisePropertyChanged(PropertyNames.IsNotFrozenSoil);
                    break;
            }
        }

        /// <summary>
        /// After the base handles the unit change, it refreshes the children whose displayed values
        /// depend on the chosen units.
        /// </summary>
        protected override void OnUsedUnitsChanged()
        {
            base.OnUsedUnitsChanged();
            K.UpdateBindings();
            Na.UpdateBindings();
            Ca2Mg2.UpdateBindings();
            Hco3Co32.UpdateBindings();
            So42.UpdateBindings();
            Cl.UpdateBindings();
        }

        /// <summary>
        /// Reported to the probe only when the experiment switches to not manual. Switching to
        /// manual reports nothing.
        /// </summary>
        protected override void OnIsManualChanged()
        {
            if (IsNotManual) _probeVm.ParamsHelper.ExpParamChanged(AdditionalSoilParams.ChemIsManual);
        }

        /// <summary>
        /// The base adds the experiment first. The delegates are then installed on the experiment
        /// GetFunc returns.
        /// </summary>
        protected override void OnAddExperiment()
        {
            base.OnAddExperiment();
            InitExp();
        }

        /// <summary>
        /// Copies the application-wide default settings into a new experiment's calculations after
        /// base initialization. Fe and No3 receive only a probe volume. So42 and dry residue
        /// receive no reagent concentration. Later edits to the defaults do not affect experiments
        /// already initialized.
        /// </summary>
        protected override void InitializeExperiment(ChemistrySoilExperiment experiment)
        {
            base.InitializeExperiment(experiment);

            var opt = VMLocator.GlobalStatic.Options.App.ChemistrySoilExperimentDefaultsVM;

            var exp = experiment;
            #region Hco3Co32

            // HCl concentration and probe volume go on the calculation itself, while weight and
            // extract volume go on its CommonParams.
            var calcHco3 = exp.Hco3Co3;
            calcHco3.CommonParams.DryGroundWeight = opt.Hco3Co3DryGroundWeight;
            calcHco3.CommonParams.ExtractVolume = opt.Hco3Co3ExtractVolume;
            calcHco3.HclConcentration = opt.Hco3Co3HclConcentration;
            calcHco3.ProbeVol = opt.Hco3Co3ProbeVolume;

            #endregion



            #region ClSoil

            var calcCl = exp.Cl;
            calcCl.CommonParams.DryGroundWeight = opt.ClDryGroundWeight;
            calcCl.CommonParams.ExtractVolume = opt.ClExtractVolume;
            calcCl.AgNo3Concentration = opt.ClAgNo3Concentration;
            calcCl.ProbeVol = opt.ClProbeVolume;

            #endregion

            #region So42Soil

            var calcSo42 = exp.So42;
            calcSo42.CommonParams.DryGroundWeight = opt.So42DryGroundWeight;
            calcSo42.CommonParams.ExtractVolume = opt.So42ExtractVolume;
            calcSo42.ProbeVol = opt.So42ProbeVolume;

            #endregion

            #region No3

            var calcNo3 = exp.No3;
            calcNo3.ProbeVol = opt.No3ProbeVolume;

            #endregion



            #region Ca2Mg2Soil

            var calcCa2Mg2 = exp.Ca2Mg2;
            calcCa2Mg2.CommonParams.DryGroundWeight = opt.Ca2Mg2DryGroundWeight;
            calcCa2Mg2.CommonParams.ExtractVolume = opt.Ca2Mg2ExtractVolume;
            calcCa2Mg2.TrilBConcentration = opt.Ca2Mg2TrilBConcentration;
            calcCa2Mg2.ProbeVol = opt.Ca2Mg2ProbeVolume;

            #endregion

            #region FeSoil

            var calcFe = exp.Fe;
            calcFe.ProbeVol = opt.FeProbeVolume;
            #endregion

            #region DryResidueSoil
            
            var calcDryResidue = exp.DryResidue;
            calcDryResidue.CommonParams.DryGroundWeight = opt.DryResidueDryGroundWeight;
            calcDryResidue.CommonParams.ExtractVolume = opt.DryResidueExtractVolume;
            calcDryResidue.ProbeVol = opt.DryResidueProbeVolume;
            #endregion
        }

        /// <summary>
        /// Order matters: delegates first so recalculation can read the probe, then all results are
        /// recalculated, then child bindings are refreshed, with the base refresh last.
        /// </summary>
        public override void UpdateBindings()
        {
            InitExp();
            RecalcParamsResults();

            Ca2Mg2.UpdateBindings();
            K.UpdateBindings();
            Na.UpdateBindings();
            Hco3Co32.UpdateBindings();
            So42.UpdateBindings();
            Cl.UpdateBindings();
            DryResidue.UpdateBindings();
            Gypsum.UpdateBindings();

            ElResistance.UpdateBindings();
            CurrDensity.UpdateBindings();

            base.UpdateBindings();
        }
    }
}
