/*
 * Creates the Ps row view models: the base collection calls CreateViewModel for each PsParallel,
 * and each row gets this collection as its parent.
 */
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.Physical.Ps;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Ps
{
  public sealed class PsParallelCollectionViewModel
    : BaseParallelCollectionViewModel<PsParallel, PsParallelViewModel>
  {
    public PsParallelCollectionViewModel(IExpBaseResVmProps parent)
      : base(parent)
    {
    }

    protected override PsParallelViewModel CreateViewModel(PsParallel item)
    {
      return new PsParallelViewModel(item, this);
    }
  }
}
