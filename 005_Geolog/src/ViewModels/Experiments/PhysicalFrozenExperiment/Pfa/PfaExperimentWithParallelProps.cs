/*
 * Builds the Pfa view model: it creates its row collection, subscribes OnParallelChanged to row
 * changes and, when an experiment already exists, loads its parallels into rows, points each row
 * at the experiment getter and, outside manual mode, sets Result to the average of the model
 * parallels.
 */
using System;
using Common.Data;
using Sybedor.Experiments;
using Sybedor.Experiments.PhysicalFrozen.Pfa;

namespace Geolog.ViewModels.Experiments.PhysicalFrozenExperiment.Pfa
{
    public sealed class PfaExperimentWithParallelProps : PExperimentWithParallelPropsBase<PfaParallel, PfaParallelViewModel, PfaExperiment>
    {
        public PfaExperimentWithParallelProps(Func<PfaExperiment> getFunc, Action<PfaExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            ParallelCollection = new PfaParallelCollectionViewModel(this);
            ParallelCollection.ParallelChanged += OnParallelChanged;
            var exp = GetFunc();
            if (exp == null)
                return;
            ParallelCollection.RefreshParallel(exp.ParallelCollection);
            foreach (var parallel in ParallelCollection.DataCollection)
                parallel.ItemParallel.Experiment = GetFunc;
            if (IsManual)
                return;
            // Averages the model list directly, since the rows were just built from it.
            Result = ParallelsHelper.Average(exp.ParallelCollection);
        }
    }
}
