/*
 * A collection type for stamp experiments that adds nothing to its GeoSyncCollection base.
 */
using Sybedor.Common;

namespace Sybedor.Stamp;

public sealed class StampExperimentsCollection : GeoSyncCollection<StampExperiment>
{
}
