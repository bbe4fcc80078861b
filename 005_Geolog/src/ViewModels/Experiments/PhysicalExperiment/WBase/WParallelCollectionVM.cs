/*
 * Creates the W row view models: the base collection calls CreateViewModel for each WParallel, and
 * each row gets this collection as its parent.
 */
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.Physical.WBase;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.WBase
{
  public sealed class WParallelCollectionVM
    : BaseParallelCollectionViewModel<WParallel, WParallelVM>
  {
    public WParallelCollectionVM(IExpBaseResVmProps parent)
      : base(parent)
    {
    }

    protected override WParallelVM CreateViewModel(WParallel item)
    {
      return new WParallelVM(item, this);
    }
  }
}
