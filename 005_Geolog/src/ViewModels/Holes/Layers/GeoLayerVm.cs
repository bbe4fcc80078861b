/*
 * View model for one row of a borehole's layer table. It wraps a `GeoLayer` model and works
 * through its parent `GeoLayerCollectionVM` and the static `IgeCollectionVM`. The `Depth` and
 * `Top` setters check the new value and snapshot the parent's layers and IGEs. They then let the
 * model apply the edit and either rebuild every row or report a single changed row, then refresh
 * dependent properties. `BoundIge` looks up the IGE for the layer's guid, caches it and moves its
 * event handlers whenever that guid changes. The probe, water and accumulated Gso/Gsp values are
 * computed on read from the parent hole, using this layer's `Top` to `Depth` interval.
 */
using GalaSoft.MvvmLight;
using Geolog.ViewModels.Iges;
using Sybedor.Holes.Layers;
using JetBrains.Annotations;
using System;
using System.Collections.Generic;
using System.Linq;
using Geolog.Helpers;
using Geolog.Properties;
using Geolog.ViewModels.Locator;
using Common.Utils;
using Geolog.ViewModels.Probes;

namespace Geolog.ViewModels.Holes.Layers
{
    public sealed class GeoLayerVm : ObservableObject
    {
        /// <summary>
        /// Set only by the two-argument constructor; a row built by the parameterless constructor
        /// has neither a parent nor a layer, which is why most getters below fall back to 0, empty
        /// or null.
        /// </summary>
        public GeoLayerCollectionVM ParentCollectionVm;
        public GeoLayer Layer;

        /// <summary>
        /// Guards `DelayedSubscription` so the `IgeDeleted` handler is attached at most once per
        /// instance.
        /// </summary>
        private bool _subscribed;

        /// <summary>
        /// IGE view model last resolved by `BoundIge`; it stays valid only while its `Guid` equals
        /// `Layer.Ige`, and `OnIgeDeleted` clears it.
        /// </summary>
        private IgeVM _cachedIgeVM;

        [UsedByDataGridNewRow]
        public GeoLayerVm()
        {
        }

        [UsedImplicitly]
        public GeoLayerVm(GeoLayerCollectionVM parentCollectionVm, GeoLayer layer)
        {
            ParentCollectionVm = parentCollectionVm;
            Layer = layer;
        }

        /// <summary>
        /// Property names resolved once per type, so the string-based `RaisePropertyChanged` calls
        /// below avoid building an expression each time.
        /// </summary>
        private static readonly string DepthPropertyname = CommonHelpers.GetTypePropertyName<GeoLayerVm>(l => l.Depth);
        private static readonly string MonolithProbesPropertyname = CommonHelpers.GetTypePropertyName<GeoLayerVm>(l => l.MonolithProbes);
        private static readonly string BrokenProbesPropertyname = CommonHelpers.GetTypePropertyName<GeoLayerVm>(l => l.BrokenProbes);
        private static readonly string AllProbesPropertyname = CommonHelpers.GetTypePropertyName<GeoLayerVm>(l => l.AllProbes);
        private static readonly string WaterProbesPropertyname = CommonHelpers.GetTypePropertyName<GeoLayerVm>(l => l.WaterProbes);
        private static readonly string UupvStringPropertyname = CommonHelpers.GetTypePropertyName<GeoLayerVm>(l => l.UupvString);
        private static readonly string UppvStringPropertyname = CommonHelpers.GetTypePropertyName<GeoLayerVm>(l => l.UppvString);

        /// <summary>
        /// Used after an edit that removed layers, when the parent must recreate its row view
        /// models from the model instead of updating this one row.
        /// </summary>
        void RebuildLayersVm(IEnumerable<GeoLayer> oldLayers)
        {
            ParentCollectionVm.RebuildLayersVm(oldLayers);
        }

        /// <summary>
        /// Gives the parent the layer snapshot taken before the edit along with this row, for a
        /// change that kept the set of layers.
        /// </summary>
        private void NotifyParentAboutChange(IEnumerable<GeoLayer> oldLayers)
        {
            ParentCollectionVm.LayerChanged(this, oldLayers);
        }

