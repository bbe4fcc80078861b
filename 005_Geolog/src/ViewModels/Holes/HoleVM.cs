/*
 * A view model that wraps one borehole record and exposes its depths, coordinates, drilling
 * parameters, date, thermometry and geological and water layers for editing. Each editable setter
 * follows the same pattern: it skips equal values, writes into the wrapped data object, reports
 * the old and new value through Modify, and then notifies dependent objects. Changes to the layer
 * collections, thermometry and WGS84 coordinates arrive as events and are passed on to the probes,
 * sounding points, impeller points and stamps that refer to this hole. Those objects are found
 * through the project-wide collections reached via the static locator.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Geolog.Helpers;
using Geolog.Helpers.Rules;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.DynZnd;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Impeller;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm;
using Geolog.ViewModels.Probes;
using Geolog.ViewModels.Stamp;
using Geolog.ViewModels.StatZnd.Points;
using Geolog.ViewModels.Wgs84Coordinates;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using Common.Utils;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.Holes
{
    /// <summary>
    /// Wraps a Hole model with change tracking through Modify, validation rules from CreateRules,
    /// and links to related project objects.
    /// </summary>
    public class HoleVM : LayerObjectVM<Hole, Hole.HoleData>, CommonModel.INamedObject
    {
        /// <summary>
        /// Source hole picked in the copy-layers UI. It is cleared as soon as the copy command
        /// reads it.
        /// </summary>
        private HoleVM _holeToCopyLayersFrom;
        /// <summary>
        /// The owning collection, which is told when depth-related statistics of this hole change
        /// (Z coordinate or layers).
        /// </summary>
        private readonly HoleCollectionVM _parentCollectionVm;

        #region Internal

        /// <summary>
        /// Property name strings built once from expression lambdas, so renaming a property keeps
        /// Modify, RaisePropertyChanged and the rule names in step.
        /// </summary>
        internal static class PropertyNames
        {
            public static readonly string Name =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.Name);

            public static readonly string Depth =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.Depth);

            public static readonly string CountLayersCalcGsoGsp =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.CountLayersCalcGsoGsp);

            public static readonly string DepthGso =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.DepthGso);

            public static readonly string DepthGsp =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.DepthGsp);

            public static readonly string DepthMmg =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.DepthMmg);

            public static readonly string DrillDiameter =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.DrillDiameter);

            public static readonly string CasingPipeDiameter =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.CasingPipeDiameter);

            public static readonly string AirTemperature =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.AirTemperature);

            public static readonly string DrillOut =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.DrillOut);

            public static readonly string CasingDepth =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.CasingDepth);

            public static readonly string ImagineType =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.ImagineType);

            public static readonly string Thermometry =
                CommonHelpers.GetTypePropertyName<HoleVM>(i => i.Thermometry);
        }

        #endregion

        /// <summary>
        /// Resolved through the static locator on every access. It holds the option lists that
        /// drill diameters, casing diameters, rigs and penetration methods are written into.
        /// </summary>
        private static OtherOptionsVM OtherOptionsVM => VMLocator.GlobalStatic.Options.Other;

        public double? Depth
        {
            get => DataObject.Depth;
            set
            {
                if (MathUtils.Equals(DataObject.Depth, value)) return;
                var oldValue = DataObject.Depth;
                DataObject.Depth = value;
                Modify(PropertyNames.Depth, oldValue, value);
            }
        }

        public int? ImagineType
        {
            get => DataObject.ImagineType;
            set
            {
                if (DataObject.ImagineType == value) return;
                var oldValue = DataObject.ImagineType;
                DataObject.ImagineType = value;
                Modify(PropertyNames.ImagineType, oldValue, value);
            }
        }

        /// <summary>
        /// Depth becomes read-only as soon as at least one geological layer exists.
        /// GeoLayers_OnChanged raises this property whenever the layers change.
        /// </summary>
        public bool IsDepthReadonly => GeoLayers.LayersCollection.Any();

        /// <summary>
        /// Returns either a value entered by hand or one calculated from the layers, depending on
        /// IsDepthGsoManual.
        /// </summary>
        public double? DepthGso
        {
            get
            {
                // A stored value with the manual flag off, for example from loaded data, switches
                // the hole to manual mode on the first read. This write bypasses Modify, so it is
                // not recorded as an edit.
                if (DataObject.DepthGso.HasValue && !DataObject.IsDepthGsoManual)
                {
                    DataObject.IsDepthGsoManual = true;
                }

                if (!IsDepthGsoManual)
                {
                    return CalculatedDepthGso;
                }

                return DataObject.DepthGso;
            }
            set
            {
                // Writing does not change IsDepthGsoManual itself. The flag is raised only so
                // bindings re-read it, because the getter may set it once a value is present.
                if (MathUtils.Equals(DataObject.DepthGso, value)) return;
                var oldValue = DataObject.DepthGso;
                DataObject.DepthGso = value;
                Modify(PropertyNames.DepthGso, oldValue, value);
                RaisePropertyChanged(() => IsDepthGsoManual);
            }
        }

        /// <summary>
        /// Scans the layers in collection order and returns the first non-null GsoInLayers. For
        /// example, with layers yielding null, 4.2 and 6.0 the result is 4.2. It returns null when
        /// there are no layers or all of them yield null.
        /// </summary>
        private double? CalculatedDepthGso
        {
            get
            {
                foreach (var layer in GeoLayers.LayersCollection)
                {
                    var th = layer.GsoInLayers;
                    if (th != null)
                    {
                        th = layer.GsoInLayers;
                        return th;
                    }
                }
                return null;
            }
        }

        public bool IsDepthGsoManual
        {
            get => DataObject.IsDepthGsoManual;

            set
            {
                if (DataObject.IsDepthGsoManual == value) return;

                var oldValue = DataObject.IsDepthGsoManual;

                DataObject.IsDepthGsoManual = value;

                // Turning manual mode off must clear the stored value. Otherwise the DepthGso
                // getter would see HasValue and switch manual mode straight back on. For example,
                // with 3.5 stored and the flag cleared, the setter records 3.5 to null, and later
                // reads return the calculated value.
                if (!value)
                {
                    DepthGso = null;
                }

                Modify(() => IsDepthGsoManual, oldValue, value);
                RaisePropertyChanged(() => DepthGso);
            }
        }

        #region CountLayersCalcGsoGsp

        /// <summary>
        /// Changing this count changes what every layer reports for GSO and GSP, so each layer is
        /// told to re-raise those values. The hole-level DepthGso and DepthGsp are raised as well,
        /// because their calculated form reads the layers.
        /// </summary>
        public int CountLayersCalcGsoGsp
        {
            get => DataObject.CountLayersCalcGsoGsp;
            set
            {
                // MathUtils.Equals is used here on an int, the same as on the nullable doubles
                // elsewhere.
                if (MathUtils.Equals(DataObject.CountLayersCalcGsoGsp, value))
                {
                    return;
                }

                var oldValue = DataObject.CountLayersCalcGsoGsp;

                DataObject.CountLayersCalcGsoGsp = value;

                Modify(PropertyNames.CountLayersCalcGsoGsp, oldValue, value);

                foreach (var geolayer in GeoLayers.LayersCollection)
                {
                    geolayer.RaiseAllGsoGsp();
                }

                RaisePropertyChanged(() => DepthGso);
                RaisePropertyChanged(() => DepthGsp);
            }
        }

        #endregion


        /// <summary>
        /// Mirrors DepthGso for the GSP depth: a stored value forces manual mode on read, and
        /// otherwise the first layer with a non-null GspInLayers supplies it.
        /// </summary>
        public double? DepthGsp
        {
            get
            {
                if (DataObject.DepthGsp.HasValue && !DataObject.IsDepthGspManual)
                {
                    DataObject.IsDepthGspManual = true;
                }

                if (!IsDepthGspManual)
                {
                    return CalculatedDepthGsp;
                }

                return DataObject.DepthGsp;
            }
            set
            {
                if (MathUtils.Equals(DataObject.DepthGsp, value)) return;
                var oldValue = DataObject.DepthGsp;
                DataObject.DepthGsp = value;
                Modify(PropertyNames.DepthGsp, oldValue, value);
                RaisePropertyChanged(() => IsDepthGspManual);
            }
        }

        /// <summary>
        /// Returns the first non-null GspInLayers in layer order, or null when no layer has one.
        /// </summary>
        private double? CalculatedDepthGsp
        {
            get
            {
                foreach (var layer in GeoLayers.LayersCollection)
                {
                    var th = layer.GspInLayers;
                    if (th != null)
                    {
                        th = layer.GspInLayers;
                        return th;
                    }
                }

                return null;
            }
        }

        public bool IsDepthGspManual
        {
            get => DataObject.IsDepthGspManual;
            set
            {
                if (DataObject.IsDepthGspManual == value) return;
                var oldValue = DataObject.IsDepthGspManual;
                DataObject.IsDepthGspManual = value;
                // Clearing the stored value is needed for the same reason as in IsDepthGsoManual:
                // the getter would otherwise flip the flag back to manual.
                if (!value)
                {
                    DepthGsp = null;
                }
                Modify(() => IsDepthGspManual, oldValue, value);
                RaisePropertyChanged(() => DepthGsp);
            }
        }

        public double? DepthMmg
        {
            get => DataObject.DepthMmg;
            set
            {
                if (MathUtils.Equals(DataObject.DepthMmg, value)) return;
                var oldValue = DataObject.DepthMmg;
                DataObject.DepthMmg = value;
                Modify(PropertyNames.DepthMmg, oldValue, value);
            }
        }

        /// <summary>
        /// Every coordinate change is passed on to the stamps linked to this hole, so their copy of
        /// the hole data stays current.
        /// </summary>
        public double? CoordinateX
        {
            get => DataObject.Coordinates.X;
            set
            {
                if (MathUtils.Equals(DataObject.Coordinates.X, value)) return;
                var oldValue = DataObject.Coordinates.X;
                DataObject.Coordinates.X = value;
                Modify(() => CoordinateX, oldValue, value);
                UpdateLinkedStamps();
            }
        }

        public double? CoordinateY
        {
            get => DataObject.Coordinates.Y;
            set
            {
                if (MathUtils.Equals(DataObject.Coordinates.Y, value)) return;
                var oldValue = DataObject.Coordinates.Y;
                DataObject.Coordinates.Y = value;
                Modify(() => CoordinateY, oldValue, value);
                UpdateLinkedStamps();
            }
        }

        public double? CoordinateZ
        {
            get => DataObject.Coordinates.Z;
            set
            {
                if (MathUtils.Equals(DataObject.Coordinates.Z, value)) return;
                var oldValue = DataObject.Coordinates.Z;
                DataObject.Coordinates.Z = value;
                Modify(() => CoordinateZ, oldValue, value);
                // Only Z also affects the parent collection's hole statistics, so only this setter
                // notifies the collection.
                _parentCollectionVm.HoleStatisticsChanged(this);
                UpdateLinkedStamps();
            }
        }

        public double? DrillDiameter
        {
            get => DataObject.DrillDiameter;
            set
            {
                if (MathUtils.Equals(DataObject.DrillDiameter, value)) return;
                var oldValue = DataObject.DrillDiameter;

                // The options list is updated with the old and new diameter before the model value
                // is replaced, so SetValue still sees the previous value.
                OtherOptionsVM.HoleDrillDiameters.SetValue(DataObject.DrillDiameter, value);
                DataObject.DrillDiameter = value;
                Modify(() => DrillDiameter, oldValue, value);
            }
        }

        public double? CasingDepth
        {
            get => DataObject.CasingDepth;
            set
            {
                if (MathUtils.Equals(DataObject.CasingDepth, value)) return;
                var oldValue = DataObject.CasingDepth;
                DataObject.CasingDepth = value;
                Modify(PropertyNames.CasingDepth, oldValue, value);
            }
        }

        public double? CasingPipeDiameter
        {
            get => DataObject.CasingPipeDiameter;
            set
            {
                if (MathUtils.Equals(DataObject.CasingPipeDiameter, value)) return;
                var oldValue = DataObject.CasingPipeDiameter;

                OtherOptionsVM.HoleCasingPipeDiameters.SetValue(DataObject.CasingPipeDiameter, value);
                DataObject.CasingPipeDiameter = value;
                Modify(PropertyNames.CasingPipeDiameter, oldValue, value);
            }
        }

        public double? AirTemperature
        {
            get => DataObject.AirTemperature;
            set
            {
                if (MathUtils.Equals(DataObject.AirTemperature, value)) return;
                var oldValue = DataObject.AirTemperature;
                DataObject.AirTemperature = value;
                Modify(PropertyNames.AirTemperature, oldValue, value);
            }
        }

        public string DrillRigType
        {
            get => DataObject.DrillRigType;
            set
            {
                // A null rig type is ignored outright, so this setter cannot clear the field. The
                // stored value is whatever the options list's SetValue returns for the old and new
                // pair.
                if (value == null || DataObject.DrillRigType == value) return;

                var oldValue = DataObject.DrillRigType;

                DataObject.DrillRigType = OtherOptionsVM.HoleDrillRigs.SetValue(DataObject.DrillRigType, value);

                Modify(() => DrillRigType, oldValue, value);
            }
        }

        public double? DrillOut
        {
            get => DataObject.DrillOut;
            set
            {
                if (MathUtils.Equals(DataObject.DrillOut, value)) return;
                var oldValue = DataObject.DrillOut;
                DataObject.DrillOut = value;
                Modify(PropertyNames.DrillOut, oldValue, value);
            }
        }

        /// <summary>
        /// After the base class stores the date, the water layers are always told about it, even
        /// when the base setter made no change.
        /// </summary>
        public override DateTime? Date
        {
            get => base.Date;
            set
            {
                base.Date = value;
                WaterLayers.RaiseUppvDateChanged();
            }
        }

        public string PenetrationMethod
        {
            get => DataObject.PenetrationMethod;
            set
            {
                if (DataObject.PenetrationMethod == value) return;

                var oldValue = DataObject.PenetrationMethod;

                // The stored method is the value returned by the options list, and the Modify call
                // records that returned value, not the raw input.
                DataObject.PenetrationMethod = OtherOptionsVM.PenetrationMethods.SetValue(DataObject.PenetrationMethod, value);

                Modify(() => PenetrationMethod, oldValue, DataObject.PenetrationMethod);
            }
        }

        public WaterLayerCollectionVM WaterLayers { get; private set; }

        /// <summary>
        /// Each read builds a new list from the water layer models, so callers get a snapshot that
        /// does not follow later edits. Assignment replaces all water layers through the collection
        /// view model.
        /// </summary>
        public IEnumerable<WaterLayer> GeoApiWaterLayers
        {
            get
            {
                var ret = new List<WaterLayer>();
                foreach (var layerVm in WaterLayers.LayersCollectionModel)
                {
                    ret.Add(layerVm);
                }

                return ret;
            }
            set => WaterLayers.ReplaceLayersAndNotify(value);
        }

        public Thermometries.ThermometryVM Thermometry { get; private set; }

        /// <summary>
        /// Exposes the thermometry model. Assignment swaps the whole model and refreshes the
        /// wrapping view model from it.
        /// </summary>
        public Sybedor.Holes.Thermometries.Thermometry GeoApiThermometry
        {
            get => Thermometry.Model;
            set
            {
                //copy
                var oldValue = Thermometry.MakeCopy();
                // The copy of the old state is taken before this assignment so that the value
                // passed to Modify as old is not the object being replaced.
                DataObject.Thermometry = value;
                Thermometry.Refresh(DataObject.Thermometry);
                Modify(() => GeoApiThermometry, oldValue, value);
            }
        }

        public WGS84CoordinatesVM WGS84Coordinates { get; private set; }

        /// <summary>
        /// Re-reads every child view model from the current data object. It is called from the
        /// constructor and again whenever the data object is swapped.
        /// </summary>
        private void LoadData()
        {
            GeoLayers.RefreshLayers(DataObject.GeoLayers);
            WaterLayers.RefreshLayers(DataObject.WaterLayers);
            Thermometry.Refresh(DataObject.Thermometry);
            WGS84Coordinates.Refresh(DataObject.WGS84Coordinates);
        }

        protected override void OnDataObjectChanged()
        {
            LoadData();
        }

        /// <summary>
        /// Picks soil probes whose lower depth lies in the half-open range (Top, Depth] of the
        /// layer. For a layer from 2 to 5, a probe ending at 5 is included and one ending at 2 is
        /// not, so a shared boundary goes to the upper layer.
        /// </summary>
        public IEnumerable<SoilProbeVM> ProbesInsideLayer(GeoLayerVm layer)
        {
            return SoilProbes.Where(p => p.Depth.To <= layer.Depth && p.Depth.To > layer.Top);
        }

        /// <summary>
        /// A water layer has no bottom of its own here, so the top of the next water layer serves
        /// as the lower bound. IsDepthExactInLayer decides whether the probe's depth falls between
        /// the two.
        /// </summary>
        internal IEnumerable<WaterProbeVM> ProbesInsideWaterLayer(WaterLayerVM layer)
        {
            var nextLayerTop = WaterLayers.GetNextLayerTopDepth(layer);
            return WaterProbes.Where(p => WaterLayerCollection.IsDepthExactInLayer(p.Depth, layer.Top, nextLayerTop));
        }

        #region CopyLayers

        public HoleVM HoleToCopyLayersFrom
        {
            get => _holeToCopyLayersFrom;
            set
            {
                // Compares by reference, so selecting the same hole instance again raises no
                // notification.
                if (ReferenceEquals(_holeToCopyLayersFrom, value)) return;
                _holeToCopyLayersFrom = value;
                RaisePropertyChanged(() => HoleToCopyLayersFrom);
            }
        }

        /// <summary>
        /// Candidates for copying layers from: all holes the collection lists in NotImagineItems,
        /// except this instance. The list is recomputed on each access.
        /// </summary>
        public IEnumerable<HoleVM> AllHolesButThisOne
        {
            get
            {
                return ProjectData.HoleCollectionVM.NotImagineItems.Where(h => !ReferenceEquals(h, this));
            }
        }

        public bool AreThereHolesForSelection => AllHolesButThisOne.Any();

        public ICommand CopyLayersCommand { get; private set; }

        #endregion

        /// <summary>
        /// Order matters here. The child view models are created with a back reference to this
        /// hole, then filled by LoadData. The LayersChanged handlers are attached only after that,
        /// so events raised during the initial fill do not reach them.
        /// </summary>
        public HoleVM(Hole hole, HoleCollectionVM collectionVm) : base(hole, collectionVm)
        {
            _parentCollectionVm = collectionVm;
            GeoLayers = new GeoLayerCollectionVM(hole.GeoLayers) { Hole = this };
            WaterLayers = new WaterLayerCollectionVM(this);
            CopyLayersCommand = new RelayCommand(OnCopyLayers, CanCopyLayers);

            Thermometry = new Thermometries.ThermometryVM(DataObject.Thermometry);
            Thermometry.Changed += OnThermometryChanged;

            WGS84Coordinates = new WGS84CoordinatesVM(hole.WGS84Coordinates);

            WGS84Coordinates.Changed += WGS84CoordinatesOnChanged;

            LoadData();

            // The warnings helper watches the geological layers and, when warnings change, raises
            // both the has-warnings notification and the warning property change.
            WarningHelper = new Helpers.WarningsChecking.HoleWarningsHelper(
                () =>
                {
                    RaiseHasWarningsChanged();
                    OnWarningPropertyChanged(false);
                }, GeoLayers);


            GeoLayers.LayersChanged += GeoLayers_OnChanged;

            WaterLayers.LayersChanged += WaterLayers_OnChanged;
        }

        /// <summary>
        /// Handles any change to the geological layer set. When the last layer is removed, Depth is
        /// cleared directly on the model, without its own Modify record. Dependent bindings, linked
        /// objects and the parent statistics are then updated, and the whole old and new layer set
        /// is recorded as one change.
        /// </summary>
        private void GeoLayers_OnChanged(IEnumerable<GeoLayer> oldLayers, IEnumerable<GeoLayer> newLayers)
        {
            if (!GeoLayers.LayersCollection.Any())
            {
                DataObject.Depth = null;
            }

            RaisePropertyChanged(() => Depth);
            RaisePropertyChanged(() => IsDepthReadonly);
            GeoLayersChanged(oldLayers, newLayers);
            _parentCollectionVm.HoleStatisticsChanged(this);
            Modify(() => GeoApiLayers, oldLayers, newLayers);
        }

        /// <summary>
        /// Pushes a geological layer change to every soil probe, static and dynamic sounding point
        /// and impeller point whose GeoHoleVM is this instance. Each project collection is scanned
        /// in full.
        /// </summary>
        private void GeoLayersChanged(IEnumerable<GeoLayer> oldLayers, IEnumerable<GeoLayer> newLayers)
        {
            var vmLoc = ProjectData;

            foreach (var probe in vmLoc.SoilProbeCollectionVM.ViewModelCollection.Where(item => ReferenceEquals(this, item.GeoHoleVM)))
            {
                probe.GeoLayers_OnChanged();
            }

            foreach (var point in vmLoc.StatZndPointCollectionVM.ViewModelCollection.Where(item => ReferenceEquals(this, item.GeoHoleVM)))
            {
                point.GeoLayers_OnChanged(oldLayers, newLayers);
            }

            foreach (var point in vmLoc.DynZndPointCollectionVM.ViewModelCollection.Where(item => ReferenceEquals(this, item.GeoHoleVM)))
            {
                point.GeoLayers_OnChanged(oldLayers, newLayers);
            }

            foreach (var point in vmLoc.ImpellerCollectionVM.ViewModelCollection.Where(item => ReferenceEquals(this, item.GeoHoleVM)))
            {
                point.GeoLayers_OnChanged(oldLayers, newLayers);
            }
        }

        /// <summary>
        /// The geological layers are notified first, then the water probes and stamps linked to
        /// this hole by reference. Finally the old and new water layer sets are recorded as one
        /// change.
        /// </summary>
        private void WaterLayers_OnChanged(IEnumerable<WaterLayer> oldLayers, IEnumerable<WaterLayer> newLayers)
        {
            GeoLayers.WaterLayers_OnChanged();
            var vmLoc = ProjectData;

            foreach (var probe in vmLoc.WaterProbeCollectionVM.ViewModelCollection.Where(item => ReferenceEquals(this, item.GeoHoleVM)))
            {
                probe.WaterLayers_OnChanged();
            }

            foreach (var stamp in vmLoc.StampCollectionVM.ViewModelCollection.Where(item => ReferenceEquals(this, item.GeoHoleVM)))
            {
                stamp.WaterLayers_OnChanged();
            }

            Modify(() => GeoApiWaterLayers, oldLayers, newLayers);
        }

        /// <summary>
        /// Scans all stamps in the project and refreshes only those whose GeoHoleVM is this exact
        /// instance.
        /// </summary>
        private void UpdateLinkedStamps()
        {
            foreach (var stampVm in ProjectData.StampCollectionVM.ViewModelCollection)
            {
                if (ReferenceEquals(this, stampVm.GeoHoleVM))
                {
                    stampVm.UpdateLinkedHoleData();
                }
            }
        }

        /// <summary>
        /// Sidedness is part of the hole data that stamps copy, so linked stamps are refreshed
        /// after the base setter runs.
        /// </summary>
        public override string Sidedness
        {
            get => base.Sidedness;
            set
            {
                base.Sidedness = value;
                UpdateLinkedStamps();
            }
        }

        /// <summary>
        /// After the change is recorded, every soil probe of this hole re-raises its T property so
        /// displayed temperatures follow the new thermometry.
        /// </summary>
        private void OnThermometryChanged(Sybedor.Holes.Thermometries.Thermometry oldThermometry, Sybedor.Holes.Thermometries.Thermometry newThermometry)
        {
            RaisePropertyChanged(PropertyNames.Thermometry);
            Modify(() => GeoApiThermometry, oldThermometry, newThermometry);
            UpdateTemperatureInProbes();
        }

        /// <summary>
        /// Probes are found by parent GUID through SoilProbes, so only probes belonging to this
        /// hole are refreshed.
        /// </summary>
        private void UpdateTemperatureInProbes()
        {
            foreach (var soilProbe in SoilProbes)
            {
                soilProbe.RaisePropertyChanged(SoilProbeVM.PropertyNames.T);
            }
        }

        /// <summary>
        /// Records the coordinate change without old or new values, then refreshes linked stamps
        /// because they use the hole's position.
        /// </summary>
        private void WGS84CoordinatesOnChanged()
        {
            Modify(() => WGS84Coordinates);
            UpdateLinkedStamps();
        }

        #region CopyLayers

        /// <summary>
        /// The selection is cleared before the confirmation question, so it is reset even when the
        /// user declines. On confirmation, the current layers are snapshotted, the source hole's
        /// layer models are deep-copied into this hole's model collection, and the layer view
        /// models are rebuilt with the snapshot as the previous state.
        /// </summary>
        private void OnCopyLayers()
        {
            if (HoleToCopyLayersFrom == null) return;
            var sourceHole = HoleToCopyLayersFrom;
            HoleToCopyLayersFrom = null;

            if (!Geolog.Helpers.MsgSender.Question(Properties.Resources.Layers_AfterCopyLayersRewritten_Question)) return;
            var prevLayers = GeoLayers.MakeLayersCopy();
            GeoLayers.LayersCollectionModel.DeepInsideCopy(sourceHole.GeoLayers.LayersCollectionModel);
            GeoLayers.RebuildLayersVm(prevLayers);
        }

        /// <summary>
        /// The command is enabled only while a source hole is selected. OnCopyLayers clears that
        /// selection, so the command disables itself after one use.
        /// </summary>
        private bool CanCopyLayers()
        {
            return HoleToCopyLayersFrom != null;
        }

        #endregion
            
        private static ProjectDataVMContainer ProjectData => VMLocator.ModelStatic.ProjectData;

        /// <summary>
        /// Soil probes are linked by ParentHoleGuid matching this hole's Guid. Most change
        /// propagation in this class compares GeoHoleVM references instead.
        /// </summary>
        public IEnumerable<SoilProbeVM> SoilProbes =>
            ProjectData.SoilProbeCollectionVM.FindViewModels(probe => probe.ParentHoleGuid == Guid);

        /// <summary>
        /// A new probe is added to the project collection first and only then attached to this hole
        /// by setting GeoHoleVM.
        /// </summary>
        public SoilProbeVM CreateAndAddProbe()
        {
            var newProbeVm = ProjectData.SoilProbeCollectionVM.AddNew();
            newProbeVm.GeoHoleVM = this;
            return newProbeVm;
        }

        /// <summary>
        /// Creates a water probe the same way as CreateAndAddProbe: add it to the project
        /// collection, then attach it to this hole.
        /// </summary>
        public WaterProbeVM CreateAndAddWaterProbe()
        {
            var newProbeVm = ProjectData.WaterProbeCollectionVM.AddNew();
            newProbeVm.GeoHoleVM = this;
            return newProbeVm;
        }


        public IEnumerable<WaterProbeVM> WaterProbes =>
            ProjectData.WaterProbeCollectionVM.FindViewModels(probe => probe.ParentHoleGuid == Guid);

        private static WaterHorizons.WaterHorizonCollectionVM WaterHorCollectionVM =>
            VMLocator.ModelStatic.ProjectData.WaterHorizonCollectionVM;

        /// <summary>
        /// Looks up a water horizon in the project collection by its GUID. Nothing here limits the
        /// search to horizons of this hole.
        /// </summary>
        public WaterHorizons.WaterHorizonVM GetHorizon(Guid horGuid)
        {
            return WaterHorCollectionVM.FindViewModel(horGuid);
        }

        /// <summary>
        /// Adds positive-value rules to those of the base class. Each rule pairs a property name
        /// and a display caption with a getter that is evaluated when validation runs, so it always
        /// reads the current value.
        /// </summary>
        protected override List<BaseRule> CreateRules()
        {
            var ret = base.CreateRules();
            ret.Add(new DoubleGreaterThanZero(HoleVM.PropertyNames.DepthGso, "Глубина скважины",
                () => Depth));
            ret.Add(new DoubleGreaterThanZero(HoleVM.PropertyNames.DrillDiameter, "Диаметр бурения",
                () => DrillDiameter));
            ret.Add(new DoubleGreaterThanZero(HoleVM.PropertyNames.CasingDepth, "Глубина обсадки",
                () => CasingDepth));
            ret.Add(new DoubleGreaterThanZero(HoleVM.PropertyNames.CasingPipeDiameter, "Диаметр обсадки",
                () => CasingPipeDiameter));
            ret.Add(new DoubleGreaterThanZero(HoleVM.PropertyNames.DrillOut, "Глубина разбуривания",
                () => DrillOut));

            return ret;
        }
    }
}
