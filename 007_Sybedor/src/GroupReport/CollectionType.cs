/*
 * Kinds of object collections for a group report; All stands at 99, apart from the sequential
 * 0–10.
 */
namespace Sybedor.GroupReport
{
    public enum CollectionType
    {
        Hole,
        StatZnd,
        DynZnd,
        Stamp,
        Impeller,
        SoilProbe,
        WaterProbe,
        Ige,
        WaterHorizon,
        DrawdownType,
        CarryingCapacity,
        All = 99,
    }
}
