using Sybedor.Common;

namespace Sybedor.LabDevices.TriaxCompress
{
    /// <summary>
    /// Holds the triaxial compression devices for synchronized storage.
    /// </summary>
    public sealed class TriaxCompressTareCollection : GeoSyncCollection<TriaxCompressTare>
    {
        public TriaxCompressTareCollection()
        { }
    }
}
