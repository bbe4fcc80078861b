using System;
using System.Collections.Generic;

namespace CommonModel.SyncCollection
{
    /// <summary>
    /// Коллекции, зависящие от объектов коллекции-владельца (например, опыты проб): сохраняются
    /// после нее и загружаются в ее объекты.
    /// </summary>
    public interface IDependentCollectionsHelper
    {
        IEnumerable<ISimpleSyncCollection> GetCollections();

        /// <summary>
        /// Загружает зависимые объекты; функция возвращает сохраненные объекты заданного типа.
        /// </summary>
        void LoadCollections(Func<Type, IEnumerable<object>> getObjectsFunc);
    }
}
