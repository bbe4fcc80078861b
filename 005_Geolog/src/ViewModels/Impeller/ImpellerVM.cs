/*
 * Presents one impeller experiment for editing: device constants, coordinates, a borehole link and
 * the measurement rows. While unlinked, layers come from the experiment's own collection. While
 * linked, they come from the borehole's view model, which is looked up by GUID and cached;
 * messenger notices of borehole removal and restore invalidate that cache. Edits write to the data
 * object, are recorded through Modify with old and new values, and cascade to the measures
 * collection and to the owning ImpellerCollectionVM. Measure edits arrive as XML snapshots and are
 * recorded as GeoApiMeasures changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.Helpers.Messages;
using Geolog.Helpers.Rules;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.FieldDevices.ImpellerDevice;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Wgs84Coordinates;
using Sybedor.Holes.Layers;
using Sybedor.Impeller;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.ViewModels.Impeller
{
  public sealed class ImpellerVM : LayerObjectVM<ImpellerExperiment, ImpellerExperiment.ImpellerExpData>
  {
    private const double Accuracy = 1e-07;

    private HoleVM _geoHoleVMCached;
    private readonly ImpellerMeasureCollectionVM _measuresCollection;
    private GeoLayerCollectionVM _geoLayers;

    /// <summary>
    /// Own layers are extracted only when unlinked. The measures collection takes this instance as
    /// parent. The Messenger registrations made here are undone in UnsubscribeEvents.
    /// </summary>
    public ImpellerVM(ImpellerExperiment experiment, ICollectionViewModel collectionVm)
      : base(experiment, collectionVm)
    {
      if (!IsGeoHoleLink)
      {
        ExtractLayersFromModel();
      }
      _measuresCollection = new ImpellerMeasureCollectionVM(this);
      RefreshMeasures();

      WGS84Coordinates = new WGS84CoordinatesVM(experiment.WGS84Coordinates);
      WGS84Coordinates.Changed += WGS84CoordinatesOnChanged;
      
      CreateByGeoHoleCmd = new RelayCommand(CreateLayersByGeoHole_Execute, CreateLayersByGeoHole_CanExecute);
      
      Messenger.Default.Register<HoleRemovedMessage>(this, GeoHole_OnRemoved);
      Messenger.Default.Register<HoleRestoreMessage>(this, GeoHole_OnRestored);
    }
    

    /// <summary>
    /// Measures are refreshed only when some row uses the IGE whose classification changed.
    /// </summary>
    public void OnIgeClassificationChanged(IgeVM igeVM)
    {
      if (_measuresCollection.ViewModelCollection.Any(item => item.IgeGuid == igeVM.Guid))
      {
        _measuresCollection.GeoLayers_OnChanged();
      }
    }

    public ImpellerDeviceViewModel SelectedImpellerVM
    {
      get
      {
        return null;
      }
      // A device copies its averaged constant and its type's impeller constant into the model,
      // using 0 for missing values. Null clears both constants through their own setters and
      // empties the name. The change itself is recorded by device name.
      set
      {
        var oldDeviceName = DataObject.DeviceName;

        if (value == null)
        {
          DeviceConstant = null;
          ImpellerConstant = null;
          DataObject.DeviceName = string.Empty;
        }
        else
        {
          DataObject.DeviceConstant = value.NAverage ?? 0;
          DataObject.ImpellerConstant = value.TypeVM == null ? 0 : value.TypeVM.ImpellerConstant;
          DataObject.DeviceName = value.Name;
        }
        
        RaisePropertyChanged(() => DeviceConstant);
        RaisePropertyChanged(() => ImpellerConstant);
        RaisePropertyChanged(() => SelectedDeviceName);
        Modify(() => SelectedImpellerVM, oldDeviceName, DataObject.DeviceName);
        _measuresCollection.NotifyImpellerChanged();
        RaiseExperimentChanged();
      }
    }

    public string SelectedDeviceName
    {
      get
      {
        return DataObject.DeviceName;
      }
    }

    public double? ImpellerConstant
    {
      get
      {
        return DataObject.ImpellerConstant;
      }
      set
      {
        // A value within Accuracy of the stored one is ignored, so nothing is recorded or
        // refreshed. Null is stored as 0, while Modify receives the null.
        if (MathUtils.Equals(DataObject.ImpellerConstant, value, Accuracy))
        {
          return;
        }
        var oldConstant = DataObject.ImpellerConstant;
        DataObject.ImpellerConstant = value ?? 0;
        Modify(() => ImpellerConstant, oldConstant, value);
        _measuresCollection.NotifyImpellerChanged();
        RaiseExperimentChanged();
      }
    }

    public double? DeviceConstant
    {
      get
      {
        return DataObject.DeviceConstant;
      }
      set
      {
        if (MathUtils.Equals(DataObject.DeviceConstant, value, Accuracy))
        {
          return;
        }
        var oldDeviceConstant = DataObject.DeviceConstant;
        DataObject.DeviceConstant = value ?? 0;
        Modify(() => DeviceConstant, oldDeviceConstant, value);
        _measuresCollection.NotifyImpellerChanged();
        RaiseExperimentChanged();
      }
    }

    /// <summary>
    /// The lookup by GeoHoleGuid runs only while the cache is empty. A null result is not cached,
    /// so the lookup is repeated on the next read.
    /// </summary>
    public HoleVM GeoHoleVM
    {
      get 
      { 
        return _geoHoleVMCached ?? 
          (_geoHoleVMCached = VMLocator.ModelStatic.ProjectData.HoleCollectionVM.FindViewModel(DataObject.GeoHoleGuid));
      }
      set
      {
        // Re-setting the same hole does nothing. Null unlinks by storing Guid.Empty.
        if (value != null && DataObject.GeoHoleGuid == value.Guid)
        {
          return;
        }
        var oldHoleVm = GeoHoleVM;
        DataObject.GeoHoleGuid = value == null ? Guid.Empty : value.Guid;

        // The previous hole is read before the link changes, so undo gets the old
        // link.
        _geoHoleVMCached = value;

        if (GeoHoleVM == null) // при отвязке от скважины копируем в свою коллекцию существующие слои
        {
          _geoLayers = new GeoLayerCollectionVM(DataObject.Layers);
          _geoLayers.LayersChanged += GeoLayers_OnChanged;
        }
        else if (CopyHoleCoordinatesQuestion)
        {
          // Coordinates go through their property setters, so each copied value is recorded as its
          // own modification.
          CoordinateX = GeoHoleVM.CoordinateX;
          CoordinateY = GeoHoleVM.CoordinateY;
          CoordinateZ = GeoHoleVM.CoordinateZ;
          WGS84Coordinates.LatitudeDecimal = GeoHoleVM.WGS84Coordinates.LatitudeDecimal;
          WGS84Coordinates.LongitudeDecimal = GeoHoleVM.WGS84Coordinates.LongitudeDecimal;
        }

        Modify(() => GeoHoleVM, oldHoleVm, _geoHoleVMCached);
        // GeoLayers and IsGeoHoleLink both depend on the link and are re-announced after it
        // changes.
        RaisePropertyChanged(() => GeoLayers);
        RaisePropertyChanged(() => IsGeoHoleLink);
        _measuresCollection.GeoLayers_OnChanged();
      }
    }

    /// <summary>
    /// Layer edits are recorded as GeoApiLayers changes only when unlinked, where the layers belong
    /// to this experiment. Measures are refreshed in both cases.
    /// </summary>
    public void GeoLayers_OnChanged(IEnumerable<GeoLayer> oldLayers, IEnumerable<GeoLayer> newLayers)
    {
      if (!IsGeoHoleLink)
      {
        Modify(() => GeoApiLayers, oldLayers, newLayers);
      }
      _measuresCollection.GeoLayers_OnChanged();
    }

    public double? CoordinateX
    {
      get { return DataObject.Coordinates.X; }
      set
      {
        if (MathUtils.Equals(DataObject.Coordinates.X, value, Accuracy))
        {
          return;
        }
        var oldValue = DataObject.Coordinates.X;
        DataObject.Coordinates.X = value;
        Modify(() => CoordinateX, oldValue, value);
      }
    }

    public double? CoordinateY
    {
      get { return DataObject.Coordinates.Y; }
      set
      {
        if (MathUtils.Equals(DataObject.Coordinates.Y, value, Accuracy))
        {
          return;
        }
        var oldValue = DataObject.Coordinates.Y;
        DataObject.Coordinates.Y = value;
        Modify(() => CoordinateY, oldValue, value);
      }
    }

    public double? CoordinateZ
    {
      get { return DataObject.Coordinates.Z; }
      set
      {
        if (MathUtils.Equals(DataObject.Coordinates.Z, value, Accuracy))
        {
          return;
        }
        var oldValue = DataObject.Coordinates.Z;
        DataObject.Coordinates.Z = value;
        Modify(() => CoordinateZ, oldValue, value);
      }
    }

    public WGS84CoordinatesVM WGS84Coordinates
    {
      get;
      private set;
    }

    public double? Depth
    {
      get { return DataObject.Depth; }
    }

    public RelayCommand CreateByGeoHoleCmd { get; private set; }
    
    private bool IsGeoHoleLink
    {
      get { return DataObject.IsLinkedToGeoHole; }
    }

    private void ExtractLayersFromModel()
    {
      _geoLayers = new GeoLayerCollectionVM(DataObject.Layers);
      _geoLayers.LayersChanged += GeoLayers_OnChanged;
    }

    public ImpellerMeasureCollectionVM Measures { get { return _measuresCollection; } }

    /// <summary>
    /// Returns null when linked to a borehole that cannot be found.
    /// </summary>
    public override GeoLayerCollectionVM GeoLayers
    {
      get
      {
        if (!IsGeoHoleLink)
        {
          return _geoLayers;
        }
        if (GeoHoleVM != null)
        {
          return GeoHoleVM.GeoLayers;
        }
        return null;
      }
    }

    /// <summary>
    /// Clearing the cache makes the next GeoHoleVM read look up the new data object's borehole.
    /// </summary>
    protected override void OnDataObjectChanged()
    {
      ExtractLayersFromModel();
      RefreshMeasures();
      WGS84Coordinates.Refresh(DataObject.WGS84Coordinates);
      _geoHoleVMCached = null;
    }

    /// <summary>
    /// Only removal of the linked borehole matters. The cleared cache makes GeoHoleVM and GeoLayers
    /// query again.
    /// </summary>
    private void GeoHole_OnRemoved(HoleRemovedMessage obj)
    {
      if (obj.ItemGuid != DataObject.GeoHoleGuid)
      {
        return;
      }
      _geoHoleVMCached = null;
      RaisePropertyChanged(() => GeoHoleVM);
      RaisePropertyChanged(() => GeoLayers);
      ModifyViewModelOnly();
    }

    private void GeoHole_OnRestored(HoleRestoreMessage msg)
    {
      if (msg.ItemGuid != DataObject.GeoHoleGuid)
      {
        return;
      }
      // Reading GeoHoleVM with an empty cache repeats the lookup, so the restored hole is cached
      // again.
      _geoHoleVMCached = GeoHoleVM;
      RaisePropertyChanged(() => GeoHoleVM);
      RaisePropertyChanged(() => GeoLayers);
      ModifyViewModelOnly();
    }

    private void WGS84CoordinatesOnChanged()
    {
      Modify(() => WGS84Coordinates);
    }

    /// <summary>
    /// Unsubscribing before the rebuild and subscribing after it leaves exactly one handler on
    /// Changed, however often this runs.
    /// </summary>
    private void RefreshMeasures()
    {
      _measuresCollection.Changed -= MeasuresCollection_OnChanged;
      _measuresCollection.RefreshMeasures(DataObject.MeasurementCollection);
      _measuresCollection.Changed += MeasuresCollection_OnChanged;
    }

    /// <summary>
    /// The old XML comes from the collection and the new XML is read now, so one recorded change
    /// spans exactly one measure edit.
    /// </summary>
    private void MeasuresCollection_OnChanged(string xmlOldMeasures)
    {
      Modify(() => GeoApiMeasures, xmlOldMeasures, Measures.DataString);
      RaisePropertyChanged(() => Depth);
    }

    /// <summary>
    /// Setting replaces the measurement list from XML. RefreshMeasures then rebuilds the rows,
    /// which still wrap the replaced objects.
    /// </summary>
    public string GeoApiMeasures
    {
      get
      {
        return _measuresCollection.DataString;
      }
      set
      {
        var xmlOldMeasures = _measuresCollection.DataString;
        _measuresCollection.DataString = value;
        RefreshMeasures();
        RaiseExperimentChanged();
        Modify( () => GeoApiMeasures, xmlOldMeasures, _measuresCollection.DataString);
      }
    }

    /// <summary>
    /// The hole's layer model is read before unlinking. Setting GeoHoleVM to null ends the link and
    /// creates a fresh own collection from the experiment's layers. The hole's layers are then
    /// deep-copied into that collection, and its view models are rebuilt against the earlier layer
    /// copy.
    /// </summary>
    private void CreateLayersByGeoHole_Execute()
    {
      if (!MsgSender.Question("Слои с выбранной скважины будут скопированы в опыт крыльчатки. Продолжить?"))
      {
        return;
      }

      var oldLayers = GeoLayers.MakeLayersCopy();
      var holeLayers = GeoHoleVM.GeoLayers.LayersCollectionModel;
      GeoHoleVM = null;
      _geoLayers.LayersCollectionModel.DeepInsideCopy(holeLayers);
      _geoLayers.RebuildLayersVm(oldLayers);
    }

    /// <summary>
    /// Enabled only while linked to a borehole that can still be found.
    /// </summary>
    private bool CreateLayersByGeoHole_CanExecute()
    {
      return IsGeoHoleLink && GeoHoleVM != null;
    }

    protected override List<BaseRule> CreateRules()
    {
      return base.CreateRules();
    }

    public override void UnsubscribeEvents()
    {
      base.UnsubscribeEvents();
      Messenger.Default.Unregister(this);
    }

    /// <summary>
    /// The cast requires the owning collection to be an ImpellerCollectionVM; any other type throws
    /// InvalidCastException.
    /// </summary>
    public void RaiseExperimentChanged()
    {
      ((ImpellerCollectionVM)CollectionViewModel).RaiseExperimentChanged();
    }

    public void RaiseExperimentMeasureChanged(Guid igeGuid)
    {
      ((ImpellerCollectionVM)CollectionViewModel).RaiseExperimentMeasureChanged(igeGuid);  
    }
  }
}
