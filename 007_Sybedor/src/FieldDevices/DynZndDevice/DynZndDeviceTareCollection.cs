/*
 * Typed GeoSyncCollection of DynZndDeviceTare records; adds no members.
 */
using Sybedor.Common;

namespace Sybedor.FieldDevices.DynZndDevice
{
    public sealed class DynZndDeviceTareCollection : GeoSyncCollection<DynZndDeviceTare>
    {
    }
}
