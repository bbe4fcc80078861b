using CommonModel.SyncCollection;
using Sybedor.Codificator;
using Sybedor.FieldDevices;
using Sybedor.LabDevices;
using Sybedor.RockySoilsCatalog;

namespace Sybedor.Models
{
    /// <summary>
    /// Data shared by all projects: the codificator, the rocky soils catalogue and the field and
    /// laboratory devices. As a list it holds every one of their collections, for saving.
    /// </summary>
    public sealed class SharedData : ListSyncCollections
    {
        public SharedData(GeoLabModel model)
        {
            Add(CodificatorCol = new CodificatorCollection { Model = model });
            Add(RockyTypesCollection = new RockyTypesCollection { Model = model });
            FieldDevicesManager = new FieldDevicesManager(model);
            foreach (var collection in FieldDevicesManager)
                Add(collection);
            LabDevicesManager = new LabDevicesManager(model);
            foreach (var collection in LabDevicesManager)
                Add(collection);
        }

        public CodificatorCollection CodificatorCol { get; private set; }

        public RockyTypesCollection RockyTypesCollection { get; private set; }

        public FieldDevicesManager FieldDevicesManager { get; private set; }

        public LabDevicesManager LabDevicesManager { get; private set; }
    }
}
