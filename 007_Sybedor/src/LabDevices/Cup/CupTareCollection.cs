/*
 * Typed GeoSyncCollection of CupTare items with no members of its own.
 */
using Sybedor.Common;

namespace Sybedor.LabDevices.Cup
{
    public sealed class CupTareCollection : GeoSyncCollection<CupTare>
    {
        public CupTareCollection()
        { }
    }
}
