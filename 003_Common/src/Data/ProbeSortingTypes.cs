/*
 * Lists the sort orders for probes. The first eight members carry explicit values 0 to 7.
 */
namespace Common.Data
{
    /// <summary>
    /// Типы сортировки опытов
    /// </summary>
    public enum ProbeSortingTypes
    {
        None = 0,
        NumberSort = 1,
        HoleDepthSort = 2,
        DepthHoleSort = 3,
        NumberHoleDepthSort = 4,
        IgeHoleDepthSort = 5,
        ClassifyHoleDepthSort = 6,
        WhHoleDepthSort = 7,
        // Names the other parts use.
        ByClassify,
        /// <summary>
        /// ByClassify above continues from WhHoleDepthSort and takes 8, so this member is 9 and the
        /// rest follow in order. Inserting a member shifts every later value.
        /// </summary>
        ByClassifyHoleDepth,
        ByDepthHole,
        ByHoleDepth,
        ByHoles,
        ByHolesByDepthByNumber,
        ByIge,
        ByIgeHoleDepth,
        ByNumber,
        ByNumberHoleDepth,
        ByProbeByRl,
        ByProbeNumber,
        ByWhHoleDepth,
        /// <summary>
        /// Implicitly 21; the default value 0 is None, not this member.
        /// </summary>
        UNDEFINED
    }
}
