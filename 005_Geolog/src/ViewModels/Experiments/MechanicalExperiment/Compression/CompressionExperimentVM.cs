/*
 * A WPF view model for one soil probe's compression experiment. It never stores the experiment:
 * every getter and setter fetches it through GetFunc, so a missing experiment gives null or false
 * and makes setters do nothing. Each setter takes an undo snapshot with CopyObjStateBeforeEdit,
 * writes the model, raises notifications for the values that depend on it, and usually ends in
 * RaiseExperimentChanged, which marks the experiment modified and refreshes every result wrapper.
 * Computed moduli and backgrounds reach the SoilExpResVmProp wrappers only through UpdateModules,
 * CalcMkModules and UpdateSigPr, and manual flags can block each of these. The loads table view
 * model is rebuilt by LoadData, and its change event drives a full recomputation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.CommandWpf;
using Geolog.Helpers;
using Geolog.Properties;
using Geolog.ViewModels.Experiments.PhysicalExperiment.WBase;
using Geolog.ViewModels.LabDevices.Compress;
using Geolog.ViewModels.LabDevices.Ring;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using Sybedor.Experiments;
using Sybedor.Experiments.Mechanical.Compression;
using Sybedor.LabDevices.DeformationCorrection;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;
using Geolog.ViewModels.Common.ImportAsis;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Compression.ImportAsis;
using Geolog.ViewModels.Helpers;

namespace Geolog.ViewModels.Experiments.MechanicalExperiment.Compression
{
    /// <summary>
    /// GetFunc, CopyObjStateBeforeEdit, ModifyExperiment, IsExist and the IsManual/IsNotManual
    /// flags used throughout are inherited from the base class rather than declared here.
    /// </summary>
    public sealed class CompressionExperimentVM : BaseExperimentProps<CompressionExperiment>
    {
        /// <summary>
        /// Kept so it can be passed to the two W wrappers. The constructor assigns it before
        /// LoadData, which is what first creates those wrappers; assigned later, they would capture
        /// an unset delegate.
        /// </summary>
        private readonly Action<Guid, Type> restoreExpFunc;

        /// <summary>
        /// Null when no getter delegate was supplied; otherwise whatever the delegate returns,
        /// which is itself null while no experiment exists.
        /// </summary>
        public CompressionExperiment DataObject {
            get {
                if (GetFunc == null)
                    return null;

                return GetFunc();
            }
        }

        /// <summary>
        /// Cache for the first-ring wrapper; it stays null until an experiment exists, so a later
        /// access tries again.
        /// </summary>
        private WExperimentAfterTestProps<CompressionExperimentVM> _w1;
        public WExperimentAfterTestProps<CompressionExperimentVM> Wexperiment1 {
            get {
                // The wrapper is created lazily on first access and only once an experiment
                // exists. The lambda reads the current experiment on each call, so later reads go
                // to that experiment's WAfterTest1.
                if(_w1 == null) {
                    CompressionExperiment exp = GetFunc();
                    if (exp is not null) {
                        // The change callback re-raises W1 so the bound value is read again after
                        // the wrapper edits its parallels.
                        _w1 = new WExperimentAfterTestProps<CompressionExperimentVM>(
                            this,
                            () => (GetFunc() ?? exp).WAfterTest1,
                            null,
                            restoreExpFunc,
                            RaiseExperimentChanged,
                            SoilProbeParams.W1, 
                            _ => RaisePropertyChanged(() => W1)
                            );
                    }
                }
                return _w1;
            }
        }
        private WExperimentAfterTestProps<CompressionExperimentVM> _w2;
        /// <summary>
        /// Same lazy pattern as Wexperiment1, but bound to WAfterTest2, and its change callback
        /// re-raises W2.
        /// </summary>
        public WExperimentAfterTestProps<CompressionExperimentVM> Wexperiment2 {
            get {
                if (_w2 == null) {
                    CompressionExperiment exp = GetFunc();
                    if (exp is not null) {
                        _w2 = new WExperimentAfterTestProps<CompressionExperimentVM>(
                            this,
                            () => (GetFunc() ?? exp).WAfterTest2,
                            null,
                            restoreExpFunc,
                            RaiseExperimentChanged,
                            SoilProbeParams.W1,
                            _ => RaisePropertyChanged(() => W2)
                            );
                    }
                }
                return _w2;
            }
        }

        /// <summary>
        /// The four Mk result wrappers receive this object instead of the view model, so the manual
        /// state exposed to them is IsMkModulesManual rather than the base manual flag.
        /// </summary>
        private readonly MkModulesExpChanged _mkModulesExpChanged;

        /// <summary>
        /// The order matters: ParentProbe and restoreExpFunc must be set before LoadData, and the
        /// result wrappers must exist before UpdateModules and UpdateSigPr write into them.
        /// </summary>
        public CompressionExperimentVM(
            Func<CompressionExperiment> getFunc, 
            Action<CompressionExperiment> setFunc,
            Action<Guid, Type> restoreExpFunction,
            Action<IExpUndoProps> modifyExpVmFunc,
            SoilProbeVM parentProbe)
            : base(getFunc, setFunc, restoreExpFunction, modifyExpVmFunc)
        {
            // LoadData reads ParentProbe.DataObject to link the experiment to its probe, so this
            // has to come first.
            ParentProbe = parentProbe;
            restoreExpFunc = restoreExpFunction;
            // When no experiment exists yet, LoadData does nothing and CompressionExperimentTable
            // stays unset until UpdateBindings runs it again.
            LoadData();

            SetDefaultLoads = new RelayCommand(SetDefaultLoads_Execute);
            InsertRow = new RelayCommand(InsertRow_Execute, InsertRow_CanExecute);
            DeleteRows = new RelayCommand(DeleteRows_Execute, DeleteRows_CanExecute);
            SetIsLoad = new RelayCommand(SetIsLoad_Execute, SetIsLoad_CanExecute);
            SetIsReload = new RelayCommand(SetIsReload_Execute, SetIsReload_CanExecute);
            SetIsUnload = new RelayCommand(SetIsUnload_Execute, SetIsUnload_CanExecute);
            _mkModulesExpChanged = new MkModulesExpChanged(this);

            // One callback is shared by every result wrapper; CompressParamChanged tells them
            // apart by the SoilProbeParams value each wrapper was built with.
            Action<SoilProbeParams> expPropertyChanged = CompressParamChanged;

            // Each wrapper reads its value lazily through a lambda on
            // ParentProbe.DataObject.Compression, so it always follows the probe's current data
            // object, not one captured here.
            CompressPSigPr = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.PSigPr,
                this,
                SoilProbeParams.CompressPSigPr,
                expPropertyChanged, false);

            CompressSigPr = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.SigPr,
                this,
                SoilProbeParams.CompressSigPr,
                expPropertyChanged, false);

            CompressEk = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.Ek,
                this,
                SoilProbeParams.CompressEk,
                expPropertyChanged, false);

            // The Mk variants get _mkModulesExpChanged as their owner; the plain variants get this
            // view model.
            CompressEkMk = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.EkMk,
                _mkModulesExpChanged,
                SoilProbeParams.CompressEkMk,
                expPropertyChanged, false);

            CompressEkW = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.EkW,
                this,
                SoilProbeParams.CompressEkW,
                expPropertyChanged, false);

            CompressEkMkW = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.EkMkW,
                _mkModulesExpChanged,
                SoilProbeParams.CompressEkMkW,
                expPropertyChanged, false);

            CompressEpovt = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.Epovt,
                this,
                SoilProbeParams.CompressEpovt,
                expPropertyChanged, false);

            CompressEpovtMk = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.EpovtMk,
                _mkModulesExpChanged,
                SoilProbeParams.CompressEpovtMk,
                expPropertyChanged, false);

            CompressEpovtW = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.EpovtW,
                this,
                SoilProbeParams.CompressEpovtW,
                expPropertyChanged, false);

            CompressEpovtMkW = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.EpovtMkW,
                _mkModulesExpChanged,
                SoilProbeParams.CompressEpovtMkW,
                expPropertyChanged, false);

            CompressEupr = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.Eupr,
                this,
                SoilProbeParams.CompressEupr,
                expPropertyChanged, false);

            CompressEuprW = new SoilExpResVmProp<CompressionExperiment>(
                getFunc, 
                modifyExpVmFunc, 
                () => ParentProbe.DataObject.Compression.EuprW,
                this,
                SoilProbeParams.CompressEuprW,
                expPropertyChanged, false);

            // With an existing experiment, the computed moduli and backgrounds are pushed into the
            // freshly built wrappers at once, so the first display is not stale.
            if (IsExist) {
                UpdateModules();
                UpdateSigPr();
            }

            ImportAsis = new ImportAsisCompressionVM(this);
        }

        public ImportAsisVM ImportAsis { get; private set; }

        /// <summary>
        /// Translates an external "parameter changed" signal into the matching property
        /// notifications. ComprSr1Sr2, for example, raises both Sr1 and Sr2. Only
        /// ComprModulesAndTable recomputes anything. The swell cases are accepted but do nothing
        /// here, and unknown values fall to the default return.
        /// </summary>
        public void UpdateParams(AdditionalSoilParams param) {
            switch (param) {
                case AdditionalSoilParams.ComprW: RaisePropertyChanged(() => NaturHumidity); break;
                case AdditionalSoilParams.ComprSr1Sr2: RaisePropertyChanged(() => Sr1); RaisePropertyChanged(() => Sr2); break;
                case AdditionalSoilParams.ComprMk: 
                    RaisePropertyChanged(() => Mk);
                    RaisePropertyChanged(() => MkW); 
                    break;
                case AdditionalSoilParams.ComprMu: 
                    RaisePropertyChanged(() => KoefPuasson); 
                    break;
                case AdditionalSoilParams.ComprB: 
                    RaisePropertyChanged(() => KoefBeta);
                    break;
                case AdditionalSoilParams.ComprModulesAndTable: 
                    UpdateModules();
                    UpdateTable();
                    break;
                case AdditionalSoilParams.ComprPsw: 
                case AdditionalSoilParams.ComprWsw: 
                case AdditionalSoilParams.ComprEsw: 
                    break;
                default: return;
            }
        }
        
        /// <summary>
        /// Called by the wrappers when a result changes. SigPr and EkMk are forwarded to the
        /// probe's ParamsHelper. Ek and EkW refresh their wrapper and then recompute the Mk moduli,
        /// as do Epovt and EpovtW, without the refresh. EkMkW only refreshes. PSigPr, EpovtMk,
        /// EpovtMkW, Eupr and EuprW match no case and are ignored.
        /// </summary>
        private void CompressParamChanged(SoilProbeParams param) {
            switch (param) {
                case SoilProbeParams.CompressSigPr:
                    ParentProbe.ParamsHelper.ExpParamChanged(param);
                    break;
                case SoilProbeParams.CompressEk:
                    CompressEk.UpdateBindings();
                    CalcMkModules();
                    break;
                case SoilProbeParams.CompressEkMk:
                    CompressEkMk.UpdateBindings();
                    ParentProbe.ParamsHelper.ExpParamChanged(param);
                    break;
                case SoilProbeParams.CompressEkW:
                    CompressEkW.UpdateBindings();
                    CalcMkModules();
                    break;
                case SoilProbeParams.CompressEkMkW:
                    CompressEkMkW.UpdateBindings();
                    break;
                case SoilProbeParams.CompressEpovt:
                    CalcMkModules();
                    break;
                case SoilProbeParams.CompressEpovtW:
                    CalcMkModules();
                    break;
            }
        }

        /// <summary>
        /// Runs at the end of every edit through RaiseExperimentChanged. It refreshes both
        /// background wrappers, all module wrappers and the formatted module range.
        /// </summary>
        private void UpdateResuts()
        {
            CompressPSigPr.UpdateBindings();
            CompressSigPr.UpdateBindings();
            UpdateEResults();
            RaisePropertyChanged(()=>CompressCpModule);
        }

        /// <summary>
        /// Ten wrappers: four each for Ek and Epovt (plain, Mk, W, MkW), and two for Eupr, which
        /// has no Mk variants.
        /// </summary>
        private void UpdateEResults()
        {
            CompressEk.UpdateBindings();
            CompressEkMk.UpdateBindings();
            CompressEkW.UpdateBindings();
            CompressEkMkW.UpdateBindings();

            CompressEpovt.UpdateBindings();
            CompressEpovtMk.UpdateBindings();
            CompressEpovtW.UpdateBindings();
            CompressEpovtMkW.UpdateBindings();

            CompressEupr.UpdateBindings();
            CompressEuprW.UpdateBindings();
        }

        public IExpBaseResVmProps CompressPSigPr { get; set; }

        public IExpBaseResVmProps CompressSigPr { get; set; }

        public IExpBaseResVmProps CompressEk { get; set; }
        public IExpBaseResVmProps CompressEkMk { get; set; }
        public IExpBaseResVmProps CompressEkW { get; set; }
        public IExpBaseResVmProps CompressEkMkW { get; set; }

        public IExpBaseResVmProps CompressEpovt { get; set; }
        public IExpBaseResVmProps CompressEpovtMk { get; set; }
        public IExpBaseResVmProps CompressEpovtW { get; set; }
        public IExpBaseResVmProps CompressEpovtMkW { get; set; }

        public IExpBaseResVmProps CompressEupr { get; set; }
        public IExpBaseResVmProps CompressEuprW { get; set; }

        /// <summary>
        /// Formats the model's ModuleRange as "low-high", each end rounded to the configured
        /// precision (default 2) with midpoints away from zero. Example: with a range of (3.456,
        /// 7.1) at precision 2, the result is "3.46-7.1", using the current culture's decimal
        /// separator. The result is null with no experiment, no range, or a missing end.
        /// </summary>
        public string CompressCpModule {
            get {
                var exp = GetFunc();
                if (exp == null)
                    return null;
                var module = exp.ModuleRange;
                // The null-conditional check covers a null range; because && short-circuits,
                // module.Item2 is only reached once module is known to be non-null.
                if (module?.Item1.HasValue == true && module.Item2.HasValue == true) {
                    int precision = VMLocator.GlobalStatic.Options.UI.SoilParamDisplayOptions.GetPrecisionOrDefault(SoilProbeParams.CompressCpModule, 2);
                    return Math.Round(module.Item1.Value, precision, MidpointRounding.AwayFromZero) + "-" + Math.Round(module.Item2.Value, precision, MidpointRounding.AwayFromZero);
                }
                return null;
            }
        }

        /// <summary>
        /// Source of the experiment's probe link, the ParamsHelper notifications, the NaturHumidity
        /// value and the GroupEditMode flag.
        /// </summary>
        public SoilProbeVM ParentProbe { get; private set; }

        #region Карта нагрузок

        /// <summary>
        /// Replaced by a new instance on every LoadData call, which also subscribes
        /// OnCompressionExperimentTableChanged to it.
        /// </summary>
        public CompressionExperimentTableVM CompressionExperimentTable { get; private set; }

        #endregion

        #region Параметры

        public ProbeStartingStateNames? StartingState
        {
            get
            {
                var exp = GetFunc();
                return exp?.StartingState;
            }
            set
            {
                // The equality check keeps a no-op assignment from taking an undo snapshot or
                // marking the experiment changed.
                var exp = GetFunc();
                if (exp == null || exp.StartingState == value)
                    return;

                CopyObjStateBeforeEdit();
                exp.StartingState = value;
                ParentProbe.RaiseCompressionProbeStartingStateChanged();
                RaisePropertyChanged(() => StartingState);
                // The three dry flags are re-raised because bindings must read them again once the
                // starting state has changed.
                RaisePropertyChanged(() => IsEkDry);
                RaisePropertyChanged(() => IsEpovtDry);
                RaisePropertyChanged(() => IsEuprDry);

                // While the probe is in group edit mode, the moduli, backgrounds and
                // experiment-changed signal are left alone here.
                if (!ParentProbe.GroupEditMode)
                {
                    UpdateModules();
                    UpdateSigPr();
                    RaiseExperimentChanged();
                }
            }
        }

        public IEnumerable<Tuple<ProbeStartingStateNames, string>> ProbeStartingStateTypes {
            get {
                // One (value, description) pair per enum value, in the order Enum.GetValues
                // returns them; a new sequence is built on every read.
                return Enum.GetValues(typeof (ProbeStartingStateNames)).Cast<ProbeStartingStateNames>().Select(state => new Tuple<ProbeStartingStateNames, string>(state, EnumUtils.GetDescription(state)));
            }
        }

        /// <summary>
        /// Подсчитывать ли набухание
        /// </summary>
        public bool IsCalcSwell {
            get {
                var exp = GetFunc();
                return exp != null && exp.IsCalcSwell;
            }
            // There is no equality check, so assigning the current value still takes an undo
            // snapshot and sends all three swell notifications to the probe.
            set {
                var exp = GetFunc();
                if (exp == null) return;

                CopyObjStateBeforeEdit();
                exp.IsCalcSwell = value;
                RaisePropertyChanged(() => IsCalcSwell);
                ParentProbe.ParamsHelper.ExpParamChanged(AdditionalSoilParams.ComprPsw);
                ParentProbe.ParamsHelper.ExpParamChanged(AdditionalSoilParams.ComprEsw);
                ParentProbe.ParamsHelper.ExpParamChanged(AdditionalSoilParams.ComprWsw);
                RaiseExperimentChanged();
            }
        }

        public double? Wsw {
            get {
                var exp = GetFunc();
                return exp?.Wsw;
            }
            set {
                var exp = GetFunc();
                // The model value is compared with a 1e-7 tolerance, so a difference smaller than
                // that counts as no change and nothing is recorded.
                if (exp == null || exp.Wsw.Equals(value, 1e-7)) return;

                CopyObjStateBeforeEdit();
                exp.Wsw = value;
                RaisePropertyChanged(() => Wsw);
                ParentProbe.ParamsHelper.ExpParamChanged(AdditionalSoilParams.ComprWsw);
                RaiseExperimentChanged();
            }
        }

        /// <summary>
        /// Есть ли вторая кривая
        /// </summary>
        public bool IsSecondCurveExist {
            get {
                var exp = GetFunc();
                return exp != null && exp.IsSecondCurveExist;
            }
            // The chart listeners are signalled first; then the table, moduli and backgrounds are
            // recomputed, because which wrappers receive the moduli depends on this flag.
            set {
                var exp = GetFunc();
                if (exp == null) return;

                CopyObjStateBeforeEdit();
                exp.IsSecondCurveExist = value;
                OnCompressionExpChanged();
                RaisePropertyChanged(() => IsSecondCurveExist);
                RaisePropertyChanged(() => IsSecondCurveNotExist);
                RaisePropertyChanged(() => IsSubsidenceCalcDisabled);
                RaisePropertyChanged(() => KoefSigPr);
                UpdateTable();
                UpdateModules();
                UpdateSigPr();
                RaiseExperimentChanged();
            }
        }

        public bool IsSubsidenceCalcDisabled {
            // True only when both a second curve exists and IsNotSubsidence is set.
            get { return IsSecondCurveExist && IsNotSubsidence; } 
        }

        public bool IsNotSubsidence {
            get {
                var exp = GetFunc();
                return exp != null && exp.IsNotSubsidence;
            }
            // Unlike IsSecondCurveExist, this setter recomputes the table and backgrounds but not
            // the moduli.
            set {
                var exp = GetFunc();
                if (exp == null) return;

                CopyObjStateBeforeEdit();
                exp.IsNotSubsidence = value;
                RaisePropertyChanged(()=>IsNotSubsidence);
                RaisePropertyChanged(() => IsSubsidenceCalcDisabled);
                OnCompressionExpChanged();
                UpdateTable();
                UpdateSigPr();
                RaiseExperimentChanged();
            }
        }

        public bool UseEFromRing {
            get {
                var exp = GetFunc();
                return exp != null && exp.UseEFromRing;
            }
            // Recomputes the table and backgrounds but not the moduli, like IsNotSubsidence.
            set {
                var exp = GetFunc();
                if (exp == null) return;

                CopyObjStateBeforeEdit();

                exp.UseEFromRing = value;
                RaisePropertyChanged(() => UseEFromRing);
                OnCompressionExpChanged();
                UpdateTable();
                UpdateSigPr();
                RaiseExperimentChanged();
            }
        }

        public bool IsMkModulesManual {
            get {
                var exp = GetFunc();
                return exp != null && exp.IsMkModulesManual;
            }
            // RaiseManualChanged lets the Mk wrappers refresh their manual state. CalcMkModules
            // then recomputes when manual mode was just turned off, and returns at once when it
            // was turned on, so manual values survive.
            set {
                var exp = GetFunc();
                if (exp == null) return;

                CopyObjStateBeforeEdit();
                exp.IsMkModulesManual = value;
                RaisePropertyChanged(() => IsMkModulesManual);
                _mkModulesExpChanged.RaiseManualChanged();
                CalcMkModules();
                RaiseExperimentChanged();
            }
        }

        /// <summary>
        /// Нет второй кривой
        /// </summary>
        public bool IsSecondCurveNotExist {
            // Used as the branch condition in CalcModules and CalcMkModules.
            get { return !IsSecondCurveExist; } 
        }

        /// <summary>
        /// Read-only model value; UpdateTable and the table-changed handler re-raise it after the
        /// rows change.
        /// </summary>
        public double? FreeSwell {
            get {
                var exp = GetFunc();
                return exp?.FreeSwell;
            }
        }

        public double? LoadSwell {
            get {
                var exp = GetFunc();
                return exp?.LoadSwell;
            }
        }
        #endregion

        #region	Работа с данными

        #region Результаты

        /// <summary>
        /// With a second curve, the dry value always comes from the model's EkModule. With a single
        /// curve, IsEkDry picks the dry or the W model value, and CalcModules then puts that one
        /// value into the matching wrapper.
        /// </summary>
        private double? EkModule {
            get {
                var exp = GetFunc();
                if (exp == null)
                    return null;

                if (IsSecondCurveExist) {
                    return exp.EkModule;
                }

                return IsEkDry ? exp.EkModule : exp.EkWModule;
            }
        }

        /// <summary>
        /// Only meaningful with a second curve; with one curve the W value already comes out of
        /// EkModule, so this returns null.
        /// </summary>
        private double? EkWModule {
            get {
                var exp = GetFunc();
                if (exp == null)
                    return null;

                if (!IsSecondCurveExist) {
                    return null;
                }

                return exp.EkWModule;
            }
        }

        /// <summary>
        /// Same selection as EkModule, applied to the Mk-corrected values.
        /// </summary>
        private double? EkMkModule {
            get
            {
                var exp = GetFunc();
                if (exp == null)
                    return null;

                if (IsSecondCurveExist)
                {
                    return exp.EkMkModule;
                }

                return IsEkDry ? exp.EkMkModule : exp.EkMkWModule;
            }
        }

        /// <summary>
        /// Same as EkWModule, for the Mk-corrected W value.
        /// </summary>
        private double? EkMkWModule {
            get {
                var exp = GetFunc();
                if (exp == null)
                    return null;

                if (!IsSecondCurveExist) {
                    return null;
                }

                return exp.EkMkWModule;
            }
        }

        /// <summary>
        /// There is no second-curve branch: the choice always follows IsEpovtDry. CalcModules does
        /// not use this value when a second curve exists.
        /// </summary>
        private double? EpovtModule {
            get {
                var exp = GetFunc();
                if (exp == null)
                    return null;

                return IsEpovtDry ? exp.EpovtModule : exp.EpovtWModule;
            }
        }

        /// <summary>
        /// Same IsEpovtDry choice as EpovtModule, for the Mk-corrected values.
        /// </summary>
        private double? EpovtMkModule {
            get {
                var exp = GetFunc();
                if (exp == null)
                    return null;

                return IsEpovtDry ? exp.EpovtMkModule : exp.EpovtMkWModule;
            }
        }

        /// <summary>
        /// Chosen by IsEuprDry only. CalcModules uses it only in the single-curve branches.
        /// </summary>
        private double? EuprModule {
            get {
                var exp = GetFunc();
                if (exp == null)
                    return null;

                return IsEuprDry ? exp.EuprModule : exp.EuprWModule;
            }
        }

        /// <summary>
        /// The model's flag, or false with no experiment. It decides both which model value
        /// EkModule returns and which wrapper CalcModules fills.
        /// </summary>
        public bool IsEkDry {
            get {
                var exp = GetFunc();
                return exp != null && exp.IsEkDry;
            }
        }

        public bool IsEpovtDry {
            get {
                var exp = GetFunc();
                return exp != null && exp.IsEpovtDry;
            }
        }

        public bool IsEuprDry {
            get {
                var exp = GetFunc();
                return exp != null && exp.IsEuprDry;
            }
        }

        #endregion

        #region Коэффициенты

        /// <summary>
        /// Pairs of enum value and description for the beta calculation choice.
        /// </summary>
        public IEnumerable<KeyValuePair<KoefBetaCalcTypes, string>> KoefBetaCalcTypes {
            get { return EnumUtils.GetEnumValuesAndDescriptions<KoefBetaCalcTypes>(); }
        }

        public KoefBetaCalcTypes? KoefBetaCalcType {
            get
            {
                var exp = GetFunc();
                return exp?.KoefBetaCalcType;
            }
            set {
                var exp = GetFunc();
                // A no-op assignment returns before the undo snapshot is taken.
                if (exp == null || exp.KoefBetaCalcType == value)
                    return;

                CopyObjStateBeforeEdit();
                exp.KoefBetaCalcType = value;
                // The manual flag, the coefficient and Poisson's value are re-raised so bindings
                // read them again after the calculation type changes; the table and moduli are
                // then recomputed.
                RaisePropertyChanged(() => IsKoefBetaManual);
                RaisePropertyChanged(() => KoefBetaCalcType);
                RaisePropertyChanged(() => KoefBeta);
                RaisePropertyChanged(() => KoefPuasson);
                UpdateTable();
                UpdateModules();
                RaiseExperimentChanged();
            }
        }

        public bool IsKoefBetaManual {
            get {
                var exp = GetFunc();
                // The enum is fully qualified because inside this class KoefBetaCalcTypes names
                // the list property above, not the type.
                return exp != null && exp.KoefBetaCalcType == Sybedor.Experiments.Mechanical.Compression.KoefBetaCalcTypes.Manual;
            }
        }

        public double? KoefBeta {
            get
            {
                var exp = GetFunc();
                return exp?.KoefBeta;
            }
            set
            {
                var exp = GetFunc();
                // Compared with a 0.001 tolerance: moving from 0.8 to 0.8005, for example, counts
                // as no change.
                if (exp == null || exp.KoefBeta.Equals(value, 0.001))
                    return;

                CopyObjStateBeforeEdit();
                exp.KoefBeta = value;
                // KoefPuasson is re-raised too, and its setter re-raises KoefBeta in turn, because
                // bindings must read both again after either one is written.
                RaisePropertyChanged(()=>KoefBeta);
                RaisePropertyChanged(() => KoefPuasson);
                UpdateTable();
                UpdateModules();
                RaiseExperimentChanged();
            }
        }

        public double? KoefPuasson {
            get
            {
                var exp = GetFunc();
                return exp?.KoefPuasson;
            }
            set
            {
                var exp = GetFunc();
                // Mirrors KoefBeta, with the same 0.001 tolerance.
                if (exp == null || exp.KoefPuasson.Equals(value, 0.001))
                    return;

                CopyObjStateBeforeEdit();
                exp.KoefPuasson = value;
                RaisePropertyChanged(() => KoefPuasson);
                RaisePropertyChanged(() => KoefBeta);
                UpdateTable();
                UpdateModules();
                RaiseExperimentChanged();
            }
        }

        public bool IsMkManual {
            get
            {
                var exp = GetFunc();
                // Fully qualified for the same reason as IsKoefBetaManual: the KoefMkCalcTypes
                // property below hides the enum type name.
                return exp != null && exp.KoefMkCalcType == Sybedor.Experiments.Mechanical.Compression.KoefMkCalcTypes.Manual;
            }
        }

        public IEnumerable<KeyValuePair<KoefMkCalcTypes, string>> KoefMkCalcTypes {
            get { return EnumUtils.GetEnumValuesAndDescriptions<KoefMkCalcTypes>(); }
        }
        public KoefMkCalcTypes? KoefMkCalcType {
            get
            {
                var exp = GetFunc();
                return exp?.KoefMkCalcType;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null || exp.KoefMkCalcType == value)
                    return;

                CopyObjStateBeforeEdit();
                // Both Mk and MkW are re-raised because bindings must read them again after the
                // calculation type changes; the moduli are then recomputed.
                exp.KoefMkCalcType = value;
                RaisePropertyChanged(() => KoefMkCalcType);
                RaisePropertyChanged(() => IsMkManual);
                RaisePropertyChanged(() => Mk);
                RaisePropertyChanged(() => MkW);
                UpdateModules();
                RaiseExperimentChanged();
            }
        }

        public double? Mk {
            get
            {
                var exp = GetFunc();
                return exp?.Mk;
            }
            set {
                // There is no equality check here, so each assignment takes a snapshot and
                // recomputes the moduli.
                var exp = GetFunc();
                if (exp == null) return;
                CopyObjStateBeforeEdit();
                exp.Mk = value;
                RaisePropertyChanged(() => Mk);
                UpdateModules();
                RaiseExperimentChanged();
            }
        }

        public double? MkW {
            get
            {
                var exp = GetFunc();
                return exp?.MkW;
            }
            set {
                var exp = GetFunc();
                if (exp == null) return;
                CopyObjStateBeforeEdit();
                exp.MkW = value;
                RaisePropertyChanged(() => MkW);
                UpdateModules();
                RaiseExperimentChanged();
            }
        }

        #endregion

        #region Фоны

        /// <summary>
        /// Private source for the CompressPSigPr wrapper; CalcSigPr copies it there.
        /// </summary>
        private double? PSigPr {
            get {
                var exp = GetFunc();
                return exp?.PSigPrProp;
            }
        }

        /// <summary>
        /// Private source for the CompressSigPr wrapper.
        /// </summary>
        private double? SigPr {
            get {
                var exp = GetFunc();
                return exp?.SigPrProp;
            }
        }

        public bool IsKoefSigPrEnabled {
            get {
                var exp = GetFunc();
                return exp != null && exp.IsKoefSigPrEnabled;
            }
            set {
                var exp = GetFunc();
                if (exp == null) return;

                CopyObjStateBeforeEdit();
                // UpdateSigPr runs before the notifications, so the wrapper results are already
                // current when bindings refresh.
                exp.IsKoefSigPrEnabled = value;
                UpdateSigPr();
                RaisePropertyChanged(() => IsKoefSigPrEnabled);
                RaisePropertyChanged(() => PSigPr);
                RaisePropertyChanged(() => SigPr);
                RaiseExperimentChanged();
            }
        }

        public double? KoefSigPr {
            get
            {
                var exp = GetFunc();
                return exp?.KoefSigPr;
            }
        }

        public double? SelectedPSigPr
        {
            get
            {
                var exp = GetFunc();
                // With no explicit selection, the model's PSigPrProp is shown instead.
                return exp != null ? exp.SelectedPSigPr ?? exp.PSigPrProp : null;
            }
            set {
                var exp = GetFunc();
                if (exp == null) return;

                CopyObjStateBeforeEdit();
                // During UpdateData, IsModify is true. A value pushed back by the view while
                // bindings refresh is then not stored and no change is reported, though the
                // snapshot, notifications and background update still run.
                if (!IsModify) {
                    exp.SelectedPSigPr = value;
                }
                RaisePropertyChanged(() => SelectedPSigPr);
                RaisePropertyChanged(() => PSigPr);
                RaisePropertyChanged(() => SigPr);
                UpdateSigPr();

                if (!IsModify) {
                    RaiseExperimentChanged();
                }
            }
        }

        public double? StartingPSigPr {
            get
            {
                var exp = GetFunc();
                return exp?.StartingPSigPr;
            }
        }

        #endregion

        #region Компрессионный прибор

        public CompressViewModel CompressDevice {
            set {
                
                // A null view model, or one without data, is ignored. Otherwise the experiment
                // gets the result of CloneData on the chosen device's data, and the table, moduli
                // and backgrounds are recomputed.
                var exp = GetFunc();
                if (exp == null || value == null || value.DataObject == null) return;
                CopyObjStateBeforeEdit();
                exp.CompressDevice = value.DataObject.CloneData();
                UpdateTable();
                UpdateModules();
                UpdateSigPr();

                OnCompressionExpChanged();
                RaiseExperimentChanged();
            }
        }

        public string CompressDeviceName {
            get {
                var exp = GetFunc();
                // Reads through exp.CompressDevice without a null check on the device itself.
                return exp?.CompressDevice.Name;
            }
            set {
                var exp = GetFunc();
                if (exp == null || value == null) return;
                // An empty string clears the device's correction table and recomputes everything
                // before the name is also set to empty. Any other string only replaces the name.
                // Null is ignored.
                if (value == "") {
                    CopyObjStateBeforeEdit();
                    exp.CompressDevice.DeformationCorrectionTable.Clear();
                    UpdateTable();
                    UpdateModules();
                    UpdateSigPr();

                    OnCompressionExpChanged();
                    RaiseExperimentChanged();
                }
                exp.CompressDevice.Name = value;
            }
        }

        public List<DeformationCorrectionItem> DeviceCorrections {
            get
            {
                var exp = GetFunc();
                // The model's correction list for the device, or null with no experiment.
                return exp?.CompressDevice.DeformationCorrectionTable;
            }
        }

        #endregion

        #region Кольцо №1

        public RingViewModel RingTare1 {
            set {
                var exp = GetFunc();
                // Same null rules as CompressDevice. After the table, moduli and backgrounds are
                // recomputed, every ring-1 value that depends on the ring is re-raised.
                if (exp == null || value == null || value.DataObject == null) return;
                exp.RingTare1 = value.DataObject.CloneData();
                UpdateTable();
                UpdateModules();
                UpdateSigPr();
                OnCompressionExpChanged();

                RaisePropertyChanged(() => Ring1Height);
                RaisePropertyChanged(() => StartingPSigPr);
                RaisePropertyChanged(() => W1);
                RaisePropertyChanged(() => P1);
                RaisePropertyChanged(() => Sr1);
                RaiseExperimentChanged();
            }
        }

        public string Ring1Name {
            get {
                var exp = GetFunc();
                return exp?.RingTare1.Name;
            }
            set {
                var exp = GetFunc();
                // Null is ignored; a non-empty name only renames the current ring.
                if (exp == null || value == null) return;
                CopyObjStateBeforeEdit();
                // An empty name removes the ring from the experiment altogether. The model's
                // RingTare1 getter then makes a new, empty ring, so getters such as Ring1Height
                // give null.
                if (string.IsNullOrEmpty(value)) {
                    exp.RingTare1 = null;
                    UpdateTable();
                    UpdateModules();
                    UpdateSigPr();
                    OnCompressionExpChanged();

                    RaisePropertyChanged(() => Ring1Height);
                    RaisePropertyChanged(() => StartingPSigPr);
                    RaiseExperimentChanged();
                }
                else
                    exp.RingTare1.Name = value;
            }
        }

        public double? Ring1Height {
            get {
                var exp = GetFunc();
                return exp?.RingTare1.Height;
            }
            set {
                var exp = GetFunc();
                // The height is compared with a 1e-7 tolerance. A real change updates the table
                // and moduli, but not the backgrounds, and re-raises the after-test height and
                // StartingPSigPr.
                if (exp == null || exp.RingTare1.Height.Equals(value, 1e-7)) return;
                CopyObjStateBeforeEdit();
                exp.RingTare1.Height = value;
                UpdateTable();
                UpdateModules();
                OnCompressionExpChanged();
                RaisePropertyChanged(() => Ring1Height);
                RaisePropertyChanged(() => Ring1HeightAfter);
                RaisePropertyChanged(() => StartingPSigPr);
                RaiseExperimentChanged();
            }
        }

        public List<DeformationCorrectionItem> Ring1Corrections {
            get {
                var exp = GetFunc();
                // The ring's correction list, or null with no experiment.
                return exp?.RingTare1.DeformationCorrectionTable;
            }
        }

        #endregion

        #region Кольцо №2

        public RingViewModel RingTare2 {
            set {
                var exp = GetFunc();
                // Ring-2 counterpart of RingTare1, re-raising W2, P2 and Sr2.
                if (exp == null || value == null || value.DataObject == null) return;
                exp.RingTare2 = value.DataObject.CloneData();
                UpdateTable();
                UpdateModules();
                UpdateSigPr();

                OnCompressionExpChanged();

                RaisePropertyChanged(() => Ring2Height);
                RaisePropertyChanged(() => StartingPSigPr);
                RaisePropertyChanged(() => W2);
                RaisePropertyChanged(() => P2);
                RaisePropertyChanged(() => Sr2);
                RaiseExperimentChanged();
            }
        }

        public string Ring2Name {
            get {
                var exp = GetFunc();
                return exp?.RingTare2.Name;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null || value == null) return;

                CopyObjStateBeforeEdit();
                // An empty name removes ring 2, with the same recomputation as for ring 1.
                if (string.IsNullOrEmpty(value)) {
                    exp.RingTare2 = null;
                    UpdateTable();
                    UpdateModules();
                    UpdateSigPr();
                    OnCompressionExpChanged();

                    RaisePropertyChanged(() => Ring2Height);
                    RaisePropertyChanged(() => StartingPSigPr);
                    RaiseExperimentChanged();
                }
                else
                    exp.RingTare2.Name = value;
            }
        }

        public double? Ring2Height {
            get {
                var exp = GetFunc();
                return exp?.RingTare2.Height;
            }
            set {
                var exp = GetFunc();
                // Ring-2 counterpart of Ring1Height, with the same 1e-7 tolerance and the same
                // omission of the background update.
                if (exp == null || exp.RingTare2.Height.Equals(value, 1e-7)) return;

                CopyObjStateBeforeEdit();
                exp.RingTare2.Height = value;
                UpdateTable();
                UpdateModules();
                OnCompressionExpChanged();

                RaisePropertyChanged(() => Ring2Height);
                RaisePropertyChanged(() => Ring2HeightAfter);
                RaisePropertyChanged(() => StartingPSigPr);
                RaiseExperimentChanged();
            }
        }

        public double? Ring2HeightAfter {
            get {
                var exp = GetFunc();
                return exp?.Ring2HeightAfter;
            }
            set {
                var exp = GetFunc();
                // Changing this height re-raises P2, E2 and Sr2 but does not recompute the table
                // or the moduli.
                if (exp == null || exp.Ring2HeightAfter.Equals(value, 1e-7)) return;

                CopyObjStateBeforeEdit();
                exp.Ring2HeightAfter = value;
                OnCompressionExpChanged();

                RaisePropertyChanged(() => Ring2HeightAfter);
                RaisePropertyChanged(() => P2);
                RaisePropertyChanged(() => E2);
                RaisePropertyChanged(() => Sr2);
                RaiseExperimentChanged();
            }
        }

        public bool Ring2HeightAfterIsManual {
            get {
                var exp = GetFunc();
                return exp != null && exp.Ring2HeightAfterIsManual;
            }
            set {
                var exp = GetFunc();
                if (exp == null) return;

                // Switching between manual and computed height recomputes the table and moduli,
                // since a different height may now be in use.
                CopyObjStateBeforeEdit();
                exp.Ring2HeightAfterIsManual = value;
                UpdateTable();
                UpdateModules();
                OnCompressionExpChanged();
                RaisePropertyChanged(() => Ring2HeightAfterIsManual);
                RaisePropertyChanged(() => Ring2HeightAfter);
                RaisePropertyChanged(() => P2);
                RaisePropertyChanged(() => E2);
                RaisePropertyChanged(() => Sr2);
                RaiseExperimentChanged();
            }
        }

        public List<DeformationCorrectionItem> Ring2Corrections {
            get {
                var exp = GetFunc();
                return exp?.RingTare2.DeformationCorrectionTable;
            }
        }

        #endregion

        public bool IsExpCountEnabled {
            get
            {
                var exp = GetFunc();
                return exp != null && exp.IsExpCountEnabled;
            }
            set
            {
                var exp = GetFunc();
                if (exp == null) return;

                // W1 and W2 are re-raised because bindings must read them again after this flag
                // changes.
                CopyObjStateBeforeEdit();
                exp.IsExpCountEnabled = value;
                RaisePropertyChanged(() => IsExpCountEnabled);
                RaisePropertyChanged(() => W1);
                RaisePropertyChanged(() => W2);
                RaiseExperimentChanged();
            }
        }

        public double? NaturHumidity {
            get {
                // Read from the parent probe, so it is available even when no experiment exists.
                return ParentProbe.W;
            }
        }

        public double? Ring1WeigthBefore {
            get
            {
                var exp = GetFunc();
                return exp?.Ring1WeigthBefore;
            }
            set {
                var exp = GetFunc();
                // A 1e-7 tolerance check; a real change re-raises all four ring-1 derived values.
                if (exp == null || exp.Ring1WeigthBefore.Equals(value, 1e-7)) return;
                CopyObjStateBeforeEdit();

                exp.Ring1WeigthBefore = value;
                RaisePropertyChanged(() => Ring1WeigthBefore);
                RaisePropertyChanged(() => W1);
                RaisePropertyChanged(() => E1);
                RaisePropertyChanged(() => P1);
                RaisePropertyChanged(() => Sr1);
                RaiseExperimentChanged();
            }
        }

        public double? Ring1WeigthAfter {
            get
            {
                var exp = GetFunc();
                return exp?.Ring1WeigthAfter;
            }
            set {
                var exp = GetFunc();
                // Same pattern as Ring1WeigthBefore, for the weight after the test.
                if (exp == null || exp.Ring1WeigthAfter.Equals(value, 1e-7)) return;
                CopyObjStateBeforeEdit();

                exp.Ring1WeigthAfter = value;
                RaisePropertyChanged(() => Ring1WeigthAfter);
                RaisePropertyChanged(() => W1);
                RaisePropertyChanged(() => E1);
                RaisePropertyChanged(() => P1);
                RaisePropertyChanged(() => Sr1);
                RaiseExperimentChanged();
            }
        }

        /// <summary>
        /// Истинная высота образца после компрессионных испытаний
        /// </summary>
        public double? Ring1HeightAfter {
            get
            {
                var exp = GetFunc();
                return exp?.Ring1HeightAfter;
            }
            // Unlike the manual flag below, a new height here does not recompute the table or the
            // moduli.
            set {
                var exp = GetFunc();
                if (exp == null || exp.Ring1HeightAfter.Equals(value, 1e-7)) return;
                CopyObjStateBeforeEdit();
                exp.Ring1HeightAfter = value;
                OnCompressionExpChanged();
                RaisePropertyChanged(() => Ring1HeightAfter);
                RaisePropertyChanged(() => W1);
                RaisePropertyChanged(() => P1);
                RaisePropertyChanged(() => E1);
                RaisePropertyChanged(() => Sr1);
                RaiseExperimentChanged();
            }
        }

        /// <summary>
        /// Высота образца после компрессионных испытаний задается вручную?
        /// </summary>
        public bool Ring1HeightAfterIsManual {
            get
            {
                var exp = GetFunc();
                return exp != null && exp.Ring1HeightAfterIsManual;
            }
            // Toggling this flag recomputes the table and moduli before notifying, because either
            // height may be the one in use.
            set {
                var exp = GetFunc();
                if (exp == null) return;

                CopyObjStateBeforeEdit();
                exp.Ring1HeightAfterIsManual = value;
                UpdateTable();
                UpdateModules();
                OnCompressionExpChanged();
                RaisePropertyChanged(() => Ring1HeightAfterIsManual);
                RaisePropertyChanged(() => Ring1HeightAfter);
                RaisePropertyChanged(() => W1);
                RaisePropertyChanged(() => P1);
                RaisePropertyChanged(() => E1);
                RaisePropertyChanged(() => Sr1);
                RaiseExperimentChanged();
            }
        }

        public double? W1 {
            // Every read also raises NaturHumidity, so the natural value beside W1 is refreshed
            // whenever W1 is read.
            get {
                var exp = GetFunc();
                if (exp != null) {
                    RaisePropertyChanged(() => NaturHumidity);
                    return exp.W1;
                }
                return null;
            }
        }

        public double? P1 {
            get {
                var exp = GetFunc();
                return exp?.P1;
            }
        }

        public double? Sr1 {
            get {
                var exp = GetFunc();
                return exp?.Sr1;
            }
        }

        public double? E1 {
            get {
                var exp = GetFunc();
                return exp?.E1;
            }
        }

        public double? E1Before {
            get {
                var exp = GetFunc();
                return exp?.E1Before;
            }
        }

        /// <summary>
        /// Ring-2 counterpart of Ring1WeigthBefore.
        /// </summary>
        public double? Ring2WeigthBefore {
            get
            {
                var exp = GetFunc();
                return exp?.Ring2WeigthBefore;
            }
            set {
                var exp = GetFunc();
                if (exp == null || exp.Ring2WeigthBefore.Equals(value, 1e-7)) return;

                CopyObjStateBeforeEdit();
                exp.Ring2WeigthBefore = value;
                RaisePropertyChanged(() => Ring2WeigthBefore);
                RaisePropertyChanged(() => W2);
                RaisePropertyChanged(() => E2);
                RaisePropertyChanged(() => P2);
                RaisePropertyChanged(() => Sr2);
                RaiseExperimentChanged();
            }
        }

        /// <summary>
        /// Ring-2 counterpart of Ring1WeigthAfter.
        /// </summary>
        public double? Ring2WeigthAfter {
            get
            {
                var exp = GetFunc();
                return exp?.Ring2WeigthAfter;
            }
            set {
                var exp = GetFunc();
                if (exp == null || exp.Ring2WeigthAfter.Equals(value, 1e-7)) return;

                CopyObjStateBeforeEdit();
                exp.Ring2WeigthAfter = value;
                RaisePropertyChanged(() => Ring2WeigthAfter);
                RaisePropertyChanged(() => W2);
                RaisePropertyChanged(() => E2);
                RaisePropertyChanged(() => P2);
                RaisePropertyChanged(() => Sr2);
                RaiseExperimentChanged();
            }
        }

        public double? W2 {
            get
            {
                var exp = GetFunc();
                return exp?.W2;
            }
        }

        public double? P2 {
            get
            {
                var exp = GetFunc();
                return exp?.P2;
            }
        }

        public double? Sr2 {
            get
            {
                var exp = GetFunc();
                return exp?.Sr2;
            }
        }

        public double? E2 {
            get
            {
                var exp = GetFunc();
                return exp?.E2;
            }
        }

        public double? E2Before {
            get
            {
                var exp = GetFunc();
                return exp?.E2Before;
            }
        }

        /// <summary>
        /// True only while UpdateData is raising its notifications; read only by the SelectedPSigPr
        /// setter.
        /// </summary>
        private bool IsModify { get; set; }

        #endregion

        #region Команды

        public RelayCommand SetIsLoad { get; private set; }
        /// <summary>
        /// Needs a single selected row. A row can be marked when it has no reload or unload mark
        /// and fewer than two rows carry IsLoad; a row already marked can always be unmarked.
        /// Example: with two rows marked, a third is blocked, but either marked row stays enabled
        /// so it can be cleared.
        /// </summary>
        private bool SetIsLoad_CanExecute() {
            if (CompressionExperimentTable.SelectionData.HasSingleSelection) {
                var selectedItem = CompressionExperimentTable.SelectionData.SingleSelected;
                var count = CompressionExperimentTable.DataCollection.Count(item => item.IsLoad);

                return (!selectedItem.IsUnload && !selectedItem.IsReload && count < 2) || selectedItem.IsLoad;
            }
            return false;
        }

        private void SetIsLoad_Execute() {
            var selectedItem = CompressionExperimentTable.SelectionData.SingleSelected;
            // Only toggles; the single-selection rule is enforced by the CanExecute above.
            selectedItem.IsLoad = !selectedItem.IsLoad;
        }

        public RelayCommand SetIsReload { get; private set; }
        /// <summary>
        /// Same rule as SetIsLoad for the reload mark: at most two rows carry it, and never
        /// together with a load or unload mark.
        /// </summary>
        private bool SetIsReload_CanExecute()
        {
            if (CompressionExperimentTable.SelectionData.HasSingleSelection)
            {
                var selectedItem = CompressionExperimentTable.SelectionData.SingleSelected;
                var count = CompressionExperimentTable.DataCollection.Count(item => item.IsReload);

                return (!selectedItem.IsLoad && !selectedItem.IsUnload && count < 2) || selectedItem.IsReload;
            }
            return false;
        }

        private void SetIsReload_Execute()
        {
            var selectedItem = CompressionExperimentTable.SelectionData.SingleSelected;
            selectedItem.IsReload = !selectedItem.IsReload;
        }

        public RelayCommand SetIsUnload { get; private set; }
        /// <summary>
        /// Same rule again for the unload mark.
        /// </summary>
        private bool SetIsUnload_CanExecute()
        {
            if (CompressionExperimentTable.SelectionData.HasSingleSelection)
            {
                var selectedItem = CompressionExperimentTable.SelectionData.SingleSelected;
                var count = CompressionExperimentTable.DataCollection.Count(item => item.IsUnload);

                return (!selectedItem.IsLoad && !selectedItem.IsReload && count < 2) || selectedItem.IsUnload;
            }
            return false;
        }

        private void SetIsUnload_Execute()
        {
            var selectedItem = CompressionExperimentTable.SelectionData.SingleSelected;
            selectedItem.IsUnload = !selectedItem.IsUnload;
        }

        public RelayCommand SetDefaultLoads { get; private set; }
        /// <summary>
        /// Builds one row per load in the application's CompressionLoads options, copying only Load
        /// and IsLoad; the table view model turns them into its rows.
        /// </summary>
        private void AddDefaultLoads() {
            var loads = VMLocator.GlobalStatic.Options.App.CompressionLoads.Model;
            CompressionExperimentTable.LoadCompressionExperimentTable(loads.Select(item => new CompressionExperimentTableItem {
                                                                                                Load = item.Load,
                                                                                                IsLoad = item.IsLoad
                                                                                            }));
        }
        private void SetDefaultLoads_Execute() {
            // Nothing happens unless the user confirms that the table will be overwritten.
            if (!MsgSender.Question(Resources.RewriteTableOfExperimentaData_Question)) return;
            // The model list and the row collection are both cleared, so the new default rows
            // start with the two lists aligned.
            CompressionExperimentTable.CollectionModel.Clear();
            CompressionExperimentTable.DataCollection.Clear();
            AddDefaultLoads();
            // Clears the chosen background through its setter, which also stores the change,
            // notifies and recomputes the backgrounds.
            SelectedPSigPr = null;
        }

        public RelayCommand InsertRow { get; private set; }
        private bool InsertRow_CanExecute() {
            return CompressionExperimentTable.SelectionData.HasSingleSelection;
        }
        private void InsertRow_Execute() {
            var selected = CompressionExperimentTable.SelectionData.SingleSelected;
            // The new row goes right after the selection at the same index in both the model list
            // and the row collection. Example: with the selected row at index 3, both lists get
            // the new row at index 4.
            int index = CompressionExperimentTable.DataCollection.IndexOf(selected);
            var newCond = new CompressionExperimentTableItem();
            CompressionExperimentTable.CollectionModel.Insert(index + 1, newCond);
            CompressionExperimentTable.DataCollection.Insert(index + 1, new CompressionExperimentTableItemVM(newCond, CompressionExperimentTable));
        }

        public RelayCommand DeleteRows { get; private set; }
        private void DeleteRows_Execute() {
            if (!MsgSender.Question(Resources.DeleteSelectedMeasurements_Question)) return;

            // The loop runs over a copy made with ToArray, so removing rows does not change the
            // sequence being enumerated.
            foreach (var selected in CompressionExperimentTable.SelectionData.Selected.ToArray()) {
                CompressionExperimentTable.DataCollection.Remove(selected);
            }
        }
        private bool DeleteRows_CanExecute() {
            return CompressionExperimentTable.SelectionData.HasSelection;
        }

        #endregion

        #region Обновление данных

        /// <summary>
        /// Does nothing without an experiment; the table view model itself may still be unset.
        /// </summary>
        private void UpdateTable() {
            if (IsExist) {
                if (CompressionExperimentTable != null)
                {
                    CompressionExperimentTable.UpdateTable();
                }
                RaisePropertyChanged(() => FreeSwell);
                RaisePropertyChanged(() => LoadSwell);
            }
        }

        /// <summary>
        /// The plain moduli are recomputed only when the base manual flag is off. The Mk moduli are
        /// always attempted, because CalcMkModules checks its own IsMkModulesManual flag.
        /// </summary>
        private void UpdateModules() {
            if (IsNotManual) {
                CalcModules();
            }
            CalcMkModules();
        }

        /// <summary>
        /// The single-curve, non-water branch sends each Mk value to the dry or W wrapper by the
        /// model's dry flags. Water start sends both to the W wrappers. Example: one curve, not
        /// water, IsEkDry false, so EkMkModule returns the model's EkMkWModule and it goes into
        /// CompressEkMkW. With a second curve, only the Ek pair is set and the Epovt Mk wrappers
        /// keep their values.
        /// </summary>
        private void CalcMkModules()
        {
            if (IsMkModulesManual)
                return;
            
            if (IsSecondCurveNotExist && StartingState != ProbeStartingStateNames.Water) {
                if (IsEkDry)
                    CompressEkMk.Result = EkMkModule;
                else
                    CompressEkMkW.Result = EkMkModule;

                if (IsEpovtDry)
                    CompressEpovtMk.Result = EpovtMkModule;
                else
                    CompressEpovtMkW.Result = EpovtMkModule;
            }
            else if (IsSecondCurveNotExist && StartingState == ProbeStartingStateNames.Water) {
                CompressEkMkW.Result = EkMkModule;
                CompressEpovtMkW.Result = EpovtMkModule;
            }
            else {
                CompressEkMk.Result = EkMkModule;
                CompressEkMkW.Result = EkMkWModule;
            }
        }

        /// <summary>
        /// The same three-way routing as CalcMkModules, with Eupr added. In the second-curve
        /// branch, only CompressEk and CompressEkW are written; the Epovt and Eupr wrappers are
        /// left unchanged.
        /// </summary>
        private void CalcModules() {
            if (IsSecondCurveNotExist && StartingState != ProbeStartingStateNames.Water) {
                if (IsEkDry)
                    CompressEk.Result = EkModule;
                else
                    CompressEkW.Result = EkModule;

                if (IsEpovtDry)
                    CompressEpovt.Result = EpovtModule;
                else
                    CompressEpovtW.Result = EpovtModule;

                if (IsEuprDry)
                    CompressEupr.Result = EuprModule;
                else
                    CompressEuprW.Result = EuprModule;
            }
            else if (IsSecondCurveNotExist && StartingState == ProbeStartingStateNames.Water) {
                CompressEkW.Result = EkModule;
                CompressEpovtW.Result = EpovtModule;
                CompressEuprW.Result = EuprModule;
            }
            else {
                CompressEk.Result = EkModule;
                CompressEkW.Result = EkWModule;
            }
        }

        /// <summary>
        /// Skipped while the base manual flag is set, so hand-entered backgrounds are not
        /// overwritten.
        /// </summary>
        private void UpdateSigPr() {
            if (IsManual)
                return;
            CalcSigPr();
        }

        private void CalcSigPr() {
            CompressPSigPr.Result = PSigPr;
            CompressSigPr.Result = SigPr;
        }

        /// <summary>
        /// When the base manual flag changes, the moduli and backgrounds are recalculated directly,
        /// bypassing the IsNotManual and IsManual gates, and then every module wrapper is
        /// refreshed. The Mk moduli are not recalculated here.
        /// </summary>
        protected override void OnIsManualChanged() {
            CalcModules();
            CalcSigPr();
            UpdateEResults();
        }

        private void OnCompressionExperimentTableChanged(object sender, EventArgs eventArgs) {
            // Drops a chosen background that no longer matches any row's load within 1e-7.
            // Example: 0.2 was chosen and the remaining rows carry 0.1 and 0.3, so it is cleared
            // and the getter falls back to PSigPrProp. The write goes to the model directly, with
            // no undo snapshot.
            if (!CompressionExperimentTable.DataCollection.Any(item => SelectedPSigPr.HasValue && item.Load.Equals(SelectedPSigPr.Value, 1e-7))) {
                var exp = GetFunc();
                if (exp != null) exp.SelectedPSigPr = null;
            }
            RaisePropertyChanged(() => SelectedPSigPr);
            RaisePropertyChanged(() => IsEkDry);
            RaisePropertyChanged(() => IsEpovtDry);
            RaisePropertyChanged(() => IsEuprDry);

            OnCompressionExpChanged();
            UpdateModules();
            UpdateSigPr();
            RaisePropertyChanged(() => FreeSwell);
            RaisePropertyChanged(() => LoadSwell);
            RaisePropertyChanged(() => SelectedPSigPr);
            RaisePropertyChanged(() => StartingPSigPr);
            RaisePropertyChanged(() => KoefSigPr);
            RaisePropertyChanged(() => P1);
            RaisePropertyChanged(() => Ring1HeightAfter);
            // The ring-2 values are re-raised only when a second curve exists.
            if (IsSecondCurveExist) {
                RaisePropertyChanged(() => P2);
                RaisePropertyChanged(() => Ring2HeightAfter);
            }
            // The probe hears about swell results only when swelling is being calculated.
            if (IsCalcSwell) {
                ParentProbe.ParamsHelper.ExpParamChanged(AdditionalSoilParams.ComprEsw);
                ParentProbe.ParamsHelper.ExpParamChanged(AdditionalSoilParams.ComprPsw);
            }

            RaiseExperimentChanged();
        }

        /// <summary>
        /// Does nothing without an experiment; otherwise the base marks it modified and all result
        /// wrappers are refreshed.
        /// </summary>
        private void RaiseExperimentChanged() {
            if (GetFunc() == null) return;
            ModifyExperiment();
            UpdateResuts();
        }

        /// <summary>
        /// An overload taking an IExpUndoProps, for callbacks that pass one; it ignores the
        /// argument and does the same as the parameterless version.
        /// </summary>
        private void RaiseExperimentChanged(IExpUndoProps ex) {
            if (GetFunc() == null) return;
            ModifyExperiment();
            UpdateResuts();
        }

        /// <summary>
        /// After the base refresh, the table and W parallels are rebuilt from the current
        /// experiment, and then every bound value is re-raised.
        /// </summary>
        public override void UpdateBindings() {
            base.UpdateBindings();
            LoadData();
            UpdateData();
        }

        private void LoadData()
        {
            // Does nothing without an experiment. Otherwise it creates a new table view model,
            // makes sure the model's item list is not null before filling rows from it, links the
            // experiment to the probe data, and subscribes to table changes. The first Wexperiment
            // access here is also what creates the W wrappers.
            var exp = GetFunc();
            if (exp is not null)
            {
                CompressionExperimentTable = new CompressionExperimentTableVM(this);
                if (exp.CompressionExperimentTable.CompressionExperimentTableItems == null)
                    exp.CompressionExperimentTable.CompressionExperimentTableItems = new List<CompressionExperimentTableItem>();
                exp.SetProbeLink(ParentProbe.DataObject);
                CompressionExperimentTable.RefreshTable(exp.CompressionExperimentTable.CompressionExperimentTableItems);
                CompressionExperimentTable.CompressionExperimentTableChanged += OnCompressionExperimentTableChanged;
                Wexperiment1.UpdateParallels(exp.WAfterTest1.ParallelCollection);
                Wexperiment2.UpdateParallels(exp.WAfterTest2.ParallelCollection);
            }
        }

        private void UpdateData()
        {
            // IsModify is set around the notifications so the SelectedPSigPr setter ignores values
            // the view writes back while it refreshes.
            IsModify = true;
            RaisePropertyChanged(() => CompressDeviceName);
            RaisePropertyChanged(() => Ring1Name);
            RaisePropertyChanged(() => Ring1Height);
            RaisePropertyChanged(() => Ring2Name);
            RaisePropertyChanged(() => Ring2Height);
            RaisePropertyChanged(() => Mk);
            RaisePropertyChanged(() => MkW);
            RaisePropertyChanged(() => KoefBetaCalcType);
            RaisePropertyChanged(() => KoefBeta);
            RaisePropertyChanged(() => KoefPuasson);
            RaisePropertyChanged(() => CompressionExperimentTable);

            OnCompressionExpChanged();


            RaisePropertyChanged(() => IsKoefSigPrEnabled);
            RaisePropertyChanged(() => KoefSigPr);
            RaisePropertyChanged(() => StartingPSigPr);
            RaisePropertyChanged(() => SelectedPSigPr);

            UpdateModules();
            UpdateSigPr();

            RaisePropertyChanged(() => IsExpCountEnabled);
            RaisePropertyChanged(() => Ring1WeigthBefore);
            RaisePropertyChanged(() => Ring1WeigthAfter);
            RaisePropertyChanged(() => Ring2WeigthBefore);
            RaisePropertyChanged(() => Ring2WeigthAfter);
            RaisePropertyChanged(() => W1);
            RaisePropertyChanged(() => W2);
            RaisePropertyChanged(() => P1);
            RaisePropertyChanged(() => P2);
            RaisePropertyChanged(() => Sr1);
            RaisePropertyChanged(() => Sr2);
            
            RaisePropertyChanged(()=>IsSecondCurveExist);
            RaisePropertyChanged(()=>IsSecondCurveNotExist);

            RaisePropertyChanged(() => KoefMkCalcType);
            RaisePropertyChanged(() => StartingState);
            RaisePropertyChanged(() => IsEkDry);
            RaisePropertyChanged(() => IsEpovtDry);
            RaisePropertyChanged(() => IsEuprDry);
            IsModify = false;
        }

        protected override void OnAddExperiment() {
            // An existing experiment is left as it is. A new one gets the default loads right
            // after the base has added it.
            if (IsExist) return;

            base.OnAddExperiment();

            AddDefaultLoads();
        }

        protected override void OnDeleteExperiment() {
            if (IsExist) {
                // The base deletion and the updates that follow run inside one transaction scope,
                // which ends when the using block exits.
                using (GeoApiTransactManager.Instance.BeginTransaction()) {
                    base.OnDeleteExperiment();
                    UpdateSigPr();
                    RaisePropertyChanged(() => CompressionExperimentTable);

                    OnCompressionExpChanged();
                    RaiseExperimentChanged();
                }
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Subscribers receive the current table view model. OnCompressionExpChanged raises nothing
        /// when there are no subscribers or no table yet.
        /// </summary>
        public event Action<CompressionExperimentTableVM> CompressionExperimentChanged;
        private void OnCompressionExpChanged() {
            Action<CompressionExperimentTableVM> handler = CompressionExperimentChanged;
            if (handler != null && CompressionExperimentTable != null)
                handler(CompressionExperimentTable);
        }

        #endregion

        /// <summary>
        /// Adapter whose IsManualValue reads and writes IsMkModulesManual. Writing it goes through
        /// that property's setter, so the undo snapshot and the Mk recalculation still happen.
        /// </summary>
        private sealed class MkModulesExpChanged : IsManualValueExternal<CompressionExperimentVM>
        {
            public MkModulesExpChanged(CompressionExperimentVM parentVm)
                : base(parentVm)
            {
            }

            protected override bool IsManualValue
            {
                get { return ParentVm.IsMkModulesManual; }
                set { ParentVm.IsMkModulesManual = value; }
            }
        }
    }
}
