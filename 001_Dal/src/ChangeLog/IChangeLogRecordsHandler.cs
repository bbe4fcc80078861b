using CommonModel;
using CommonModel.SyncCollection;
using Dal.ObjectMappers;


namespace Dal.ChangeLog
{
  /// <summary>
  /// Интерфейс обработчика коллекций измененных объектов.
  /// </summary>
  public interface IChangeLogRecordsHandler
  {
    /// <summary>
    /// Обрабатывает объект из соответствующей коллекции, который был удален из журнала изменений.
    /// </summary>
    /// <param name="record">Запись, которая была удалена из журнала изменений.</param>
    /// <param name="objectMapper">Обработчик записи из журнала изменений.</param>
    void ProcessDeletedItem(ChangeLogRecord record, IObjectMapper objectMapper);

    /// <summary>
    /// Обрабатывает объект из соответствующей коллекции, который был изменен или добавлен.
    /// </summary>
    /// <param name="record">Запись из журнала изменений.</param>
    /// <param name="modelObject">Объект, соотвествующий записи журнала изменений.</param>
    void ProcessNewOrModifiedItem(ChangeLogRecord record, SyncObject modelObject);

    /// <summary>
    /// Обрабатывает коллекцию после того, как все записи (новые/измененные и удаленные) из журнала изменений,
    /// соответствующие этой директории, были обработаны. Также обрабатывает коллекцию даже если не было 
    /// ни одного вызова для новых или измененных записей.
    /// </summary>
    void CollectionProcessed(ISimpleSyncCollection collection);
  }
}
