/*
 * Edits one Wtot parallel row: weighings of frozen soil, mixed soil, wet soil and dry soil, plus a
 * tare whose data is stored on the model parallel as MixedTare. Setters share one order:
 * CheckValue, snapshot of the owning experiment view model, write to the model,
 * UpdateGeneralResult, then notifications. Edits to the tare, its weight, or the wet and dry
 * weighings also notify ResultWMixed, which reads the model's WMixed. TareData is a separate
 * tare-editing view model fed with an item getter and UpdateGeneralResult as its callback.
 */
using CommonModel;
using Sybedor.Experiments.PhysicalFrozen.Wtot;
using Geolog.ViewModels.Experiments.BaseParallel;
using Geolog.ViewModels.LabDevices.Buksa;
using Sybedor.LabDevices.Buksa;

namespace Geolog.ViewModels.Experiments.PhysicalFrozenExperiment.Wtot
{
    public sealed class WtotParallelViewModel : BaseParallelViewModel<WtotParallel, WtotParallelCollectionViewModel>
    {
        public WtotParallelViewModel()
        {
            // This TareData gets a lambda over ItemParallel, so it reads the item that is current
            // at each call.
            TareData = new TareDataVm<BuksaViewModel, BuksaTare, BuksaTare.BuksaData, WtotParallel>(() => ItemParallel, UpdateGeneralResult, ParentCollectionVm?.ParentViewModel);
            // The new row starts with an empty tare.
            ItemParallel.MixedTare = new BuksaTare.BuksaData();
        }

        public WtotParallelViewModel(WtotParallel item, WtotParallelCollectionViewModel parentCollectionVm)
            : base(item, parentCollectionVm)
        {
            TareData = new TareDataVm<BuksaViewModel, BuksaTare, BuksaTare.BuksaData, WtotParallel>(GetCalc, UpdateGeneralResult, ParentCollectionVm.ParentViewModel);
            // A parallel loaded without a tare is given an empty one, so WeightBuksaForWMixed has
            // a tare object to read and write Weight on.
            if (BuksaForWMixed == null)
                ItemParallel.MixedTare = new BuksaTare.BuksaData();
        }

        /// <summary>
        /// Passed to TareData as the item getter, so each call returns the current ItemParallel.
        /// </summary>
        private WtotParallel GetCalc()
        {
            return ItemParallel;
        }

        public TareDataVm<BuksaViewModel, BuksaTare, BuksaTare.BuksaData, WtotParallel> TareData { get; private set; }

        public double? WeightWithFrozenSoil
        {
            get { return ItemParallel.FrozenGruntWeight; }
            set
            {
                if (!CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.FrozenGruntWeight = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => WeightWithFrozenSoil);
                RaisePropertyChanged(() => Result);
            }
        }

        public double? WeightWithMixedSoil
        {
            get { return ItemParallel.FrozenMixedGruntWeight; }
            set
            {
                if (!CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.FrozenMixedGruntWeight = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => WeightWithMixedSoil);
                RaisePropertyChanged(() => Result);
            }
        }

        /// <summary>
        /// Reading always yields null; assigning a non-null BuksaViewModel stores the result of
        /// CloneData on its DataObject through BuksaForWMixed, which takes the snapshot and
        /// recomputes. A null assignment is ignored.
        /// </summary>
        public BuksaViewModel BuksaViewModel
        {
            get { return null; }
            set
            {
                if (value == null)
                    return;
                BuksaForWMixed = value.DataObject.CloneData();
            }
        }

        public BuksaTare.BuksaData BuksaForWMixed
        {
            get { return ItemParallel.MixedTare; }
            set
            {
                // Compared by reference, so an equal but distinct data object still counts as a
                // change and triggers a snapshot.
                if (ReferenceEquals(BuksaForWMixed, value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.MixedTare = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => BuksaForWMixed);
                // The tare weight and the mixed result both depend on the tare, so they are
                // notified with it.
                RaisePropertyChanged(() => WeightBuksaForWMixed);
                RaisePropertyChanged(() => ResultWMixed);
                RaisePropertyChanged(() => Result);
            }
        }

        public double? WeightBuksaForWMixed
        {
            // Reads Weight from the tare object the constructors ensured exists.
            get { return BuksaForWMixed.Weight; }
            set
            {
                if (!CheckValue(value))
                    return;
                // An unchanged weight returns before the snapshot, so re-entering the same number
                // does nothing.
                if (global::Common.Utils.MathUtils.Equals(BuksaForWMixed.Weight, value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                // Writes into the existing tare object instead of replacing it, so the reference
                // stays the same.
                BuksaForWMixed.Weight = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => WeightBuksaForWMixed);
                RaisePropertyChanged(() => ResultWMixed);
                RaisePropertyChanged(() => Result);
            }
        }

        public double? WeightWithWetSoil
        {
            get { return ItemParallel.MixedGruntWeight; }
            set
            {
                if (!CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.MixedGruntWeight = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => WeightWithWetSoil);
                RaisePropertyChanged(() => ResultWMixed);
                RaisePropertyChanged(() => Result);
            }
        }

        public double? WeightWithDrySoil
        {
            get { return ItemParallel.MixedDryGruntWeight; }
            set
            {
                if (!CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.MixedDryGruntWeight = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => WeightWithDrySoil);
                RaisePropertyChanged(() => ResultWMixed);
                RaisePropertyChanged(() => Result);
            }
        }

        /// <summary>
        /// Read-only; the setters whose inputs affect WMixed raise this notification.
        /// </summary>
        public double? ResultWMixed => ItemParallel.WMixed;
    }
}
