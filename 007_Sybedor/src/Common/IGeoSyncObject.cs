/*
 * Lets a GeoLabModel be assigned to an object; the property is write-only.
 */
namespace Sybedor.Common
{
    public interface IGeoSyncObject
    {
        GeoLabModel Model { set; }
    }
}