        /// <summary>
        /// Besides the three geometry values, the probe and water strings depend on the interval,
        /// so they are refreshed too.
        /// </summary>
        public void RaiseGeometryChange()
        {
            RaisePropertyChanged(()=>Depth);
            RaisePropertyChanged(() => Thickness);
            RaisePropertyChanged(()=>Top);
            AdditionalRefreshOnGeometryChange();
        }

        public void RaiseAllGsoGsp()
        {
            RaisePropertyChanged(() => Gso);
            RaisePropertyChanged(() => Gsp);
            RaisePropertyChanged(() => GsoInLayers);
            RaisePropertyChanged(() => GspInLayers);
        }

        /// <summary>
        /// Called on every row when one row's IGE binding changes, because each row's accumulated
        /// value reads the Gso/Gsp of the preceding layers.
        /// </summary>
        public void RaiseGsoGspInLayer()
        {
            RaisePropertyChanged(() => GsoInLayers);
            RaisePropertyChanged(() => GspInLayers);
        }

        public double Depth
        {
            get
            {
                if (Layer != null)
                    return Layer.Depth;
                else return 0;
            }
            set
            {
                if (Layer == null)
                    return;
                // A negative depth, within a 1e-07 tolerance, is rejected; raising the
                // notification makes the bound cell re-read and show the unchanged model value.
                if (MathUtils.LessZero(value, 1e-07))
                {
                    RaisePropertyChanged(DepthPropertyname);
                    return;
                }

                // Tolerance 1e-07 means, for example, 3.00000001 against a stored 3.0 counts as no
                // edit and skips the parent notifications.
                if (MathUtils.Equals(value, Layer.Depth, 1e-07))
                    return;

                // Both snapshots must be taken before the model is touched, because
                // `ChangeLayerDepth` mutates the shared layer list and the IGE comparison needs
                // the earlier state.
                var oldState = ParentCollectionVm.MakeLayersCopy();
                var oldIgeStates = ParentCollectionVm.GetAllIges().ToArray();
                // The model is asked first whether the new depth would swallow other layers, so
                // the user can cancel before anything changes.
                if (ParentCollectionVm.LayersCollectionModel.WillDepthChangeDeleteLayers(Layer, value))
                {
                    if (!MsgSender.Question(Resources.Layers_Depth_ThisChangeWillRemoveLayers_Question)
                    )
                    {
                        // Declined: no model change was made, so only the displayed value is
                        // reset.
                        RaisePropertyChanged(DepthPropertyname);
                        return;
                    }
                    else
                    {
                        // Confirmed: layers are removed, so rows no longer match the model and the
                        // parent rebuilds all of them instead of this row raising its own
                        // notifications.
                        ParentCollectionVm.LayersCollectionModel.ChangeLayerDepth(Layer, value);
                        RebuildLayersVm(oldState);
                        ParentCollectionVm.NotifyModifiedIges(oldIgeStates, ParentCollectionVm.GetAllIges());
                        return;
                    }

                }
                else
                {
                    // Notifications are sent only when the model reports that it applied the
                    // change; a false result leaves the row untouched.
                    if (ParentCollectionVm.LayersCollectionModel.ChangeLayerDepth(Layer, value))
                    {
                        NotifyParentAboutChange(oldState);
                        RaiseGeometryChange();
                        AdditionalRefreshOnGeometryChange();
                        ParentCollectionVm.NotifyModifiedIges(oldIgeStates, ParentCollectionVm.GetAllIges());
                        return;
                    }
                }
            }
        }

        public double Thickness
        {
            get
            {
                if (Layer != null)
                    return Layer.Thickness;
                else return 0;
            }
        }

