/*
 * Wraps one water layer model for editing and checks each change against the neighbouring layers
 * through the parent collection view model. Depth and date edits take a deep copy of all layers
 * first, write the model and raise LayerChanged with that copy and the live collection. UPPV and
 * UUPV depth edits instead raise LayerTopDepthChanged with the previous Top, so the parent can
 * reposition the layer. The water horizon link is stored as a GUID in the model and resolved
 * lazily from the project's horizon collection; a name typed with no matching horizon can become a
 * new horizon. Rejected values are dropped silently, and the model stays unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.WaterHorizons;
using Sybedor.Holes.Layers;
using JetBrains.Annotations;
using MathUtils = Common.Utils.MathUtils;

namespace Geolog.ViewModels.Holes.Layers
{
    public sealed class WaterLayerVM : ViewModelBase
    {
        /// <summary>
        /// Leaves LayerModel and the parent null; ApplyNewLayerModel must run before any member
        /// that reads them.
        /// </summary>
        [UsedImplicitly]
        public WaterLayerVM()
        {
        }

        public WaterLayerVM([NotNull] WaterLayer model, [NotNull] WaterLayerCollectionVM collection)
        {
            LayerModel = model;
            _parentCollectionVM = collection;
        }

        public event Action<IEnumerable<WaterLayer>, IEnumerable<WaterLayer>> LayerChanged {add { _layersChangedHandler.AddSubscriber(value); } remove { _layersChangedHandler.RemoveSubscriber(value); }}

        public event Action<WaterLayerVM, double?> LayerTopDepthChanged {add { _layerTopDepthChanged.AddSubscriber(value); } remove { _layerTopDepthChanged.RemoveSubscriber(value); }}

        public double? Depth
        {
            get => LayerModel.Depth;

            // A null depth is always accepted. A non-null depth must lie strictly below the deeper
            // of UppvDepth and UupvDepth and strictly above the next layer's top.
            set
            {
                if (MathUtils.Equals(LayerModel.Depth, value))
                    return;
                var oldLayers = _parentCollectionVM.MakeLayersCopy();
                if (value != null)
                {
                    // Example: UPPV 2.0 and UUPV 3.5 give a floor of 3.5, so 3.5 is rejected and
                    // 4.0 passes this check; with neither depth set, any non-null depth is
                    // rejected.
                    var floorDepth = UppvDepth == null
                        ? UupvDepth
                        : (UupvDepth == null ? UppvDepth : Math.Max(UppvDepth.Value, UupvDepth.Value));

                    if (floorDepth == null)
                        return;

                    if (MathUtils.LessEqual(value.Value, floorDepth.Value))
                        return;

                    var topDepth = _parentCollectionVM.GetNextLayerTopDepth(this);

                    if (topDepth != null)
                    {
                        if (MathUtils.LessEqual(topDepth.Value, value.Value))
                            return;
                    }
                }
                LayerModel.Depth = value;
                OnLayerChanged(oldLayers);
                RaisePropertyChanged(WaterProbesListPropName);
                RaisePropertyChanged(() => Depth);
            }
        }

        public DateTime? UppvDate => _parentCollectionVM.ParentHoleVM.Date;

        public double? UppvDepth
        {
            get => LayerModel.UppvDepth;

            // Rejected if another layer already has this top depth or CanSetTopDepth fails; Top is
            // read before the write so the parent gets the layer's previous position.
            set
            {
                if (MathUtils.Equals(UppvDepth, value))
                    return;
                if (_parentCollectionVM.HasAnotherLayerTopDepth(this, value))
                    return;
                if (!CanSetTopDepth(value, UupvDepth))
                    return;
                var p = Top;
                LayerModel.UppvDepth = value;
                OnLayerTopDepthChanged(this, p);
                RaisePropertyChanged(WaterProbesListPropName);
                RaisePropertyChanged(() => UppvDepth);
            }
        }

        public DateTime? UupvDate
        {
            get => LayerModel.UupvDate;

            // No range checks: any date, including null, is stored and reported through
            // LayerChanged.
            set
            {
                if (UupvDate == value)
                    return;
                var oldLayers = _parentCollectionVM.MakeLayersCopy();
                LayerModel.UupvDate = value;
                RaisePropertyChanged(() => UupvDate);
                OnLayerChanged(oldLayers);
            }
        }

        public double? UupvDepth
        {
            get => LayerModel.UupvDepth;

            set
            {
                if (MathUtils.Equals(UupvDepth, value))
                    return;
                if (_parentCollectionVM.HasAnotherLayerTopDepth(this, value))
                    return;
                if (!CanSetTopDepth(value, UppvDepth))
                    return;
                var p = Top;
                LayerModel.UupvDepth = value;
                OnLayerTopDepthChanged(this, p);
                RaisePropertyChanged(WaterProbesListPropName);
                RaisePropertyChanged(() => UupvDepth);
            }
        }

        private static WaterHorizonCollectionVM WaterHorizonCollectionVM => VMLocator.ModelStatic.ProjectData.WaterHorizonCollectionVM;

        public WaterHorizonVM WaterHorizon
        {
            // A horizon that is found is cached and its renames are followed; while the GUID
            // matches nothing, the lookup is repeated on every read.
            get
            {
                if (LayerModel == null)
                    return null;
                if (_waterHorizon == null)
                {
                    _waterHorizon = WaterHorizonCollectionVM.FindViewModel(LayerModel.WaterHorizonGuid);

                    if (_waterHorizon != null)
                        _waterHorizon.NameModified += WaterHorizonNameOnModified;
                }

                return _waterHorizon;
            }

            set
            {
                var oldLayers = _parentCollectionVM.MakeLayersCopy();
                // Null with a pending typed name asks whether to create a horizon with that name;
                // a "no" answer or an empty name clears the link to Guid.Empty.
                if (value == null)
                {
                    if (!String.IsNullOrWhiteSpace(_waterHorizonName))
                    {
                        if (MsgSender.Question(String.Format(Geolog.Properties.Resources.WaterLayer_CreateNewWaterHorizon_Question, _waterHorizonName)))
                        {
                            _waterHorizon = WaterHorizonCollectionVM.AddNew();
                            _waterHorizon.Name = _waterHorizonName;
                            LayerModel.WaterHorizonGuid = _waterHorizon.Guid;
                        }
                        else
                        {
                            if (_waterHorizon != null)
                                _waterHorizon.NameModified -= WaterHorizonNameOnModified;
                            _waterHorizon = null;
                            LayerModel.WaterHorizonGuid = Guid.Empty;
                        }
                    }
                    else
                    {
                        if (_waterHorizon != null)
                            _waterHorizon.NameModified -= WaterHorizonNameOnModified;
                        _waterHorizon = null;
                        LayerModel.WaterHorizonGuid = Guid.Empty;
                    }
                }
                else
                {
                    if (_waterHorizon != null)
                        _waterHorizon.NameModified -= WaterHorizonNameOnModified;
                    _waterHorizon = value;
                    _waterHorizon.NameModified += WaterHorizonNameOnModified;
                    LayerModel.WaterHorizonGuid = value.Guid;
                }

                // The pending typed name is consumed by any assignment, whichever branch ran.
                _waterHorizonName = null;
                RaisePropertyChanged(() => WaterHorizon);
                RaisePropertyChanged(() => WaterHorizonName);
                OnLayerChanged(oldLayers);
            }
        }

        public string WaterHorizonName
        {
            get
            {
                // Shows the linked horizon's name, or else the text typed but not yet linked.
                if (WaterHorizon != null)
                    return WaterHorizon.Name;
                return _waterHorizonName;
            }

            set
            {
                // Only stores the typed text; linking happens when WaterHorizon is next assigned.
                _waterHorizonName = value;
                RaisePropertyChanged(() => WaterHorizon);
            }
        }

        public string WaterProbesList
        {
            get
            {
                // Triggers the parent's one-time subscription to probe deletion, so this list is
                // refreshed when a probe is removed.
                _parentCollectionVM?.DelayedSubscription();
                if (_parentCollectionVM == null || _parentCollectionVM.ParentHoleVM == null)
                    return String.Empty;
                // Depths of the hole's probes lying inside this layer, joined into one string by
                // AggregateDepths.
                return _parentCollectionVM.ParentHoleVM.ProbesInsideWaterLayer(this)
                    .Select(p => p.Depth).AggregateDepths();
            }
        }

        public double? Top =>
            LayerModel.Top;

        public WaterLayer LayerModel { get; private set; }

        public void ApplyNewLayerModel(WaterLayer layer, WaterLayerCollectionVM parentColl)
        {
            LayerModel = layer;
            _parentCollectionVM = parentColl;
        }

        public void RaiseWaterProbesListChanged()
        {
            RaisePropertyChanged(WaterProbesListPropName);
        }

        public void RaiseUppvDateChanged()
        {
            RaisePropertyChanged(() => UppvDate);
        }

        private void OnLayerChanged(System.Collections.Generic.IEnumerable<WaterLayer> oldLayers)
        {
            _layersChangedHandler.Invoke(oldLayers, _parentCollectionVM.LayersCollectionModel);
        }

        /// <summary>
        /// The parent handles the event first, then the linked horizon's normatives are
        /// recalculated against the new layer tops.
        /// </summary>
        private void OnLayerTopDepthChanged(WaterLayerVM chandegLayerVm, double? oldDepth)
        {
            _layerTopDepthChanged.Invoke(chandegLayerVm, oldDepth);
            WaterHorizon?.StatisticsVM.RecalcNormatives();
        }

        private WaterLayerCollectionVM _parentCollectionVM;
        private readonly WeakEventImplAction<IEnumerable<WaterLayer>, IEnumerable<WaterLayer>> _layersChangedHandler = new WeakEventImplAction<IEnumerable<WaterLayer>, IEnumerable<WaterLayer>>();
        private WaterHorizonVM _waterHorizon;
        private string _waterHorizonName;

        private readonly WeakEventImplAction<WaterLayerVM, double?> _layerTopDepthChanged = new WeakEventImplAction<WaterLayerVM, double?>();

        /// <summary>
        /// A null value is allowed only while the other top depth stays set, so a layer never loses
        /// both tops. A non-null value must be at least -1 and below Depth; with Depth null, that
        /// upper bound does not apply. It must also exceed the Bottom of the neighbouring layer:
        /// the layer at that depth when Depth and the other top are both unset, otherwise the
        /// previous layer in the list. Example: neighbour Bottom 5.0 rejects 5.0 and accepts 5.1; a
        /// null Bottom rejects nothing.
        /// </summary>
        private bool CanSetTopDepth(double? value, double? anotherTopDepth)
        {
            if (value != null)
            {
                if (value < -1 || value >= Depth)
                    return false;
                var othedr = Depth == null && anotherTopDepth == null ? _parentCollectionVM.GetLayerOnDepth(value.Value) : _parentCollectionVM.GetPreviousLayer(this);
                if (othedr == null)
                    return true;
                if (othedr.LayerModel.Bottom >= value)
                    return false;
            }
            else if (anotherTopDepth == null)
                return false;
            return true;
        }

        /// <summary>
        /// The property name is taken from an expression once and reused for every change
        /// notification.
        /// </summary>
        private static readonly string WaterProbesListPropName = CommonHelpers.GetTypePropertyName<WaterLayerVM>(l => l.WaterProbesList);

        private void WaterHorizonNameOnModified()
        {
            RaisePropertyChanged(() => WaterHorizonName);
        }
    }
}
