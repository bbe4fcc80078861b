/*
 * Ddp variant of the parallel collection; it only decides how a Ddp model becomes a row.
 */
namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Ddp
{
    using Experiments.BaseParallel;
    using Sybedor.Experiments.Organical.Ddp;

    public sealed class DdpParallelCollectionViewModel : BaseParallelCollectionViewModel<DdpParallel, DdpParallelViewModel>
    {
        public DdpParallelCollectionViewModel(IExpBaseResVmProps parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Создать вьюмодель из модели.
        /// </summary>
        /// <param name="item">Модель.</param>
        protected override DdpParallelViewModel CreateViewModel(DdpParallel item)
        {
            // Passes this collection as the parent, so the row can recompute the experiment result
            // after an edit.
            return new DdpParallelViewModel(item, this);
        }
    }
}
