using Sybedor.Common;

namespace Sybedor.LabDevices.Tigel
{
    /// <summary>
    /// Holds the tigel tares for synchronized storage.
    /// </summary>
    public sealed class TigelTareCollection : GeoSyncCollection<TigelTare>
    {
        public TigelTareCollection()
        { }
    }
}
