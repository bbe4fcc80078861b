/*
 * Wraps one RParallel for editing in a parallels list. The Mkm, P and S setters write into the
 * wrapped parallel, raise notices for the values that depend on them, then call
 * UpdateGeneralResult so the result is recomputed. K and Rp are read straight from the parallel. A
 * dynamometer tare view-model built in the constructor shares the same parallel and result
 * callback.
 */
using Common.Utils;
using Geolog.ViewModels.Experiments.BaseParallel;
using Geolog.ViewModels.LabDevices.Dynamometer;
using Sybedor.Experiments.RockySoil.R;
using Sybedor.LabDevices.Dynamometer;

namespace Geolog.ViewModels.Experiments.RockySoil.R
{
    public sealed class RParallelVM : BaseParallelViewModel<RParallel, RParallelCollectionVM>
    {
        public RParallelVM(RParallel item, RParallelCollectionVM parentCollectionVM)
            : base(item, parentCollectionVM)
        {
            // A getter is passed instead of the object, so the tare view-model reads the current
            // ItemParallel. Passing UpdateGeneralResult lets tare edits refresh the result the
            // same way field edits do.
            TareData = new DynamometerTareDataVm
                <DynamometerViewModel, DynamometerTare, DynamometerTare.DynamometerData, RParallel>(
                () => ItemParallel, UpdateGeneralResult, ParentCollectionVm.ParentViewModel);
        }

        public DynamometerTareDataVm
            <DynamometerViewModel, DynamometerTare, DynamometerTare.DynamometerData, RParallel> TareData { get;
            private set; }

        public double? Mkm
        {
            get { return ItemParallel.Mkm; }
            set
            {
                // Equal values and values rejected by CheckValue return before the snapshot, so a
                // no-op edit makes no undo step and raises no notices.
                if (MathUtils.Equals(ItemParallel.Mkm, value) || !CheckValue(value))
                    return;
                // Runs before the field is written, so the state it copies is the state before
                // this edit.
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.Mkm = value;
                RaisePropertyChanged(() => Mkm);
                // Mkm notifies P here, and the P setter notifies Mkm, so both bound fields are
                // reread from the parallel after either one is set.
                RaisePropertyChanged(() => P);
                RaisePropertyChanged(() => Rp);
                UpdateGeneralResult();
            }
        }

        public double? P
        {
            get { return ItemParallel.P; }
            set
            {
                if (MathUtils.Equals(ItemParallel.P, value) || !CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.P = value;
                RaisePropertyChanged(() => P);
                RaisePropertyChanged(() => Mkm);
                RaisePropertyChanged(() => Rp);
                UpdateGeneralResult();
            }
        }

        public double? S
        {
            get { return ItemParallel.S; }
            set
            {
                if (MathUtils.Equals(ItemParallel.S, value) || !CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.S = value;
                // K and Rp are read from the parallel, so they are re-notified whenever S changes.
                RaisePropertyChanged(()=>K);
                RaisePropertyChanged(()=>Rp);
                UpdateGeneralResult();
            }
        }

        public double? K => ItemParallel.K;

        public double? Rp => ItemParallel.CalcResult;
    }
}
