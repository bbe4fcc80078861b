/*
 * Edits one cube specimen's measurements. Each setter rejects negatives, takes the parent's
 * pre-edit snapshot, writes to the wrapped parallel, notifies dependent values and calls
 * UpdateGeneralResult. M and P are kept in step through the parent's conversion coefficient. H, A
 * and B feed S and Rc, which are read back from the parallel.
 */
using Common.Utils;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.RockySoil.Rc;

namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public sealed class RcCubeParallelVM : BaseParallelViewModel<RcCubeParallel, RcCubeParallelCollectionVM>
    {
        public RcCubeParallelVM(RcCubeParallel item, RcCubeParallelCollectionVM parent)
            : base(item, parent)
        {
        }

        public double? M
        {
            get { return ItemParallel.M; }
            set
            {
                // A null value passes this test because a lifted comparison with null is false, so
                // clearing the field is allowed. Equal values are not filtered out, so re-entering
                // the same number still records an edit.
                if (value < 0)
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.M = value;
                // When the parent exposes a coefficient, P is derived as coefficient times M; for
                // example, coefficient 0.1 and M 250 give P 25. A null M makes P null, and with no
                // coefficient P keeps its previous value.
                if (ParentCollectionVm.ParentViewModel is ICoefficientOfConversion mpa && mpa.CoefficientOfConversion.HasValue)
                    ItemParallel.P = mpa.CoefficientOfConversion * ItemParallel.M;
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
                // Inverse of the M setter: M becomes P divided by the coefficient, so P 25 with
                // coefficient 0.1 gives M 250.
                if (ParentCollectionVm.ParentViewModel is ICoefficientOfConversion mpa && mpa.CoefficientOfConversion.HasValue)
                    ItemParallel.M = ItemParallel.P / mpa.CoefficientOfConversion;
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

        public double? A
        {
            get { return ItemParallel.A; }
            set
            {
                if (value < 0)
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.A = value;
                RaisePropertyChanged(() => A);
                // S and Rc are read from the parallel, so they are notified whenever a specimen
                // side changes.
                RaisePropertyChanged(() => S);
                RaisePropertyChanged(() => Rc);
                UpdateGeneralResult();
            }
        }

        public double? B
        {
            get { return ItemParallel.B; }
            set
            {
                if (value < 0)
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.B = value;
                RaisePropertyChanged(() => B);
                RaisePropertyChanged(() => S);
                RaisePropertyChanged(() => Rc);
                UpdateGeneralResult();
            }
        }

        public double? S => ItemParallel.S;
        public double? Rc => ItemParallel.CalcResult;
    }
}
