/*
 * Walks a GeoLabModel's project data to find the objects that reference a given Ige, water
 * horizon, hole, soil probe or water probe by its old Guid, and hands each match to a virtual
 * hook. ProcessDependentObjects picks the search by the object's runtime type. The private
 * dependency methods then scan the matching collections and call the hooks. The hooks do nothing
 * here; subclasses override them to collect the matches or to rewrite their keys. The model is
 * fetched through the supplied function for each scan rather than held. Matching uses oldKey, so
 * the object passed in may already carry a new Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonModel.SyncCollection;
using Sybedor;
using Sybedor.Impeller;

namespace GeoDal.Helpers {
  public class GeoObjectsDependeciesProcesser {
    /// <summary>
    /// Called again before each collection scan, so each scan reads whatever model the function
    /// returns at that moment.
    /// </summary>
    private readonly Func<GeoLabModel> _geoGetModelFunc;

    /// <summary>
    /// Protected, so the class is only used through a subclass that overrides some of the hooks.
    /// </summary>
    protected GeoObjectsDependeciesProcesser(Func<GeoLabModel> geoGetModelFunc) {
      _geoGetModelFunc = geoGetModelFunc;
    }

    private void ProcessHoleChildElements(ISimpleSyncCollection collection,
                                          Guid oldKey,
                                          CommonModel.SyncObject parentHole) {
      // Direct children are found by a ParentGuid equal to the old hole key, and each match goes
      // to ProcessHoleChild.
      foreach (var hChild in collection.Elements.Where(item => item.ParentGuid == oldKey)) {
        ProcessHoleChild(hChild, parentHole);
      }
    }

    /// <summary>
    /// Geo layers reference an Ige through their Ige field. Such layers live in four places, and
    /// all four are scanned: hole geo layers, static sounding point layers, dynamic sounding point
    /// layers and impeller experiment layers.
    /// </summary>
    private void ProcessIgeDependencies(CommonModel.SyncObject ige, Guid oldKey) {
      foreach (var hole in _geoGetModelFunc().ProjectData.HoleCol) {
        ProcessIgeGeoLayers(hole.GeoLayers, oldKey, ige);
      }

      foreach (var statZndLayers in _geoGetModelFunc().ProjectData.StatZndPointCol) {
        ProcessIgeGeoLayers(statZndLayers.Layers, oldKey, ige);
      }

      foreach (var dynZndLayers in _geoGetModelFunc().ProjectData.DynZndPointCol) {
        ProcessIgeGeoLayers(dynZndLayers.Layers, oldKey, ige);
      }

      foreach (var dynZndLayers in _geoGetModelFunc().ProjectData.ImpellerExperiments) {
        ProcessIgeGeoLayers(dynZndLayers.Layers, oldKey, ige);
      }
    }

    private void ProcessIgeGeoLayers(IEnumerable<Sybedor.Holes.Layers.GeoLayer> layers,
                                     Guid oldIgeKey,
                                     CommonModel.SyncObject ige) {
      foreach (var geoLayer in layers.Where(item => item.Ige == oldIgeKey)) {
        ProcessIgeGeoLayer(geoLayer, ige);
      }
    }

    /// <summary>
    /// Only hole water layers are searched; SelectMany flattens the matching layers of every hole
    /// into one sequence.
    /// </summary>
    private void ProcessWaterHorizonDependencies(CommonModel.SyncObject waterHorizon, Guid oldKey) {
      var waterLayers = _geoGetModelFunc().ProjectData.HoleCol
                                          .SelectMany(hole => hole.WaterLayers.Where(item => item.WaterHorizonGuid == oldKey));

      foreach (var waterLayer in waterLayers) {
        ProcessWaterHorizonLayer(waterLayer, waterHorizon);
      }
    }

    /// <summary>
    /// Covers soil probes, water probes and stamp experiments by ParentGuid. Static and dynamic
    /// sounding points and impeller experiments are matched by their own hole field. Subsidence
    /// calculations are matched when their Holes collection contains the old key.
    /// </summary>
    private void ProcessHoleDependencies(CommonModel.SyncObject hole, Guid oldKey) {
      ProcessHoleChildElements(_geoGetModelFunc().ProjectData.SoilProbeCol, oldKey, hole);
      ProcessHoleChildElements(_geoGetModelFunc().ProjectData.WaterProbeCol, oldKey, hole);

      // Points not linked to a hole are skipped even if their stored hole Guid equals oldKey.
      var statZnds = _geoGetModelFunc().ProjectData.StatZndPointCol
                                       .Where(item => item.IsLinkedToGeoHole && item.GeoHoleGuid == oldKey);

      foreach (var statZnd in statZnds) {
        ProcessStatZnd(statZnd, hole);
      }

      var dynZnds = _geoGetModelFunc().ProjectData.DynZndPointCol
                                      .Where(item => item.IsLinkedToGeoHole && item.HoleGuid == oldKey);

      foreach (var dynZnd in dynZnds) {
        ProcessDynZnd(dynZnd, hole);
      }

      var impellers = _geoGetModelFunc().ProjectData.ImpellerExperiments
                                        .Where(item => item.IsLinkedToGeoHole && item.GeoHoleGuid == oldKey);

      foreach (var impeller in impellers) {
        ProcessImpeller(impeller, hole);
      }

      ProcessHoleChildElements(_geoGetModelFunc().ProjectData.StampExperiments, oldKey, hole);

      var subsidenceTypes = _geoGetModelFunc().ProjectData.SubsidenceTypeCalculations
                                              .Where(item => item.Holes.Contains(oldKey));

      foreach (var subsidenceType in subsidenceTypes) {
        // oldKey is passed on so an override can find the old entry in the Holes collection.
        ProcessSubsidenceType(subsidenceType, hole, oldKey);
      }
    }

    /// <summary>
    /// Probe experiments are looked up through the helper by the probe object itself, not by
    /// oldKey; only stamp experiments are matched on the old key.
    /// </summary>
    private void ProcessSoilProbeDependencies(CommonModel.SyncObject soilProbe, Guid oldKey) {
      ProcessProbeExperiments(soilProbe, Sybedor.Probes.ExperimentsHelper.SoilProbeExperimentsHelper.Instance);

      foreach (var soilProbeStamp in _geoGetModelFunc().ProjectData.StampExperiments
                                                       .Where(item => item.SoilProbeGuid == oldKey)) {
        ProcessStampProbe(soilProbeStamp, soilProbe);
      }
    }

    /// <summary>
    /// Only the probe's experiments are processed here, so oldKey is not needed.
    /// </summary>
    private void ProcessWaterProbeDependencies(CommonModel.SyncObject waterProbe) {
      ProcessProbeExperiments(waterProbe, Sybedor.Probes.ExperimentsHelper.WaterProbeExperimentsHelper.Instance);
    }

    private void ProcessProbeExperiments(CommonModel.SyncObject probe, Sybedor.Probes.ExperimentsHelper.ProbeExperimentsHelper helper) {
      foreach (var probeSubobject in helper.GetProbeExperiments(probe)) {
        ProcessProbeExperiment(probeSubobject, probe);
      }
    }

    /// <summary>
    /// These hooks are no-ops by default. A subclass overrides only the links it handles; the
    /// others are still visited but ignored.
    /// </summary>
    protected virtual void ProcessProbeExperiment(CommonModel.SyncObject experiment, CommonModel.SyncObject parentProbe) {
    }

    protected virtual void ProcessStampProbe(Sybedor.Stamp.StampExperiment stamp, CommonModel.SyncObject parentProbe) {
    }

    protected virtual void ProcessImpeller(ImpellerExperiment impeller, CommonModel.SyncObject parentHole) {
    }

    protected virtual void ProcessDynZnd(Sybedor.DynZnd.DynZndPoint dynZnd, CommonModel.SyncObject parentHole) {
    }

    protected virtual void ProcessStatZnd(Sybedor.StatZnd.Points.StatZndPoint statZnd, CommonModel.SyncObject parentHole) {
    }

    protected virtual void ProcessHoleChild(CommonModel.SyncObject child, CommonModel.SyncObject parentHole) {
    }

    protected virtual void ProcessSubsidenceType(Sybedor.SubsidenceType.SubsidenceTypeCalcParam subsidenceType,
                                                 CommonModel.SyncObject parentHole,
                                                 Guid oldHoleKey) {
    }

    protected virtual void ProcessIgeGeoLayer(Sybedor.Holes.Layers.GeoLayer layer, CommonModel.SyncObject parentIge) {
    }

    protected virtual void ProcessWaterHorizonLayer(Sybedor.Holes.Layers.WaterLayer layer, CommonModel.SyncObject parentWaterHorizon) {
    }

    /// <summary>
    /// The first type test that matches decides the search, and an object of any other type gets no
    /// processing. Example: passing a Hole with oldKey K visits the soil and water probes whose
    /// ParentGuid is K, the linked sounding points whose hole Guid is K, and so on.
    /// </summary>
    public void ProcessDependentObjects(CommonModel.SyncObject syncObject, Guid oldKey) {
      if (syncObject is Sybedor.Iges.Ige) {
        ProcessIgeDependencies(syncObject, oldKey);
      } else if (syncObject is Sybedor.WaterHorizons.WaterHorizon) {
        ProcessWaterHorizonDependencies(syncObject, oldKey);
      } else if (syncObject is Sybedor.Holes.Hole) {
        ProcessHoleDependencies(syncObject, oldKey);
      } else if (syncObject is Sybedor.Probes.SoilProbe) {
        ProcessSoilProbeDependencies(syncObject, oldKey);
      } else if (syncObject is Sybedor.Probes.WaterProbe) {
        ProcessWaterProbeDependencies(syncObject);
      }
    }
  }
}
