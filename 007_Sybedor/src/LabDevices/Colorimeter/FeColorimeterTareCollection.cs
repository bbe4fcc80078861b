/*
 * Typed GeoSyncCollection of FeColorimeterTare items with no members of its own.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Colorimeter
{
    public sealed class FeColorimeterTareCollection : GeoSyncCollection<FeColorimeterTare>
    {
        public FeColorimeterTareCollection()
        { }
    }
}
