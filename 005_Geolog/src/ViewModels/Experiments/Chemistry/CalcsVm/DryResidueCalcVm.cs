/*
 * Base of the view models of the dry residue: the weight of the cup with the residue is entered
 * here and the cup itself is chosen through TareData, both stored on the calculation. Like the
 * other inputs, a change skips a missing calculation or an unchanged value, snapshots the
 * experiment for undo and recalculates through ModifyExp.
 */
using System;
using Geolog.ViewModels.LabDevices.Cup;
using Sybedor.Experiments;
using Sybedor.Experiments.Chemistry.Calcs;
using Sybedor.LabDevices.Cup;

namespace Geolog.ViewModels.Experiments.Chemistry.CalcsVm
{
    /// <summary>
    /// The dry residue: the cup with the residue weighed after evaporation.
    /// </summary>
    public abstract class DryResidueCalcVm<TExp, TCalc> : SingleResultCalcVm<TExp, TCalc, ExpResVmProp<TExp>>
        where TExp : CommonModel.SyncObject, IBaseExpProps, new()
        where TCalc : DryResidueBaseCalc
    {
        protected DryResidueCalcVm(Func<TExp> getExp, Action<IExpUndoProps> modifyProbeVm, Func<TCalc> getCalc)
            : base(getExp, modifyProbeVm, getCalc)
        {
            // The cup view model shares this view model's calculation accessor, which is null with
            // no experiment, and gets ModifyExp to call on an edit.
            TareData = new TareDataVm<CupViewModel, CupTare, CupTare.CupData, TCalc>(GetCalc, ModifyExp, this);
        }

        public override ExpResVmProp<TExp> Result { get; protected set; }

        public TareDataVm<CupViewModel, CupTare, CupTare.CupData, TCalc> TareData { get; }

        public double? CupWeightWithResidue
        {
            get { return GetCalc()?.CupWeightWithResidue; }
            set
            {
                var calc = GetCalc();
                if (calc == null || Equals(calc.CupWeightWithResidue, value))
                    return;
                CopyObjStateBeforeEdit();
                calc.CupWeightWithResidue = value;
                ModifyExp(nameof(CupWeightWithResidue));
            }
        }

        public override void UpdateBindings()
        {
            base.UpdateBindings();
            RaisePropertyChanged(nameof(CupWeightWithResidue));
            TareData.UpdateBindings();
        }
    }
}
