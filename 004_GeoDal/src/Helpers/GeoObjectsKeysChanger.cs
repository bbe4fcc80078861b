/*
 * Rewrites the references held by dependent objects so they point to an object's new Guid after
 * its key has changed. Each override copies the parent's current Guid into the field that the base
 * search matched against the old key. Probe experiments instead get new Guids of their own and,
 * when the constructor flag is set, are marked Added.
 */
using System;
using Sybedor;
using Sybedor.Holes.Layers;

namespace GeoDal.Helpers {
  public class GeoObjectsKeysChanger : GeoObjectsDependeciesProcesser {
    private readonly bool _setDependObjectsAsAdded;

    public GeoObjectsKeysChanger(Func<GeoLabModel> geoGetModelFunc,
                                 bool setDependObjectsAsAdded)
      : base(geoGetModelFunc) {
      _setDependObjectsAsAdded = setDependObjectsAsAdded;
    }

    /// <summary>
    /// Runs after the probe already has its new Guid, so ParentGuid picks up the new key.
    /// </summary>
    protected override void ProcessProbeExperiment(CommonModel.SyncObject experiment, CommonModel.SyncObject parentProbe) {
      experiment.Guid = Guid.NewGuid();
      experiment.ParentGuid = parentProbe.Guid;

      if (_setDependObjectsAsAdded) {
        experiment.Modify(CommonModel.SyncObjectState.Added);
      }
    }

    protected override void ProcessStampProbe(Sybedor.Stamp.StampExperiment stamp, CommonModel.SyncObject parentProbe) {
      stamp.SoilProbeGuid = parentProbe.Guid;
    }

    protected override void ProcessImpeller(Sybedor.Impeller.ImpellerExperiment impeller, CommonModel.SyncObject parentHole) {
      impeller.GeoHoleGuid = parentHole.Guid;
    }

    protected override void ProcessDynZnd(Sybedor.DynZnd.DynZndPoint dynZnd, CommonModel.SyncObject parentHole) {
      dynZnd.HoleGuid = parentHole.Guid;
    }

    protected override void ProcessStatZnd(Sybedor.StatZnd.Points.StatZndPoint statZnd, CommonModel.SyncObject parentHole) {
      statZnd.GeoHoleGuid = parentHole.Guid;
    }

    protected override void ProcessHoleChild(CommonModel.SyncObject child, CommonModel.SyncObject parentHole) {
      child.ParentGuid = parentHole.Guid;
    }

    protected override void ProcessIgeGeoLayer(GeoLayer layer, CommonModel.SyncObject parentIge) {
      layer.Ige = parentIge.Guid;
    }

    protected override void ProcessWaterHorizonLayer(WaterLayer layer, CommonModel.SyncObject parentWaterHorizon) {
      layer.WaterHorizonGuid = parentWaterHorizon.Guid;
    }

    protected override void ProcessSubsidenceType(Sybedor.SubsidenceType.SubsidenceTypeCalcParam subsidenceType,
                                                  CommonModel.SyncObject parentHole,
                                                  Guid oldHoleKey) {
      // Removing the old key before adding the new one leaves the hole listed under its new key
      // instead of under both keys.
      subsidenceType.Holes.Remove(oldHoleKey);
      subsidenceType.Holes.Add(parentHole.Guid);
    }
  }
}
