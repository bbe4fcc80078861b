/*
 * Row view model for a Das parallel test, exposing Weight1, Weight2 and tare data. Each weight
 * setter drops values that CheckValue refuses and calls CopyObjStateBeforeEdit on the experiment
 * before it changes the model. It then stores the value, recomputes the experiment result, and
 * raises change notices for the weight and for Result.
 */
namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Das
{
    using System.Linq.Expressions;
    using Experiments.BaseParallel;
    using Sybedor.Experiments.Organical.Das;
    using Sybedor.LabDevices.Tigel;
    using JetBrains.Annotations;
    using LabDevices.Tigel;

    public sealed class DasParallelViewModel : BaseParallelViewModel<DasParallel, DasParallelCollectionViewModel>
    {
        [UsedByDataGridNewRow]
        public DasParallelViewModel()
        {
            // The parameterless base constructor does not assign ParentCollectionVm, so this
            // always passes null as the parent.
            TareData = new TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, DasParallel>(() => ItemParallel, UpdateGeneralResult, ParentCollectionVm != null ? ParentCollectionVm.ParentViewModel : null);
        }

        public DasParallelViewModel(DasParallel item, DasParallelCollectionViewModel parentCollectionVm)
            : base(item, parentCollectionVm)
        {
            // The getter lambda reads ItemParallel on each call, and UpdateGeneralResult is handed
            // over so that tare changes recompute the experiment result too.
            TareData = new TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, DasParallel>(() => ItemParallel, UpdateGeneralResult, ParentCollectionVm.ParentViewModel);
        }

        public TareDataVm<TigelViewModel, TigelTare, TigelTare.TigelData, DasParallel> TareData { get; private set; }

        public double? Weight1
        {
            get { return ItemParallel.Weight1; }
            set
            {
                if (!CheckValue(value))
                {
                    // A rejected value returns before any state change, so the model keeps its old
                    // weight and no notice is raised.
                    return;
                }
                // The state copy is taken before the model changes, so it still holds the previous
                // weight.
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.Weight1 = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => Weight1);
                RaisePropertyChanged(() => Result);
            }
        }

        public double? Weight2
        {
            get { return ItemParallel.Weight2; }
            set
            {
                if (!CheckValue(value))
                {
                    return;
                }
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.Weight2 = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => Weight2);
                RaisePropertyChanged(() => Result);
            }
        }
    }
}
