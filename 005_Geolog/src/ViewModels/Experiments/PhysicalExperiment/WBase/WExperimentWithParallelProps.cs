/*
 * Provides the view model for experiments derived from WBaseExperiment, plus a variant that works
 * inside a parent object. The base class wraps the WParallel rows in a collection view model and
 * sends their changes to OnParallelChanged. Through UpdateParallels it reloads the rows and
 * averages them into Result unless the result is manual. WExperimentAfterTestProps forwards undo
 * snapshots and clones to its parent, so its edits land in the parent's undo state.
 */
using System;
using System.Collections.Generic;
using Common.Data;
using Common.Utils;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical;
using Sybedor.Experiments.Physical.W;
using Sybedor.Experiments.Physical.WBase;

namespace Geolog.ViewModels.Experiments.PhysicalExperiment.WBase
{
  public class WExperimentAfterTestProps<TParentExperiment>
    : WExperimentWithParallelProps<WExperiment>
    where TParentExperiment : IExpUndoProps
  {
    /// <summary>
    /// Receives every undo call of this view model and is set once in the constructor.
    /// </summary>
    private TParentExperiment _parent;

    public WExperimentAfterTestProps(
      TParentExperiment parent, 
      Func<WExperiment> getFunc, 
      Action<WExperiment> setFunc,
      Action<Guid, Type> restoreExpFunc,
      Action<IExpUndoProps> modifyExpVmFunc,
      SoilProbeParams param,
      Action<SoilProbeParams> resultChanged)
      : base(getFunc, setFunc,restoreExpFunc,modifyExpVmFunc, param, resultChanged)
    {
      _parent = parent;
    }

    /// <summary>
    /// Returns the parent's clone, so undo data covers the parent and not this experiment alone.
    /// </summary>
    public override ExpUndoProps CloneExpUndoProps()
    {
      return _parent.CloneExpUndoProps();
    }

    public override void CopyObjStateBeforeEdit()
    {
      _parent.CopyObjStateBeforeEdit();
    }
  }

  public class WExperimentWithParallelProps<TExperiment> : SimpleSoilExperimentWithParallelProps<WParallel, WParallelVM, TExperiment>
      where TExperiment : WBaseExperiment, new()
  {
    public WExperimentWithParallelProps(
      Func<TExperiment> getFunc,
      Action<TExperiment> setFunc,
      Action<Guid, Type> restoreExpFunc,
      Action<IExpUndoProps> modifyExpVmFunc,
      SoilProbeParams param,
      Action<SoilProbeParams> resultChanged)
      : base(getFunc, setFunc, restoreExpFunc,modifyExpVmFunc, param, resultChanged)
    {
      ParallelCollection = new WParallelCollectionVM(this);
      ParallelCollection.ParallelChanged += OnParallelChanged;

      var exp = GetFunc();
      // With no experiment, the rows stay empty and Result is not touched.
      if (exp == null)
        return;

      UpdateParallels(exp.ParallelCollection);
    }

    public WParallelVM AddParallel()
    {
      return ParallelCollection.AddParallel();
    }

    public void ClearAll()
    {
      ParallelCollection.ClearAll();
    }

    /// <summary>
    /// Can also be called from outside to reload the rows from another list; a manual Result is
    /// left as it is.
    /// </summary>
    public void UpdateParallels(List<WParallel> parallels)
    {
      ParallelCollection.RefreshParallel(parallels);

      if (IsNotManual)
        Result = parallels.Average();
    }
  }
}
