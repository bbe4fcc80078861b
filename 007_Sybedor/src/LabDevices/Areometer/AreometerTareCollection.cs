/*
 * Typed GeoSyncCollection of AreometerTare items with no members of its own.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Areometer
{
    public sealed class AreometerTareCollection : GeoSyncCollection<AreometerTare>
    {
        public AreometerTareCollection()
        { }
    }
}
