/*
 * Typed collection of WaterHorizon objects; all behaviour comes from GeoSyncCollection.
 */
using Sybedor.Common;

namespace Sybedor.WaterHorizons
{
    public sealed class WaterHorizonCollection : GeoSyncCollection<WaterHorizon>
    {
    }
}
