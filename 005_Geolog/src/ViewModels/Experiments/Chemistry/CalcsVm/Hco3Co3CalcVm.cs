/*
 * Base of the view models of the bicarbonate and carbonate determination: the hydrochloric acid
 * concentration and the two titration volumes live on the calculation, and derived classes supply
 * the Hco3 and Co32 results. Each setter skips a missing calculation or an unchanged value,
 * snapshots the experiment for undo, writes the calculation and calls ModifyExp, which
 * recalculates, refreshes both results through ModifyExpResults, marks the experiment modified and
 * reports it to the probe view model.
 */
using System;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry.Calcs;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    /// <summary>
    /// The bicarbonate and carbonate ions by titration with hydrochloric acid.
    /// </summary>
    public abstract class Hco3Co3CalcVm<TExp, TCalc> : ChemCalcVm<TExp, TCalc>
        where TExp : CommonModel.SyncObject, IBaseExpProps, new()
        where TCalc : Hco3Co3BaseCalc
    {
        protected Hco3Co3CalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, Func<TCalc> getCalc)
            : base(getExp, modifyProbeVm, getCalc)
        {
        }

        /// <summary>
        /// Set by the derived class; ModifyExpResults and UpdateBindings use it and Co32 with no
        /// null check, so both must be set first.
        /// </summary>
        public ChemExpResVmProp<TExp> Hco3 { get; protected set; }

        public ChemExpResVmProp<TExp> Co32 { get; protected set; }

        public double? HclConcentration
        {
            get { return GetCalc()?.HclConcentration; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.HclConcentration, value))
                    return;
                CopyObjStateBeforeEdit();
                calc.HclConcentration = value;
                ModifyExp(nameof(HclConcentration));
            }
        }

        public double? HclTitrHco3Volume
        {
            get { return GetCalc()?.HclTitrHco3Volume; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.HclTitrHco3Volume, value))
                    return;
                CopyObjStateBeforeEdit();
                calc.HclTitrHco3Volume = value;
                ModifyExp(nameof(HclTitrHco3Volume));
            }
        }

        public double? HclTitrCo3Volume
        {
            get { return GetCalc()?.HclTitrCo3Volume; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.HclTitrCo3Volume, value))
                    return;
                CopyObjStateBeforeEdit();
                calc.HclTitrCo3Volume = value;
                ModifyExp(nameof(HclTitrCo3Volume));
            }
        }

        /// <summary>
        /// Called by ModifyExp after the recalculation, so both results show the new values.
        /// </summary>
        protected override void ModifyExpResults()
        {
            Hco3.UpdateBindings();
            Co32.UpdateBindings();
        }

        /// <summary>
        /// Re-reads the three inputs and both results from the current calculation.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            RaisePropertyChanged(nameof(HclConcentration));
            RaisePropertyChanged(nameof(HclTitrHco3Volume));
            RaisePropertyChanged(nameof(HclTitrCo3Volume));
            Hco3.UpdateBindings();
            Co32.UpdateBindings();
        }
    }
}
