/*
 * Typed GeoSyncCollection of No2ColorimeterTare items with no members of its own.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Colorimeter
{
    public sealed class No2ColorimeterTareCollection : GeoSyncCollection<No2ColorimeterTare>
    {
        public No2ColorimeterTareCollection()
        { }
    }
}
