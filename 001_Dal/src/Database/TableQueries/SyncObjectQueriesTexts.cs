/*
 * Holds lazily created, process-wide filter instances for sync-object queries. Each property
 * returns the same object on every later access, so callers share one filter of each kind and
 * reinitialise it before each use.
 */
using Dal.Database.DbFilters;

namespace Dal.Database.TableQueries
{
    public static class SyncObjectQueriesTexts
    {
        public static SyncObjectDbFilterByKey FilterByKey => _filterByKey ?? (_filterByKey = new SyncObjectDbFilterByKey());
        public static SyncObjectDbFilterByKeys FilterByKeys => _filterByKeys ?? (_filterByKeys = new SyncObjectDbFilterByKeys());
        public static SyncObjectDbFilterParentByKey FilterByParentKey => _filterByParentKey ?? (_filterByParentKey = new SyncObjectDbFilterParentByKey());

        private static SyncObjectDbFilterParentByKey _filterByParentKey;
        private static SyncObjectDbFilterByKeys _filterByKeys;
        private static SyncObjectDbFilterByKey _filterByKey;

    }
}
