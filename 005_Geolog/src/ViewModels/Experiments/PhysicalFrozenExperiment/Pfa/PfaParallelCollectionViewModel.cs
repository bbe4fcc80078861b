/*
 * Row collection for Pfa parallels; CreateViewModel wraps each model parallel in a
 * PfaParallelViewModel that keeps this collection as its parent, giving the row a path to the
 * owning experiment view model.
 */
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.PhysicalFrozen.Pfa;

namespace Geolog.ViewModels.Experiments.PhysicalFrozenExperiment.Pfa
{
    public sealed class PfaParallelCollectionViewModel : BaseParallelCollectionViewModel<PfaParallel, PfaParallelViewModel>
    {
        public PfaParallelCollectionViewModel(IExpBaseResVmProps parent) : base(parent)
        { }

        protected override PfaParallelViewModel CreateViewModel(PfaParallel item)
        {
            return new PfaParallelViewModel(item, this);
        }
    }
}
