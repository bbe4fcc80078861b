/*
 * Builds a condition on a key column and, optionally, on [ProjectGuid]. A Guid.Empty project key
 * means no project clause is added. Each InitFilter call overwrites both fields and returns the
 * same instance, so one shared filter can serve successive queries.
 */
using System;

namespace Dal.Database.DbFilters
{
    /// <summary>
    /// Фильтр для SyncObject по ключу и (или) проекту
    /// </summary>
    public class SyncObjectDbFilterByKey : IDbFilter
    {
        private Guid _key;
        private Guid _projectKey;

        /// <summary>
        /// Subclasses override this to filter on another key column.
        /// </summary>
        protected virtual string GetKeyColumnName() => "[Guid]";

        public IDbFilter InitFilter(Guid key)
        {
            _key = key;
            _projectKey = Guid.Empty;
            return this;
        }

        public IDbFilter InitFilter(Guid key, Guid projectKey)
        {
            _key = key;
            _projectKey = projectKey;
            return this;
        }

        public string GetCondition()
        {
            if (_projectKey == Guid.Empty)
                return $"{GetKeyColumnName()}='{_key}'";
            return $"{GetKeyColumnName()}='{_key}' AND [ProjectGuid]='{_projectKey}'";
        }
    }
}
