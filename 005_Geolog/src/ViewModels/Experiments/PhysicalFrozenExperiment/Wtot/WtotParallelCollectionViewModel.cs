/*
 * Wtot variant of the parallel collection; it only decides how a Wtot model becomes a row.
 */
namespace Geolog.ViewModels.Experiments.PhysicalFrozenExperiment.Wtot
{
    using Experiments.BaseParallel;
    using Sybedor.Experiments.PhysicalFrozen.Wtot;

    public sealed class WtotParallelCollectionViewModel : BaseParallelCollectionViewModel<WtotParallel, WtotParallelViewModel>
    {
        public WtotParallelCollectionViewModel(IExpBaseResVmProps parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Создать вьюмодель из модели.
        /// </summary>
        /// <param name="item">Модель.</param>
        protected override WtotParallelViewModel CreateViewModel(WtotParallel item)
        {
            // Hands this collection to each new row as its parent collection.
            return new WtotParallelViewModel(item, this);
        }
    }
}
