/*
 * Builds the view model of a Ps experiment whose experiment is also given a Func returning a Wh
 * experiment. That link is attached at construction, when an experiment is added, and on each
 * UpdateBindings. Each parallel model is given a way back to the Ps experiment, and Result is the
 * average of the parallels unless it is entered by hand. The Method property switches between the
 * two PsMethodType values and tells every row to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Data;
using Common.Utils;
using Sybedor.Experiments;
using Sybedor.Experiments.Physical.Ps;
using Sybedor.Experiments.Physical.Wh;
using Sybedor.LabDevices.Pycnometer;
using JetBrains.Annotations;


namespace Geolog.ViewModels.Experiments.PhysicalExperiment.Ps
{
  public sealed class PsExperimentWithParallelProps
    : SimpleSoilExperimentWithParallelProps<PsParallel, PsParallelViewModel, PsExperiment>
  {
    public PsExperimentWithParallelProps(
      Func<WhExperiment> whGetFunc,
      Func<PsExperiment> getFunc,
      Action<PsExperiment> setFunc,
      Action<Guid, Type> restoreExpFunc,
      Action<IExpUndoProps> modifyExpVmFunc,
      SoilProbeParams param,
      Action<SoilProbeParams> resultChanged)
      : base(getFunc, setFunc, restoreExpFunc, modifyExpVmFunc, param, resultChanged)
    {
      // Stored as a delegate, so the Ps experiment receives the delegate and not a fixed Wh
      // instance.
      _whExperiment = whGetFunc;

      ParallelCollection = new PsParallelCollectionViewModel(this);
      ParallelCollection.ParallelChanged += OnParallelChanged;

      var experiment = GetFunc();
      if (experiment == null)
        return;

      // The Wh link is set before the rows are loaded, so it is already in place when their
      // results are first averaged.
      experiment.WhExperiment = _whExperiment;
      ParallelCollection.RefreshParallel(experiment.ParallelCollection);
      foreach ( var p in ParallelCollection.DataCollection )
        p.ItemParallel.Experiment = GetFunc;

      if(!IsManual)
      RecalcResult();

    }

    public PsParallelViewModel AddParallel()
    {
      return ParallelCollection.AddParallel();
    }

    public void ClearAll()
    {
      ParallelCollection.ClearAll();
    }

    private void RecalcResult()
    {
      Result = ParallelCollection.CollectionModel.Average();
    }

    /// <summary>
    /// Метод определения
    /// </summary>
    /// <value>Высушенной на воздухе пробы (&lt;2 мм)(1) / Абс. - сухой пробы (&lt;2 мм)(2)</value>
    public PsMethodType Method
    {
      // With no experiment, the getter reports Dry and the setter does nothing.
      get { return GetFunc()?.Method ?? PsMethodType.Dry; }
      set
      {
        var exp = GetFunc();
        if (exp == null)
          return;
        // The comparison goes through the getter, so setting the current method takes no undo
        // snapshot and raises no notices.
        if (Method == value)
          return;

        // The snapshot is taken before exp.Method changes, so an undo restores the previous
        // method.
        ParallelCollection.ParentViewModel.CopyObjStateBeforeEdit();

        exp.Method = value;

        // A change of method changes every parallel's value, so the mean is recomputed unless the
        // result is entered by hand, and every row is told to refresh.
        if (!IsManual)
          Result = ParallelCollection.CollectionModel.Average();

        ParallelCollection.RaiseItemsChanged();

        RaisePropertyChanged(() => Method);
        RaisePropertyChanged(() => Result);
      }
    }

    /// <summary>
    /// Built once on first read and then kept in _methodTypeList; each pair holds a display label
    /// and its method, in the order Dry, Wet.
    /// </summary>
    public IEnumerable<Tuple<string, PsMethodType>> Methods => _methodTypeList
                                                               ?? (_methodTypeList = new[]
                                                               {
                                                                 Tuple.Create(
                                                                   GetTypeName(PsMethodType.Dry),
                                                                   PsMethodType.Dry),
                                                                 Tuple.Create(
                                                                   GetTypeName(PsMethodType.Wet),
                                                                   PsMethodType.Wet)
                                                               });

    /// <summary>
    /// Maps a method to its display label; any other value gives an empty string.
    /// </summary>
    private static string GetTypeName(PsMethodType type)
    {
      switch (type)
      {
        case PsMethodType.Dry:
          return "Абсолютно-сухой";
        case PsMethodType.Wet:
          return "Воздушно-сухой";
        default:
          return "";
      }
    }

    protected override void AddParallel_Execute()
    {
      // Unlike the public AddParallel, this path records an undo snapshot first and links the new
      // row to the experiment before computing that row's result.
      CopyObjStateBeforeEdit();
      var newItem = ParallelCollection.AddParallel();
      newItem.ItemParallel.Experiment = GetFunc;
      newItem.UpdateGeneralResult();
    }

    protected override void OnAddExperiment()
    {
      // The base handling runs first, and only then are the rows relinked and the Wh delegate
      // attached.
      base.OnAddExperiment();
      var exp = GetFunc();

      if (exp == null)
        return;

      foreach (var p in ParallelCollection.DataCollection)
        p.ItemParallel.Experiment = GetFunc;

      exp.WhExperiment = _whExperiment;
      
      // A new experiment starts with the absolutely dry method.
      Method = PsMethodType.Dry;

      // The Method assignment above records a snapshot and recomputes only if the method was not
      // already Dry; these two calls then announce Value and the result in every case.
      RaisePsChanged();
      NotifyResultChanged();
    }

    public override void UpdateBindings()
    {
      base.UpdateBindings();

      var exp = GetFunc();
      if (exp == null)
        return;

      exp.WhExperiment = _whExperiment;
      foreach(var item in exp.ParallelCollection)
      {
        // Each model parallel captures this exp instance, whereas the constructor and the add
        // paths hand over GetFunc, which is called again on every use.
        item.Experiment = () => exp;
      }

      // The models are linked before the row view models are rebuilt from them, so each row wraps
      // an already linked parallel.
      ParallelCollection.RefreshParallel(exp.ParallelCollection);
      UpdateProperties();
      RaisePropertyChanged(() => Method);
      if (IsNotManual)
        RecalcResult();
    }

    /// <summary>
    /// Raises the change notice for Value, then calls ResultChanged if a handler is attached.
    /// </summary>
    private void RaisePsChanged()
    {
      RaisePropertyChanged(() => Value);
      ResultChanged?.Invoke();
    }

    /// <summary>
    /// Filled lazily by Methods and null until the first read.
    /// </summary>
    [CanBeNull]
    private Tuple<string, PsMethodType>[] _methodTypeList;
    /// <summary>
    /// The source of the Wh experiment that is handed to the Ps experiment.
    /// </summary>
    private readonly Func<WhExperiment> _whExperiment;
  }
}