        public double Top
        {
            get
            {
                if (Layer != null)
                    return Layer.Top;
                else return 0;
            }
            set
            {
                // As with Depth, a row created by the parameterless constructor ignores the edit.
                if (Layer == null)
                    return;
                // Same rules and order of steps as the `Depth` setter, using the model's
                // top-specific check and change methods.
                if (MathUtils.LessZero(value, 1e-07))
                {
                    RaisePropertyChanged(() => Top);
                    return;
                }

                if (MathUtils.Equals(value, Layer.Top, 1e-07))
                    return;

                var oldState = ParentCollectionVm.MakeLayersCopy();
                var oldIgeStates = ParentCollectionVm.GetAllIges().ToArray();
                // Declined or not, the same confirmation text as for depth is used here.
                if (ParentCollectionVm.LayersCollectionModel.WillTopChangeDeleteLayers(Layer, value))
                {
                    if (!MsgSender.Question(Resources.Layers_Depth_ThisChangeWillRemoveLayers_Question))
                    {
                        RaisePropertyChanged(() => Top);
                        return;
                    }
                    else
                    {
                        ParentCollectionVm.LayersCollectionModel.ChangeLayerTop(Layer, value);
                        RebuildLayersVm(oldState);
                        ParentCollectionVm.NotifyModifiedIges(oldIgeStates, ParentCollectionVm.GetAllIges());
                        return;
                    }
                }
                else
                {
                    if (ParentCollectionVm.LayersCollectionModel.ChangeLayerTop(Layer, value))
                    {
                        NotifyParentAboutChange(oldState);
                        RaiseGeometryChange();
                        AdditionalRefreshOnGeometryChange();
                        ParentCollectionVm.NotifyModifiedIges(oldIgeStates, ParentCollectionVm.GetAllIges());
                        return;
                    }
                }
            }
        }

        public Guid Type
        {
            // Guid of the bound IGE; `Guid.Empty` means the layer is unbound, which is how the
            // `BoundIge` setter stores an unbinding.
            get { return Layer != null ? Layer.Ige : Guid.Empty; }
        }

        public string Description
        {
            get { return Layer != null ? Layer.Description : string.Empty; }
            set
            {
                // The parent is checked here as well because the setter both snapshots and
                // notifies through it.
                if (Layer == null || ParentCollectionVm == null)
                    return;
                // Snapshot is taken before the assignment so the parent receives the previous
                // description.
                var oldState = ParentCollectionVm.MakeLayersCopy();
                Layer.Description = value;
                RaisePropertyChanged(() => Description);
                NotifyParentAboutChange(oldState);
            }
        }

        /// <summary>
        /// Resolved through the locator on each access rather than stored per row.
        /// </summary>
        static IgeCollectionVM IgeCollectionVM
        {
            get { return VMLocator.ModelStatic.ProjectData.IgeCollectionVM; }
        }

        /// <summary>
        /// Attached on the first `IgeName` read, so rows never displayed do not hold a handler on
        /// the IGE collection.
        /// </summary>
        void DelayedSubscription()
        {
            if (!_subscribed)
            {
                IgeCollectionVM.IgeDeleted += OnIgeDeleted;
                _subscribed = true;
            }
        }

        /// <summary>
        /// Dropping the cache forces the next `BoundIge` read to look the guid up again; if the IGE
        /// is gone, the lookup yields no view model and the name shows empty.
        /// </summary>
        private void OnIgeDeleted()
        {
            _cachedIgeVM = null;
            RaisePropertyChanged(()=>IgeName);
            RaisePropertyChanged(()=>BoundIge);
        }

        public void RaiseProbesPropertiesChanged()
        {
            RaisePropertyChanged(MonolithProbesPropertyname);
            RaisePropertyChanged(BrokenProbesPropertyname);
            RaisePropertyChanged(AllProbesPropertyname);
        }

        public void RaiseWaterProbesPropertiesChanged()
        {
            RaisePropertyChanged(WaterProbesPropertyname);
        }

        public void RaiseUupvAndUppvPropertiesChanged()
        {
            RaisePropertyChanged(UupvStringPropertyname);
            RaisePropertyChanged(UppvStringPropertyname);
        }

        private void IgeNameOnModified()
        {
            RaisePropertyChanged(() => IgeName);
        }

