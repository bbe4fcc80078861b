using Sybedor.Common;

namespace Sybedor.LabDevices.Dynamometer
{
    /// <summary>
    /// Holds the dynamometer tares for synchronized storage.
    /// </summary>
    public sealed class DynamometerTareCollection : GeoSyncCollection<DynamometerTare>
    {
        public DynamometerTareCollection()
        { }
    }
}
