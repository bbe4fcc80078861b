/*
 * Row collection for R parallels; CreateViewModel wraps each model parallel in an RParallelVM that
 * keeps this collection as its parent.
 */
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.RockySoil.R;

namespace Geolog.ViewModels.Experiments.RockySoil.R
{
    public sealed class RParallelCollectionVM : BaseParallelCollectionViewModel<RParallel, RParallelVM>
    {
        public RParallelCollectionVM(IExpBaseResVmProps parent) : base(parent)
        { }

        protected override RParallelVM CreateViewModel(RParallel item)
        {
            return new RParallelVM(item, this);
        }
    }
}
