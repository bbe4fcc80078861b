/*
 * Binds one chemistry result to the view in the experiment's units and in each unit separately,
 * reading and writing the result object through the getRes delegate. Typing a value goes through
 * SetManual, which snapshots the experiment for undo, tells the experiment holder that a table
 * value changed unless the result is typed-only, writes the value and calls Modify. Modify
 * refreshes the bindings, runs the change hooks and marks the experiment modified only when it is
 * manual or the result is typed-only. The holder's deletion and manual-switch events refresh the
 * bindings too, and the manual switch seeds the manual value with the calculated one.
 */
using System;
using CommonModel;
using Common.Data;
using Common.Utils;
using GalaSoft.MvvmLight;
using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;

namespace Geolog.ViewModels.Experiments.Chemistry
{
    /// <summary>
    /// A chemistry result (an ion's content) in the units the experiment uses and in each of the
    /// other units; calculated values typed in make the experiment a manual one.
    /// </summary>
    public class ChemExpResVmProp<TExp> : ViewModelBase, IExpBaseResVmProps, IChemResultsInUnits
        where TExp : SyncObject, IBaseExpProps, new()
    {
        /// <summary>
        /// Passed to MathUtils.Equals when deciding whether a new value is the same as the stored
        /// one.
        /// </summary>
        private const double Tolerance = 1e-7;

        protected readonly Func<TExp> GetExp;
        private readonly Action<IExpUndoProps> _modifyProbeVm;
        private readonly Func<ExperimentResult<ChemistryResult>> _getRes;
        private readonly IExpChanged _expChanged;

        public ChemExpResVmProp(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm,
            Func<ExperimentResult<ChemistryResult>> getRes, IExpChanged expChanged)
        {
            GetExp = getExp;
            _modifyProbeVm = modifyProbeVm;
            _getRes = getRes;
            _expChanged = expChanged;
            // expChanged keeps this object referenced through these handlers.
            expChanged.ExperimentDeleted += OnExperimentChanged;
            expChanged.IsManualChanged += OnExperimentManualInputChanged;
        }

        /// <summary>
        /// GetExp is checked first, so getRes, whose lambda may dereference the experiment, is only
        /// called when one exists.
        /// </summary>
        private ChemistryResult ChemResult => GetExp() == null ? null : _getRes()?.Value;

        /// <summary>
        /// A value only ever typed in (K, Na, Fe²⁺ ...): typing it leaves the test's calculations
        /// as they are.
        /// </summary>
        private bool IsTypedOnly => GetExp() != null && _getRes() is ManualExpResult<ChemistryResult>;

        /// <summary>
        /// The test is not manual: its calculated values are not to be typed over.
        /// </summary>
        public bool IsNotManual => !_expChanged.IsManual;

        /// <summary>
        /// Optional extra callback, run by Modify and by both event handlers.
        /// </summary>
        public Action ResultChanged { get; set; }

        #region Результат

        /// <summary>
        /// The result in the units the experiment uses.
        /// </summary>
        public double? Result
        {
            get { return ChemResult?.ResultInUsedUnits; }
            set
            {
                var res = ChemResult;
                // Unlike the unit setters this writes without an undo snapshot or
                // TableValueChanged; those come from SetManual when the value is typed through
                // ManualResult.
                if (res == null || MathUtils.Equals(res.ResultInUsedUnits, value, Tolerance))
                    return;
                res.ResultInUsedUnits = value;
                Modify();
            }
        }

        public double? ManualResult
        {
            get { return Result; }
            // Routes through SetManual, whose set action assigns Result, so the Result setter's
            // own check and Modify also run.
            set { SetManual(() => Result, v => Result = v, value); }
        }

        public double? Value
        {
            get { return ManualResult; }
            set { ManualResult = value; }
        }

        public double? MgLitrResult
        {
            get { return ChemResult?.GetResultInUnit(ChemistryResult.Units.MgLitr); }
            // Each unit setter passes a getter for the equality check and a writer for the result
            // object, so SetManual handles all units the same way.
            set { SetManual(() => MgLitrResult, v => ChemResult?.SetResultInUnit(v, ChemistryResult.Units.MgLitr), value); }
        }

        public double? PercResult
        {
            get { return ChemResult?.GetResultInUnit(ChemistryResult.Units.Perc); }
            set { SetManual(() => PercResult, v => ChemResult?.SetResultInUnit(v, ChemistryResult.Units.Perc), value); }
        }

        public double? MgEqvLitrResult
        {
            get { return ChemResult?.GetResultInUnit(ChemistryResult.Units.MgEqvLitr); }
            set { SetManual(() => MgEqvLitrResult, v => ChemResult?.SetResultInUnit(v, ChemistryResult.Units.MgEqvLitr), value); }
        }

        /// <summary>
        /// Depends on the sum of the ions, so it is only read.
        /// </summary>
        public double? EqvPercResult => ChemResult?.GetResultInUnit(ChemistryResult.Units.EqvPerc);

        public double? Mg100GrResult
        {
            get { return ChemResult?.GetResultInUnit(ChemistryResult.Units.Mg100Gr); }
            set { SetManual(() => Mg100GrResult, v => ChemResult?.SetResultInUnit(v, ChemistryResult.Units.Mg100Gr), value); }
        }

        private void SetManual(Func<double?> get, Action<double?> set, double? value)
        {
            // With no experiment the equality check is skipped, so the snapshot and
            // TableValueChanged still run even for an unchanged value.
            if (GetExp() != null && MathUtils.Equals(get(), value, Tolerance))
                return;
            CopyObjStateBeforeEdit();
            // A calculated value is reported to the holder before the write; a typed-only one is
            // not.
            if (!IsTypedOnly)
                _expChanged.TableValueChanged();
            // ChemResult is read after TableValueChanged, so a result that exists only after that
            // call still receives the value; without one the typed value is dropped.
            if (ChemResult == null)
                return;
            set(value);
            Modify();
        }

        /// <summary>
        /// Another ion's content has changed, and with it the sum the equivalent percent is taken of.
        /// </summary>
        public void UpdateEqvPercResult()
        {
            RaisePropertyChanged(nameof(EqvPercResult));
        }

        #endregion

        private void OnExperimentChanged()
        {
            // OnResultChanged lets ChemExpParamResVmProp report its parameter even though no value
            // was typed.
            ResultChanged?.Invoke();
            UpdateBindings();
            OnResultChanged();
        }

        private void OnExperimentManualInputChanged()
        {
            if (GetExp() == null)
                return;
            // Switching to manual seeds the manual value with the calculated one, so a calculated
            // 12.5 becomes the manual 12.5; switching back leaves ManualValue untouched.
            if (_expChanged.IsManual && _getRes() is ExpResultWithFlag<ChemistryResult> resultWithFlag)
                resultWithFlag.ManualValue = resultWithFlag.GetCalcedValue();
            ResultChanged?.Invoke();
            UpdateBindings();
        }

        protected virtual void OnResultChanged()
        {
        }

        protected void Modify()
        {
            var exp = GetExp();
            if (exp == null)
                return;
            UpdateBindings();
            OnResultChanged();
            ResultChanged?.Invoke();
            // A calculated result in a non-manual experiment is refreshed but not marked as an
            // edit of the experiment; a manual experiment or a typed-only result is marked and
            // reported to the probe view model.
            if (_expChanged.IsManual || IsTypedOnly)
            {
                exp.Modify();
                _modifyProbeVm(this);
            }
        }

        public virtual void UpdateBindings()
        {
            // An empty property name tells WPF bindings that every property of this object
            // changed, so all units and IsNotManual are re-read.
            RaisePropertyChanged(string.Empty);
        }

        #region IExpUndoProps

        public string ExpDataString => GetExp()?.DataString;
        public string Type => typeof(TExp).ToString();
        /// <summary>
        /// Guid.Empty stands for no experiment in the undo snapshot.
        /// </summary>
        public Guid Guid => GetExp()?.Guid ?? Guid.Empty;
        public Guid ProbeGuid => GetExp()?.ParentGuid ?? Guid.Empty;
        public UserInfo UserInfo => GetExp()?.UserInfo;
        public SyncObjectState? ObjectState => GetExp()?.State;
        public string OldExpDataString { get; set; }
        public UserInfo OldUserInfo { get; set; }
        public SyncObjectState? OldObjectState { get; set; }

        public virtual ExpUndoProps CloneExpUndoProps()
        {
            return this.CloneExpUndoProperties();
        }

        public virtual void CopyObjStateBeforeEdit()
        {
            this.CopyObjStateBeforeEditing();
        }

        #endregion
    }

