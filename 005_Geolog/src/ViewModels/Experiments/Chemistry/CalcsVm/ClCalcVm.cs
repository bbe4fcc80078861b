/*
 * Base of the view models of the chloride determination: the silver nitrate concentration and
 * titration volume are read from and written to the calculation, and the single result is supplied
 * by the derived class. A change skips a missing calculation or an unchanged value, snapshots the
 * experiment for undo and then goes through ModifyExp, which recalculates and marks the experiment
 * modified.
 */
using System;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry.Calcs;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    /// <summary>
    /// The chloride ion by titration with silver nitrate.
    /// </summary>
    public abstract class ClCalcVm<TExp, TCalc> : SingleResultCalcVm<TExp, TCalc, ChemExpResVmProp<TExp>>
        where TExp : CommonModel.SyncObject, IBaseExpProps, new()
        where TCalc : ClBaseCalc
    {
        protected ClCalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, Func<TCalc> getCalc)
            : base(getExp, modifyProbeVm, getCalc)
        {
        }

        /// <summary>
        /// Assigned by the derived class; this base only declares it.
        /// </summary>
        public override ChemExpResVmProp<TExp> Result { get; protected set; }

        public double? AgNo3Concentration
        {
            get { return GetCalc()?.AgNo3Concentration; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.AgNo3Concentration, value))
                    return;
                // Taken before the write so the previous data stays available for undo.
                CopyObjStateBeforeEdit();
                calc.AgNo3Concentration = value;
                ModifyExp(nameof(AgNo3Concentration));
            }
        }

        public double? AgNo3TitrVolume
        {
            get { return GetCalc()?.AgNo3TitrVolume; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.AgNo3TitrVolume, value))
                    return;
                CopyObjStateBeforeEdit();
                calc.AgNo3TitrVolume = value;
                ModifyExp(nameof(AgNo3TitrVolume));
            }
        }

        /// <summary>
        /// Re-reads both inputs from the current calculation after the base refresh.
        /// </summary>
        public override void UpdateBindings()
        {
            base.UpdateBindings();
            RaisePropertyChanged(nameof(AgNo3Concentration));
            RaisePropertyChanged(nameof(AgNo3TitrVolume));
        }
    }
}
