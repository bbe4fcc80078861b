/*
 * Holds model collections in the order Add was called and hands them out read-only; callers can
 * add and enumerate the collections but have no way to remove one.
 */
using System.Collections;
using System.Collections.Generic;

namespace CommonModel.SyncCollection
{
    /// <summary>
    /// Набор коллекций модели, сохраняемых и загружаемых вместе.
    /// </summary>
    public class ListSyncCollections : IReadOnlyCollection<ISyncCollection>
    {
        private readonly List<ISyncCollection> _collections = new List<ISyncCollection>();

        public int Count
        {
            get { return _collections.Count; }
        }

        /// <summary>
        /// The collection is appended as given; duplicates and null are not checked.
        /// </summary>
        public void Add(ISyncCollection collection)
        {
            _collections.Add(collection);
        }

        public IEnumerator<ISyncCollection> GetEnumerator()
        {
            return _collections.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
