using Sybedor.Common;

namespace Sybedor.LabDevices.Buksa
{
    /// <summary>
    /// Holds the buksa tares for synchronized storage.
    /// </summary>
    public sealed class BuksaTareCollection : GeoSyncCollection<BuksaTare>
    {
        public BuksaTareCollection()
        { }
    }
}
