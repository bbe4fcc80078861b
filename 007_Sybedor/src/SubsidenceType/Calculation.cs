/*
 * Splits the soil of one hole or of a whole project into calculation layers and sums their
 * subsidence, all inside the constructor. The algorithm in the parameters picks one of three
 * builders: one hole on a depth grid, all or listed holes grouped by probe bottom depth, or those
 * holes on an absolute-elevation grid hung from the highest hole top. Each builder walks probes
 * from top to bottom and opens layers through AddCalculationLayer, which also closes the previous
 * layer by setting its Depth. CalculateSubsidence then walks the finished list once. Problems that
 * still allow a result are logged in Errors, while fatal ones throw SubsidenceTypeException out of
 * the constructor.
 */
using Sybedor.Exceptions;
using Sybedor.Holes;
using Sybedor.Holes.Layers;
using Sybedor.Iges;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Sybedor.SubsidenceType
{
    public sealed class Calculation
    {
        private readonly HoleCollection _allHoles;
        /// <summary>
        /// Highest top elevation among the included holes, set only by AddHole in the elevation
        /// mode; double.MinValue means none was found, which is what IsExistStartAbsElevation
        /// tests.
        /// </summary>
        private double _startAbsElevation = double.MinValue;

        public Calculation(SubsidenceTypeCalcParam inputParameters, HoleCollection allHoles)
        {
            _allHoles = allHoles;

            Parameters = inputParameters;
            CalculationLayers = new List<CalculationLayer>();
            Errors = new CalculationErrors();

            // An algorithm value outside these three cases leaves CalculationLayers empty, so both
            // subsidence totals stay zero.
            switch (Parameters.Algorithm)
            {
                case SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByHoleWithDepthInterval:
                    {
                        CalcByHoleWithDepthInterval();
                        break;
                    }
                case SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByProjectWithDepthProbe:
                    {
                        CalcByProjectWithDepthProbe();
                        break;
                    }
                case SubsidenceTypeCalcParam.ChoiceProbeAlgorithm.ByProjectWithAbsElevationInterval:
                    {
                        CalcByProjectWithAbsElevationInterval();
                        break;
                    }
            }

            CalculateSubsidence();
        }

        public CalculationErrors Errors { get; private set; }

        public List<double> SubsidencePressures { get { return Parameters.SubsidencePressures; } }
        public List<CalculationLayer> CalculationLayers { get; private set; }

        public double ActualSubsidence { get; private set; }
        public double DocumentalSubsidence { get; private set; }

        public bool IsExistStartAbsElevation()
        {
            return _startAbsElevation > double.MinValue;
        }


        public SubsidenceTypeCalcParam Parameters { get; private set; }

        /// <summary>
        /// The threshold is strict: 4.99 gives "I", while exactly 5.0 gives "II".
        /// </summary>
        public static string GetSubsidenceType(double totalSubsidence)
        {
            return totalSubsidence < 5.0 ? "I" : "II";
        }

        /// <summary>
        /// Copies the start elevation only when it exists; otherwise the caller's value is left
        /// untouched and false is returned.
        /// </summary>
        public bool GetStartAbsElevation(ref double startAbsElevation)
        {
            if (IsExistStartAbsElevation())
            {
                startAbsElevation = _startAbsElevation;
                return true;
            }
            return false;
        }

        private void CalcByHoleWithDepthInterval()
        {
            var hole = GetHoleByParameters();
            var geoLayers = PrepareGeoLayersByHole(hole);
            CreateCalulationLayers(hole, geoLayers);
        }

        private Hole GetHoleByParameters()
        {
            // Exactly one non-empty hole identifier is required; the step is checked here too,
            // before the grid loops in CreateCalulationLayers rely on it.
            if (Parameters.Holes.Count != 1 || Parameters.Holes[0] == Guid.Empty)
                throw new SubsidenceTypeException("Не задана скважина, по которой должен выполняться расчет.");

            CheckIntervalStep();

            var holeGuid = Parameters.Holes[0];
            var hole = _allHoles.Find(Parameters.Holes[0]);
            if (hole == null)
                throw new SubsidenceTypeException(string.Format("Скважина отсутствует в модели данных. Идентификатор скважины: \"{0}\".", holeGuid));

            return hole;
        }

        private List<GeoLayer> PrepareGeoLayersByHole(Hole targetHole)
        {
            // Deepest layer first, so the filter below can find the deepest layer whose IGE is
            // selected.
            var layers = targetHole.GeoLayers.OrderByDescending(layer => layer.Depth);
            var sourceLayers = new List<GeoLayer>();

            // The Where is evaluated lazily while the list grows: layers below the deepest
            // selected one are dropped, and once one is added every shallower layer passes as
            // well.
            foreach (var layer in layers.Where(layer => sourceLayers.Any() || IsCalcSubsideceOf(layer)))
                sourceLayers.Add(layer);

            if (!sourceLayers.Any())
                throw new SubsidenceTypeException(string.Format("Скважина \"{0}\" не содержит просадочных слоев ИГЭ выбранных для расчета.", targetHole.Name));

            // Back to top-to-bottom order, now ending with the deepest selected layer.
            sourceLayers.Reverse();
            return sourceLayers;
        }

        private void CreateCalulationLayers(Hole targetHole, List<GeoLayer> geoLayers)
        {
            var iges = GetProjectIges();

            // layerTopDepth is the bottom of the last processed geological layer and so the top of
            // the next; addedProbesBottomDepth is the lower edge of the depth grid built so far.
            var layerTopDepth = 0.0;
            var addedProbesBottomDepth = 0.0;
            CalculationLayer calcLayer = null;

            foreach (var geoLayer in geoLayers)
            {
                Ige ige = null;
                // A layer whose IGE is missing is skipped after the error is logged, and it does
                // not move layerTopDepth.
                if (!GetIge(iges, geoLayer, targetHole, ref ige))
                    continue;

                var probes = targetHole.ProbesInsideLayer(geoLayer).OrderBy(probe => probe.Depth.To);
                var isCalsSubs = IsCalcSubsideceOf(geoLayer);
                // A selected layer without probes is only logged; it still moves layerTopDepth
                // below.
                if (!probes.Any() && isCalsSubs)
                    Errors.AddErrorMessage(string.Format("Слой ИГЭ \"{0}\" скважины \"{1}\" не содержит проб.", ige == null ? "<номер слоя неопределен>" : ige.Name, targetHole.Name));

                if (isCalsSubs)
                {
                    // After a non-subsidence stretch a fresh layer must start, so the next probe
                    // that passes the grid edge opens one at localTopDepth, the bottom of that
                    // stretch.
                    if (calcLayer != null && !calcLayer.IsCalcSubsidence)
                        calcLayer = null;

                    foreach (var probe in probes)
                    {
                        if (probe.Depth.To > addedProbesBottomDepth)
                        {
                            var localTopDepth = addedProbesBottomDepth;
                            // Advances the grid in whole steps until it reaches or passes the
                            // probe bottom: with step 1.0, edge 0 and a probe ending at 2.5, the
                            // edge becomes 3.0. The positive step checked earlier keeps this loop
                            // finite.
                            while (probe.Depth.To > addedProbesBottomDepth)
                                addedProbesBottomDepth += Parameters.Step.Value;

                            if (calcLayer != null)
                            {
                                // The new layer starts one step above the new edge: a probe ending
                                // at 4.2 moves the edge from 3.0 to 5.0 and opens a layer at 4.0.
                                // AddCalculationLayer closes the previous layer there, so the
                                // empty step from 3.0 to 4.0 goes to the layer above.
                                calcLayer = AddCalculationLayer(addedProbesBottomDepth - Parameters.Step.Value);
                            }
                            else
                            {
                                calcLayer = AddCalculationLayer(localTopDepth);
                            }
                        }

                        // Reached only when this probe ends at or above the grid edge while no
                        // layer is open; CheckProbeDepth then logs or throws.
                        if (calcLayer == null)
                            CheckProbeDepth(probe, ige, targetHole);
                        else
                            calcLayer.AddProbe(probe, ige, targetHole, true);
                    }

                    layerTopDepth = geoLayer.Depth;
                    continue;
                }

                // Consecutive non-selected geological layers share one calculation layer, which
                // starts at the bottom of the last processed layer.
                if (calcLayer == null || calcLayer.IsCalcSubsidence)
                    calcLayer = AddCalculationLayer(layerTopDepth);

                calcLayer.AddProbes(probes, ige, targetHole, false);
                // The grid restarts from this layer's bottom, so the steps of the next selected
                // layer are measured from here.
                addedProbesBottomDepth = geoLayer.Depth;
                layerTopDepth = geoLayer.Depth;
            }

            // The last layer has no successor to close it, so it ends at the bottom of the last
            // processed geological layer.
            if (CalculationLayers.Count() != 0)
                CalculationLayers[CalculationLayers.Count() - 1].Depth = layerTopDepth;
        }

        private void CalcByProjectWithDepthProbe()
        {
            var holes = GetHolesByParameters(false);
            var probes = GetProbes(holes, false);
            CreateCalulationLayersByProbesDepth(probes, holes);
            MergeAdjacentNoSubsidenceCalculationLayers();
        }

        private void CreateCalulationLayersByProbesDepth(IEnumerable<SoilProbeInfo> probes, List<Hole> holes)
        {
            CalculationLayer calcLayer = null;
            // Starting at -0.1 lets the first probe with a positive bottom open a layer. Later a
            // layer opens only when a bottom lies more than 0.1 below that of the probe that
            // opened the current one. For example, bottoms 1.0, 1.05 and 1.3 give layers 0 to 1.05
            // and 1.05 onward.
            var addingBottomDepth = -0.1;
            var layerTopDepth = 0.0;

            foreach (var item in probes)
            {
                if (item.Probe.Depth.To > addingBottomDepth + 0.1)
                {
                    calcLayer = AddCalculationLayer(layerTopDepth);
                    addingBottomDepth = item.Probe.Depth.To;
                }

                if (calcLayer == null)
                    CheckProbeDepth(item);
                else
                    calcLayer.AddProbe(item, IsCalcSubsideceOf(item.Ige));

                // The next layer's top is the previous probe's bottom, not the bottom of the probe
                // that opened the layer.
                layerTopDepth = item.Probe.Depth.To;
            }

            if (CalculationLayers.Any())
            {
                // The last layer has no successor to close it, so its bottom becomes the deepest
                // occurrence, over all holes, of the IGE of its last probe.
                var firstCalcLayer = CalculationLayers.Last();
                if (firstCalcLayer.Probes.Any())
                {
                    var probeInfo = firstCalcLayer.Probes.Last();
                    // GetMaxIgeDepth returns double.MinValue when no hole has a layer of that IGE.
                    firstCalcLayer.Depth = GetMaxIgeDepth(probeInfo.Ige, holes, false);
                }
            }
        }

        private void CalcByProjectWithAbsElevationInterval()
        {
            // The step must be valid before the downward grid loop runs.
            CheckIntervalStep();

            // Passing true keeps only holes with an elevation and sets _startAbsElevation to the
            // highest one, which the layer builder needs.
            var holes = GetHolesByParameters(true);
            var probes = GetProbes(holes, true);
            CreateCalulationLayersByAbsElevation(probes, holes);
            MergeAdjacentNoSubsidenceCalculationLayers();
        }

        private void CreateCalulationLayersByAbsElevation(IEnumerable<SoilProbeInfo> probes, List<Hole> holes)
        {
            CalculationLayer calcLayer = null;
            // Grid level in absolute elevation, lowered from the highest hole top in whole steps;
            // layer tops are stored as depths below that top.
            var addingAddedElevation = _startAbsElevation;
            foreach (var item in probes)
            {
                var absElevation = item.GetAbsElevation();

                // A probe at or above the current grid level opens nothing; before the first
                // layer, such a probe goes to CheckProbeDepth.
                if (absElevation < addingAddedElevation)
                {
                    var topDepth = _startAbsElevation - addingAddedElevation;
                    // Stops at the first level at or below the probe: with start 100, step 1 and a
                    // probe at 97.5, the level drops to 97.
                    while (absElevation < addingAddedElevation)
                        addingAddedElevation -= Parameters.Step.Value;

                    if (calcLayer != null)
                        calcLayer = AddCalculationLayer(_startAbsElevation - addingAddedElevation - Parameters.Step.Value);
                    else
                        calcLayer = AddCalculationLayer(topDepth);
                }

                if (calcLayer == null)
                    CheckProbeDepth(item);
                else
                    calcLayer.AddProbe(item, IsCalcSubsideceOf(item.Ige));
            }

            if (CalculationLayers.Any())
            {
                var firstCalcLayer = CalculationLayers.Last();
                if (firstCalcLayer.Probes.Any())
                {
                    var probeInfo = firstCalcLayer.Probes.Last();
                    // The same closing as in the depth mode, but each hole's layer depth is
                    // shifted by its offset below the start elevation.
                    firstCalcLayer.Depth = GetMaxIgeDepth(probeInfo.Ige, holes, true);
                }
            }
        }

        /// <summary>
        /// Handles a probe that arrives before any layer is open. A bottom at zero or above is only
        /// logged. A positive bottom means the top-to-bottom order was broken, so the calculation
        /// is aborted.
        /// </summary>
        private void CheckProbeDepth(SoilProbeInfo item)
        {
            if (item.Probe.Depth.To <= 0.0)
                Errors.AddErrorMessage(string.Format("{0} Глубина подошвы отрицательная или нулевая. Значение глубины: {1} м.", item.GetProbeDescription(), item.Probe.Depth.To));
            else
                throw new SubsidenceTypeException(string.Format("Внутренняя ошибка программы. {0} Попытка поместить пробу в несуществующий расчетный интервал. Возможно, нарушена упорядоченность проб по глубине. Обратитесь к разработчикам.", item.GetProbeDescription()));
        }

        /// <summary>
        /// Wraps the probe into SoilProbeInfo so both modes share the same check.
        /// </summary>
        private void CheckProbeDepth(Sybedor.Probes.SoilProbe probe, Sybedor.Iges.Ige ige, Sybedor.Holes.Hole hole)
        {
            CheckProbeDepth(new SoilProbeInfo(probe, ige, hole));
        }

        /// <summary>
        /// With no identifiers every hole of the collection is used; otherwise only the matching
        /// holes are used, and identifiers with no match are reported in one error.
        /// </summary>
        private List<Hole> GetHolesByParameters(bool absElevationRequired)
        {
            //Выполнение расчета по скважинам
            var countHoleGuids = Parameters.Holes.Count();
            if (countHoleGuids == 0)
            {
                var holes = new List<Hole>(_allHoles.Count());
                foreach (var item in _allHoles)
                    AddHole(item, absElevationRequired, ref holes);

                return holes;
            }
            else
            {
                var resultHoles = new List<Hole>(countHoleGuids);
                var holeIndexes = new List<int>(countHoleGuids);

                // Sorts the parameter list in place so each model hole can be looked up with
                // BinarySearch.
                Parameters.Holes.Sort();
                foreach (var hole in _allHoles)
                {
                    var index = Parameters.Holes.BinarySearch(hole.Guid);
                    if (index >= 0)
                    {
                        holeIndexes.Add(index);
                        AddHole(hole, absElevationRequired, ref resultHoles);
                    }
                }

                // Sorted match indexes leave gaps that are the missing identifiers: with five
                // sorted identifiers and matches at 1 and 3, the loop reports 0 and 2 and the tail
                // loop reports 4.
                if (holeIndexes.Count() < countHoleGuids)
                {
                    holeIndexes.Sort();
                    var countIndex = holeIndexes.Count();
                    var equalIndexCount = 0;
                    var uncontainsHolesDescription = string.Empty;

                    for (int i = 0; i < countIndex; i++)
                    {
                        var index = holeIndexes[i];
                        // Size of the gap before this match, after subtracting the gaps already
                        // counted; its entries are appended nearest first, so a first match at
                        // index 3 adds identifiers 2, 1 and 0.
                        var deltaIndex = index - i - equalIndexCount;
                        for (int j = 1; j <= deltaIndex; j++)
                            uncontainsHolesDescription = AddString(uncontainsHolesDescription, Parameters.Holes[index - j].ToString());

                        equalIndexCount += deltaIndex;
                    }

                    for (int i = countIndex > 0 ? (holeIndexes[countIndex - 1] + 1) : 0; i < Parameters.Holes.Count(); i++)
                        uncontainsHolesDescription = AddString(uncontainsHolesDescription, Parameters.Holes[i].ToString());

                    // The message is worded for one missing identifier or for several.
                    if (countHoleGuids - countIndex == 1)
                        Errors.AddErrorMessage(string.Format("Скважина с идентификатором {0} отсутствует в модели данных.", uncontainsHolesDescription));
                    else
                        Errors.AddErrorMessage(string.Format("Скважины с идентификаторами {0} отсутствуют в модели данных.", uncontainsHolesDescription));
                }

                return resultHoles;
            }
        }

        /// <summary>
        /// The elevation mode puts the highest elevation first, and the depth mode puts the
        /// shallowest bottom first; both yield the top-to-bottom order the layer builders rely on.
        /// </summary>
        static private void SortProbes(bool byAbsElevation, ref List<SoilProbeInfo> probes)
        {
            if (byAbsElevation)
                probes.Sort((item1, item2) =>
                {
                    var value1 = item1.GetAbsElevation();
                    var value2 = item2.GetAbsElevation();
                    return value1 > value2 ? -1 : value1 < value2 ? 1 : 0;
                });
            else
                probes.Sort((item1, item2) =>
                {
                    return item1.Probe.Depth.To > item2.Probe.Depth.To ? 1 : item1.Probe.Depth.To < item2.Probe.Depth.To ? -1 : 0;
                });
        }

        /// <summary>
        /// In the elevation mode a hole without Z is logged and left out, and each included hole
        /// may raise _startAbsElevation to its Z.
        /// </summary>
        private void AddHole(Hole hole, bool absElevationRequired, ref List<Hole> dest)
        {
            if (absElevationRequired)
            {
                if (hole.Coordinates.Z.HasValue)
                {
                    dest.Add(hole);
                    if (_startAbsElevation < hole.Coordinates.Z.Value)
                        _startAbsElevation = hole.Coordinates.Z.Value;
                }
                else
                {
                    Errors.AddErrorMessage(string.Format("Скважина \"{0}\" исключена из расчета. Отсутствует отметка.", hole.Name));
                }
            }
            else
            {
                dest.Add(hole);
            }
        }

        private IEnumerable<SoilProbeInfo> GetProbes(IEnumerable<Hole> holes, bool sortByAbsElevation)
        {
            //Получение всех проб
            var resultProbes = new List<SoilProbeInfo>();
            var iges = GetProjectIges();
            foreach (var hole in holes)
                resultProbes.AddRange(GetProbes(hole, iges));

            SortProbes(sortByAbsElevation, ref resultProbes);

            //На случай наложения интервалов ИГЭ
            var index = resultProbes.Count() - 1;
            // Scans up from the bottom end for the last probe with a selected IGE; everything
            // after it is removed, and the whole list goes when none is selected.
            while (index >= 0 && !IsCalcSubsideceOf(resultProbes[index].Ige))
                index--;

            if (index != resultProbes.Count() - 1)
                resultProbes.RemoveRange(index + 1, (resultProbes.Count() - index - 1));

            if (!resultProbes.Any())
                Errors.AddErrorMessage("В проекте отсутствуют пробы, удовлетворяющие данным для расчета.");

            return resultProbes;
        }

        /// <summary>
        /// The IGE is looked up once per geological layer, on its first probe; if it is missing,
        /// the error is logged and that layer's probes are skipped. Layers without probes never
        /// trigger the lookup.
        /// </summary>
        private IEnumerable<SoilProbeInfo> GetProbes(Hole hole, IgeCollection iges)
        {
            var resultProbes = new List<SoilProbeInfo>();
            foreach (var layer in hole.GeoLayers)
            {
                var probes = hole.ProbesInsideLayer(layer);
                Ige ige = null;
                foreach (var probe in probes)
                {
                    if (ige == null && !GetIge(iges, layer, hole, ref ige))
                        break;

                    resultProbes.Add(new SoilProbeInfo(probe, ige, hole));
                }
            }
            return resultProbes;
        }

        /// <summary>
        /// Takes, for each hole, the last layer with this IGE and returns the largest Depth. In
        /// relative mode the hole's offset below _startAbsElevation is added: start 100, Z 98 and a
        /// layer Depth of 5 give 7. double.MinValue means no hole has the IGE.
        /// </summary>
        private double GetMaxIgeDepth(CommonModel.SyncObject ige, List<Hole> holes, bool relativeAbsElevation)
        {
            var resultDepth = double.MinValue;
            foreach (var hole in holes)
            {
                var layer = hole.GeoLayers.LastOrDefault(l => l.Ige == ige.Guid); ;
                if (layer != null)
                {
                    var depth = 0.0;
                    if (relativeAbsElevation)
                        depth = _startAbsElevation - hole.Coordinates.Z.Value + layer.Depth;
                    else
                        depth = layer.Depth;
                    if (depth > resultDepth)
                        resultDepth = depth;
                }
            }
            return resultDepth;
        }

        private void CheckIntervalStep()
        {
            // Covers both a missing step and a non-positive one; the grid loops advance by this
            // step and would not end otherwise.
            if (!Parameters.Step.HasValue || Parameters.Step <= 0.0)
                throw new SubsidenceTypeException(string.Format("Значение шага разбивки должно быть больше нуля. Передано: {0}.", Parameters.Step));
        }

        private IgeCollection GetProjectIges()
        {
            if (_allHoles.Model == null || _allHoles.Model.ProjectData == null)
                throw new SubsidenceTypeException("Внутренняя ошибка программы. Скважины не принадлежат модели данных проекта. Обратитесь к разработчикам.");

            return _allHoles.Model.ProjectData.IgeCol;
        }

        /// <summary>
        /// Returns false and logs an error when the layer's IGE is not in the collection; ige is
        /// then left unchanged.
        /// </summary>
        private bool GetIge(IgeCollection iges, GeoLayer geoLayer, CommonModel.INamedObject layerHole, ref Ige ige)
        {
            var findedIge = iges.Find(geoLayer.Ige);
            if (findedIge == null)
            {
                Errors.AddErrorMessage(string.Format("Геологический слой \"{0}\" скважины \"{1}\" ссылается на несуществующий ИГЭ с идентификатором \"{2}\"", geoLayer.Description, layerHole.Name, geoLayer.Ige));
                return false;
            }
            ige = findedIge;
            return true;
        }

        private static string AddString(string dest, string tail, string delimiter = null)
        {
            // An empty dest yields tail alone; the delimiter defaults to "; ".
            return string.IsNullOrEmpty(dest) ? tail : dest + (string.IsNullOrEmpty(delimiter) ? "; " : delimiter) + tail;
        }

        private bool IsCalcSubsideceOf(GeoLayer layer)
        {
            return IsCalcSubsideceOf(layer.Ige);
        }

        private bool IsCalcSubsideceOf(CommonModel.SyncObject ige)
        {
           return IsCalcSubsideceOf(ige.Guid);
        }

        private bool IsCalcSubsideceOf(Guid igeGuid)
        {
            // An empty selected IGE makes every IGE count for subsidence.
            return Parameters.Ige == Guid.Empty || Parameters.Ige == igeGuid;
        }

        /// <summary>
        /// A layer's Depth is its bottom: opening a layer closes the previous one at the new top,
        /// and the builders close the last layer themselves.
        /// </summary>
        private CalculationLayer AddCalculationLayer(double topDepth)
        {
            if (CalculationLayers.Count() != 0)
                CalculationLayers[CalculationLayers.Count() - 1].Depth = topDepth;

            var newLayer = new CalculationLayer(this);
            CalculationLayers.Add(newLayer);
            return newLayer;
        }

        /// <summary>
        /// Folds each run of adjacent non-subsidence layers into its lowest member by appending the
        /// prior layer's probes to the current one and removing the prior. For example, [S, N1, N2,
        /// N3] becomes [S, N3] holding the probes of all three.
        /// </summary>
        private void MergeAdjacentNoSubsidenceCalculationLayers()
        {
            if (CalculationLayers.Count() < 2)
                return;

            CalculationLayer prior = null;
            var currentIndex = 0;
            while (currentIndex < CalculationLayers.Count())
            {
                var current = CalculationLayers[currentIndex];
                if (!current.IsCalcSubsidence && prior != null && !prior.IsCalcSubsidence)
                {
                    current.Probes.AddRange(prior.Probes);
                    // Removing the prior shifts current to currentIndex - 1, so the index stays
                    // put and the next element is examined next.
                    CalculationLayers.RemoveAt(currentIndex - 1);
                }
                else
                {
                    currentIndex++;
                }
                prior = current;
            }
        }

        /// <summary>
        /// Layers are calculated top to bottom, each given its upper neighbour whether valid or
        /// not; only valid layers add to the totals.
        /// </summary>
        private void CalculateSubsidence()
        {
            ActualSubsidence = 0.0;
            DocumentalSubsidence = 0.0;

            CalculationLayer regionsPriorLayer = null;
            foreach (var currentLayer in CalculationLayers)
            {
                currentLayer.Calculate(regionsPriorLayer);

                if (currentLayer.IsValid)
                {
                    ActualSubsidence += currentLayer.ActualSubsidence;
                    DocumentalSubsidence += currentLayer.DocumentalSubsidence;
                }
                regionsPriorLayer = currentLayer;
            }
        }

    }
}
