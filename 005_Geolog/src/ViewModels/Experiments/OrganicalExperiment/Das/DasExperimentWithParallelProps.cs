/*
 * Builds the view model for a Das experiment with parallel tests. It creates the parallel
 * collection with itself as parent, subscribes to its change callback, and loads the rows from the
 * current experiment. Unless the result is entered manually, it then sets Result from
 * ParallelsHelper.Average over those parallels.
 */
namespace Geolog.ViewModels.Experiments.OrganicalExperiment.Das
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;
    using global::Common.Data;
    using Sybedor.Experiments;
    using Sybedor.Experiments.Organical.Das;

    public sealed class DasExperimentWithParallelProps : SimpleSoilExperimentWithParallelProps<DasParallel, DasParallelViewModel, DasExperiment>
    {
        public DasExperimentWithParallelProps(Func<DasExperiment> getFunc, Action<DasExperiment> setFunc, Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
        {
            ParallelCollection = new DasParallelCollectionViewModel(this);
            ParallelCollection.ParallelChanged += OnParallelChanged;
            var exp = GetFunc();
            if (exp == null)
            {
                // With no experiment the collection stays empty and Result is left unset.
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
