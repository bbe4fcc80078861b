/*
 * Typed collection of CbTare objects; all behaviour comes from GeoSyncCollection.
 */
using Sybedor.Common;

namespace Cb
{
    public sealed class CbTareCollection : GeoSyncCollection<CbTare>
    {
    }
}
