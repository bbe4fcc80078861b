/*
 * Exposes one nullable numeric result of an experiment for data binding. It reads and writes the
 * value through the supplied result getter, and uses the experiment getter to decide whether an
 * experiment exists at all. Edits enter through Value or ManualResult, which take a state snapshot
 * and notify the IExpChanged owner before writing Result. Result stores the value and calls
 * Modify. Modify refreshes bindings and fires ResultChanged, and only in manual or always-manual
 * mode marks the experiment modified and reports to the probe callback. Deletion and manual-mode
 * switches from the owner also refresh or notify.
 */
using System;
using System.Linq.Expressions;
using CommonModel;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Sybedor.Experiments;
using GalaSoft.MvvmLight;
using Common.Utils;

namespace Geolog.ViewModels.Experiments
{
    public class ExpBaseResVmProp<TExp> : ViewModelBase, IExpBaseResVmProps, IUpdateBindings, IExpUndoProps
        where TExp : SyncObject, IBaseExpProps, new()
    {
        #region Protected Fields

        /// <summary>
        /// Returns the current experiment or null; Result, Modify and the manual-switch handler
        /// check it before calling the result getter.
        /// </summary>
        protected readonly Func<TExp> GetExp;

        #endregion // Protected Fields

        #region Private Fields

        private readonly Action<IExpUndoProps> _modifyProbeVm;
        private readonly Func<ExperimentResult<double?>> _getRes;
        private readonly IExpChanged _expChanged;
        private readonly bool _isAlwaysManual;

        #endregion // Private Fields

        #region Constructor

        /// <summary>
        /// Deletion is always subscribed, but manual-mode changes only when isAlwaysManual is
        /// false, so an always-manual instance ignores mode switches.
        /// </summary>
        protected ExpBaseResVmProp(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, Func<ExperimentResult<double?>> getRes, IExpChanged expChanged, bool isAlwaysManual = false)
        {
            GetExp = getExp;
            _modifyProbeVm = modifyProbeVm;
            _getRes = getRes;
            _expChanged = expChanged;
            expChanged.ExperimentDeleted += OnExperimentDeleted;
            _isAlwaysManual = isAlwaysManual;
            if (!_isAlwaysManual)
                expChanged.IsManualChanged += OnExperimentManualInputChanged;
        }

        #endregion // Constructor

        #region Private Methods

        private void OnExperimentDeleted()
        {
            ResultChanged?.Invoke();
            UpdateBindings();
            OnResultChanged();
        }

        private void OnExperimentManualInputChanged()
        {
            if (GetExp.Invoke() == null)
                return;
            // On a switch into manual mode the calculated value is copied into the manual slot, so
            // manual editing starts from the current calculated result.
            if (_expChanged.IsManual)
                CopyCalcedValueToManual();
            ResultChanged?.Invoke();
        }

        #endregion // Private Methods
        #region Protected Methods

        protected virtual void CopyCalcedValueToManual()
        {
            // Only results of the flagged type keep a separate manual value; any other result type
            // is left unchanged.
            if (!(_getRes.Invoke() is ExpResultWithFlag<double?> resultWithFlag))
                return;
            resultWithFlag.ManualValue = resultWithFlag.GetCalcedValue();
        }

        protected virtual void OnResultChanged()
        {
        }

        #endregion // Protected Methods

        /// <summary>
        /// Bindings and listeners are refreshed on every accepted change. The experiment is marked
        /// modified and the probe callback invoked only when input is manual or the instance is
        /// always manual, so values pushed by automatic calculation do not mark it here.
        /// </summary>
        protected void Modify()
        {
            var exp = GetExp();
            if (exp == null)
                return;
            UpdateBindings();
            OnResultChanged();
            ResultChanged?.Invoke();
            if (_expChanged.IsManual || _isAlwaysManual)
            {
                exp.Modify();
                _modifyProbeVm(this);
            }
        }

        /// <summary>
        /// Names are resolved once per closed generic type from lambda expressions, so they follow
        /// property renames.
        /// </summary>
        internal static class PropertiesNames
        {
            #region Public Properties

            public static string ManualResultPropStr { get; private set; }
            public static string ResultPropStr { get; private set; }
            public static string ValuePropStr { get; private set; }

            #endregion // Public Properties

            #region Static Constructor

            static PropertiesNames()
            {
                ManualResultPropStr = CommonHelpers.GetTypePropertyName<ExpBaseResVmProp<TExp>>(i => i.ManualResult);
                if (ResultPropStr == null)
                    ResultPropStr = CommonHelpers.GetTypePropertyName<ExpBaseResVmProp<TExp>>(i => i.Result);
                if (ValuePropStr == null)
                    ValuePropStr = CommonHelpers.GetTypePropertyName<ExpBaseResVmProp<TExp>>(i => i.Value);
            }

            #endregion // Static Constructor
        }

        public string ExpDataString => GetExp.Invoke()?.DataString;
        public string Type => typeof(TExp).ToString();
        public Guid Guid => GetExp.Invoke()?.Guid ?? Guid.Empty;
        public Guid ProbeGuid => GetExp.Invoke()?.ParentGuid ?? Guid.Empty;
        public UserInfo UserInfo => GetExp.Invoke()?.UserInfo;

        public SyncObjectState? ObjectState
        {
            get
            {
                var exp = GetExp.Invoke();
                return exp == null ? (SyncObjectState?)null : exp.State;
            }
            set
            {
            }
        }

        public string OldExpDataString { get; set; }
        public UserInfo OldUserInfo { get; set; }
        public SyncObjectState? OldObjectState { get; set; }

        /// <summary>
        /// Equal values are skipped by IsValuesEquals; otherwise the snapshot is taken and the
        /// owner notified before Result is written, so both happen while the old value is still
        /// stored.
        /// </summary>
        public double? ManualResult
        {
            get => Result;
            set
            {
                if (IsValuesEquals(Result, value))
                    return;
                CopyObjStateBeforeEdit();
                _expChanged.TableValueChanged();
                Result = value;
                RaisePropertyChanged(() => Value);
            }
        }

        /// <summary>
        /// Alias of ManualResult for binding; the setter additionally runs OnResultChanged.
        /// </summary>
        public double? Value
        {
            get => ManualResult;
            set
            {
                ManualResult = value;
                RaisePropertyChanged(() => Value);
                OnResultChanged();
            }
        }

        public virtual ExpUndoProps CloneExpUndoProps()
        {
            return this.CloneExpUndoProperties();
        }

        public virtual void CopyObjStateBeforeEdit()
        {
            this.CopyObjStateBeforeEditing();
        }

        public virtual double? Result
        {
            // Null when no experiment exists. The setter does nothing then, and also ignores a
            // value IsValuesEquals deems equal to the stored one, so Modify runs only on a real
            // change.
            get => GetExp.Invoke() != null ? _getRes.Invoke().Value : (double?)null;
            set
            {
                if (GetExp.Invoke() == null || IsValuesEquals(_getRes.Invoke().Value, value))
                    return;
                _getRes.Invoke().Value = value;
                Modify();
            }
        }

        /// <summary>
        /// Raises change notifications by the cached names so controls bound to Result,
        /// ManualResult or Value re-read them.
        /// </summary>
        public virtual void UpdateBindings()
        {
            RaisePropertyChanged(PropertiesNames.ResultPropStr);
            RaisePropertyChanged(PropertiesNames.ManualResultPropStr);
            RaisePropertyChanged(PropertiesNames.ValuePropStr);
        }

        /// <summary>
        /// A single delegate rather than an event: assigning it replaces any earlier handler.
        /// </summary>
        public Action ResultChanged { get; set; }
        /// <summary>
        /// Exact comparison: Equals on double? treats two nulls as equal and null versus a number
        /// as different, and 0.1 + 0.2 against 0.3 counts as a change. Subclasses may loosen this.
        /// </summary>
        protected virtual bool IsValuesEquals(double? first, double? second)
        {
            return Equals(first, second);
        }
    }
}
