/*
 * Wraps one StampExperiment for binding. It exposes depth, stamp type, Poisson ratio, Kp, K1 and
 * the E, Mk and delta values the model computes, and records each edit through Modify with its old
 * and new value. Two StampMeasureCollectionVM instances, natural and wet, are rebuilt from the
 * model's lists by RefreshMeasurements. Their change event, the GeoApi string setters, and the
 * generate and delete commands all re-raise derived values and invoke the plot-refresh event with
 * both collections and both regression trends. Linked hole and soil probe view models are found by
 * guid, cached, and dropped when the data object changes or messenger messages report a removal.
 * Most setters end with UpdateIgeStampResults so the owning collection recomputes.
 */
namespace Geolog.ViewModels.Stamp
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Input;
    using global::Common.EnumExtensions;
    using global::Common.Utils;
    using GalaSoft.MvvmLight.CommandWpf;
    using GalaSoft.MvvmLight.Messaging;
    using Sybedor.Iges;
    using Sybedor.Stamp;
    using Locator;
    using Geolog.Helpers;
    using Geolog.Helpers.Messages;
    using Geolog.Helpers.Rules;
    using Geolog.Helpers.WeakEvents;
    using Iges;
    using BaseCode;
    using Holes;
    using Probes;
    using Properties;
    using Wgs84Coordinates;

    public sealed class StampVM : PointObjectVM<StampExperiment, StampExperiment.StampExpData>
    {
        #region fields

        /// <summary>
        /// Backs the OnPlotRefresh event. The tuple is always ordered natural collection, wet
        /// collection, natural regression, wet regression, and every invoke in this class builds it
        /// from the current properties at call time.
        /// </summary>
        private readonly WeakEventImplAction<Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>>
            _onPlotRefresh;

        /// <summary>
        /// The name of StampType is taken from a lambda rather than written as a literal.
        /// </summary>
        private static readonly string StampTypePropName = CommonHelpers.GetTypePropertyName<StampVM>(i => i.StampType);

        #endregion //fields

        #region constructors

        /// <summary>
        /// Requires the base constructor to have set DataObject, because RefreshMeasurements and
        /// the message handlers read it. The final false argument on each RelayCommand and each
        /// Register call is MvvmLight's keepTargetAlive flag.
        /// </summary>
        public StampVM(StampExperiment experiment, ICollectionViewModel collectionVm) : base(experiment, collectionVm)
        {
            _onPlotRefresh =
                new WeakEventImplAction<Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>>();
            GenerateNaturalMeasuresCommand =
                new RelayCommand<object>(OnGenerateNaturalMeasurements, false);
            GenerateWetMeasuresCommand =
                new RelayCommand<object>(OnGenerateWetMeasurements, false);
            ReconstructPlotCommand =
                new RelayCommand(RefreshParams, false);
            DeleteSelectedNaturalMeasurements =
                new RelayCommand(OnDeleteSelectedNaturalMeasurements, CanDeleteSelectedNaturalMeasurements, false);
            DeleteSelectedWetMeasurements =
                new RelayCommand(OnDeleteSelectedWetMeasurements, CanDeleteSelectedWetMeasurements, false);
            // These registrations stay active until UnsubscribeEvents calls
            // Messenger.Default.Unregister(this).
            Messenger.Default.Register<HoleRemovedMessage>(this, GeoHole_OnRemoved, false);
            Messenger.Default.Register<SoilProbeRemovedMessage>(this, SoilProbe_OnRemoved, false);
            Messenger.Default.Register<HoleRestoreMessage>(this, GeoHole_OnRestored, false);
            // Runs last so that NaturalMeasurements and WetMeasurements are not null when bindings
            // or the GeoApi getters first read DataString.
            RefreshMeasurements();
        }

        #endregion //constructors

        /// <summary>
        /// Re-raises only the location values read through the linked hole. It does not clear
        /// _geoHoleVMCached, so it covers changes inside the same hole and not a change of which
        /// hole is linked.
        /// </summary>
        public void UpdateLinkedHoleData()
        {
            RaisePropertyChanged(() => CoordinateX);
            RaisePropertyChanged(() => CoordinateY);
            RaisePropertyChanged(() => CoordinateZ);
            RaisePropertyChanged(() => WGS84Coordinates);
            RaisePropertyChanged(() => Sidedness);
        }

        /// <summary>
        /// HoleUupv is looked up from the hole's water layers at this stamp's depth, so a change to
        /// those layers needs this notification.
        /// </summary>
        public void WaterLayers_OnChanged()
        {
            RaisePropertyChanged(() => HoleUupv);
        }

        /// <summary>
        /// Acts only when the changed IGE is the one whose guid DataObject.IgeGuid() returns for
        /// this stamp. Changes to other IGEs are ignored.
        /// </summary>
        public void OnIgeClassificationChanged(IgeVM igeVm)
        {
            if (igeVm.Guid == DataObject.IgeGuid())
            {
                RaiseAllPropertiesChanged();
                ModifyViewModelOnly();
            }
        }

        /// <summary>
        /// Both caches are cleared so the next GeoHoleVM or SoilProbe read looks up the guids
        /// stored in the new data object. Otherwise those properties would keep returning view
        /// models resolved for the old one.
        /// </summary>
        protected override void OnDataObjectChanged()
        {
            base.OnDataObjectChanged();
            _geoHoleVMCached = null;
            _geoProbeVMCached = null;
            RefreshMeasurements();
            RefreshParams();
        }

        #region private methods

        /// <summary>
        /// Detaches ModifyParentCollection from the current collections before replacing them.
        /// Collections that are no longer held therefore stop reporting edits into this stamp. The
        /// handler is attached only after LoadFromModel, so anything raised during loading does not
        /// reach ModifyParentCollection.
        /// </summary>
        private void RefreshMeasurements()
        {
            if (NaturalMeasurements != null)
            {
                NaturalMeasurements.СollectionChanged -= ModifyParentCollection;
            }
            if (WetMeasurements != null)
            {
                WetMeasurements.СollectionChanged -= ModifyParentCollection;
            }

            NaturalMeasurements = new StampMeasureCollectionVM {Measurements = DataObject.NaturalStampMeasurements};
            WetMeasurements = new StampMeasureCollectionVM {Measurements = DataObject.WetStampMeasurements};

            NaturalMeasurements.Measurements = DataObject.NaturalStampMeasurements;
            NaturalMeasurements.LoadFromModel();
            WetMeasurements.Measurements = DataObject.WetStampMeasurements;
            WetMeasurements.LoadFromModel();

            NaturalMeasurements.СollectionChanged += ModifyParentCollection;
            WetMeasurements.СollectionChanged += ModifyParentCollection;
        }

        /// <summary>
        /// A broad notification used when a linked hole, probe or IGE may have changed identity,
        /// since coordinates, IGE, Kp, water level and the E and Mk values can all move with it.
        /// </summary>
        private void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged(() => IgeVM);
            RaisePropertyChanged(() => GeoHoleVM);
            RaisePropertyChanged(() => CoordinateX);
            RaisePropertyChanged(() => CoordinateY);
            RaisePropertyChanged(() => CoordinateZ);
            RaisePropertyChanged(() => WGS84Coordinates);
            RaisePropertyChanged(() => Sidedness);
            RaisePropertyChanged(() => PoissonRatio);
            RaisePropertyChanged(() => Kp);
            RaisePropertyChanged(() => SoilProbe);
            RaisePropertyChanged(() => HoleUupv);
            RaisePropertyChanged(() => IsValid);
            RaisePropertyChanged(() => Description);
            RaisePropertyChanged(() => NaturalMk);
            RaisePropertyChanged(() => WetMk);
            RaisePropertyChanged(() => NaturalE);
            RaisePropertyChanged(() => NaturalEk);
            RaisePropertyChanged(() => WetE);
            RaisePropertyChanged(() => WetEk);
        }

        /// <summary>
        /// Ignores holes other than this stamp's parent. Clearing the cache makes the next
        /// GeoHoleVM read repeat the lookup by ParentGuid instead of returning the removed hole's
        /// view model.
        /// </summary>
        private void GeoHole_OnRemoved(HoleRemovedMessage msg)
        {
            if (msg.ItemGuid != DataObject.ParentGuid)
                return;

            _geoHoleVMCached = null;
            RaiseAllPropertiesChanged();
            ModifyViewModelOnly();
        }

        /// <summary>
        /// Reading GeoHoleVM here runs the lookup again when the cache was cleared by an earlier
        /// removal, and stores the result.
        /// </summary>
        private void GeoHole_OnRestored(HoleRestoreMessage msg)
        {
            if (msg.ItemGuid != DataObject.ParentGuid)
                return;

            _geoHoleVMCached = GeoHoleVM;
            RaiseAllPropertiesChanged();
            ModifyViewModelOnly();
        }

        /// <summary>
        /// Filters on SoilProbeGuid. Unlike hole removal, this handler leaves _geoProbeVMCached as
        /// it is and only re-raises properties.
        /// </summary>
        private void SoilProbe_OnRemoved(SoilProbeRemovedMessage msg)
        {
            if (msg.ItemGuid != DataObject.SoilProbeGuid)
                return;

            RaiseAllPropertiesChanged();
            ModifyViewModelOnly();
        }

        #endregion //private methods

        #region API properties

        #region GeoApi

        /// <summary>
        /// Serialized form of the natural measurement list. The setter replaces the model list with
        /// the deserialized value and rebuilds both collection view models. The old string is
        /// captured first so Modify receives the before and after text. The plot-refresh tuple then
        /// carries the new collection objects, which replace any a subscriber held before.
        /// </summary>
        public string GeoApiNaturalMeasures
        {
            get { return NaturalMeasurements.DataString; }
            set
            {
                string oldStr = NaturalMeasurements.DataString;
                DataObject.NaturalStampMeasurements = value.DeSerialize();
                RefreshMeasurements();
                RefreshParams();

                _onPlotRefresh.Invoke(new Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>(
                    NaturalMeasurements, WetMeasurements, DataObject.NaturalMeasurementsRegression,
                    DataObject.WetMeasurementsRegression));

                Modify(() => GeoApiNaturalMeasures, oldStr, NaturalMeasurements.DataString);
                RaisePropertyChanged(() => NaturalMeasurements);
                RaisePropertyChanged(() => WetMeasurements);
            }
        }

        /// <summary>
        /// Mirrors GeoApiNaturalMeasures for the wet list. RefreshMeasurements rebuilds the natural
        /// collection view model here as well.
        /// </summary>
        public string GeoApiWetMeasures
        {
            get { return WetMeasurements.DataString; }
            set
            {
                string oldStr = WetMeasurements.DataString;
                DataObject.WetStampMeasurements = value.DeSerialize();
                RefreshMeasurements();
                RefreshParams();

                _onPlotRefresh.Invoke(new Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>(
                    NaturalMeasurements, WetMeasurements, DataObject.NaturalMeasurementsRegression,
                    DataObject.WetMeasurementsRegression));

                Modify(() => GeoApiWetMeasures, oldStr, WetMeasurements.DataString);
                RaisePropertyChanged(() => WetMeasurements);
                RaisePropertyChanged(() => NaturalMeasurements);
            }
        }

        /// <summary>
        /// Handler for the СollectionChanged event of both collections. Reference equality decides
        /// which GeoApi property the edit is recorded under, with xmlOldMeasures as the previous
        /// value. A collection that is neither current one records nothing but still causes a
        /// refresh.
        /// </summary>
        private void ModifyParentCollection(StampMeasureCollectionVM measuresVM, string xmlOldMeasures)
        {
            if (measuresVM == WetMeasurements)
                Modify(() => GeoApiWetMeasures, xmlOldMeasures, WetMeasurements.DataString);
            else if (measuresVM == NaturalMeasurements)
                Modify(() => GeoApiNaturalMeasures, xmlOldMeasures, NaturalMeasurements.DataString);

            RefreshParams();

            _onPlotRefresh.Invoke(new Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>(
                NaturalMeasurements, WetMeasurements, DataObject.NaturalMeasurementsRegression,
                DataObject.WetMeasurementsRegression));
        }

        private bool IsGeoHoleLink
        {
            get { return DataObject.IsLinkedToGeoHole; }
        }

        private HoleVM _geoHoleVMCached;
        /// <summary>
        /// The getter resolves the hole from the project's hole collection by ParentGuid once and
        /// then returns the cached instance.
        /// </summary>
        public HoleVM GeoHoleVM
        {
            get
            {
                return _geoHoleVMCached ?? (_geoHoleVMCached = VMLocator.ModelStatic.ProjectData.HoleCollectionVM.FindViewModel(DataObject.ParentGuid));
            }
            set
            {
                // Assigning the already linked hole is a no-op. A null value skips this check and
                // sets ParentGuid to Guid.Empty.
                if (value != null && DataObject.ParentGuid == value.Guid) return;
                // Read through the getter before ParentGuid changes, so Modify receives the
                // previously linked hole view model as the old value.
                HoleVM oldGeoHoleVMCached = GeoHoleVM;
                DataObject.ParentGuid = value == null ? Guid.Empty : value.Guid;

                _geoHoleVMCached = value;

                Modify(() => GeoHoleVM, oldGeoHoleVMCached, _geoHoleVMCached);

                // Every value that depends on the hole is re-raised: depth-based lookups such as
                // IGE and water level, the derived E and Mk values, and the coordinates.
                RaisePropertyChanged(() => PoissonRatio);
                RaisePropertyChanged(() => Kp);
                RaisePropertyChanged(() => SoilProbe);
                RaisePropertyChanged(() => IgeVM);
                RaisePropertyChanged(() => HoleUupv);

                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetMk);
                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => NaturalEk);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => WetEk);

                RaisePropertyChanged(() => CoordinateX);
                RaisePropertyChanged(() => CoordinateY);
                RaisePropertyChanged(() => CoordinateZ);
                RaisePropertyChanged(() => WGS84Coordinates);
                RaisePropertyChanged(() => Sidedness);

                UpdateIgeStampResults();
            }
        }

        /// <summary>
        /// The getter reports the guid of the cached probe, not DataObject.SoilProbeGuid. It
        /// returns Guid.Empty until SoilProbe has been read or set. The setter finds the view model
        /// by guid and routes through SoilProbe.
        /// </summary>
        public Guid GeoApiSoilProbe
        {
            get { return _geoProbeVMCached == null ? Guid.Empty : _geoProbeVMCached.Guid; }
            set { SoilProbe = VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.FindViewModel(value); }
        }

        private SoilProbeVM _geoProbeVMCached;
        /// <summary>
        /// Same caching scheme as GeoHoleVM, keyed by SoilProbeGuid. The setter records the change
        /// under GeoApiSoilProbe using guids rather than view model instances.
        /// </summary>
        public SoilProbeVM SoilProbe
        {
            get { return _geoProbeVMCached ?? (_geoProbeVMCached = VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.FindViewModel(DataObject.SoilProbeGuid)); }
            set
            {
                if (value != null && DataObject.SoilProbeGuid == value.Guid) return;
                Guid oldGuidSoilProbe = DataObject.SoilProbeGuid;
                DataObject.SoilProbeGuid = value == null ? Guid.Empty : value.Guid;
                _geoProbeVMCached = value;

                Modify(() => GeoApiSoilProbe, oldGuidSoilProbe, DataObject.SoilProbeGuid);

                RaisePropertyChanged(() => SoilProbe);
                RaisePropertyChanged(() => PoissonRatio);
                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetMk);

                UpdateIgeStampResults();
            }
        }

        /// <summary>
        /// The cast requires the owning collection to be a StampCollectionVM. Any other
        /// ICollectionViewModel throws InvalidCastException here, and most setters reach this call.
        /// </summary>
        private void UpdateIgeStampResults()
        {
            ((StampCollectionVM) CollectionViewModel).StampExperimentChanged();
        }

        private bool IsLinkedToProbe
        {
            get { return DataObject.IsLinkedToProbe; }
        }

        #region datagrid dynamic properties
        /// <summary>
        /// Display text of the current StampType, taken from the enum member's description.
        /// </summary>
        public string StampTypeStr
        {
            get { return DataObject.StampType.GetDescription(); }
        }

        /// <summary>
        /// StampDiameter is re-raised because it is computed from the stamp type. Kp, E and Mk are
        /// re-raised because the model's results use the type as well.
        /// </summary>
        public StampTypes StampType
        {
            get { return DataObject.StampType; }
            set
            {
                if (DataObject.StampType == value) return;

                StampTypes oldStampType = DataObject.StampType;
                DataObject.StampType = value;

                Modify(() => StampType, oldStampType, DataObject.StampType);

                RaisePropertyChanged(() => Kp);
                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => Kp);
                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetMk);
                RaisePropertyChanged(() => StampDiameter);

                UpdateIgeStampResults();
            }
        }

        /// <summary>
        /// The tolerance of 1e-07 keeps tiny floating-point differences from being recorded as
        /// edits. Depth also drives the IGE lookup, CoordinateZ and the water layer chosen for
        /// HoleUupv, so those are re-raised.
        /// </summary>
        public double Depth
        {
            get { return DataObject.Depth; }
            set
            {
                if (MathUtils.Equals(DataObject.Depth, value, 1e-07)) return;
                double oldDepth = DataObject.Depth;
                DataObject.Depth = value;

                Modify(() => Depth, oldDepth, value);

                RaisePropertyChanged(() => CoordinateZ);
                RaisePropertyChanged(() => Kp);
                RaisePropertyChanged(() => HoleUupv);
                RaisePropertyChanged(() => IgeVM);
                RaisePropertyChanged(() => PoissonRatio);
                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetMk);

                UpdateIgeStampResults();
            }
        }

        /// <summary>
        /// Both are replaced wholesale by RefreshMeasurements, which is the only code here that
        /// subscribes ModifyParentCollection to them.
        /// </summary>
        public StampMeasureCollectionVM NaturalMeasurements { get; set; }
        public StampMeasureCollectionVM WetMeasurements { get; set; }
        #endregion //datagrid dynamic properties

        #region wgs84

        /// <summary>
        /// Read from the linked hole, and null when there is none. The empty setter lets a two-way
        /// binding write without changing anything.
        /// </summary>
        public double? CoordinateX
        {
            get
            {
                HoleVM geoHoleVM = GeoHoleVM;
                return geoHoleVM == null ? null : geoHoleVM.CoordinateX;
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        public double? CoordinateY
        {
            get
            {
                HoleVM geoHoleVM = GeoHoleVM;
                return geoHoleVM == null ? null : geoHoleVM.CoordinateY;
            }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        /// <summary>
        /// Unlike X and Y, this comes from the data object, so Depth changes re-raise it.
        /// </summary>
        public double? CoordinateZ
        {
            get { return DataObject.CoordinateZ; }
            // ReSharper disable once ValueParameterNotUsed
            set { }
        }

        /// <summary>
        /// Returns the linked hole's WGS84 view model, or null when no hole is linked.
        /// </summary>
        public WGS84CoordinatesVM WGS84Coordinates
        {
            get
            {
                HoleVM geoHoleVM = GeoHoleVM;
                return geoHoleVM == null ? null : geoHoleVM.WGS84Coordinates;
            }
        }

        public override string Sidedness
        {
            get
            {
                HoleVM geoHoleVM = GeoHoleVM;
                return geoHoleVM == null ? null : geoHoleVM.Sidedness;
            }
        }
        #endregion //wgs84

        #endregion // GeoApi

        #region static
        /// <summary>
        /// Lists every StampTypes value, for use as a binding item source.
        /// </summary>
        public static IEnumerable<StampTypes> StampTypes
        {
            get { return EnumUtils.GetEnumValues<StampTypes>(); }
        }

        /// <summary>
        /// Looked up on every read rather than cached, so it follows changes to depth or the linked
        /// hole once those raise IgeVM.
        /// </summary>
        public IgeVM IgeVM
        {
            get
            {
                return VMLocator.ModelStatic.ProjectData.IgeCollectionVM.FindViewModel(StampIge);
            }
        }

        public Guid StampIge
        {
            get
            {
                return DataObject.IgeGuid();
            }
        }

        #region PoissonRatio
        /// <summary>
        /// Compared with a tolerance of 1e-07, as Depth is. E and Mk are re-raised because they are
        /// recomputed from the model on each read.
        /// </summary>
        public double? PoissonRatio
        {
            get { return DataObject.PoissonRatio; }
            set
            {
                if (MathUtils.Equals(value, DataObject.PoissonRatio, 1e-07)) return;

                double? oldPoissonRatio = DataObject.PoissonRatio;
                DataObject.PoissonRatio = value;

                Modify(() => PoissonRatio, oldPoissonRatio, value);

                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => WetMk);

                UpdateIgeStampResults();
            }
        }

        /// <summary>
        /// Switching between a manual and a model-supplied ratio re-raises PoissonRatio together
        /// with the values computed from it.
        /// </summary>
        public bool IsManualPoissonRatio
        {
            get { return DataObject.IsManualPoissonRatio; }
            set
            {
                if (DataObject.IsManualPoissonRatio == value) return;

                bool isManualPoissonRatioOld = DataObject.IsManualPoissonRatio;
                DataObject.IsManualPoissonRatio = value;

                Modify(() => IsManualPoissonRatio, isManualPoissonRatioOld, value);

                RaisePropertyChanged(() => PoissonRatio);
                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetMk);

                UpdateIgeStampResults();
            }
        }
        #endregion //PoissonRatio

        #region Kp
        /// <summary>
        /// Uses exact equality on the nullable value, unlike the tolerance comparison on
        /// PoissonRatio.
        /// </summary>
        public double? Kp
        {
            get { return DataObject.Kp; }
            set
            {
                if (DataObject.Kp == value) return;

                double? oldKp = DataObject.Kp;
                DataObject.Kp = value;

                Modify(() => Kp, oldKp, value);

                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetMk);

                UpdateIgeStampResults();
            }
        }

        public bool IsManualKp
        {
            get { return DataObject.IsManualKp; }
            set
            {
                if (DataObject.IsManualKp == value) return;

                bool oldIsManualKp = DataObject.IsManualKp;
                DataObject.IsManualKp = value;

                Modify(() => IsManualKp, oldIsManualKp, value);

                RaisePropertyChanged(() => Kp);
                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetMk);

                UpdateIgeStampResults();
            }
        }
        #endregion //Kp

        #region K1
        /// <summary>
        /// Same pattern as Kp. Changing K1 re-raises E and Mk and updates the IGE results.
        /// </summary>
        public double? K1
        {
            get { return DataObject.K1; }
            set
            {
                if (DataObject.K1 == value) return;

                double? k1Old = DataObject.K1;
                DataObject.K1 = value;

                Modify(() => K1, k1Old, value);

                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetMk);

                UpdateIgeStampResults();
            }
        }

        /// <summary>
        /// Re-raises K1 along with the computed values when the manual flag flips.
        /// </summary>
        public bool IsManualK1
        {
            get { return DataObject.IsManualK1; }
            set
            {
                if (DataObject.IsManualK1 == value) return;

                bool isManualKp = DataObject.IsManualK1;
                DataObject.IsManualK1 = value;

                Modify(() => IsManualK1, isManualKp, value);

                RaisePropertyChanged(() => K1);
                RaisePropertyChanged(() => NaturalE);
                RaisePropertyChanged(() => WetE);
                RaisePropertyChanged(() => NaturalMk);
                RaisePropertyChanged(() => WetMk);

                UpdateIgeStampResults();
            }
        }
        #endregion //K1

        #region StampDiameter
        /// <summary>
        /// Computed by a static StampExperiment method from the stamp type alone. StampType's
        /// setter is therefore the only place that raises it.
        /// </summary>
        public double StampDiameter
        {
            get
            {
                return StampExperiment.StampDiameter(StampType);
            }
        }
        #endregion //StampDiameter

        #region E
        /// <summary>
        /// These getters call model methods on every read and keep no copy. Each setter that
        /// changes an input has to raise them by hand.
        /// </summary>
        public double? NaturalE
        {
            get { return DataObject.ENatural(); }
        }

        public double? WetE
        {
            get { return DataObject.EWet(); }
        }

        public double? NaturalEk
        {
            get { return DataObject.EkNatural(); }
        }
        public double? WetEk
        {
            get { return DataObject.EkWet(); }
        }
        #endregion //E

        #region Mk
        public double? NaturalMk
        {
            get { return DataObject.MkNatural(); }
        }

        public double? WetMk
        {
            get { return DataObject.MkWet(); }
        }
        #endregion //Mk

        #region NaturalDelthaP
        /// <summary>
        /// The four delta values are raised only from RefreshParams, after the measurement lists
        /// change.
        /// </summary>
        public double? NaturalDelthaP
        {
            get { return DataObject.NaturalDelthaP; }
        }
        #endregion //NaturalDelthaP

        #region WetDelthaP
        public double? WetDelthaP
        {
            get { return DataObject.WetDelthaP; }
        }
        #endregion //WetDelthaP

        #region NaturalDelthaS
        public double? NaturalDelthaS
        {
            get { return DataObject.NaturalDelthaS; }
        }
        #endregion //NaturalDelthaS

        #region WetDelthaS
        public double? WetDelthaS
        {
            get { return DataObject.WetDelthaS; }
        }
        #endregion //WetDelthaS

        #endregion //static
        #endregion //API properties

        #region GeneratingMeasurements

        public ICommand GenerateNaturalMeasuresCommand { get; private set; }
        public ICommand GenerateWetMeasuresCommand { get; private set; }

        /// <summary>
        /// Asks for confirmation before the dialog, since generating replaces the current list. The
        /// modal request travels through the messenger with a fresh GenMeasuresVM, and the invoking
        /// object is passed along with it.
        /// </summary>
        private void OnGenerateNaturalMeasurements(object invocator)
        {
            if (!MsgSender.Question(Resources.StampExpViewModel_AfterGeneratingDataWillBeDeleted))
                return;
            ModalDialogMessage<GenMeasuresVM> message =
                new ModalDialogMessage<GenMeasuresVM>(new GenMeasuresVM(), GenerateNaturalMeasurementsCallback,
                    invocator);
            Messenger.Default.Send(message);
        }


        /// <summary>
        /// Does nothing if the dialog was cancelled. Pressure grows linearly: with StartingPressure
        /// 0.1, PressureStep 0.05 and NumberOfMeasurements 3, the pressures are 0.1, 0.15 and 0.2,
        /// each with Shift 0. A count of zero or less leaves the list empty.
        /// </summary>
        private void GenerateNaturalMeasurementsCallback(bool confirmed, GenMeasuresVM vm)
        {
            if (!confirmed)
                return;
            // Captured before Clear, so it holds the list's previous data string and is handed to
            // ExecuteCollectionChanged as the prior state.
            string newMsr = NaturalMeasurements.DataString;

            NaturalMeasurements.Clear();
            for (int i = 0; i < vm.NumberOfMeasurements; i++)
            {
                StampMeasureVM stampMeasVm = new StampMeasureVM(
                    new StampMeasurement
                    {
                        Pressure = vm.StartingPressure + i*vm.PressureStep,
                        Shift = 0,
                        StabilizationTime = vm.StabilizationTime,
                        IsIncludedInCalculations = true
                    }, NaturalMeasurements);
                NaturalMeasurements.Add(stampMeasVm);
            }
            NaturalMeasurements.ExecuteCollectionChanged(newMsr);
            _onPlotRefresh.Invoke(new Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>(
                NaturalMeasurements, WetMeasurements, DataObject.NaturalMeasurementsRegression,
                DataObject.WetMeasurementsRegression));
        }

        private void OnGenerateWetMeasurements(object invocator)
        {
            if (!MsgSender.Question(Resources.StampExpViewModel_AfterGeneratingDataWillBeDeleted))
                return;
            ModalDialogMessage<GenMeasuresVM> message =
                new ModalDialogMessage<GenMeasuresVM>(new GenMeasuresVM(), GenerateWetMeasurementsCallback, invocator);
            Messenger.Default.Send(message);
        }

        /// <summary>
        /// Same generation scheme as the natural callback, applied to the wet list.
        /// </summary>
        private void GenerateWetMeasurementsCallback(bool confirmed, GenMeasuresVM vm)
        {
            if (!confirmed)
                return;
            string newMsr = WetMeasurements.DataString;

            WetMeasurements.Clear();
            for (int i = 0; i < vm.NumberOfMeasurements; i++)
            {
                StampMeasureVM stampMeasVm = new StampMeasureVM(
                    new StampMeasurement
                    {
                        Pressure = vm.StartingPressure + i*vm.PressureStep,
                        Shift = 0,
                        StabilizationTime = vm.StabilizationTime,
                        IsIncludedInCalculations = true
                    }, WetMeasurements);
                WetMeasurements.Add(stampMeasVm);
            }
            // Passes the data string taken before Clear as the prior state of the wet list.
            WetMeasurements.ExecuteCollectionChanged(newMsr);

            _onPlotRefresh.Invoke(new Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>(
                NaturalMeasurements, WetMeasurements, DataObject.NaturalMeasurementsRegression,
                DataObject.WetMeasurementsRegression));
        }

        public ICommand ReconstructPlotCommand { get; private set; }

        public ICommand DeleteSelectedNaturalMeasurements { get; private set; }

        public ICommand DeleteSelectedWetMeasurements { get; private set; }

        /// <summary>
        /// Asks for confirmation, removes the selected rows, then pushes the updated collections
        /// and regressions to plot subscribers.
        /// </summary>
        private void OnDeleteSelectedNaturalMeasurements()
        {
            if (!MsgSender.Question(Resources.DeleteSelectedObjects_Question))
                return;
            NaturalMeasurements.DeleteSelected();

            _onPlotRefresh.Invoke(new Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>(
                NaturalMeasurements, WetMeasurements, DataObject.NaturalMeasurementsRegression,
                DataObject.WetMeasurementsRegression));
        }

        /// <summary>
        /// CanExecute delegates to the collection. CommandWpf's RelayCommand re-queries it through
        /// CommandManager.
        /// </summary>
        private bool CanDeleteSelectedNaturalMeasurements()
        {
            return NaturalMeasurements.CanSelectedMeasurementsBeDeleted();
        }

        private void OnDeleteSelectedWetMeasurements()
        {
            if (!MsgSender.Question(Resources.DeleteSelectedObjects_Question))
                return;
            WetMeasurements.DeleteSelected();

            _onPlotRefresh.Invoke(new Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>(
                NaturalMeasurements, WetMeasurements, DataObject.NaturalMeasurementsRegression,
                DataObject.WetMeasurementsRegression));
        }

        private bool CanDeleteSelectedWetMeasurements()
        {
            return WetMeasurements.CanSelectedMeasurementsBeDeleted();
        }

        /// <summary>
        /// Also runs as ReconstructPlotCommand. Plot subscribers are notified first, then the
        /// computed E and Mk values, then the owning collection through UpdateIgeStampResults, and
        /// finally the four delta values.
        /// </summary>
        private void RefreshParams()
        {
            _onPlotRefresh.Invoke(new Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>(
                NaturalMeasurements, WetMeasurements, DataObject.NaturalMeasurementsRegression,
                DataObject.WetMeasurementsRegression));
            RaisePropertyChanged(() => NaturalMk);
            RaisePropertyChanged(() => WetMk);
            RaisePropertyChanged(() => NaturalE);

            RaisePropertyChanged(() => NaturalMk);
            RaisePropertyChanged(() => WetE);
            RaisePropertyChanged(() => WetMk);
            UpdateIgeStampResults();

            RaisePropertyChanged(() => NaturalDelthaP);
            RaisePropertyChanged(() => NaturalDelthaS);
            RaisePropertyChanged(() => WetDelthaP);
            RaisePropertyChanged(() => WetDelthaS);
        }

        #endregion //GeneratingMeasurements

        #region dynamic GeoApi
        /// <summary>
        /// Null when no hole is linked or when no water layer covers the stamp's depth, which the
        /// null-conditional access handles.
        /// </summary>
        public double? HoleUupv
        {
            get
            {
                HoleVM geoHoleVM = GeoHoleVM;
                if (geoHoleVM == null)
                    return null;
                return geoHoleVM.WaterLayers.GetLayerOnDepth(Depth)?.UupvDepth;
            }
        }
        #endregion

        #region overrides
        /// <summary>
        /// Adds a rule requiring Depth to be greater than zero, keyed by the Depth property name so
        /// its result attaches to that property.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            List<BaseRule> rules = base.CreateRules();
            rules.Add(new DoubleGreaterThanZero(CommonHelpers.GetTypePropertyName<StampVM>(i => i.Depth),
                "Глубина штампового испытания", () => Depth));
            return rules;
        }

        /// <summary>
        /// Unregister(this) removes all three message registrations made in the constructor.
        /// </summary>
        public override void UnsubscribeEvents()
        {
            base.UnsubscribeEvents();
            Messenger.Default.Unregister(this);
        }
        #endregion //overrides

        #region event handlers
        /// <summary>
        /// Subscriptions are passed to _onPlotRefresh rather than kept in a compiler-generated
        /// delegate field.
        /// </summary>
        public event Action<Tuple<StampMeasureCollectionVM, StampMeasureCollectionVM, Trend, Trend>> OnPlotRefresh
        {
            add { _onPlotRefresh.AddSubscriber(value); }
            remove { _onPlotRefresh.RemoveSubscriber(value); }
        }
        #endregion //event handlers
    }
}
