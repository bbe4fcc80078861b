/*
 * Creates the Pp row view models: the base collection calls CreateViewModel for each PpParallel,
 * and each row gets this collection as its parent.
 */
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.Physical.Pp;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Pp
{
  public sealed class PpParallelCollectionViewModel
    : BaseParallelCollectionViewModel<PpParallel, PpParallelViewModel>
  {
    public PpParallelCollectionViewModel(IExpBaseResVmProps parent)
      : base(parent)
    {
    }

    protected override PpParallelViewModel CreateViewModel(PpParallel item)
    {
      return new PpParallelViewModel(item, this);
    }
  }
}
