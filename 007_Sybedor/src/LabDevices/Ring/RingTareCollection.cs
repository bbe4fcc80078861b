using Sybedor.Common;

namespace Sybedor.LabDevices.Ring
{
    /// <summary>
    /// Holds the ring tares for synchronized storage.
    /// </summary>
    public sealed class RingTareCollection : GeoSyncCollection<RingTare>
    {
        public RingTareCollection()
        { }
    }
}
