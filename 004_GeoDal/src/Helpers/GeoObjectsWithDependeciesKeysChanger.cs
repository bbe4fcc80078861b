/*
 * Plugs Geo key rewriting into the ObjectsWithDependeciesKeysChanger base. When the base asks for
 * a new Guid, the old key is kept and the Guid replaced, then GeoObjectsKeysChanger updates every
 * dependent found under the old key.
 */
using System;
using CommonModel;
using Dal.Helpers;
using Sybedor;

namespace GeoDal.Helpers {
  public class GeoObjectsWithDependeciesKeysChanger : ObjectsWithDependeciesKeysChanger {
    private readonly GeoObjectsKeysChanger _keysChanger;

    protected override void NewObjectGuid(SyncObject syncObject) {
      // Captured before NewGuid because the search must match dependents that still hold the old
      // key.
      var oldKey = syncObject.Guid;
      syncObject.NewGuid();
      UpdateDependentKeys(syncObject, oldKey);
    }

    public GeoObjectsWithDependeciesKeysChanger(Func<GeoLabModel> getModelFunc, bool setDependObjectsAsAdded = false)
      : base(getModelFunc) {
      _keysChanger = new GeoObjectsKeysChanger(getModelFunc, setDependObjectsAsAdded);
    }

    /// <summary>
    /// Public, so callers that changed a key themselves can run the same dependent update.
    /// </summary>
    public void UpdateDependentKeys(SyncObject syncObject, Guid oldKey) {
      _keysChanger.ProcessDependentObjects(syncObject, oldKey);
    }
  }
}
