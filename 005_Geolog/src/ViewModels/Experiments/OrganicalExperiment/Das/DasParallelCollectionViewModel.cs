/*
 * Das variant of the parallel collection; it only decides how a Das model becomes a row.
 */
namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Das
{
    using Experiments.BaseParallel;
    using Sybedor.Experiments.Organical.Das;

    public sealed class DasParallelCollectionViewModel : BaseParallelCollectionViewModel<DasParallel, DasParallelViewModel>
    {
        public DasParallelCollectionViewModel(IExpBaseResVmProps parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Создать вьюмодель из модели.
        /// </summary>
        /// <param name="item">Модель.</param>
        protected override DasParallelViewModel CreateViewModel(DasParallel item)
        {
            // Passes this collection as the row's parent, so the row can recompute the experiment
            // result after an edit.
            return new DasParallelViewModel(item, this);
        }
    }
}
