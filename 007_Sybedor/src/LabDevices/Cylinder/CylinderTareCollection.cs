/*
 * Typed GeoSyncCollection of CylinderTare items with no members of its own.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Cylinder
{
    public sealed class CylinderTareCollection : GeoSyncCollection<CylinderTare>
    {
        public CylinderTareCollection()
        { }
    }
}
