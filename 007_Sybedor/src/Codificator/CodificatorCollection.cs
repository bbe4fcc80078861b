/*
 * GeoSyncCollection of Codificator entries, adding no members of its own.
 */
namespace Sybedor.Codificator
{
    using Sybedor.Common;

    public sealed class CodificatorCollection : GeoSyncCollection<Codificator>
    {
    }
}
