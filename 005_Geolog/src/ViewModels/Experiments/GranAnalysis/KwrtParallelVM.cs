/*
 * Exposes the probe weight and remainder weight of a KfrParallel as editable properties of one
 * parallel row inside its collection view model. Each setter ignores a value within 1e-7 of the
 * stored one. Otherwise it saves the parent view model's state, writes the value, recomputes the
 * general result, and notifies both the edited property and Result.
 */
using System.Linq.Expressions;
using Common.Utils;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.GranAnalysis.Kfr;

namespace Geolog.ViewModels.Experiments.GranAnalysis
{
    public sealed class KwrtParallelVM : BaseParallelViewModel<KfrParallel, KwrtParallelsCollectionVM>
    {
        public KwrtParallelVM(KfrParallel parallel, KwrtParallelsCollectionVM collectionVm) : base(parallel, collectionVm)
        {
        }

        public double? ProbeWeight
        {
            get => ItemParallel.ProbeWeight;
            set
            {
                if (MathUtils.Equals(ItemParallel.ProbeWeight, value, 1e-7))
                    return;
                // The state is saved before the assignment so the copy holds the old weight.
                // Saving it afterwards would record the edited value instead.
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.ProbeWeight = value;
                UpdateGeneralResult();
                this.RaisePropertyChanged(() => ProbeWeight);
                this.RaisePropertyChanged(() => Result);
            }
        }

        public double? ProbeRemainderWeight
        {
            get => ItemParallel.ProbeRemainderWeight;
            set
            {
                // Uses the same tolerance and step order as ProbeWeight. For example, changing
                // 10.00000001 to 10.00000002 returns here without saving state or raising
                // notifications.
                if (MathUtils.Equals(ItemParallel.ProbeRemainderWeight, value, 1e-7)) return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.ProbeRemainderWeight = value;
                UpdateGeneralResult();
                this.RaisePropertyChanged(() => ProbeRemainderWeight);
                this.RaisePropertyChanged(() => Result);
            }
        }
    }
}
