/*
 * Base of the view models of the calcium and magnesium determination: the Trilon B concentration
 * and the two titration volumes live on the calculation, and derived classes supply the Ca2 and
 * Mg2 results. Each setter skips a missing calculation or an unchanged value, snapshots the
 * experiment for undo, writes the calculation and calls ModifyExp, which recalculates, refreshes
 * Ca2 and Mg2 through ModifyExpResults, marks the experiment modified and reports it to the probe
 * view model.
 */
using System;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry.Calcs;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    /// <summary>
    /// The calcium and magnesium ions by titration with Trilon B.
    /// </summary>
    public abstract class Ca2Mg2CalcVm<TExp, TCalc> : ChemCalcVm<TExp, TCalc>
        where TExp : CommonModel.SyncObject, IBaseExpProps, new()
        where TCalc : Ca2Mg2BaseCalc
    {
        protected Ca2Mg2CalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, Func<TCalc> getCalc)
            : base(getExp, modifyProbeVm, getCalc)
        {
        }

        /// <summary>
        /// Set by the derived class; ModifyExpResults and UpdateBindings call into it and Mg2
        /// without a null check, so both must be set before either runs.
        /// </summary>
        public ChemExpResVmProp<TExp> Ca2 { get; protected set; }

        public ChemExpResVmProp<TExp> Mg2 { get; protected set; }

        public double? TrilBConcentration
        {
            get { return GetCalc()?.TrilBConcentration; }
            set
            {
                var calc = GetCalc();
                // Equals on the boxed values treats two nulls as equal, so clearing an already
                // empty field changes nothing.
                if (calc == null || Equals(calc.TrilBConcentration, value))
                    return;
                // The snapshot is taken before the write, so the Old* values hold the data as it
                // was before this edit.
                CopyObjStateBeforeEdit();
                calc.TrilBConcentration = value;
                ModifyExp(nameof(TrilBConcentration));
            }
        }

        public double? TrilBtitrCa2Mg2Volume
        {
            get { return GetCalc()?.TrilBtitrCa2Mg2Volume; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.TrilBtitrCa2Mg2Volume, value))
                    return;
                CopyObjStateBeforeEdit();
                calc.TrilBtitrCa2Mg2Volume = value;
                ModifyExp(nameof(TrilBtitrCa2Mg2Volume));
            }
        }

        public double? TrilBtitrCa2Volume
        {
            get { return GetCalc()?.TrilBtitrCa2Volume; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.TrilBtitrCa2Volume, value))
                    return;
                CopyObjStateBeforeEdit();
                calc.TrilBtitrCa2Volume = value;
                ModifyExp(nameof(TrilBtitrCa2Volume));
            }
        }

        protected override void ModifyExpResults()
        {
            Ca2.UpdateBindings();
            Mg2.UpdateBindings();
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            RaisePropertyChanged(nameof(TrilBConcentration));
            RaisePropertyChanged(nameof(TrilBtitrCa2Mg2Volume));
            RaisePropertyChanged(nameof(TrilBtitrCa2Volume));
            Ca2.UpdateBindings();
            Mg2.UpdateBindings();
        }
    }
}
