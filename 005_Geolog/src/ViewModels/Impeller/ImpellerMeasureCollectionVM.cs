/*
 * Keeps a list of measurement rows in step with a measurement model that belongs to the parent
 * experiment, and provides commands to add, re-step and delete rows. RefreshMeasures rebuilds the
 * rows from a model. The collection-changed handler wires each added row to the parent and to the
 * Changed relay, and removes the model entry of each removed row. Every edit command first
 * snapshots the model as XML through DataString, then applies the change, then raises Changed with
 * that snapshot so the parent can record the old and new states.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Common.Extensions;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Properties;
using Geolog.ViewModels.Helpers;
using Sybedor.Impeller;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.Impeller
{
  public sealed class ImpellerMeasureCollectionVM : ObservableObject, IAddRemoveCommands
  {
    /// <summary>
    /// Fallback depth step, used with a single row or when the derived step is zero within
    /// Accuracy.
    /// </summary>
    private const double MeasureDepthStep = 0.1;
    private const double Accuracy = 1e-07;

    private readonly ImpellerVM _parentExpVm;
    private ImpellerMeasurementCollection _measurementCollectionModel;

    public ImpellerMeasureCollectionVM(ImpellerVM parentExpVm)
    {
      ViewModelCollection = new ObservableCollection<ImpellerMeasureVM>();
        ViewModelCollection.CollectionChanged += OnCollectionChanged;

      _parentExpVm = parentExpVm;

      MeasurementSelectionData = new SelectionTrackData<ImpellerMeasureVM>();

      InsertItemCmd = new RelayCommand(AddNewItemExecute);
      NewMeasuresRecordCmd = new RelayCommand(NewMeasuresRecordExecute);
      DeleteItemCmd = new RelayCommand(DeleteSelectedMeasures, DeleteSelectedMeasures_CanExecute);
    }

    public ObservableCollection<ImpellerMeasureVM> ViewModelCollection
    {
      get;
      private set;
    }

    public SelectionTrackData<ImpellerMeasureVM> MeasurementSelectionData
    {
      get;
      private set;
    }

    public ICommand InsertItemCmd
    {
      get;
      private set;
    }

    public ICommand NewMeasuresRecordCmd
    {
      get;
      private set;
    }

    public ICommand DeleteItemCmd
    {
      get;
      private set;
    }

    public void RefreshMeasures(ImpellerMeasurementCollection measurements)
    {
      _measurementCollectionModel = measurements;
      _measurementCollectionModel.Parent = _parentExpVm.DataObject;


      // Clear raises a Reset event with no OldItems, so the handler removes nothing from the model
      // that was just assigned.
      ViewModelCollection.Clear();
      foreach (var measure in _measurementCollectionModel)
      {
        ViewModelCollection.Add(new ImpellerMeasureVM(measure, _parentExpVm));
      }
    }

    public void GeoLayers_OnChanged()
    {
      foreach (var measure in ViewModelCollection)
      {
        measure.GeoLayers_OnChanged();
      }
      _parentExpVm.RaiseExperimentChanged();
    }

    public void NotifyImpellerChanged()
    {
      foreach (var measure in ViewModelCollection)
      {
        measure.NotifyImpellerChanged();
      }
    }

    /// <summary>
    /// The getter returns the model's measurements as XML. The setter replaces the whole list and
    /// reattaches each deserialized measurement to this model. Rows keep wrapping the previous
    /// objects until RefreshMeasures runs.
    /// </summary>
    public string DataString
    {
      get
      {
        return _measurementCollectionModel.Measurements.Serialize();
      }
      set
      {
        var gedropResults = value.DeSerialize();
        foreach (var resultsGedro in gedropResults)
        {
          resultsGedro.SetParentCollection(_measurementCollectionModel);
        }
        _measurementCollectionModel.Measurements = gedropResults;
      }
    }

    /// <summary>
    /// Removing a row from ViewModelCollection is what deletes its measurement from the model.
    /// </summary>
    private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
      if (e.NewItems != null)
      {
        foreach (var measureVm in e.NewItems.Cast<ImpellerMeasureVM>())  
        {
          measureVm.Changed += MeasurementChanged;
          measureVm.ParentExpVm = _parentExpVm;
        }
      }

      if (e.OldItems != null)
      {
        foreach (var measureVm in e.OldItems.Cast<ImpellerMeasureVM>())
        {
          measureVm.Changed -= MeasurementChanged;
          measureVm.ParentExpVm = null;
          _measurementCollectionModel.Remove(measureVm.MeasureModel);
        }
      }
    }

    private void MeasurementChanged(string xmlOldMeasures)
    {
      RaiseChanged(xmlOldMeasures);
    }

    public event Action<string> Changed;

    private void RaiseChanged(string xmlOldMeasures)
    {
      var changed = Changed;
      if (changed != null)
      {
        changed(xmlOldMeasures);
      }
    }

    /// <summary>
    /// The snapshot is taken before the default row is appended, so Changed carries the state
    /// before the add. InitializeNewMeasuresRecord then gives that last row its model entry and its
    /// depth.
    /// </summary>
    private void AddNewItemExecute()
    {
      var oldXmlMeasures = DataString;

      var newResults = new ImpellerMeasureVM();
      ViewModelCollection.Add(newResults);
      InitializeNewMeasuresRecord();
      MeasurementSelectionData.SelectItem(newResults);
      MeasurementChanged(oldXmlMeasures);
    }

    /// <summary>
    /// The last row gets the model's MaxDepth, read before the row is added, plus a step. With two
    /// rows the step is the second row's depth. With three or more it is the gap between the two
    /// rows before the last: for depths 1.0, 1.2 and a new row, with MaxDepth 1.2, the result is
    /// 1.2 + 0.2 = 1.4 after rounding to two decimals. Rows before the last must be strictly
    /// ascending (checked above two rows), and an empty list throws.
    /// </summary>
    private void InitializeNewMeasuresRecord()
    {
      var depthStep = MeasureDepthStep;
      var currientDepth = _parentExpVm.DataObject.MeasurementCollection.MaxDepth;

      if (ViewModelCollection.Count > 2 && !ViewModelCollection.Take(ViewModelCollection.Count - 1).IsStrictSorted((vm1, vm2) => vm1.Depth.CompareTo(vm2.Depth)))
      {
        throw new GeologException("Коллекция замеров не сортирована по глубине.");
      }

      var countVM = ViewModelCollection.Count;

      if (countVM == 0)
      {
        throw new GeologException("Коллекция замеров пуста.");
      }
      
      // выбираем шаг глубины в зависимости от текущего количества строк
      if (countVM > 1 && countVM < 3)
      {
        depthStep = ViewModelCollection[1].Depth;
      }
      else if (countVM >= 3)
      {
        var lastVM = ViewModelCollection[countVM - 2];
        var preLastVM = ViewModelCollection[countVM - 3];
        depthStep = lastVM.Depth - preLastVM.Depth;
      }

      if (MathUtils.IsZero(depthStep, Accuracy))
      {
        depthStep = MeasureDepthStep;
      }

      var last = ViewModelCollection.Last();
      _parentExpVm.DataObject.AddMeasure(last.MeasureModel);
      last.SetDepth(Math.Round(currientDepth + depthStep, 2));
      
      if (last.IgeGuid != Guid.Empty)
      {
        _parentExpVm.RaiseExperimentChanged();
      }
    }

    /// <summary>
    /// Re-steps the existing last row instead of appending one.
    /// </summary>
    private void NewMeasuresRecordExecute()
    {
      var oldXmlMeasures = DataString;
      InitializeNewMeasuresRecord();
      MeasurementChanged(oldXmlMeasures);
    }

    private bool DeleteSelectedMeasures_CanExecute()
    {
      return MeasurementSelectionData.HasSelection;
    }

    /// <summary>
    /// The selection is copied to an array because removing rows may change it during the loop. The
    /// IGE flag is taken before removal because it decides whether the experiment-level change is
    /// raised.
    /// </summary>
    private void DeleteSelectedMeasures()
    {
      if (!MeasurementSelectionData.HasSelection)
      {
        return;
      }
      if (!MsgSender.Question(Resources.DeleteSelectedMeasurements_Question))
      {
        return;
      }


      var oldXmlMeasures = DataString;

      var selectedItems = MeasurementSelectionData.Selected.ToArray();
      var flagWithIges = selectedItems.Any(measure => measure.IgeGuid != Guid.Empty);

      foreach (var selectedItem in selectedItems)
      {
        ViewModelCollection.Remove(selectedItem);
      }

      if (flagWithIges)
      {
        _parentExpVm.RaiseExperimentChanged();
      }

      MeasurementChanged(oldXmlMeasures);
    }
  }
}
