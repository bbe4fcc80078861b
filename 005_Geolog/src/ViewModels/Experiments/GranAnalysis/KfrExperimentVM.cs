/*
 * Builds the view model of one filtration coefficient experiment. It creates the parallels
 * collection and wires its change event to the base handler. It then loads the stored parallels
 * and, for a calculated result, sets Result to their average.
 */
using Common.Data;
using Sybedor.Experiments;
using Sybedor.Experiments.GranAnalysis.Kfr;
using System;

namespace Geolog.ViewModels.Experiments.GranAnalysis
{
    /// <summary>
    /// View model of the filtration coefficient experiment: the average of its parallels.
    /// </summary>
    public sealed class KfrExperimentVM : SimpleSoilExperimentWithParallelProps<KfrParallel, KwrtParallelVM, KfrExperiment>
    {
        public KfrExperimentVM(Func<KfrExperiment> getFunc, Action<KfrExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged) :
                base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            ParallelCollection = new KwrtParallelsCollectionVM(this);
            // The base class leaves this wiring to derived classes; without it, edits to a
            // parallel would not mark the experiment modified.
            ParallelCollection.ParallelChanged += OnParallelChanged;
            KfrExperiment exp = GetFunc();
            if (exp != null)
            {
                ParallelCollection.RefreshParallel(exp.ParallelCollection);
                // A manual result is kept as typed. Setting Result stores and reports the average
                // only if it differs from the stored value by more than 1e-7.
                if (!IsManual)
                    Result = exp.ParallelCollection.Average();
            }
        }
    }
}
