/*
 * Typed GeoSyncCollection of CompressTare items with no members of its own.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Compress
{
    public sealed class CompressTareCollection : GeoSyncCollection<CompressTare>
    {
        public CompressTareCollection()
        { }
    }
}
