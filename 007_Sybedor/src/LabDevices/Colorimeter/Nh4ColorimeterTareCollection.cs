/*
 * Typed GeoSyncCollection of Nh4ColorimeterTare items with no members of its own.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Colorimeter
{
    public sealed class Nh4ColorimeterTareCollection : GeoSyncCollection<Nh4ColorimeterTare>
    {
        public Nh4ColorimeterTareCollection()
        { }
    }
}