        /// <summary>
        /// The getter re-resolves whenever the cached view model's guid differs from the layer's
        /// guid. Handlers are detached from the old view model before attaching to the new one, so
        /// each row reacts only to its current IGE's name and Gso/Gsp changes.
        /// </summary>
        public IgeVM BoundIge
        {
            get
            {
                if (_cachedIgeVM == null || _cachedIgeVM.Guid != Layer.Ige)
                {
                    if (_cachedIgeVM != null)
                    {
                        _cachedIgeVM.NameModified -= IgeNameOnModified;
                        _cachedIgeVM.SeasonalFreezingThawingVM.GsoGspModified -= RaiseAllGsoGsp;
                    }
                    _cachedIgeVM = Layer != null ? IgeCollectionVM.FindViewModel(Layer.Ige) : null;
                    if (_cachedIgeVM != null)
                    {
                        _cachedIgeVM.NameModified += IgeNameOnModified;
                        _cachedIgeVM.SeasonalFreezingThawingVM.GsoGspModified += RaiseAllGsoGsp;
                    }
                }
                return _cachedIgeVM;
            }
            [UsedImplicitly]
            set
            {
                if (Layer == null)
                    return;

                var oldLayerState = ParentCollectionVm.MakeLayersCopy();
                // A null value arrives when the cell holds text that matched no item; `_igeName`
                // is the typed text stored by the `IgeName` setter.
                if (value == null) // null means to unbind iGe
                {
                    if (!string.IsNullOrWhiteSpace(_igeName))
                    {
                        // Only a non-blank name absent from the collection offers creation; a
                        // blank name or one that already exists falls through to unbinding.
                        if (!IgeCollectionVM.ViewModelCollection.Select(i => i.Name).Contains(_igeName))
                        {
                            if (!MsgSender.Question(Resources.Layers_CreateNewIge_Question))
                                return;
                            // The new IGE gets the typed name and is assigned through the setter
                            // itself, which then takes the guid-change branch below to bind it and
                            // send its notifications.
                            var newIgeVm = IgeCollectionVM.AddNew();
                            newIgeVm.Name = _igeName;
                            BoundIge = newIgeVm;
                            RaisePropertyChanged(()=>IgeName);
                            // Cleared so a later null assignment without new typing unbinds
                            // instead of offering creation again.
                            _igeName = null;
                            return;
                        }
                    }

                    var previousIgeGuid = Layer.Ige;
                    Layer.Ige = Guid.Empty;

                    RaisePropertyChanged(() => BoundIge);
                    RaisePropertyChanged(() => Gso);
                    RaisePropertyChanged(() => Gsp);

                    // Every row is refreshed, not just this one, because the accumulated values of
                    // all rows depend on each layer's IGE.
                    foreach (var l in ParentCollectionVm.LayersCollection)
                    {
                        l.RaiseGsoGspInLayer();
                    }

                    NotifyParentAboutChange(oldLayerState);

                    // The previously bound IGE loses this layer, so its probe list and statistics
                    // are recomputed.
                    if (previousIgeGuid != Guid.Empty)
                    {
                        DataUpdateManager.Instance.IgePropsManager.UpdateIgeProbeList(previousIgeGuid);
                        DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(previousIgeGuid);
                    }
                }
                else if (Layer.Ige != value.Guid) // direct guid changing
                {
                    var prevIgeGuid = Layer.Ige;
                    Layer.Ige = value.Guid;
                    RaisePropertyChanged(() => BoundIge);
                    RaisePropertyChanged(() => Gso);
                    RaisePropertyChanged(() => Gsp);
                    RaisePropertyChanged(() => IgeName);

                    foreach (var l in ParentCollectionVm.LayersCollection)
                    {
                        l.RaiseGsoGspInLayer();
                    }
                    NotifyParentAboutChange(oldLayerState);

                    // Both IGEs are updated: the old one loses this layer and the new one (read
                    // back through `Type`) gains it.
                    if (prevIgeGuid != Guid.Empty)
                    {
                        DataUpdateManager.Instance.IgePropsManager.UpdateIgeProbeList(prevIgeGuid);
                        DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(prevIgeGuid);
                    }

                    if (Type != Guid.Empty)
                    {
                        DataUpdateManager.Instance.IgePropsManager.UpdateIgeProbeList(Type);
                        DataUpdateManager.Instance.IgePropsManager.UpdateIgeStatistics(Type);
                    }
                }
            }
        }

