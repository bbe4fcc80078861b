/*
 * Exposes a DynZnd point to the interface: its measurements, coordinates, device data and layers,
 * with edits recorded through Modify as old and new values. Layers come from the linked hole's
 * view model or, when the point is not linked, from a private collection built over the point's
 * own layers. Most measurement edits follow the same order: copy the old measures, change them
 * through ImpactMeasureColVM, then call OnMeasureChanged. OnMeasureChanged asks the owning
 * collection to recompute, redraws the plot, raises the depth and count notifications and records
 * the change. Hole removal and restore arrive as Messenger messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CommonModel;
using Common.Utils;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Helpers.Rules;
using Geolog.Helpers.WeakEvents;
using Geolog.Properties;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.FieldDevices.DynZndDevice;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Wgs84Coordinates;
using Sybedor.DynZnd;
using Sybedor.FieldDevices.DynZndDevice;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.ViewModels.DynZnd;

public sealed class DynZndPointVM : LayerObjectVM<DynZndPoint, DynZndPoint.DynZndPointData>, Helpers.IAddRemoveCommands
{
    /// <summary>
    /// Set by GeoHoleVM from a lookup by DataObject.HoleGuid. It is cleared when the hole is
    /// removed or the data object changes, so the next read looks the hole up again.
    /// </summary>
    private HoleVM _geoHoleVMCached;
    /// <summary>
    /// Created once by GetDeviceTare and then refilled with the current device data on each call.
    /// </summary>
    private DynZndDeviceTare _deviceTare;
    /// <summary>
    /// The point's own layer collection, which GeoLayers returns only while the point is not linked
    /// to a hole.
    /// </summary>
    private GeoLayerCollectionVM _geoLayers;
    /// <summary>
    /// Holds the RefreshPlot subscribers; ReconstructPlot invokes them with the current measures
    /// and layers.
    /// </summary>
    readonly WeakEventImplAction<IReadOnlyList<DynZndImpactMeasureVM>, GeoLayerCollectionVM> _refreshPlot = new();

    #region Bindings properties
    /// <summary>
    /// A DepthTo within 1e-07 of zero is shown as empty. For example, 0.00000005 gives null and 0.5
    /// gives 0.5.
    /// </summary>
    public double? Depth
    {
        get
        {
            var v = DepthTo;
            return MathUtils.Equals(v, 0, 1e-07) ? null : v;
        }
    }

    private static ProjectDataVMContainer ProjectData => VMLocator.ModelStatic.ProjectData;

    public HoleVM GeoHoleVM
    {
        // If no hole matches the guid, the cache stays null and the lookup is repeated on every
        // read.
        get => _geoHoleVMCached ?? (_geoHoleVMCached = ProjectData.HoleCollectionVM.FindViewModel(DataObject.HoleGuid));
        set
        {
            // Assigning the hole that is already linked does nothing; assigning null always goes
            // on and clears the link.
            if (value is not null && DataObject.HoleGuid == value.Guid)
            {
                return;
            }

            // The previous hole is read before the guid changes so Modify receives it as the old
            // value.
            var oldValue = GeoHoleVM;
            DataObject.HoleGuid = value?.Guid ?? Guid.Empty;
            _geoHoleVMCached = value;

            // When no hole resolves after the change, a fresh private layer collection is built
            // over the point's own layers and subscribed, because GeoLayers returns it for an
            // unlinked point.
            if (GeoHoleVM is null)
            {
                _geoLayers = new GeoLayerCollectionVM(DataObject.Layers);
                _geoLayers.LayersChanged += GeoLayers_OnChanged;
            }
            else if (CopyHoleCoordinatesQuestion)
            {
                // When a hole is linked and CopyHoleCoordinatesQuestion is true, the hole's local
                // and WGS84 coordinates are copied. Each local coordinate goes through its own
                // setter and is recorded there.
                CoordinateX = GeoHoleVM.CoordinateX;
                CoordinateY = GeoHoleVM.CoordinateY;
                CoordinateZ = GeoHoleVM.CoordinateZ;
                WGS84Coordinates.LatitudeDecimal = GeoHoleVM.WGS84Coordinates.LatitudeDecimal;
                WGS84Coordinates.LongitudeDecimal = GeoHoleVM.WGS84Coordinates.LongitudeDecimal;
            }

            // The layer source has changed, so measures and the plot are refreshed after the link
            // change is recorded.
            Modify(() => GeoHoleVM, oldValue, _geoHoleVMCached);
            RaisePropertyChanged(() => IsGeoHoleLink);
            RaisePropertyChanged(() => GeoLayers);
            ImpactMeasureColVM.GeoLayers_OnChanged();
            ReconstructPlot();
        }
    }

    public double? CoordinateX
    {
        get => DataObject.Coordinates.X;
        set
        {
            // A value within 1e-07 of the current one is ignored and no change is recorded; Y and
            // Z follow the same pattern.
            if (MathUtils.Equals(DataObject.Coordinates.X, value, 1e-07)) return;
            var originalValue = DataObject.Coordinates.X;
            DataObject.Coordinates.X = value;
            Modify(() => CoordinateX, originalValue, DataObject.Coordinates.X);
        }
    }

    public double? CoordinateY
    {
        get => DataObject.Coordinates.Y;
        set
        {
            if (MathUtils.Equals(DataObject.Coordinates.Y, value, 1e-07)) return;
            var originalValue = DataObject.Coordinates.Y;
            DataObject.Coordinates.Y = value;
            Modify(() => CoordinateY, originalValue, DataObject.Coordinates.Y);
        }
    }

    public double? CoordinateZ
    {
        get => DataObject.Coordinates.Z;
        set
        {
            if (MathUtils.Equals(DataObject.Coordinates.Z, value, 1e-07)) return;
            var originalValue = DataObject.Coordinates.Z;
            DataObject.Coordinates.Z = value;
            Modify(() => CoordinateZ, originalValue, DataObject.Coordinates.Z);
        }
    }

    public double DepthFrom => DataObject.DepthFrom;

    public double DepthTo => DataObject.DepthTo;

    public int NumberOfMeasurements => DataObject.NumberOfMeasurements;

    public override GeoLayerCollectionVM GeoLayers
    {
        // A linked point shows the hole's layers, which are null if the hole cannot be found; an
        // unlinked point shows _geoLayers.
        get => IsNotSetHole ? _geoLayers : GeoHoleVM?.GeoLayers;
    }

    public DynZndDeviceTareViewModel Device
    {
        // The getter always returns null, so the property only serves to apply a chosen device.
        get => null;
        set
        {
            if (value is null)
            {
                return;
            }

            // The device data is cloned into the point. The change is recorded under GeoApiDevice
            // as serialized strings, so old and new values are plain text rather than device
            // objects.
            string originalValue = DataObject.DeviceData.Serialize();
            DataObject.DeviceData = (DynZndDeviceTare.DynZndDeviceData) value.DataObject.CloneData();
            string newValue = DataObject.DeviceData.Serialize();
            Modify(() => GeoApiDevice, originalValue, newValue);

            RaisePropertyChanged(PropertyNames.DeviceName);
            ImpactMeasureColVM.GeoLayers_OnChanged();
        }
    }

    public string GeoApiDevice
    {
        get => DataObject.DeviceData.Serialize();
        set
        {
            string originalValue = DataObject.DeviceData.Serialize();
            // Assigning a serialized string, such as a recorded old value, replaces the device
            // data with its deserialized form.
            DataObject.DeviceData = value.DeSerialize();
            string newValue = DataObject.DeviceData.Serialize();
            Modify(() => GeoApiDevice, originalValue, newValue);

            RaisePropertyChanged(PropertyNames.DeviceName);
            ImpactMeasureColVM.GeoLayers_OnChanged();
        }
    }

    public DynZndDeviceTare GetDeviceTare()
    {
        // Returns null when there is no device data. Otherwise the same tare instance is returned
        // each time, loaded with the current data.
        if (DataObject.DeviceData is null)
        {
            return null;
        }
        _deviceTare ??= new DynZndDeviceTare();
        _deviceTare.SetData(DataObject.DeviceData);
        return _deviceTare;
    }

    public string DeviceName => DataObject.DeviceData != null ?
        DataObject.DeviceData.Name :
        null;
    private bool IsNotSetHole => !IsGeoHoleLink;
    public DynZndImpactMeasureCollectionVM ImpactMeasureColVM { get; set; }
    private bool IsGeoHoleLink => DataObject.IsLinkedToGeoHole;
    public WGS84CoordinatesVM WGS84Coordinates { get; private set; }
    public List<DynZndImpactMeasure> ImpactModeMeasurements
    {
        get => DataObject.ImpactModeMeasurements;
        set
        {
            // The copy is taken before the list is replaced so that Modify receives the previous
            // measures.
            var oldMeasureCol = ImpactMeasureColVM.MakeMeasuresCopy();
            DataObject.ImpactModeMeasurements = value;
            // Replacing the whole list rebuilds measures and intervals, asks the owning collection
            // to recompute, and redraws the plot before notifications and recording.
            ImpactMeasureColVM.UpdateMeasuresAndIntervals();

            ((DynZndPointCollectionVM)CollectionViewModel).RaiseCalcsDependenciesChanged();

            ReconstructPlot();

            RaisePropertyChanged(() => ImpactMeasureColVM);
            RaisePropertyChanged(PropertyNames.NumberOfMeasurements);
            RaisePropertyChanged(PropertyNames.DepthFrom);
            RaisePropertyChanged(PropertyNames.DepthTo);
            RaisePropertyChanged(PropertyNames.Depth);
            Modify(() => ImpactModeMeasurements, oldMeasureCol, ImpactModeMeasurements);
        }
    }
    #endregion

    #region Construction
    public DynZndPointVM(DynZndPoint dynZndPoint, Geolog.ViewModels.BaseCode.ICollectionViewModel collectionViewModel)
        : base(dynZndPoint, collectionViewModel)
    {
        // An unlinked point needs its own layers before the first ReconstructPlot, which passes
        // GeoLayers to subscribers.
        if (IsNotSetHole)
        {
            _geoLayers = new GeoLayerCollectionVM(DataObject.Layers);
            _geoLayers.LayersChanged += GeoLayers_OnChanged;
        }

        MergeMeasurementsPdi = new RelayCommand(
            MergeMeasurementsPdi_OnExecute,
            MergeMeasurementsPdi_OnCanExecute);

        InitNewMeasurementCmd = new RelayCommand(InitializeNewMeasurement_Execute);

        InsertItemCmd = new RelayCommand(InsertMeasurement_Execute,
            InsertMeasurement_CanExecute);

        DeleteItemCmd = new RelayCommand(DeleteMeasurements_Execute,
            DeleteMeasurements_CanExecute);

        GenerateDynZndImpactModesCommand = new RelayCommand<object>(
            GenerateDynZndImpactModes_Execute,
            GenerateDynZndImpactModes_OnCanExecute);

        CreateByGeoHoleCmd = new RelayCommand(
            CreateLayersByGeoHole_Execute, 
            CreateByGeoHole_CanExecute);

        ImpactMeasureColVM = new DynZndImpactMeasureCollectionVM(this);
        // Changes reported by the measure collection take the same path as command edits, through
        // OnMeasureChanged.
        ImpactMeasureColVM.MeasureChanged += OnMeasureChanged;

        ReconstructPlot();

        WGS84Coordinates = new WGS84CoordinatesVM(dynZndPoint.WGS84Coordinates);
        // Edits made in the WGS84 view model are recorded through WGS84CoordinatesOnChanged.
        WGS84Coordinates.Changed += WGS84CoordinatesOnChanged;

        // These registrations let the point react when its linked hole is removed or restored
        // elsewhere.
        Messenger.Default.Register<HoleRemovedMessage>(this, GeoHole_OnRemoved);
        Messenger.Default.Register<HoleRestoreMessage>(this, GeoHole_OnRestored);

    }
    #endregion

    /// <summary>
    /// ImpactMeasureColVM is passed to subscribers as the read-only measure list.
    /// </summary>
    public event Action<IReadOnlyList<DynZndImpactMeasureVM>, GeoLayerCollectionVM> RefreshPlot {
        add => _refreshPlot.AddSubscriber(value);
        remove => _refreshPlot.RemoveSubscriber(value);
    }

    /// <summary>
    /// Refreshes every measure whose layer maps to the given ige. Each interval's PDI is then
    /// recomputed, whether or not any of its measures matched.
    /// </summary>
    public void OnIgeClassificationChanged(IgeVM ige)
    {
        foreach (var interval in ImpactMeasureColVM.Intervals)
        {
            foreach (var measure in interval.Measures)
            {
                var measureIge = FindMeasureIge(measure);
                if (measureIge is null)
                {
                    continue;
                }

                if (ige.Guid.Equals(measureIge.Guid))
                {
                    measure.GeoLayers_OnChanged();
                }

            }

            interval.UpdatePdi();
        }
    }

    /// <summary>
    /// Layers are scanned in collection order and the first whose Depth is at or below the
    /// measure's depth wins. For example, with layers at 2.0 and 5.0, a measure at 3.0 fails 3 ≤ 2
    /// and matches 3 ≤ 5, returning the second layer's ige. A measure at 6.0 gets null.
    /// </summary>
    public IgeVM FindMeasureIge(DynZndImpactMeasureVM measure)
    {
        if (GeoLayers is null)
        {
            return null;
        }

        foreach (var layer in GeoLayers.LayersCollection)
        {
            if (MathUtils.LessEqual(measure.Depth, layer.Depth))
            {
                return ProjectData.IgeCollectionVM.FindViewModel(layer.Layer.Ige);
            }
        }

        return null;
    }

    #region Event Handlers
    private void WGS84CoordinatesOnChanged()
    {
        // The change is recorded without old and new values.
        Modify(() => WGS84Coordinates);
    }

    private void GeoHole_OnRemoved(HoleRemovedMessage msg)
    {
        // Messages about other holes are ignored. For this hole, the cache is dropped so that
        // GeoHoleVM resolves again on its next read.
        if (msg.ItemGuid != DataObject.HoleGuid)
            return;
        _geoHoleVMCached = null;
        RaisePropertyChanged(() => GeoHoleVM);
        ModifyViewModelOnly();
    }

    private void GeoHole_OnRestored(HoleRestoreMessage msg)
    {
        if (msg.ItemGuid != DataObject.HoleGuid)
            return;
        // Reading GeoHoleVM with an empty cache looks the restored hole up again and stores it.
        _geoHoleVMCached = GeoHoleVM;
        RaisePropertyChanged(() => GeoHoleVM);
        ModifyViewModelOnly();
    }
    #endregion

    private void ReconstructPlot()
    {
        _refreshPlot.Invoke(ImpactMeasureColVM, GeoLayers);
    }

    #region Commands

    public ICommand MergeMeasurementsPdi { get; private set; }
    public ICommand InitNewMeasurementCmd { get; private set; }
    public ICommand InsertItemCmd { get; private set; }
    public ICommand DeleteItemCmd { get; private set; }
    public RelayCommand<object> GenerateDynZndImpactModesCommand { get; private set; }
    public RelayCommand CreateByGeoHoleCmd { get; private set; }
    #endregion

    #region Command handlers

    /// <summary>
    /// Turns a linked point into an unlinked one that owns a copy of the hole's layers, after the
    /// user confirms.
    /// </summary>
    private void CreateLayersByGeoHole_Execute()
    {
        if (!MsgSender.Question(Resources.DynZndPointVM_CopyGeoLayersFromHoleQuestion))
        {
            return;
        }

        // The current layers and the hole's layer models are taken while the point is still
        // linked. Unlinking with GeoHoleVM = null then builds _geoLayers and records the link
        // change.
        var originalLayers = GeoLayers.MakeLayersCopy();
        var nonHoleLayers = GeoHoleVM.GeoLayers.LayersCollectionModel;
        GeoHoleVM = null;
        // The hole's layers are deep-copied into the private collection, and the layer view models
        // are rebuilt with originalLayers as the previous state.
        _geoLayers.LayersCollectionModel.DeepInsideCopy(nonHoleLayers);
        _geoLayers.RebuildLayersVm(originalLayers);
    }

    private bool CreateByGeoHole_CanExecute() => GeoHoleVM is not null;

    /// <summary>
    /// Generating needs both layers and a device.
    /// </summary>
    private bool GenerateDynZndImpactModes_OnCanExecute(object arg) =>
        GeoLayers is not null &&
        DeviceName is not null;

    private void GenerateDynZndImpactModes_Execute(object invocator)
    {
        // Opens the properties dialog through Messenger; SetPropertiesDynZndPoint_CallBack
        // receives the result.
        var message = new ModalDialogMessage<DynZndPropertiesVM>(new DynZndPropertiesVM(),
            SetPropertiesDynZndPoint_CallBack,
            invocator);
        Messenger.Default.Send(message);
    }

    /// <summary>
    /// Merging is allowed only when the selected measures, sorted by depth, sit at consecutive
    /// positions in the collection. For example, indices 3, 4, 5 pass and 3, 5 fail; a single
    /// selected measure passes because the loop runs zero times.
    /// </summary>
    private bool MergeMeasurementsPdi_OnCanExecute()
    {
        if (!ImpactMeasureColVM.SelectionData.HasSelection)
            return false;

        var orderedSelection =
            ImpactMeasureColVM.SelectionData.Selected.OrderBy(d => d.Depth).ToArray();

        for (int i = 0, len = orderedSelection.Length - 1; i < len; i++)
        {
            int index = ImpactMeasureColVM.IndexOf(orderedSelection[i]);
            if (ImpactMeasureColVM.IndexOf(orderedSelection[i + 1]) - index != 1)
                return false;
        }

        return true;
    }

    private void MergeMeasurementsPdi_OnExecute()
    {
        if (!ImpactMeasureColVM.SelectionData.HasSelection)
            return;

        // The copy must precede the merge so that OnMeasureChanged can record the state before it.
        var oldMeasureCol = ImpactMeasureColVM.MakeMeasuresCopy();
        ImpactMeasureColVM.MergeSelectedItemsToNewInterval();
        OnMeasureChanged(oldMeasureCol);
    }

    private void InitializeNewMeasurement_Execute()
    {
        // Adding, inserting and deleting below use the same copy, change and OnMeasureChanged
        // sequence.
        var oldMeasureCol = ImpactMeasureColVM.MakeMeasuresCopy();

        ImpactMeasureColVM.InitializeNewMeasure();
        OnMeasureChanged(oldMeasureCol);
    }

    private bool InsertMeasurement_CanExecute() => ImpactMeasureColVM.CanInsertMeasurement();

    private void InsertMeasurement_Execute()
    {
        var oldMeasureCol = ImpactMeasureColVM.MakeMeasuresCopy();
        ImpactMeasureColVM.InsertMeasurement();
        OnMeasureChanged(oldMeasureCol);
    }

    private bool DeleteMeasurements_CanExecute() =>
        ImpactMeasureColVM.SelectionData.HasSelection;

    private void DeleteMeasurements_Execute()
    {
        // Declining the confirmation leaves the measures untouched and records nothing.
        if (!MsgSender.Question(Resources.DeleteSelectedMeasurements_Question))
            return;

        var oldMeasureCol = ImpactMeasureColVM.MakeMeasuresCopy();
        ImpactMeasureColVM.DeleteMeasures();
        OnMeasureChanged(oldMeasureCol);
    }

    #endregion

    /// <summary>
    /// Property names are resolved once from lambdas, so the notifications stay tied to the actual
    /// property names.
    /// </summary>
    private static class PropertyNames
    {
        public static readonly string DeviceName =
            CommonHelpers.GetTypePropertyName<DynZndPointVM>(i => i.DeviceName);
        public static readonly string Depth =
            CommonHelpers.GetTypePropertyName<DynZndPointVM>(i => i.Depth);

        public static readonly string DepthFrom =
            CommonHelpers.GetTypePropertyName<DynZndPointVM>(i => i.DepthFrom);

        public static readonly string DepthTo =
            CommonHelpers.GetTypePropertyName<DynZndPointVM>(i => i.DepthTo);

        public static readonly string NumberOfMeasurements =
            CommonHelpers.GetTypePropertyName<DynZndPointVM>(i => i.NumberOfMeasurements);

        public static readonly string GeoHole =
            CommonHelpers.GetTypePropertyName<DynZndPointVM>(g => g.GeoHoleVM);
    }

    #region Private

    private void SetPropertiesDynZndPoint_CallBack(bool confirmed, DynZndPropertiesVM vm)
    {
        // Nothing happens on cancel or when FillTable returns false. On success, the change is
        // recorded and notifications and the plot follow.
        if (!confirmed)
            return;
        var oldMeasureCol = ImpactMeasureColVM.MakeMeasuresCopy();
        if (ImpactMeasureColVM.FillTable(vm.DepthFrom, vm.DepthStep, vm.NumberOfMeasurements, vm.NumOfMeasurementInGage, vm.DepthImmersionForGage))
        {
            Modify(() => ImpactModeMeasurements, oldMeasureCol, ImpactModeMeasurements);
            RaisePropertyChanged(() => ImpactMeasureColVM);
            RaisePropertyChanged(PropertyNames.NumberOfMeasurements);
            RaisePropertyChanged(PropertyNames.DepthFrom);
            RaisePropertyChanged(PropertyNames.DepthTo);
            RaisePropertyChanged(PropertyNames.Depth);
            ReconstructPlot();
        }
    }

    /// <summary>
    /// A null oldMeasures still refreshes the collection, the plot and the notifications, but
    /// records no change.
    /// </summary>
    private void OnMeasureChanged(IEnumerable<DynZndImpactMeasure> oldMeasures)
    {
        ((DynZndPointCollectionVM)CollectionViewModel).RaiseCalcsDependenciesChanged();
        ReconstructPlot();
        RaisePropertyChanged(PropertyNames.NumberOfMeasurements);
        RaisePropertyChanged(PropertyNames.DepthFrom);
        RaisePropertyChanged(PropertyNames.DepthTo);
        RaisePropertyChanged(PropertyNames.Depth);
        if (oldMeasures is not null)
        {
            Modify(() => ImpactModeMeasurements, oldMeasures, ImpactModeMeasurements);
        }
    }

    /// <summary>
    /// Layer edits are recorded only for an unlinked point; measures and the plot are refreshed in
    /// either case.
    /// </summary>
    public void GeoLayers_OnChanged(IEnumerable<GeoLayer> oldLayers, IEnumerable<GeoLayer> newLayers)
    {
        ImpactMeasureColVM.GeoLayers_OnChanged();
        if (IsNotSetHole)
        {
            Modify(() => GeoApiLayers, oldLayers, newLayers);
        }
        ReconstructPlot();
    }

    /// <summary>
    /// Called after the underlying data object changes. The private layers are created or
    /// refreshed, the hole cache is cleared, measures and intervals are rebuilt, the plot is
    /// redrawn, and the WGS84 view model is pointed at the new coordinates.
    /// </summary>
    protected override void OnDataObjectChanged()
    {
        if (IsNotSetHole)
        {
            // _geoLayers may still be null if the point was linked at construction, so it is
            // created here instead of refreshed.
            if (_geoLayers is null)
            {
                _geoLayers = new GeoLayerCollectionVM(DataObject.Layers);
                _geoLayers.LayersChanged += GeoLayers_OnChanged;
            }
            else
            {
                _geoLayers.RefreshLayers(DataObject.Layers);
            }
        }
        _geoHoleVMCached = null;
        ImpactMeasureColVM.GeoLayers_OnChanged();
        ImpactMeasureColVM.UpdateMeasuresAndIntervals();
        ReconstructPlot();
        WGS84Coordinates.Refresh(DataObject.WGS84Coordinates);
    }

    protected override string GetErrorDescription()
    {
        return Error;
    }

    protected override List<BaseRule> CreateRules()
    {
        return base.CreateRules();
    }

    #endregion Private
}

/// <summary>
/// Read-only wrapper over one sands calculation result.
/// </summary>
public sealed class DynZndSandsCalcsResultVM : ObservableObject
{
    readonly DynZndSandsCalcaResult _dynZndSand;
    DynZndPointVM _pointVM;

    public double? From => _dynZndSand.From;

    public double? To => _dynZndSand.To;

    public double? MinPd => _dynZndSand.MinPd;

    public double AveragePd => _dynZndSand.AveragePd;

    public double? E => _dynZndSand.E;

    public double? Phi => _dynZndSand.Phi;

    public string TypeLiquescenceSandString => _dynZndSand.SandLiquefactionString;

    /// <summary>
    /// The point is looked up by guid on first access and cached; while the lookup returns null, it
    /// repeats on every read.
    /// </summary>
    public DynZndPointVM PointVM => _pointVM ?? (_pointVM = VMLocator.ModelStatic.ProjectData.DynZndPointCollectionVM.FindViewModel(_dynZndSand.DynZndPointGuid));

    public DynZndSandsCalcsResultVM(DynZndSandsCalcaResult measurement)
    {
        _dynZndSand = measurement;
    }
}
