using System;
using System.Collections.Generic;

namespace CommonModel.SyncCollection
{
    /// <summary>
    /// Коллекция объектов одного типа, как ее видит слой доступа к данным: объекты, ключи
    /// удаленных объектов и сброс состояния после сохранения.
    /// </summary>
    public interface ISimpleSyncCollection
    {
        /// <summary>Тип объектов коллекции.</summary>
        Type ElementType { get; }

        IEnumerable<SyncObject> Elements { get; }

        /// <summary>Ключи объектов, которые надо удалить из базы.</summary>
        IReadOnlyCollection<Guid> DeletedElementsKeys { get; }

        /// <summary>Заменяет содержимое коллекции загруженными объектами.</summary>
        void LoadItems(IEnumerable<SyncObject> loadedItems);

        /// <summary>Добавляет ключи удаленных объектов (например, из журнала изменений).</summary>
        void LoadKeysDeletedItems(IEnumerable<Guid> keysDeletedItems);

        /// <summary>Сбрасывает состояние объектов и список удаленных после сохранения.</summary>
        void ClearState();
    }
}
