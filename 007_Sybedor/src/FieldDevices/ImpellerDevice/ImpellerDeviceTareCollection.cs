/*
 * Typed GeoSyncCollection of ImpellerDeviceTare records; adds no members.
 */
using Sybedor.Common;

namespace Sybedor.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceTareCollection: GeoSyncCollection<ImpellerDeviceTare>{}
}
