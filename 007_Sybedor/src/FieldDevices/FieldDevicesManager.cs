/*
 * Groups the four field-equipment collections under one ListSyncCollections: dynamic sounding
 * devices, static sounding kits, impeller types and impellers. The constructor binds each
 * collection to the given model, keeps a typed reference in a property for direct access and also
 * adds it to this list, so the same instance is reachable both ways. The properties are set only
 * in the constructor.
 */
using CommonModel.SyncCollection;
using Sybedor.FieldDevices.DynZndDevice;
using Sybedor.FieldDevices.ImpellerDevice;
using Sybedor.FieldDevices.StatZndKit;

namespace Sybedor.FieldDevices
{
    public sealed class FieldDevicesManager : ListSyncCollections
    {
        public DynZndDeviceTareCollection DynZndDeviceTareColl { get; private set; }
        public StatZndKitTareCollection StatZndKitTareColl { get; private set; }
        public ImpellerDeviceTypeTareCollection ImpellerDeviceTypeTareColl { get; private set; }
        public ImpellerDeviceTareCollection ImpellerDeviceTareColl { get; private set; }

        public FieldDevicesManager(GeoLabModel model)
        {
            // Each collection is created with Model already set, then stored and added, in the
            // same order as the properties are declared.
            var dynZndDeviceTareCollection = new DynZndDeviceTareCollection { Model = model };
            DynZndDeviceTareColl = dynZndDeviceTareCollection;
            Add(dynZndDeviceTareCollection);

            var statZndKitTareCollection = new StatZndKitTareCollection { Model = model };
            StatZndKitTareColl = statZndKitTareCollection;
            Add(statZndKitTareCollection);

            var impellerDeviceTypeTareCollection = new ImpellerDeviceTypeTareCollection { Model = model };
            ImpellerDeviceTypeTareColl = impellerDeviceTypeTareCollection;
            Add(impellerDeviceTypeTareCollection);

            var impellerDeviceTareCollection = new ImpellerDeviceTareCollection { Model = model };
            ImpellerDeviceTareColl = impellerDeviceTareCollection;
            Add(impellerDeviceTareCollection);
        }
    }
}
