/*
 * Builds a preview of layers for each hole that holds selected soil probes and tags the depth
 * ranges those probes cover with IgeGuid. ProbesToLayersVm groups the selected probes by parent
 * hole. It splits each hole's selection into runs of neighbouring probes and creates one
 * HoleLayersConfigurationVM per hole. That object copies the hole's layers and reshapes them so
 * each run sits inside one layer with the chosen Ige. It then merges neighbouring layers that
 * share an Ige. The result is built on the first read of NewLayers, so IgeGuid has to be set
 * before that read, and CancelChanges discards it so it can be built again.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Holes.Layers;
using Geolog.ViewModels.Locator;
using Sybedor.Holes.Layers;
using Sybedor.Probes;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Common.Utils;
 

namespace Geolog.ViewModels.Probes
{
    public sealed class HoleLayersConfigurationVM : ObservableObject
    {
        /// <summary>
        /// All soil probes of the hole, ordered by depth. Used to find the probe just above a run
        /// and to tell whether a run ends at the hole's deepest probe.
        /// </summary>
        private readonly SoilProbeVM[] _holeProbes;
        /// <summary>
        /// Runs of selected probes, each ordered by depth and made of probes that follow one
        /// another in the hole.
        /// </summary>
        private readonly SoilProbeVM[][] _probesSelectionGroups;
        private GeoLayerCollectionVM _newLayers;

        public HoleLayersConfigurationVM(HoleVM holeVM, SoilProbeVM[] holeProbes, SoilProbeVM[][] probesSelectionGroups)
        {
            HoleVM = holeVM;
            _holeProbes = holeProbes;
            _probesSelectionGroups = probesSelectionGroups;
        }

        public HoleVM HoleVM { get; private set; }

        public GeoLayerCollectionVM NewLayers
        {
            get
            {
                // Built once and cached. After CancelChanges the next read rebuilds from the
                // hole's current layers and the current IgeGuid.
                if (_newLayers == null)
                {
                    var newLayersModel = BuildNewLayers();
                    _newLayers = new GeoLayerCollectionVM(newLayersModel)
                    {
                        Hole = HoleVM
                    };
                }
                return _newLayers;
            }
        }

        public void CancelChanges()
        {
            _newLayers = null;
        }

        private static GeoLayer CreateLayerAt(GeoLayerCollection layers, double depth, 
            System.Guid? ige = null)
        {
            layers.AddLayer(depth);
            // Finds the layer whose bottom is the new boundary, comparing with a 1e-7 tolerance.
            // Single requires exactly one such layer.
            var result = layers.Single(l => l.Depth.Equals(depth, 0.0000001));
            // A null or empty ige leaves Ige as the collection set it.
            if (ige != null && ige.Value != System.Guid.Empty)
                result.Ige = ige.Value;
            return result;
        }

        private GeoLayerCollection BuildNewLayers()
        {
            var newLayersModel = new GeoLayerCollection();
            // Starts from a copy of the hole's current layers, reshapes it for each run in turn,
            // and then merges neighbours.
            newLayersModel.DeepInsideCopy(HoleVM.DataObject.GeoLayers);
            foreach (var probesGroup in _probesSelectionGroups)
                CreateLayersForGroup(probesGroup, newLayersModel);
            MergeLayers(newLayersModel);
            return newLayersModel;
        }

        /// <summary>
        /// Walks upward from the bottom layer. When a layer and the one above it share an Ige, the
        /// lower layer's top moves up to the upper layer's top, and the lower layer is found again
        /// by its bottom depth. For example, with 0–2 A, 2–5 A and 5–8 B, the walk steps from B to
        /// 2–5 A, whose top is then set to 0.
        /// </summary>
        private static void MergeLayers(GeoLayerCollection newLayersModel)
        {
            var currentLayer = newLayersModel.LastOrDefault();
            if (currentLayer != null)
            {
                GeoLayer previousLayer;
                while ((previousLayer = newLayersModel.PreviousLayer(currentLayer)) != null)
                {
                    // Stops the walk if PreviousLayer returns the layer it was given, which would
                    // otherwise repeat forever.
                    if (currentLayer == previousLayer)
                        break;
                    if (currentLayer.Ige == previousLayer.Ige)
                    {
                        var depth = currentLayer.Depth;
                        newLayersModel.ChangeLayerTop(currentLayer, previousLayer.Top);
                        currentLayer = newLayersModel.Single(l => l.Depth.Equals(depth, 0.0000001));
                    }
                    else
                    {
                        currentLayer = previousLayer;
                    }
                }
            }
        }

        private static GeoLayer GetLayerAtDepth(IEnumerable<GeoLayer> layers, double depth)
        {
            // Finds the layer that contains depth. The top is exclusive and the bottom inclusive,
            // so a depth equal to a layer's top belongs to the layer above.
            return layers.FirstOrDefault(l => l.Top < depth && l.Depth >= depth);
        }

        /// <summary>
        /// Makes one layer with IgeGuid that spans from the top of the run down to the last probe's
        /// bottom.
        /// </summary>
        private void CreateLayersForGroup(SoilProbeVM[] probesGroup, GeoLayerCollection newLayersModel)
        {
            var firstProbe = probesGroup.First();
            var lastProbe = probesGroup.Last();
            var indexOfFirstProbe = System.Array.FindIndex(_holeProbes, p => p.Guid == firstProbe.Guid);
            var probeAboveFirstProbe = indexOfFirstProbe == 0 ? null : _holeProbes[indexOfFirstProbe - 1];
            
            if (probeAboveFirstProbe != null)
            {
                // Looks for a boundary from the bottom of the probe above (inclusive) to the first
                // probe's bottom (exclusive). If there is none, one is cut at the probe above's
                // bottom with that probe's Ige, so the new layer cannot extend over it. For
                // example, with the probe above at 1.0–1.5, the first probe at 2.0–2.5 and only a
                // 3.0 boundary, a boundary is added at 1.5.
                var layerAboveProbeTo = newLayersModel.LastOrDefault(l => l.Depth >= probeAboveFirstProbe.Depth.To
                    && l.Depth < firstProbe.Depth.To);
                if (layerAboveProbeTo == null)
                {
                    var ige = probeAboveFirstProbe.IgeVM?.Guid;
                    CreateLayerAt(newLayersModel, probeAboveFirstProbe.Depth.To, ige);
                }
            }

            var lastLayerOverFirstProbe = newLayersModel.LastOrDefault(l => l.Depth < firstProbe.Depth.To);
            // The new layer's top is the deepest boundary above the first probe's bottom, or 0 if
            // there is none (1.5 in the example above).
            var layerTopDepth = lastLayerOverFirstProbe == null ? 0 : lastLayerOverFirstProbe.Depth;

            var layerAtLastProbeToDepth = GetLayerAtDepth(newLayersModel, lastProbe.Depth.To);
            if (layerAtLastProbeToDepth != null)
            {
                // If the run's last probe is the deepest probe inside the layer that holds its
                // bottom, that layer is reused and given the new Ige. Otherwise a new boundary is
                // cut at the probe's bottom, so deeper probes stay in the old layer.
                var layerProbes = HoleVM.DataObject.ProbesInsideLayer(layerAtLastProbeToDepth).OrderBy(p => p.Depth);
                if (layerProbes.Last().Guid == lastProbe.Guid)
                    layerAtLastProbeToDepth.Ige = IgeGuid;
                else
                    layerAtLastProbeToDepth = CreateNewlayer(newLayersModel, lastProbe);
            }
            else
            {
                layerAtLastProbeToDepth = CreateNewlayer(newLayersModel, lastProbe);
            }
            
            // Moves the chosen layer's top up so it covers the whole run.
            newLayersModel.ChangeLayerTop(layerAtLastProbeToDepth, layerTopDepth);
        }

        private GeoLayer CreateNewlayer(GeoLayerCollection newLayersModel, SoilProbeVM lastProbe)
        {
            // For the hole's deepest probe, the layer reaches down to the hole depth when that is
            // deeper; for example, a probe bottom of 4.5 in a 6.0 hole gives 6.0. Otherwise the
            // layer ends at the probe's bottom.
            var newLayerDepth = lastProbe.Guid == _holeProbes.Last().Guid
                                    ? (HoleVM.Depth.HasValue ? System.Math.Max(HoleVM.Depth.Value, lastProbe.Depth.To) : lastProbe.Depth.To)
                                    : lastProbe.Depth.To;
            return CreateLayerAt(newLayersModel, newLayerDepth, IgeGuid);
        }

        /// <summary>
        /// Set for every hole through ProbesToLayersVm.IgeGuid and read only while layers are
        /// built.
        /// </summary>
        public System.Guid IgeGuid { private get; set; }
    }

    public sealed class ProbesToLayersVm : ViewModelBase
    {
        private readonly ICollection<SoilProbeVM> _selectedProbes;
        private HoleLayersConfigurationVM _currentHole;

        public ProbesToLayersVm(ICollection<SoilProbeVM> selectedProbes)
        {
            _selectedProbes = selectedProbes;

            RemoveCommand = new RelayCommand<HoleLayersConfigurationVM>(OnRemoveHole, RemoveHoleCanExecute);
            PreviousLayersCmd = new RelayCommand<System.Tuple<object, HoleLayersConfigurationVM>>(PreviousLayersCmd_Execute);
            // Computed once into an array, so each hole's groups are built a single time.
            // Holes.First() needs at least one selected probe.
            var selectionGroupsByHolesArray = GetSelectionsGroupsByHoles().ToArray();
            Holes = new ObservableCollection<HoleLayersConfigurationVM>(
                selectionGroupsByHolesArray.Select(g => new HoleLayersConfigurationVM(g.Item1, g.Item2, g.Item3)));
            CurrentHole = Holes.First();
        }
        private static void PreviousLayersCmd_Execute(System.Tuple<object, HoleLayersConfigurationVM> holeLayersConfig)
        {
            // Opens a dialog with the hole's existing GeoLayers. The answer callback is empty, so
            // the result is not used, and Item1 is passed as the message's third argument.
            Messenger.Default.Send(new ModalDialogMessage<GeoLayerCollectionVM>(
                                    holeLayersConfig.Item2.HoleVM.GeoLayers, (answ, vm) => { }, holeLayersConfig.Item1));
        }

        private IEnumerable<System.Tuple<HoleVM, SoilProbeVM[], SoilProbeVM[][]>> GetSelectionsGroupsByHoles()
        {
            // Groups the selection by ParentHoleGuid. For each hole it pairs the hole view model
            // with all its soil probes sorted by depth and with the selection split into runs.
            return 
                from selectedProbe in _selectedProbes
                group selectedProbe by selectedProbe.ParentHoleGuid
                into holeProbesGroups
                let holeVM = VMLocator.ModelStatic.ProjectData.HoleCollectionVM.FindViewModel(holeProbesGroups.Key)
                let orderedSelectedHoleProbes = holeProbesGroups.OrderBy(p => p.Depth)
                let allHoleProbes = holeVM.SoilProbes.OrderBy(p => p.Depth).ToArray()
                select System.Tuple.Create(holeVM, allHoleProbes,
                    GetProbesGroupsBySelections(orderedSelectedHoleProbes, allHoleProbes).ToArray());
        }

        /// <summary>
        /// A new run starts when a probe's depth differs from the previous probe's and it is not
        /// the next probe in the hole, taken as the first probe with a deeper bottom. Probes of
        /// equal depth stay in one run. For example, with hole probes 0–1, 1–2 and 2–3, selecting
        /// 0–1 and 2–3 gives two runs, because the probe after 0–1 is 1–2.
        /// </summary>
        private static IEnumerable<SoilProbeVM[]> GetProbesGroupsBySelections(
            IEnumerable<SoilProbeVM> selectedHoleProbes, SoilProbeVM[] allHoleProbes)
        {
            SoilProbeVM previousProbe = null;
            var holeProbesGroup = new List<SoilProbeVM>();
            foreach (var probe in selectedHoleProbes)
            {
                if (previousProbe != null && !probe.Depth.EqualsTo(previousProbe.Depth))
                {
                    if (allHoleProbes.First(item => item.Depth.To > previousProbe.Depth.To).Depth != probe.Depth)
                    {
                        yield return holeProbesGroup.ToArray();
                        holeProbesGroup = new List<SoilProbeVM>();
                    }
                }

                holeProbesGroup.Add(probe);
                previousProbe = probe;
            }
            // The last run is yielded after the loop, since no later probe closes it.
            yield return holeProbesGroup.ToArray();
        }

        public ObservableCollection<HoleLayersConfigurationVM> Holes { get; private set; }
        public HoleLayersConfigurationVM CurrentHole
        {
            get { return _currentHole; }
            set
            {
                _currentHole = value;
                RaisePropertyChanged(() => CurrentHole);
            }
        }

        private bool RemoveHoleCanExecute(HoleLayersConfigurationVM holeToRemove)
        {
            // A hole can be removed only while more than one remains, so this command never
            // empties Holes.
            return Holes.Count > 1;
        }

        private void OnRemoveHole(HoleLayersConfigurationVM holeToRemove)
        {
            Holes.Remove(holeToRemove);
            // Selection moves to the first remaining hole.
            CurrentHole = Holes.FirstOrDefault();
        }

        public ICommand RemoveCommand { get; private set; }
        public ICommand PreviousLayersCmd { get; private set; }
        public System.Guid IgeGuid
        {
            set
            {
                // Holes whose NewLayers are already built keep their old layers until
                // CancelChanges clears them.
                foreach (var hole in Holes)
                    hole.IgeGuid = value;
            }
        }
    }
}