        /// <summary>
        /// Holds text typed into the name cell until the `BoundIge` setter consumes it; the getter
        /// never reads it.
        /// </summary>
        string _igeName;

        public string IgeName
        {
            get
            {
                DelayedSubscription();

                return BoundIge != null ? BoundIge.Name : string.Empty;
            }

            [UsedImplicitly]
            set
            {
                // Only stores the text; binding or creating an IGE happens when the `BoundIge`
                // setter runs with null.
                _igeName = value; 
            }
        }

        private IEnumerable<SoilProbeVM> ProbesInsideLayer
        {
            get
            {
                var hole = ParentHole;

                return hole != null ? hole.ProbesInsideLayer(this) : Enumerable.Empty<SoilProbeVM>();
            }
        }

        public string AllProbes
        {
            get
            {
                // Subscribes the parent lazily, with the same null check as the sibling getters.
                if (ParentCollectionVm == null)
                    return string.Empty;

                ParentCollectionVm.DelayedSubscription();

                return CommonHelpers.AggregateDepths(ProbesInsideLayer);
            }
        }

        public string MonolithProbes
        {
            get
            {
                if (ParentCollectionVm == null)
                    return string.Empty;

                ParentCollectionVm.DelayedSubscription();

                // Split by the probe's `Broken` flag, so `MonolithProbes` and `BrokenProbes`
                // together hold the same probes as `AllProbes`.
                return CommonHelpers.AggregateDepths(ProbesInsideLayer.Where(p => p.Broken == false));
            }
        }

        public string BrokenProbes
        {
            get
            {
                if (ParentCollectionVm == null)
                    return string.Empty;

                ParentCollectionVm.DelayedSubscription();

                return CommonHelpers.AggregateDepths(ProbesInsideLayer.Where(p => p.Broken));
            }
        }

        private HoleVM ParentHole
        {
            get { return ParentCollectionVm != null && ParentCollectionVm.Hole != null ? ParentCollectionVm.Hole : null; }
        }

        public string WaterProbes
        {
            get
            {
                var hole = ParentHole;

                // Interval is open at the top and closed at the bottom: with `Top` 2 and `Depth`
                // 5, a probe at 2 is left to the layer above and one at 5 is listed here.
                return hole != null ? CommonHelpers.AggregateDepths(hole.WaterProbes.Where(p => p.Depth <= Depth && p.Depth > Top).Select(p => p.Depth)) : string.Empty;
            }
        }

        private string GetUupvOrUppvString(IEnumerable<double> depths)
        {
            // For the first layer (`Top` within 1e-07 of zero), the lower bound is dropped, so a
            // depth of exactly 0 is still listed; other layers use the open-closed `Top`..`Depth`
            // interval.
            return CommonHelpers.AggregateWaterDepths(MathUtils.IsZero(Top, 1e-07) ?
                depths.Where(d => d <= Depth) : depths.Where(d=>d > Top && d <= Depth));
        }

        public string UupvString 
        {
            get
            {
                var hole = ParentHole;

                // Only water layers that have a value for this level contribute depths.
                return hole != null ? GetUupvOrUppvString(hole.WaterLayers.LayersCollectionModel.Where(wl => wl.UupvDepth.HasValue).Select(wl => wl.UupvDepth.Value)) : string.Empty;
            }
        }

        public string UppvString
        {
            get
            {
                var hole = ParentHole;

                return hole != null ? GetUupvOrUppvString(hole.WaterLayers.LayersCollectionModel.Where(wl => wl.UppvDepth.HasValue).Select(wl => wl.UppvDepth.Value)) : string.Empty;
            }
        }

