/*
 * Provides a generic view model for R experiments built from RParallel rows. The constructor
 * creates the row collection and subscribes to its changes. When an experiment exists, it rebuilds
 * the rows from its parallels and, unless manual mode is on, averages them into Result. Unlike the
 * Pfa view model, rows are given no experiment getter here.
 */
using System;
using Common.Data;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments;
using Sybedor.Experiments.RockySoil.R;

namespace Geolog.ViewModels.Experiments.RockySoil.R
{
    public sealed class RBaseExperimentVM<TExperiment> : SimpleSoilExperimentWithParallelProps<RParallel, RParallelVM, TExperiment>
        where TExperiment : RBaseExperiment, new()
    {
        public RBaseExperimentVM(Func<TExperiment> getFunc, Action<TExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            ParallelCollection = new RParallelCollectionVM(this);
            ParallelCollection.ParallelChanged += OnParallelChanged;
            var exp = GetFunc();
            if (exp == null)
                return;
            ParallelCollection.RefreshParallel(exp.ParallelCollection);
            if (IsManual)
                return;
            Result = ParallelsHelper.Average(exp.ParallelCollection);
        }
    }
}
