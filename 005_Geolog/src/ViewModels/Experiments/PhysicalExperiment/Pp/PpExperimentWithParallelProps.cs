/*
 * Builds the view model of a Pp experiment. It wraps the experiment's parallels in a collection
 * view model and sends their changes to OnParallelChanged. Unless the result is entered by hand,
 * it fills Result with the average of the parallels.
 */
using System;
using Common.Data;
using Common.Utils;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical.Pp;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Pp
{
  public sealed class PpExperimentWithParallelProps : Experiments.PhysicalFrozenExperiment.Pfa.PExperimentWithParallelPropsBase<PpParallel, PpParallelViewModel, PpExperiment>
  {
    public PpExperimentWithParallelProps(
      Func<PpExperiment> getFunc, 
      Action<PpExperiment> setFunc,
      Action<Guid, Type> restoreExpFunc,
      Action<IExpUndoProps> modifyExpVmFunc,
      SoilProbeParams param,
      Action<SoilProbeParams> resultChanged)
      : base(getFunc, setFunc, restoreExpFunc,modifyExpVmFunc, param, resultChanged)
    {
      ParallelCollection = new PpParallelCollectionViewModel(this);
      ParallelCollection.ParallelChanged += OnParallelChanged;

      var exp = GetFunc();
      // With no experiment, the rows are not loaded and Result is not touched.
      if (exp == null)
        return;
      ParallelCollection.RefreshParallel(exp.ParallelCollection);
      // Each row gets the GetFunc delegate rather than a fixed instance, so it reads whatever
      // experiment GetFunc returns when it is used.
      foreach ( var p in ParallelCollection.DataCollection )
        p.ItemParallel.Experiment = GetFunc;

      if (!IsManual)
        Result = exp.ParallelCollection.Average();
    }
  }
}
