/*
 * Collects the objects that depend on a given object, grouped by runtime type. It overrides the
 * hooks for stamp experiments, impellers, sounding points, hole children and subsidence
 * calculations so that each calls AddDependency. Geo layers, water layers and probe experiments
 * are not overridden, so they are not reported. GetObjectDependencies resets the shared state and
 * runs the base search with the object's current Guid as the key.
 */
using System;
using System.Collections.Generic;
using CommonModel;
using Sybedor;
using Sybedor.DynZnd;
using Sybedor.Holes;
using Sybedor.Impeller;
using Sybedor.Iges;
using Sybedor.Import;
using Sybedor.Probes;
using Sybedor.StatZnd.Points;
using Sybedor.Stamp;
using Sybedor.SubsidenceType;
using Sybedor.WaterHorizons;

namespace GeoDal.Helpers {
  public class GeoObjectsDependenciesFinder : GeoObjectsDependeciesProcesser, IObjectsDependeciesFinder {
    public GeoObjectsDependenciesFinder(Func<GeoLabModel> geoGetModelFunc)
      : base(geoGetModelFunc) {
    }

    protected override void ProcessStampProbe(StampExperiment stamp, SyncObject parentProbe) {
      AddDependency(stamp);
    }

    protected override void ProcessImpeller(ImpellerExperiment impeller, SyncObject parentHole) {
      AddDependency(impeller);
    }

    protected override void ProcessDynZnd(DynZndPoint dynZnd, SyncObject parentHole) {
      AddDependency(dynZnd);
    }

    protected override void ProcessStatZnd(StatZndPoint statZnd, SyncObject parentHole) {
      AddDependency(statZnd);
    }

    protected override void ProcessHoleChild(SyncObject child, SyncObject parentHole) {
      AddDependency(child);
    }

    protected override void ProcessSubsidenceType(SubsidenceTypeCalcParam subsidenceType,
                                                  SyncObject parentHole,
                                                  Guid oldHoleKey) {
      AddDependency(subsidenceType);
    }

    /// <summary>
    /// Appends to the current group while the type matches. On a type change it drops the current
    /// group and recurses once, which starts a new group. Example: StatZnd, StatZnd, DynZnd,
    /// StatZnd gives three groups, so one type can appear in several groups when matches
    /// interleave.
    /// </summary>
    private void AddDependency(SyncObject dependentObj) {
      var dependentObjType = dependentObj.GetType();

      if (_lastDependecies == null) {
        _lastDependecies = new Tuple<Type, List<SyncObject>>(dependentObjType, new List<SyncObject>());
        _objectDependencies.Add(_lastDependecies);
      }

      if (_lastDependecies.Item1 == dependentObjType) {
        _lastDependecies.Item2.Add(dependentObj);
      } else {
        _lastDependecies = null;
        AddDependency(dependentObj);
      }
    }

    private Tuple<Type, List<SyncObject>> _lastDependecies;
    private List<Tuple<Type, List<SyncObject>>> _objectDependencies;

    public IEnumerable<Tuple<Type, List<SyncObject>>> GetObjectDependencies(SyncObject parent) {
      // The same list instance is reused and cleared on each call, so a result returned earlier is
      // emptied and refilled by the next call.
      _objectDependencies = _objectDependencies ?? new List<Tuple<Type, List<SyncObject>>>();
      _objectDependencies.Clear();
      // Without this reset, the first match could be appended to the last group of the previous
      // call.
      _lastDependecies = null;
      ProcessDependentObjects(parent, parent.Guid);
      
      return _objectDependencies;
    }
  }
}
