/*
 * Collection view model over parallels of a type that implements IParallel and has a parameterless
 * constructor; it exposes the parent result view model, the underlying list and an items-changed
 * notice.
 */
using System.Collections.Generic;
using Sybedor.Experiments;

namespace Geolog.ViewModels.Experiments.BaseParallel
{
    public interface IBaseParallelCollectionViewModel<TParallel> 
        where TParallel : IParallel, new()
    {
        IExpBaseResVmProps  ParentViewModel { get; }

        List<TParallel> CollectionModel { get; }

        void RaiseItemsChanged();
    }
}
