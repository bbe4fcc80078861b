/*
 * Typed GeoSyncCollection of ImpellerDeviceTypeTare records; adds no members.
 */
using Sybedor.Common;

namespace Sybedor.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceTypeTareCollection : GeoSyncCollection<ImpellerDeviceTypeTare> { }
}
