/*
 * Creates the Pr row view models: the base collection calls CreateViewModel for each PParallel,
 * and each row gets this collection as its parent.
 */
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.Physical;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Pr
{
  public sealed class PrParallelCollectionViewModel
    : BaseParallelCollectionViewModel<PParallel, PrParallelViewModel>
  {
    public PrParallelCollectionViewModel(IExpBaseResVmProps parent)
      : base(parent)
    {
    }

    protected override PrParallelViewModel CreateViewModel(PParallel item)
    {
      return new PrParallelViewModel(item, this);
    }
  }
}
