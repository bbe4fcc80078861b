/*
 * Same editing scheme as the cube parallel, with diameter D in place of sides A and B. Setters
 * drop negatives, snapshot the parent state, write the parallel, notify dependents and refresh the
 * general result.
 */
using Common.Utils;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.RockySoil.Rc;

namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public sealed class RcCylinderParallelVM: BaseParallelViewModel<RcCylinderParallel, RcCylinderParallelCollectionVM>
    {
        public RcCylinderParallelVM(RcCylinderParallel item, RcCylinderParallelCollectionVM parent)
            : base(item, parent)
        {
        }

        public double? M
        {
            get { return ItemParallel.M; }
            set
            {
                // Negative input is ignored silently; null passes and is stored, so a field can be
                // cleared.
                if (value < 0)
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.M = value;
                // Value is read only after HasValue is checked. P becomes coefficient times M;
                // coefficient 0.1 and M 300 give P 30, and a null M gives a null P through the
                // lifted multiply.
                if (ParentCollectionVm.ParentViewModel is ICoefficientOfConversion mpa && mpa.CoefficientOfConversion.HasValue)
                    ItemParallel.P = mpa.CoefficientOfConversion.Value * ItemParallel.M;
                RaisePropertyChanged(() => P);
                RaisePropertyChanged(() => Rc);
                UpdateGeneralResult();
            }
        }

        public double? P
        {
            get { return ItemParallel.P; }
            set
            {
                if (value < 0)
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.P = value;
                // M is recovered as P divided by the coefficient, so P 30 with coefficient 0.1
                // gives M 300.
                if (ParentCollectionVm.ParentViewModel is ICoefficientOfConversion mpa && mpa.CoefficientOfConversion.HasValue)
                    ItemParallel.M = ItemParallel.P/mpa.CoefficientOfConversion;
                RaisePropertyChanged(() => M);
                RaisePropertyChanged(() => Rc);
                UpdateGeneralResult();
            }
        }

        public double? H
        {
            get { return ItemParallel.H; }
            set
            {
                if (value < 0)
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.H = value;
                RaisePropertyChanged(() => H);
                RaisePropertyChanged(() => S);
                RaisePropertyChanged(() => Rc);
                UpdateGeneralResult();
            }
        }

        public double? D
        {
            get { return ItemParallel.D; }
            set
            {
                if (value < 0)
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.D = value;
                RaisePropertyChanged(() => D);
                // H and D edits notify S and Rc, which are reread from the parallel's own values.
                RaisePropertyChanged(() => S);
                RaisePropertyChanged(() => Rc);
                UpdateGeneralResult();
            }
        }

        public double? S => ItemParallel.S;
        public double? Rc => ItemParallel.CalcResult;
    }
}
