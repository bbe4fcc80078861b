/*
 * Collection view-model for cube parallels. It overrides CreateViewModel so each RcCubeParallel is
 * wrapped in an RcCubeParallelVM that holds this collection. Through the collection, the wrapper's
 * setters reach ParentViewModel.
 */
using Common.Utils;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.RockySoil.Rc;

namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public sealed class RcCubeParallelCollectionVM : BaseParallelCollectionViewModel<RcCubeParallel, RcCubeParallelVM>
    {
        public RcCubeParallelCollectionVM(IExpBaseResVmProps parent)
            : base(parent)
        {
        }

        protected override RcCubeParallelVM CreateViewModel(RcCubeParallel item)
        {
            return new RcCubeParallelVM(item, this);
        }
    }
}
