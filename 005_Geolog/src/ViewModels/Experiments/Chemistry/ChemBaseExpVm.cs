/*
 * Base of the chemistry experiment view models of soil and water probes: it holds the Ph, NaKSum,
 * Fe and No3 determinations that derived classes create, the units the ion contents are shown in,
 * and the KatSum, AnSum and IonSum sums read from the experiment. The chosen units are kept both
 * on the experiment and in a field, so they survive while the probe has no experiment and pass to
 * one that is added later. Changing the units refreshes the sums and the results shown in those
 * units.
 */
using System;
using CommonModel;
using Geolog.ViewModels.Experiments.Chemistry.CalcsVm;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry;

namespace Geolog.ViewModels.Experiments.Chemistry
{
    /// <summary>
    /// Base of the chemistry experiments of a soil and of a water probe: the determinations both
    /// have, the units their results are shown in and the sums of the ions.
    /// </summary>
    public abstract class ChemBaseExpVm<TExp, TParam> : BaseExperimentProps<TExp>
        where TExp : SyncObject, IBaseExpProps, IChemBaseExpProps, new()
    {
        /// <summary>
        /// Property names for RaisePropertyChanged, taken with nameof so a rename keeps them in
        /// step.
        /// </summary>
        protected static class BasePropertyNames
        {
            public static readonly string UsedUnits = nameof(ChemBaseExpVm<TExp, TParam>.UsedUnits);
            public static readonly string IonSum = nameof(ChemBaseExpVm<TExp, TParam>.IonSum);
            public static readonly string KatSum = nameof(ChemBaseExpVm<TExp, TParam>.KatSum);
            public static readonly string AnSum = nameof(ChemBaseExpVm<TExp, TParam>.AnSum);
            public static readonly string DryResidueCalced = nameof(ChemBaseExpVm<TExp, TParam>.DryResidueCalced);
        }

        /// <summary>
        /// Units remembered apart from the experiment; read when GetFunc yields none.
        /// </summary>
        private ChemistryResult.Units _usedUnits;

        protected ChemBaseExpVm(Func<TExp> getFunc, Action<TExp> setFunc, Action<Guid, Type> restoreExpFunc,
            Action<IExpUndoProps> modifyExpVmFunc)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc)
        {
            var exp = getFunc();
            if (exp != null)
                _usedUnits = exp.UsedUnits;
        }

        public ExpResVmProp<TExp> Ph { get; protected set; }

        public ChemExpResVmProp<TExp> NaKSum { get; protected set; }

        public FeCalcVm<TExp, TParam> Fe { get; protected set; }

        public No3CalcVm<TExp, TParam> No3 { get; protected set; }

        /// <summary>
        /// The units the ions' contents are shown in.
        /// </summary>
        public ChemistryResult.Units UsedUnits
        {
            // E.g. with no experiment and MgEqvLitr chosen earlier, MgEqvLitr is shown.
            get { return GetFunc()?.UsedUnits ?? _usedUnits; }
            set
            {
                _usedUnits = value;
                var exp = GetFunc();
                if (exp != null)
                    exp.UsedUnits = value;
                // Runs even with no experiment, so the unit selector still follows the field.
                OnUsedUnitsChanged();
            }
        }

        public double? KatSum => GetFunc()?.KatSum;

        public double? AnSum => GetFunc()?.AnSum;

        public double? IonSum => GetFunc()?.IonSum;

        public double? DryResidueCalced => GetFunc()?.DryResidueCalced;

        protected virtual void OnUsedUnitsChanged()
        {
            RaisePropertyChanged(BasePropertyNames.UsedUnits);
            RaisePropertyChanged(BasePropertyNames.KatSum);
            RaisePropertyChanged(BasePropertyNames.AnSum);
            RaisePropertyChanged(BasePropertyNames.IonSum);
            NaKSum?.UpdateBindings();
            Fe?.UpdateBindings();
            No3?.UpdateBindings();
        }

        /// <summary>
        /// After the base step, an experiment that GetFunc now returns takes the units chosen while
        /// there was none; e.g. Perc picked on an empty probe is kept by the new experiment.
        /// </summary>
        protected override void OnAddExperiment()
        {
            base.OnAddExperiment();
            var exp = GetFunc();
            if (exp != null)
                exp.UsedUnits = _usedUnits;
        }

        /// <summary>
        /// The determinations are set by derived classes and may be absent, hence the null checks.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            Ph?.UpdateBindings();
            NaKSum?.UpdateBindings();
            Fe?.UpdateBindings();
            No3?.UpdateBindings();
            RaisePropertyChanged(BasePropertyNames.UsedUnits);
            RaisePropertyChanged(BasePropertyNames.KatSum);
            RaisePropertyChanged(BasePropertyNames.AnSum);
            RaisePropertyChanged(BasePropertyNames.IonSum);
            RaisePropertyChanged(BasePropertyNames.DryResidueCalced);
        }
    }
}
