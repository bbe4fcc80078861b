/*
 * Edits one Pfa parallel row, exposing four weighings and a liquid density that are stored on the
 * model parallel. Every setter follows the same order: a value failing CheckValue is dropped, the
 * owning experiment view model takes a snapshot through the parent collection, the model is
 * written, UpdateGeneralResult recomputes the row, and both the property and Result are notified.
 * A second, parameterless constructor is marked for data grid new-row use.
 */
using GalaSoft.MvvmLight;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments.PhysicalFrozen.Pfa;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Experiments.PhysicalFrozenExperiment.Pfa
{
    public sealed class PfaParallelViewModel : BaseParallelViewModel<PfaParallel, PfaParallelCollectionViewModel>
    {
        /// <summary>
        /// Carries no item and no parent collection; the other constructor supplies both.
        /// </summary>
        [UsedByDataGridNewRow]
        public PfaParallelViewModel()
        { }

        public PfaParallelViewModel(PfaParallel item, PfaParallelCollectionViewModel parentCollectionVm)
            : base(item, parentCollectionVm)
        { }

        public double? WeightProbeInAir
        {
            get { return ItemParallel.WeightProbeInAir; }
            set
            {
                // A rejected value returns before the snapshot, so neither the model nor the
                // notifications change.
                if (!CheckValue(value))
                    return;
                // Taken before the write, so the snapshot holds the previous value.
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.WeightProbeInAir = value;
                // The row result depends on this input, so it is recomputed and Result is notified
                // along with the property.
                UpdateGeneralResult();
                RaisePropertyChanged(()=>WeightProbeInAir);
                RaisePropertyChanged(()=>Result);
            }
        }

        public double? WeightProbeInLiquid
        {
            get { return ItemParallel.WeightProbeInLiquid; }
            set
            {
                if (!CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.WeightProbeInLiquid = value;
                UpdateGeneralResult();
                RaisePropertyChanged(()=>WeightProbeInLiquid);
                RaisePropertyChanged(()=>Result);
            }
        }

        public double? LiquidDensity
        {
            get { return ItemParallel.LiquidDensity; }
            set
            {
                if (!CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.LiquidDensity = value;
                UpdateGeneralResult();
                RaisePropertyChanged(()=>LiquidDensity);
                RaisePropertyChanged(()=>Result);
            }
        }

        public double? WeightTareWithLiquid
        {
            get { return ItemParallel.WeightTareWithLiquid; }
            set
            {
                if (!CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.WeightTareWithLiquid = value;
                UpdateGeneralResult();
                RaisePropertyChanged(()=>WeightTareWithLiquid);
                RaisePropertyChanged(()=>Result);
            }
        }

        public double? WeightTareWithLiquidAndProbe
        {
            get { return ItemParallel.WeightTareWithLiquidAndProbe; }
            set
            {
                if (!CheckValue(value))
                    return;
                ParentCollectionVm.ParentViewModel.CopyObjStateBeforeEdit();
                ItemParallel.WeightTareWithLiquidAndProbe = value;
                UpdateGeneralResult();
                RaisePropertyChanged(()=>WeightTareWithLiquidAndProbe);
                RaisePropertyChanged(()=>Result);
            }
        }
    }
}
