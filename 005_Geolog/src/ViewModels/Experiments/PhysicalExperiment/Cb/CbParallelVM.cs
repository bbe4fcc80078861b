/*
 * Edits one Cb parallel. Its setters take an undo snapshot through the parent experiment, change
 * the stored parallel, recompute the overall result and announce Result.
 */
using System.Linq.Expressions;
using Geolog.ViewModels.Experiments.BaseParallel;
using Geolog.ViewModels.LabDevices.Cb;
using Sybedor.Experiments.Physical.Cb;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Cb
{
    public sealed class CbParallelVM  : BaseParallelViewModel<CbParallel, CbParallelCollectionVM>
    {
        

        /// <summary>
        /// Used when the data grid adds a new row; it binds no parallel item.
        /// </summary>
        [UsedByDataGridNewRow]
        public CbParallelVM()
        { }

        public CbParallelVM(CbParallel item, CbParallelCollectionVM parentCollectionVm) : base(item, parentCollectionVm)
        {
        }

        public CbVM TareVM
        {
            // Always reads back as null, so the property only works as a selector: choosing a
            // device copies its data but the choice is not kept.
            get { return null; }
            set
            {
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                // Copies the chosen device's depth-consistence table into the parallel's own
                // device data, so later changes to the device do not follow here automatically.
                ItemParallel.DeviceData.CopyData(value.DataObject.DepthConsistenceTable);
                UpdateGeneralResult();
                RaisePropertyChanged(() => Result);
            }
        }

        


        public double? Depth
        {
            get { return ItemParallel.Depth; }
            set
            {
                // Values rejected by CheckValue are dropped before the undo snapshot, so they
                // leave no undo step.
                if(!CheckValue(value)) return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.Depth = value;
                UpdateGeneralResult();
                RaisePropertyChanged(() => Result);
            }
        }

        #region Неиспользуемые

        public string Name
        {
            get { return ItemParallel.DeviceData.Name; }
            set { ItemParallel.DeviceData.Name = value; }
        }


        #endregion
    }
}
