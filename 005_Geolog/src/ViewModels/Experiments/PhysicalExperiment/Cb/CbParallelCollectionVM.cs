/*
 * Holds the Cb parallel view models; the base collection calls CreateViewModel for each CbParallel
 * item, passing this collection so that each row can reach the parent experiment.
 */
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical.Cb;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Cb
{
    public sealed class CbParallelCollectionVM : BaseParallelCollectionViewModel<CbParallel, CbParallelVM>
    {
        public CbParallelCollectionVM(IExpBaseResVmProps parent) : base(parent)
        {
        }

        protected override CbParallelVM CreateViewModel(CbParallel item)
        {
            return new CbParallelVM(item, this);
        }
    }
}
