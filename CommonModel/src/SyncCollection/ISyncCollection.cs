using System;
using System.Collections.Generic;

namespace CommonModel.SyncCollection
{
    /// <summary>
    /// Коллекция модели: кроме сохранения, в нее можно добавлять и из нее удалять объекты.
    /// </summary>
    public interface ISyncCollection : ISimpleSyncCollection
    {
        /// <summary>Зависимые коллекции или null.</summary>
        IDependentCollectionsHelper DependentCollsHelper { get; }

        /// <summary>Добавляет объекты как новые.</summary>
        void AddRange(IEnumerable<SyncObject> items);

        /// <summary>Удаляет объект с данным ключом.</summary>
        bool DeleteItem(Guid guid);
    }
}
