/*
 * Keeps an observable list of water layer view models that mirrors the hole's water layer model
 * collection in model order, and is the single place where layers are added, removed, replaced or
 * reordered. Each structural change first takes a deep copy of the layers, then mutates the model
 * and view models, then raises LayersChanged with the before and after layers. Each layer view
 * model's LayerChanged and LayerTopDepthChanged events are routed here. A top depth change can
 * move the layer in the model, after which the view models are rebuilt and every layer refreshes
 * its probe list. Subscription to probe deletion is deferred until a layer first asks for its
 * probe list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Sybedor.Holes.Layers;
using GalaSoft.MvvmLight.CommandWpf;
using JetBrains.Annotations;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;
using MathUtils = Common.Utils.MathUtils;

namespace Geolog.ViewModels.Holes.Layers
{
    public sealed class WaterLayerCollectionVM : ViewModelBase
    {
        public WaterLayerCollectionVM(HoleVM parentHole)
        {
            _parentHoleVM = parentHole;
            _modelCollection = parentHole.DataObject.WaterLayers;
            SelectionData = new SelectionTrackData<WaterLayerVM>();
            _viewModelCollection = new ObservableCollection<WaterLayerVM>();
            DeleteLayers = new RelayCommand(DeleteLayers_Execute, false);
            CreateViewModels();
        }

        private void DeleteLayers_Execute()
        {
            if (!SelectionData.HasSelection)
                return;
            if (!MsgSender.Question(Geolog.Properties.Resources.Layers_DeleteSelectedLayers_Question))
                return;

            // Iterates a copy of the current selection, because each RemoveLayer call changes the
            // collections.
            foreach (var layer in SelectionData.Selected.ToArray())
                RemoveLayer(layer);
        }

        public WaterLayerCollection LayersCollectionModel => _modelCollection;
        public IEnumerable<WaterLayerVM> Items => _viewModelCollection;

        private void OnLayersChanged(IEnumerable<WaterLayer> oldLayers, IEnumerable<WaterLayer> newLayers)
        {
            _layersChangedAction.Invoke(oldLayers, newLayers);
        }
        /// <summary>
        /// Subscribers are held through a weak event, so a subscriber can be collected without
        /// unsubscribing.
        /// </summary>
        internal event Action<IEnumerable<WaterLayer>, IEnumerable<WaterLayer>> LayersChanged { add { _layersChangedAction.AddSubscriber(value); } remove { _layersChangedAction.RemoveSubscriber(value); } }
        public SelectionTrackData<WaterLayerVM> SelectionData { get; private set; }
        public HoleVM ParentHoleVM => _parentHoleVM;
        public ICommand DeleteLayers { get; private set; }

        /// <summary>
        /// Swaps in a different model collection and rebuilds the view models without raising
        /// LayersChanged.
        /// </summary>
        public void RefreshLayers(WaterLayerCollection waterLayers)
        {
            _modelCollection = waterLayers;
            CreateViewModels();
        }

        /// <summary>
        /// The snapshot is taken before Clear so the "old" argument still holds the previous
        /// layers; the "new" argument is a second copy taken after the rebuild.
        /// </summary>
        public void ReplaceLayersAndNotify(IEnumerable<WaterLayer> waterLayers)
        {
            var oldLayers = MakeLayersCopy();
            _modelCollection.Clear();
            foreach (var l in waterLayers)
                _modelCollection.AddLayer(l);
            CreateViewModels();
            OnLayersChanged(oldLayers, MakeLayersCopy());
        }

        /// <summary>
        /// Discards all layer view models and creates one per model layer in model order, so view
        /// model indices match model indices.
        /// </summary>
        private void CreateViewModels()
        {
            foreach (WaterLayerVM l in _viewModelCollection)
                l.LayerChanged -= OnLayerChanged;
            _viewModelCollection.Clear();
            foreach (var l in _modelCollection)
            {
                var layerVM = new WaterLayerVM(l, this);
                layerVM.LayerChanged += OnLayerChanged;
                layerVM.LayerTopDepthChanged += OnLayerTopDepthChanged;
                _viewModelCollection.Add(layerVM);
            }
        }

        private void OnLayerChanged(IEnumerable<WaterLayer> oldLayers, IEnumerable<WaterLayer> newLayers)
        {            
            OnLayersChanged(oldLayers, newLayers);
        }

        /// <summary>
        /// Runs after a layer's UPPV or UUPV depth has been written; oldDepth is that layer's Top
        /// before the write.
        /// </summary>
        private void OnLayerTopDepthChanged(WaterLayerVM chandegLayerVm, double? oldDepth)
        {
            var oldLayers = MakeLayersCopy();
            // A null result means the layer keeps its position; otherwise the pair holds the old
            // and new index that the view model list is moved by.
            var currPos = _modelCollection.ChangeLayerPosition(chandegLayerVm.LayerModel, oldDepth);

            if (currPos != null)
            {
                _viewModelCollection.Move(currPos.Item1, currPos.Item2);
                CreateViewModels();
            }

            // Every layer is refreshed, because moving one top changes which probe depths fall
            // inside its neighbours as well.
            foreach (var vm in _viewModelCollection)
                vm.RaiseWaterProbesListChanged();

            // The "new" argument here is the live model collection, not a copy.
            OnLayersChanged(oldLayers, LayersCollectionModel);
        }

        /// <summary>
        /// Binds a view model created elsewhere to a freshly added model layer and subscribes to
        /// its events; it does not add that view model to Items.
        /// </summary>
        public void InitNewLayer(WaterLayerVM layerVM)
        {
            var oldLayers = MakeLayersCopy();
            var layer = _modelCollection.AddNewLayer();
            layerVM.ApplyNewLayerModel(layer, this);
            layerVM.LayerChanged += OnLayerChanged;
            layerVM.LayerTopDepthChanged += OnLayerTopDepthChanged;
            OnLayersChanged(oldLayers, LayersCollectionModel);
        }

        private void RemoveLayer(WaterLayerVM layer)
        {
            var oldLayers = MakeLayersCopy();
            _viewModelCollection.Remove(layer);
            _modelCollection.Remove(layer.LayerModel);
            layer.LayerChanged -= OnLayerChanged;
            layer.LayerTopDepthChanged -= OnLayerTopDepthChanged;
            OnLayersChanged(oldLayers, LayersCollectionModel);
        }

        /// <summary>
        /// Returns the last layer, in model order, whose top satisfies IsDepthInLayer for the
        /// depth, or null if none does.
        /// </summary>
        public WaterLayerVM GetLayerOnDepth(double depth)
        {
            if (!Items.Any())
                return null;
            return Items.LastOrDefault(item => WaterLayerCollection.IsDepthInLayer(depth, item.Top));
        }

        public double? GetNextLayerTopDepth(WaterLayerVM layerVm)
        {
            return _modelCollection.GetNextLayerTopDepth(layerVm.LayerModel);
        }

        /// <summary>
        /// Returns null for the first layer and for a view model that is not in the list, since
        /// IndexOf then gives 0 or -1.
        /// </summary>
        public WaterLayerVM GetPreviousLayer(WaterLayerVM currentLayer)
        {
            var index = _viewModelCollection.IndexOf(currentLayer);
            if (index > 0)
                return _viewModelCollection[index - 1];
            return null;
        }

        public void RaiseUppvDateChanged()
        {
            foreach (var l in Items)
                l.RaiseUppvDateChanged();
        }

        public void AddNew()
        {
            var oldLayers = MakeLayersCopy();
            var holeStratLayerVM = new WaterLayerVM(_modelCollection.AddNewLayer(), this);
            _viewModelCollection.Add(holeStratLayerVM);
            holeStratLayerVM.LayerChanged += OnLayerChanged;
            holeStratLayerVM.LayerTopDepthChanged += OnLayerTopDepthChanged;
            OnLayersChanged(oldLayers, LayersCollectionModel);
        }

        private bool _wasDelayedSubscriptionExecuted;

        /// <summary>
        /// Called from each layer's WaterProbesList getter; the flag ensures the probe deletion
        /// handler is attached only once.
        /// </summary>
        public void DelayedSubscription()
        {
            if (_wasDelayedSubscriptionExecuted)
                return;
            _wasDelayedSubscriptionExecuted = true;
            Locator.VMLocator.ModelStatic.ProjectData.WaterProbeCollectionVM.ProbeDeletedAction += OnWaterProbeDeleted;
        }

        /// <summary>
        /// Uses MathUtils.Equals, so tops within its tolerance count as the same depth.
        /// </summary>
        public bool HasAnotherLayerTopDepth(WaterLayerVM currentLayerVm, double? layerTopDepth)
        {
            return _modelCollection.Any(item => item != currentLayerVm.LayerModel && MathUtils.Equals(item.Top, layerTopDepth));
        }

        private void OnWaterProbeDeleted(WaterProbeVM probeVm)
        {
            NotifyProbeListChange();
        }

        public void NotifyProbeListChange()
        {
            foreach (var vm in _viewModelCollection)
                vm.RaiseWaterProbesListChanged();
        }

        /// <summary>
        /// The deep copy is unaffected by later edits, so it can serve as the "before" state in
        /// LayersChanged.
        /// </summary>
        public IEnumerable<WaterLayer> MakeLayersCopy()
        {
            var layersCopy = new WaterLayerCollection();
            layersCopy.DeepInsideCopy(_modelCollection);
            return layersCopy;
        }

        private readonly HoleVM _parentHoleVM;
        private WaterLayerCollection _modelCollection;

        private readonly ObservableCollection<WaterLayerVM> _viewModelCollection;
        private readonly WeakEventImplAction<IEnumerable<WaterLayer>, IEnumerable<WaterLayer>> _layersChangedAction = new WeakEventImplAction<IEnumerable<WaterLayer>, IEnumerable<WaterLayer>>();
    }
}
