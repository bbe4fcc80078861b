/*
 * Row view model for a Ddp parallel test, exposing cup tare data, the weights with soil and with
 * dry soil, and two tube volumes. Every setter follows the same order. It drops values that
 * CheckValue refuses, calls CopyObjStateBeforeEdit on the experiment, and writes the model. It
 * then recomputes the experiment result through UpdateGeneralResult and raises change notices for
 * the edited property and for Result.
 */
namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Ddp
{
    using System.Linq.Expressions;
    using Experiments.BaseParallel;
    using Sybedor.Experiments.Organical.Ddp;
    using Sybedor.LabDevices.Cup;
    using JetBrains.Annotations;
    using LabDevices.Cup;

    public sealed class DdpParallelViewModel : BaseParallelViewModel<DdpParallel, DdpParallelCollectionViewModel>
    {
        [UsedByDataGridNewRow]
        public DdpParallelViewModel()
        {
            // ParentCollectionVm is still null after the parameterless base constructor, so null
            // is passed as the parent.
            TareData = new TareDataVm<CupViewModel, CupTare, CupTare.CupData, DdpParallel>(() => ItemParallel, UpdateGeneralResult, ParentCollectionVm == null ? null : ParentCollectionVm.ParentViewModel);
        }

        public DdpParallelViewModel(DdpParallel item, DdpParallelCollectionViewModel parentCollectionVm)
            : base(item, parentCollectionVm)
        {
            // The getter lambda reads ItemParallel on each call; UpdateGeneralResult is passed in
            // so that tare edits recompute the experiment result.
            TareData = new TareDataVm<CupViewModel, CupTare, CupTare.CupData, DdpParallel>(() => ItemParallel, UpdateGeneralResult, ParentCollectionVm.ParentViewModel);
        }

        public TareDataVm<CupViewModel, CupTare, CupTare.CupData, DdpParallel> TareData { get; private set; }

        public double? WeightWithSoil
        {
            get { return ItemParallel.WeightWithSoil; }
            set
            {
                if (!CheckValue(value))
                {
                    // Rejected input returns before any state copy, so the model and the result
                    // stay as they were.
                    return;
                }
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.WeightWithSoil = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => WeightWithSoil);
                RaisePropertyChanged(() => Result);
            }
        }

        public double? WeightWithDrySoil
        {
            get { return ItemParallel.WeightWithDrySoil; }
            set
            {
                if (!CheckValue(value))
                {
                    return;
                }
                // The state copy is taken before the model changes, so it holds the previous
                // value.
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.WeightWithDrySoil = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => WeightWithDrySoil);
                RaisePropertyChanged(() => Result);
            }
        }

        public double? VolumeInSmallTube
        {
            get { return ItemParallel.VolumeInSmallTube; }
            set
            {
                if (!CheckValue(value))
                {
                    return;
                }
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.VolumeInSmallTube = value;
                // Recomputing before the notices means the Result raised below already reflects
                // the new volume.
                UpdateGeneralResult();
                RaisePropertyChanged(() => VolumeInSmallTube);
                RaisePropertyChanged(() => Result);
            }
        }

        public double? VolumeInLargeTube
        {
            get { return ItemParallel.VolumeInLargeTube; }
            set
            {
                if (!CheckValue(value))
                {
                    return;
                }
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.VolumeInLargeTube = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => VolumeInLargeTube);
                RaisePropertyChanged(() => Result);
            }
        }
    }
}
