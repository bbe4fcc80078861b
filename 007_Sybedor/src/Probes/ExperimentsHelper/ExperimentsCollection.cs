/*
 * Holds a snapshot of one experiment type for synchronization: the current experiment objects and
 * the keys of deleted ones. The data is exposed only through ISimpleSyncCollection. LoadItems and
 * LoadKeysDeletedItems copy their input into arrays, and ClearState drops the deleted keys and
 * clears each item's state.
 */
namespace Sybedor.Probes.ExperimentsHelper
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CommonModel;
    using CommonModel.SyncCollection;

    internal sealed class ExperimentsCollection : ISimpleSyncCollection
    {
        private readonly Type _elementType;

        private SyncObject[] _items;
        private Guid[] _deletedItemsKeys;

        public ExperimentsCollection(Type elementType)
        {
            _elementType = elementType;
        }

        Type ISimpleSyncCollection.ElementType => _elementType;

        IReadOnlyCollection<Guid> ISimpleSyncCollection.DeletedElementsKeys => _deletedItemsKeys;

        IEnumerable<SyncObject> ISimpleSyncCollection.Elements => _items;

        /// <summary>
        /// ToArray evaluates a deferred query once, so the array holds the experiments as they were
        /// at load time.
        /// </summary>
        void ISimpleSyncCollection.LoadItems(IEnumerable<SyncObject> loadedItems)
        {
            _items = loadedItems.ToArray();
        }

        void ISimpleSyncCollection.LoadKeysDeletedItems(IEnumerable<Guid> keysDeletedItems)
        {
            _deletedItemsKeys = keysDeletedItems.ToArray();
        }

        /// <summary>
        /// This iterates _items, so LoadItems has to run first; afterwards DeletedElementsKeys
        /// returns null until keys are loaded again.
        /// </summary>
        void ISimpleSyncCollection.ClearState()
        {
            _deletedItemsKeys = null;

            foreach (var item in _items)
            {
                item.ClearState();
            }
        }
    }
}
