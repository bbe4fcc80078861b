using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace CommonModel.SyncCollection
{
    /// <summary>
    /// Коллекция объектов модели одного типа. Помнит удаленные объекты: их ключи уходят в базу
    /// на удаление, а сами объекты можно восстановить до сохранения.
    /// </summary>
    public class SyncCollection<T> : ISyncCollection, ICollection<T>, IReadOnlyCollection<T> where T : SyncObject, new()
    {
        private sealed class RemovedItem
        {
            public T Item;
            public int Index;
        }

        private readonly List<T> _items = new List<T>();
        private readonly List<RemovedItem> _removedItems = new List<RemovedItem>();
        private readonly List<Guid> _loadedDeletedKeys = new List<Guid>();

        #region ISyncCollection

        public Type ElementType
        {
            get { return typeof(T); }
        }

        public IEnumerable<SyncObject> Elements
        {
            get { return _items; }
        }

        /// <summary>
        /// Ключи удаленных объектов, которые уже есть в базе (удаленный новый объект в базу не
        /// попадал), и ключи, загруженные через LoadKeysDeletedItems.
        /// </summary>
        public IReadOnlyCollection<Guid> DeletedElementsKeys
        {
            get
            {
                return _removedItems.Where(removed => !removed.Item.IsAdded)
                    .Select(removed => removed.Item.Guid)
                    .Concat(_loadedDeletedKeys)
                    .Distinct()
                    .ToArray();
            }
        }

        public virtual IDependentCollectionsHelper DependentCollsHelper
        {
            get { return null; }
        }

        /// <summary>
        /// Заменяет содержимое загруженными объектами; их состояние не меняется, удаленные
        /// забываются.
        /// </summary>
        public void LoadItems(IEnumerable<SyncObject> loadedItems)
        {
            foreach (var item in _items)
                UnLinkFromModel(item);
            _items.Clear();
            _removedItems.Clear();
            _loadedDeletedKeys.Clear();
            foreach (var item in loadedItems.Cast<T>())
            {
                _items.Add(item);
                LinkToModel(item);
            }
        }

        public void LoadKeysDeletedItems(IEnumerable<Guid> keysDeletedItems)
        {
            _loadedDeletedKeys.AddRange(keysDeletedItems);
        }

        public void ClearState()
        {
            OnBeforeClearState();
            foreach (var item in _items)
                item.ClearState();
            _removedItems.Clear();
            _loadedDeletedKeys.Clear();
        }

        public void AddRange(IEnumerable<SyncObject> items)
        {
            foreach (var item in items.Cast<T>().ToArray())
                Add(item);
        }

        public bool DeleteItem(Guid guid)
        {
            var item = Find(guid);
            return item != null && Remove(item);
        }

        #endregion

        /// <summary>Есть добавленные, измененные или удаленные объекты.</summary>
        public bool HasChanges
        {
            get { return _items.Any(item => item.IsAddedOrModified) || DeletedElementsKeys.Count != 0; }
        }

        /// <summary>Ключи удаленных объектов, которые можно восстановить.</summary>
        public IEnumerable<Guid> ItemsToRestore
        {
            get { return _removedItems.Select(removed => removed.Item.Guid).ToArray(); }
        }

        public int Count
        {
            get { return _items.Count; }
        }

        public T this[int index]
        {
            get { return _items[index]; }
        }

        bool ICollection<T>.IsReadOnly
        {
            get { return false; }
        }

        /// <summary>Создает новый объект с новым ключом и добавляет его.</summary>
        public T Create()
        {
            var item = new T();
            item.NewGuid();
            Add(item);
            return item;
        }

        /// <summary>Добавляет объект как новый; объект без ключа получает новый ключ.</summary>
        public void Add(T item)
        {
            if (item.Guid == Guid.Empty)
                item.NewGuid();
            item.Modify(SyncObjectState.Added);
            _items.Add(item);
            LinkToModel(item);
        }

        public bool Remove(T item)
        {
            var index = _items.IndexOf(item);
            if (index < 0)
                return false;
            OnBeforeRemoveItem(item);
            _items.RemoveAt(index);
            _removedItems.Add(new RemovedItem { Item = item, Index = index });
            UnLinkFromModel(item);
            return true;
        }

        /// <summary>Удаляет все объекты.</summary>
        public void Clear()
        {
            foreach (var item in _items.ToArray())
                Remove(item);
        }

        /// <summary>
        /// Возвращает удаленный объект на прежнее место; null, если такого удаленного нет.
        /// </summary>
        public virtual T RestoreItem(Guid guid)
        {
            var removed = _removedItems.LastOrDefault(item => item.Item.Guid == guid);
            if (removed == null)
                return null;
            _removedItems.Remove(removed);
            _items.Insert(Math.Min(removed.Index, _items.Count), removed.Item);
            LinkToModel(removed.Item);
            return removed.Item;
        }

        /// <summary>Ключи удаленных объектов данного владельца.</summary>
        public IEnumerable<Guid> DeletedItemsByParent(Guid parentGuid)
        {
            return _removedItems.Where(removed => removed.Item.ParentGuid == parentGuid)
                .Select(removed => removed.Item.Guid)
                .ToArray();
        }

        public T Find(Guid guid)
        {
            return _items.FirstOrDefault(item => item.Guid == guid);
        }

        public bool Contains(T item)
        {
            return _items.Contains(item);
        }

        public int IndexOf(T item)
        {
            return _items.IndexOf(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            _items.CopyTo(array, arrayIndex);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>Привязывает объект к модели при добавлении в коллекцию.</summary>
        protected virtual void LinkToModel(T element)
        {
        }

        /// <summary>Отвязывает объект от модели при удалении из коллекции.</summary>
        protected virtual void UnLinkFromModel(T element)
        {
        }

        protected virtual void OnBeforeRemoveItem(T item)
        {
        }

        protected virtual void OnBeforeClearState()
        {
        }
    }
}
