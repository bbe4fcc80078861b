/*
 * Edits one water-content parallel, with wet and dry soil weights plus a tare section. The weight
 * setters first check the value with CheckValue, then take an undo snapshot through the parent
 * experiment, store it and recompute the overall result. After that they announce the weight,
 * WaterContentResult and Result. WaterContentResult is the base Result under the name that the
 * water-content interface exposes. Property names are taken once from lambda expressions, so
 * renaming a property keeps its notifications correct.
 */
using System.Linq.Expressions;
using Geolog.Helpers;
using Geolog.ViewModels.Experiments.BaseParallel;
using Geolog.ViewModels.Experiments.WaterContentInterfaces;
using Geolog.ViewModels.LabDevices;
using Geolog.ViewModels.LabDevices.Buksa;
using Sybedor.Experiments.Physical.WBase;
using Sybedor.LabDevices.Buksa;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.WBase
{
    public sealed class WParallelVM : BaseParallelViewModel<WParallel, WParallelCollectionVM>
                                      , IWaterContentRecordVm
    {
        

        public WParallelVM(WParallel item, WParallelCollectionVM parentCollectionVm) : base(item, parentCollectionVm)
        {
            // The tare section receives a getter for this parallel, this view model's
            // UpdateGeneralResult and the parent experiment for undo snapshots.
            TareData =
                new TareDataVm<BuksaViewModel, BuksaTare, BuksaTare.BuksaData, WParallel>(GetCalc, UpdateGeneralResult, ParentCollectionVm.ParentViewModel);
        }

        /// <summary>
        /// Hands out the stored parallel each time it is called, instead of a copy taken at
        /// construction.
        /// </summary>
        private WParallel GetCalc()
        {
            return ItemParallel;
        }

        public override void UpdateGeneralResult()
        {
            // The override adds the water-content notifications to the base recalculation, so any
            // caller of UpdateGeneralResult, including the tare section, also refreshes
            // WaterContentResult and Result.
            base.UpdateGeneralResult();
            RaisePropertyChanged(PropertyNames.WaterContentResult);
            RaisePropertyChangedResult();
        }




        #region view'шные

        public ITareDataWithWeightVm<BuksaViewModel> TareData { get; private set; }

        #endregion

        #region Вес

        public double? WetGroundWeight
        {
            get { return ItemParallel.WetGroundWeight; }
            set
            {
                // Values rejected by CheckValue are dropped before any undo snapshot or change is
                // made.
                if(!CheckValue(value)) return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.WetGroundWeight = value;
                UpdateGeneralResult();
                RaisePropertyChanged(PropertyNames.WetGroundWeight);
                RaisePropertyChanged(PropertyNames.WaterContentResult);
                RaisePropertyChangedResult();
            }
        }

        public double? DryGroundWeight
        {
            get { return ItemParallel.DryGroundWeight; }
            set
            {
                if (!CheckValue(value)) return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.DryGroundWeight = value;
                UpdateGeneralResult();
                RaisePropertyChanged(PropertyNames.DryGroundWeight);
                RaisePropertyChanged(PropertyNames.WaterContentResult);
                RaisePropertyChangedResult();
            }
        }

        public double? WaterContentResult
        {
            get
            {
                // Has no storage of its own: it always equals Result, so it has to be announced
                // whenever Result changes.
                return Result;
            }
        }
        #endregion

        #region Вспомогательные

        /// <summary>
        /// The names are built once, on first use of this class, from expressions typed against
        /// WParallelVM, so the compiler checks them.
        /// </summary>
        private static class PropertyNames
        {
            public static readonly string WetGroundWeight =
                CommonHelpers.GetTypePropertyName<WParallelVM>(i => i.WetGroundWeight);

            public static readonly string DryGroundWeight =
                CommonHelpers.GetTypePropertyName<WParallelVM>(i => i.DryGroundWeight);

            public static readonly string WaterContentResult =
                CommonHelpers.GetTypePropertyName<WParallelVM>(i => i.WaterContentResult);
        }
        #endregion
    }
}
