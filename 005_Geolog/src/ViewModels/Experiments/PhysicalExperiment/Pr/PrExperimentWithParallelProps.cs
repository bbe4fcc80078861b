/*
 * Builds the view model of a Pr experiment for any experiment type that holds PParallel rows. It
 * wraps the parallels in a collection view model, sends their changes to OnParallelChanged, and
 * sets Result to their average unless the result is manual. AddParallel and ClearAll pass straight
 * through to the collection.
 */
using System;
using Common.Data;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Pr
{
  public sealed class PrExperimentWithParallelProps<TExperiment> : SimpleSoilExperimentWithParallelProps<PParallel, PrParallelViewModel, TExperiment>
    where TExperiment : global::CommonModel.SyncObject, ISimpleExperimentResult, IParallelList<PParallel>, new()
  {
    public PrExperimentWithParallelProps(
      Func<TExperiment> getFunc, 
      Action<TExperiment> setFunc,
      Action<Guid, Type> restoreExpFunc,
      Action<IExpUndoProps> modifyExpVmFunc,
      SoilProbeParams param,
      Action<SoilProbeParams> resultChanged)
      : base(getFunc, setFunc,restoreExpFunc, modifyExpVmFunc, param, resultChanged)
    {
      ParallelCollection = new PrParallelCollectionViewModel(this);
      ParallelCollection.ParallelChanged += OnParallelChanged;

      var exp = GetFunc();
      // With no experiment, both loading the rows and averaging them are skipped.
      if (exp == null)
        return;
      ParallelCollection.RefreshParallel(exp.ParallelCollection);

      if (!IsManual)
        Result = exp.ParallelCollection.Average();
    }

    public PrParallelViewModel AddParallel()
    {
      return ParallelCollection.AddParallel();
    }

    public void ClearAll()
    {
      ParallelCollection.ClearAll();
    }
  }
}
