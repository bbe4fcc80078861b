using System;
using CommonModel;
using Common.Utils;
using Sybedor.Experiments;

namespace Geolog.ViewModels.Experiments
{
    /// <summary>
    /// View model of an experiment whose result is one value, calculated or typed in by hand.
    /// </summary>
    public class SimpleExperimentProps<T> : BaseExperimentProps<T>, IExpBaseResVmProps
        where T : SyncObject, ISimpleExperimentResult, new()
    {
        private const double Tolerance = 1e-7;

        public SimpleExperimentProps(Func<T> getFunc, Action<T> setFunc, Action<Guid, Type> restoreExpFunc,
            Action<IExpUndoProps> modifyExpVmFunc)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            ExperimentDeleted += NotifyResultChanged;
        }

        /// <summary>
        /// Called whenever the result shown has changed.
        /// </summary>
        public Action ResultChanged { get; set; }

        /// <summary>
        /// The calculated or the typed-in result, as the experiment's manual flag says.
        /// </summary>
        public virtual double? Result
        {
            get { return GetFunc()?.Result.Value; }
            set
            {
                var exp = GetFunc();
                if (exp == null || MathUtils.Equals(exp.Result.Value, value, Tolerance))
                    return;
                exp.Result.Value = value;
                NotifyResultChanged();
                ModifyExperiment();
            }
        }

        /// <summary>
        /// A value typed in by hand: it makes the experiment (or creates one) a manual one.
        /// </summary>
        public virtual double? ManualResult
        {
            get { return Result; }
            set
            {
                if (IsExist && MathUtils.Equals(Result, value, Tolerance))
                    return;
                CopyObjStateBeforeEdit();
                TableValueChanged();
                Result = value;
            }
        }

        public double? Value
        {
            get { return ManualResult; }
            set { ManualResult = value; }
        }

        protected void NotifyResultChanged()
        {
            RaisePropertyChanged(nameof(Result));
            RaisePropertyChanged(nameof(ManualResult));
            RaisePropertyChanged(nameof(Value));
            ResultChanged?.Invoke();
            OnResultChanged();
        }

        protected virtual void OnResultChanged()
        {
        }

        /// <summary>
        /// Switching to manual input starts from the calculated value.
        /// </summary>
        protected override void OnIsManualChanged()
        {
            var exp = GetFunc();
            if (exp != null && exp.ManualInput)
                exp.Result.ManualValue = exp.Result.GetCalcedValue();
            NotifyResultChanged();
        }

        protected override void OnAddExperiment()
        {
            base.OnAddExperiment();
            NotifyResultChanged();
        }

        /// <summary>
        /// Raises every property, for a view that shows another state of the experiment.
        /// </summary>
        protected void UpdateProperties()
        {
            RaisePropertyChanged(string.Empty);
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            UpdateProperties();
        }
    }
}