        public double? Gso
        {
            get
            {
                var ige = BoundIge;
                // Read from the bound IGE's seasonal freezing/thawing data; null when the row has
                // no IGE.
                return ige == null ? null : ige.SeasonalFreezingThawingVM.Dth;
            }
        }

        public double? Gsp
        {
            get
            {
                var ige = BoundIge;
                return ige == null ? null : ige.SeasonalFreezingThawingVM.Df;
            }
        }

        public double? GsoInLayers
        {
            get
            {
                var hole = ParentHole;

                if (hole == null)
                    return null;

                // Number of layers the hole includes in the calculation; zero disables it for
                // every row.
                var idx = hole.CountLayersCalcGsoGsp;
                if (idx == 0)
                    return null;

                // Starts from the Gso of the last included layer, then adds each earlier layer's
                // thickness scaled by (1 - start / that layer's Gso). Example: the last included
                // layer has Gso 2.0 and layer 0 has Gso 1.6 and thickness 0.8, giving 2.0 + 0.8 ×
                // (1 - 2.0/1.6) = 1.8.
                var gspInPrevLayers = ParentCollectionVm.LayersCollection.Count > 1 ? ParentCollectionVm.LayersCollection[idx - 1].Gso : null;
                double? gsoInPrevLayers = gspInPrevLayers ?? 0;
                for (int i = 0; i < idx - 1; i++)
                {
                    // Any earlier included layer without an IGE makes the accumulated value
                    // undefined.
                    if (ParentCollectionVm.LayersCollection[i].Gso == null)
                        return null;
                    if (gspInPrevLayers != null)
                        gsoInPrevLayers += ParentCollectionVm.LayersCollection[i].Thickness
                                           * (1.0 - gspInPrevLayers.Value / ParentCollectionVm.LayersCollection[i].Gso.Value);
                }

                // The value is shown only in the row whose interval contains it, e.g. 1.8 appears
                // in a row with `Top` 1.5 and `Depth` 2.0; a zero sum is shown as empty.
                return Top < gsoInPrevLayers && gsoInPrevLayers <= Depth
                           ? (gsoInPrevLayers != 0 ? gsoInPrevLayers : null)
                           : null;
            }
        }

        public double? GspInLayers
        {
            get
            {
                var hole = ParentHole;

                if (hole == null)
                    return null;

                var idx = hole.CountLayersCalcGsoGsp;
                if (idx == 0)
                    return null;

                // Same accumulation as `GsoInLayers`, using each layer's Gsp.
                var gspInPrevLayers = ParentCollectionVm.LayersCollection.Count > 1 ? ParentCollectionVm.LayersCollection[idx - 1].Gsp : null;
                double? gspInAllLayers = gspInPrevLayers ?? 0;
                for (int i = 0; i < idx - 1; i++)
                {
                    if (ParentCollectionVm.LayersCollection[i].Gsp == null)
                        return null;
                    if (gspInPrevLayers != null)
                        gspInAllLayers += ParentCollectionVm.LayersCollection[i].Thickness
                                          * (1.0 - gspInPrevLayers.Value / ParentCollectionVm.LayersCollection[i].Gsp.Value);
                }

                // With one layer in the collection the start value is null, the sum stays 0 and
                // every row returns null.
                return Top < gspInAllLayers && gspInAllLayers <= Depth
                           ? (gspInAllLayers != 0 ? gspInAllLayers : null)
                           : null;

            }
        }

        /// <summary>
        /// `AllProbes` is not in this list; it is refreshed only through
        /// `RaiseProbesPropertiesChanged`.
        /// </summary>
        private void AdditionalRefreshOnGeometryChange()
        {
            RaisePropertyChanged(MonolithProbesPropertyname);
            RaisePropertyChanged(BrokenProbesPropertyname);
            RaisePropertyChanged(WaterProbesPropertyname);
            RaisePropertyChanged(UupvStringPropertyname);
            RaisePropertyChanged(UppvStringPropertyname);
        }
    }
}