    /// <summary>
    /// A chemistry result reported under the probe's parameter <see cref="Param"/> whenever it
    /// changes.
    /// </summary>
    public class ChemExpParamResVmProp<TExp, TParam> : ChemExpResVmProp<TExp>
        where TExp : SyncObject, IBaseExpProps, new()
    {
        private readonly Action<TParam> _resultChanged;

        public ChemExpParamResVmProp(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm,
            Func<ExperimentResult<ChemistryResult>> getRes, IExpChanged expChanged, TParam param, Action<TParam> resultChanged)
            : base(getExp, modifyProbeVm, getRes, expChanged)
        {
            Param = param;
            _resultChanged = resultChanged;
        }

        public TParam Param { get; }

        /// <summary>
        /// Reports Param after each Modify and after an experiment is deleted; the manual switch
        /// does not call this.
        /// </summary>
        protected override void OnResultChanged()
        {
            base.OnResultChanged();
            _resultChanged?.Invoke(Param);
        }
    }

    public sealed class ChemSoilExpResVmProp<TExp> : ChemExpParamResVmProp<TExp, SoilProbeParams>
        where TExp : SyncObject, IBaseExpProps, new()
    {
        public ChemSoilExpResVmProp(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm,
            Func<ExperimentResult<ChemistryResult>> getRes, IExpChanged expChanged, SoilProbeParams param, Action<SoilProbeParams> resultChanged)
            : base(getExp, modifyProbeVm, getRes, expChanged, param, resultChanged)
        {
        }
    }

    public sealed class ChemWaterExpResVmProp<TExp> : ChemExpParamResVmProp<TExp, WaterProbeParams>
        where TExp : SyncObject, IBaseExpProps, new()
    {
        public ChemWaterExpResVmProp(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm,
            Func<ExperimentResult<ChemistryResult>> getRes, IExpChanged expChanged, WaterProbeParams param, Action<WaterProbeParams> resultChanged)
            : base(getExp, modifyProbeVm, getRes, expChanged, param, resultChanged)
        {
        }
    }
}
