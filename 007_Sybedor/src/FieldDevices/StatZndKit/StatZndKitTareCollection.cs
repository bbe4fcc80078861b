/*
 * Typed GeoSyncCollection of StatZndKitTare records; adds no members.
 */
using Sybedor.Common;

namespace Sybedor.FieldDevices.StatZndKit
{
    public sealed class StatZndKitTareCollection : GeoSyncCollection<StatZndKitTare> { }
}
