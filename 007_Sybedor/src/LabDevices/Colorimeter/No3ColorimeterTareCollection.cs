/*
 * Typed GeoSyncCollection of No3ColorimeterTare items with no members of its own.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Colorimeter
{
    public sealed class No3ColorimeterTareCollection : GeoSyncCollection<No3ColorimeterTare>
    {
        public No3ColorimeterTareCollection()
        { }
    }
}
