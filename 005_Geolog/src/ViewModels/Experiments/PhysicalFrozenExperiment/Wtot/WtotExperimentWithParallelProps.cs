/*
 * Builds the view model for a Wtot experiment with parallel tests. It creates the parallel
 * collection with itself as parent, subscribes to its change callback, and loads the rows from the
 * current experiment. Unless the result is entered manually, it then sets Result from
 * ParallelsHelper.Average over the parallels.
 */
namespace Geolog.ViewModels.Experiments.PhysicalFrozenExperiment.Wtot
{
    using System;
    using System.Linq.Expressions;
    using global::Common.Data;
    using Sybedor.Experiments;
    using Sybedor.Experiments.PhysicalFrozen.Wtot;

    public sealed class WtotExperimentWithParallelProps : SimpleSoilExperimentWithParallelProps<WtotParallel, WtotParallelViewModel, WtotExperiment>
    {
        public WtotExperimentWithParallelProps(Func<WtotExperiment> getFunc, Action<WtotExperiment> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged) : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            ParallelCollection = new WtotParallelCollectionViewModel(this);
            ParallelCollection.ParallelChanged += OnParallelChanged;
            var exp = GetFunc();
            if (exp == null)
            {
                // Without an experiment the collection stays empty and Result is not set here.
                return;
            }
            ParallelCollection.RefreshParallel(exp.ParallelCollection);
            if (!IsManual)
            {
                Result = ParallelsHelper.Average(exp.ParallelCollection);
            }
        }
    }
}
