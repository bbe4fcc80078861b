/*
 * Builds the cube Rc sub-experiment. The constructor creates the cube parallels collection with
 * itself as parent, subscribes to its change event and loads the stored parallels. When the result
 * is computed rather than manual and the cylinder method is off, it seeds Result with their
 * average.
 */
using System;
using System.Linq;
using Common.Data;
using Sybedor.Experiments.RockySoil.Rc;
using Geolog.ViewModels.Experiments.BaseParallel;
using Sybedor.Experiments;

namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public sealed class RcCubeExperimentVM<TExperiment>:
        RcBaseExperimentVM<RcCubeParallel, RcCubeParallelVM, TExperiment>
        where TExperiment : RcBaseExperiment, new ()
    {
        public RcCubeExperimentVM(Func<TExperiment> getFunc, Action<TExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged, IRcExperimentVM parentExpVm)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged, parentExpVm)
        {
            ParallelCollection = new RcCubeParallelCollectionVM(this);
            ParallelCollection.ParallelChanged += OnParallelChanged;
            var experiment = GetFunc();
            // With no stored experiment, construction stops after the collection is wired, leaving
            // the collection empty and Result untouched.
            if (experiment == null) return;
            var parallels = (IParallelList<RcCubeParallel>)experiment;
            ParallelCollection.RefreshParallel(parallels.ParallelCollection);

            if (IsNotManual
                && !parentExpVm.CylinderIsEnabled)
            {
                Result = ParallelsHelper.Average(parallels.ParallelCollection);
            }
        }
    }
}
