/*
 * Cylindrical-specimen counterpart of the cube sub-experiment. It wires a cylinder parallels
 * collection to itself and loads the stored parallels. Only when the result is computed and the
 * cylinder method is on does it set Result to their average.
 */
using Common.Data;
using Sybedor.Experiments;
using Sybedor.Experiments.RockySoil.Rc;
using System;
using System.Linq;

namespace Geolog.ViewModels.Experiments.RockySoil.Rc
{
    public sealed class RcCylinderExperimentVM<TExperiment>:
        RcBaseExperimentVM<RcCylinderParallel, RcCylinderParallelVM, TExperiment>
        where TExperiment : RcBaseExperiment, new ()
    {
        public RcCylinderExperimentVM(Func<TExperiment> getFunc, Action<TExperiment> setFunc,
            Action<Guid, Type> restoreExpFunc, Action<IExpUndoProps> modifyExpVmFunc, SoilProbeParams param, Action<SoilProbeParams> resultChanged, IRcExperimentVM parentExpVm)
            : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged, parentExpVm)
        {
            ParallelCollection = new RcCylinderParallelCollectionVM(this);
            ParallelCollection.ParallelChanged += OnParallelChanged;
            var experiment = GetFunc();
            if (experiment == null) return;
            var parallels = (IParallelList<RcCylinderParallel>)experiment;
            ParallelCollection.RefreshParallel(parallels.ParallelCollection);

            // The test on CylinderIsEnabled is the opposite of the cube's, so for a given flag at
            // most one of the two sub-experiments seeds Result during construction.
            if (IsNotManual &&parentExpVm.CylinderIsEnabled)
            {
                Result = ParallelsHelper.Average(parallels.ParallelCollection);
            }
        }
    }
}
