/*
 * Collection view-model for cylinder parallels. It overrides CreateViewModel so each
 * RcCylinderParallel is wrapped in an RcCylinderParallelVM that holds this collection. Through the
 * collection, the wrapper's setters reach the owning experiment's ParentViewModel.
 */
using Common.Utils;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.RockySoil.Rc;

namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public sealed class RcCylinderParallelCollectionVM : BaseParallelCollectionViewModel<RcCylinderParallel, RcCylinderParallelVM>
    {
        public RcCylinderParallelCollectionVM(IExpBaseResVmProps parent)
            : base(parent)
        {
        }

        protected override RcCylinderParallelVM CreateViewModel(RcCylinderParallel item)
        {
            return new RcCylinderParallelVM(item, this);
        }
    }
}
