/*
 * Builds and holds the synchronized collections of laboratory device records, one per kind of
 * device. The constructor creates each collection, binds it to the given model and registers it
 * through the base class's Add. The properties only expose those instances afterwards. Nothing
 * here loads or saves records; that work belongs to the collections and the base class.
 */
using Cb;
using CommonModel.SyncCollection;
using Sybedor.LabDevices.Areometer;
using Sybedor.LabDevices.Buksa;
using Sybedor.LabDevices.Colorimeter;
using Sybedor.LabDevices.Compress;
using Sybedor.LabDevices.Cup;
using Sybedor.LabDevices.Cylinder;
using Sybedor.LabDevices.Dynamometer;
using Sybedor.LabDevices.Pycnometer;
using Sybedor.LabDevices.Ring;
using Sybedor.LabDevices.Tigel;
using Sybedor.LabDevices.TriaxCompress;

namespace Sybedor.LabDevices
{
    /// <summary>
    /// Holds one synchronized collection per kind of laboratory device, all bound to the same
    /// model.
    /// </summary>
    public sealed class LabDevicesManager : ListSyncCollections
    {
        /// <summary>
        /// Each setter is private, so every property keeps the instance made in the constructor for
        /// the manager's whole life.
        /// </summary>
        public AreometerTareCollection AreometerTareColl { get; private set; }
        public BuksaTareCollection BuksaTareColl { get; private set; }
        public DynamometerTareCollection DynamometerTareColl { get; private set; }
        public PycnometerTareCollection PycnometerTareColl { get; private set; }
        public RingTareCollection RingTareColl { get; private set; }
        public CylinderTareCollection CylinderTareColl { get; private set; }
        public TigelTareCollection TigelTareColl { get; private set; }
        public CupTareCollection CupTareColl { get; private set; }
        public FeColorimeterTareCollection FeColorimeterTareColl { get; private set; }
        public No3ColorimeterTareCollection No3ColorimeterTareColl { get; private set; }
        public No2ColorimeterTareCollection No2ColorimeterTareColl { get; private set; }
        public Nh4ColorimeterTareCollection Nh4ColorimeterTareColl { get; private set; }
        /// <summary>
        /// CompressColl and TriaxCompressColl drop "Tare" from their names, but they hold tare
        /// collections like the rest.
        /// </summary>
        public CompressTareCollection CompressColl { get; private set; }
        public CbTareCollection ConeTareColl { get; private set; }
        public TriaxCompressTareCollection TriaxCompressColl { get; private set; }

        /// <summary>
        /// The model is required because every collection is bound to it before registration.
        /// </summary>
        public LabDevicesManager(GeoLabModel model)
        {
            // Model is set before Add so each collection is registered already bound.
            Add(AreometerTareColl = new AreometerTareCollection { Model = model });
            // Collections are registered in the order of these calls, one Add per collection; a
            // new device kind needs both a property and an Add here.
            Add(BuksaTareColl = new BuksaTareCollection { Model = model });
            Add(DynamometerTareColl = new DynamometerTareCollection { Model = model });
            Add(PycnometerTareColl = new PycnometerTareCollection { Model = model });
            Add(RingTareColl = new RingTareCollection { Model = model });
            Add(CylinderTareColl = new CylinderTareCollection { Model = model });
            Add(TigelTareColl = new TigelTareCollection { Model = model });
            Add(CupTareColl = new CupTareCollection { Model = model });
            Add(FeColorimeterTareColl = new FeColorimeterTareCollection { Model = model });
            Add(No3ColorimeterTareColl = new No3ColorimeterTareCollection { Model = model });
            Add(No2ColorimeterTareColl = new No2ColorimeterTareCollection { Model = model });
            Add(Nh4ColorimeterTareColl = new Nh4ColorimeterTareCollection { Model = model });
            Add(CompressColl = new CompressTareCollection { Model = model });
            Add(ConeTareColl = new CbTareCollection { Model = model });
            // Calls to Add that are missing here leave a collection reachable through its property
            // but unregistered with the base class.
            Add(TriaxCompressColl = new TriaxCompressTareCollection { Model = model });
        }
    }
}
