/*
 * View model for a KwrtExperiment. On construction it wraps itself in a parallels collection view
 * model, loads the model's parallels and, outside manual mode, sets Result to their average.
 * KwrtParallelsCollectionVM only supplies the factory that wraps each KfrParallel in a
 * KwrtParallelVM.
 */
using Common.Data;
using Sybedor.Experiments;
using Sybedor.Experiments.GranAnalysis.Kfr;
using Sybedor.Experiments.GranAnalysis.Kwrt;
using System;

namespace Geolog.ViewModels.Experiments.GranAnalysis
{
    public sealed class KwrtExperimentVM : SimpleSoilExperimentWithParallelProps<KfrParallel, KwrtParallelVM, KwrtExperiment>
    {

        public KwrtExperimentVM(Func<KwrtExperiment> getFunc, Action<KwrtExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged ) :
                base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            ParallelCollection = new KwrtParallelsCollectionVM(this);
            // The handler is attached before the parallels are loaded, so a ParallelChanged raised
            // during loading is already handled.
            ParallelCollection.ParallelChanged += OnParallelChanged;
            KwrtExperiment exp = GetFunc();
            // When GetFunc returns null, the collection stays empty and Result is left as the base
            // set it.
            if (exp != null)
            {
                ParallelCollection.RefreshParallel(exp.ParallelCollection);
                // In manual mode the entered Result is kept and is not overwritten by the computed
                // average.
                if (!IsManual)
                    Result = exp.ParallelCollection.Average();
            }

        }

    }
    public sealed class KwrtParallelsCollectionVM : BaseParallel.BaseParallelCollectionViewModel<KfrParallel, KwrtParallelVM>
    {
        public KwrtParallelsCollectionVM(IExpBaseResVmProps parent)
            : base(parent)
        {
        }

        /// <summary>
        /// The base collection calls this once per model parallel to build its row view model.
        /// </summary>
        protected override KwrtParallelVM CreateViewModel(KfrParallel parallel)
        {
            return new KwrtParallelVM(parallel, this);
        }

    }
}
