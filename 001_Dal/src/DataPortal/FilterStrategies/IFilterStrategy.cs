using System;
using CommonModel;
using Dal.Database;


namespace Dal.DataPortal.FilterStrategies
{
  /// <summary>
  /// Интерфейс стратегии загрузки/сохранения объектов синхронизации
  /// </summary>
  public interface IFilterStrategy
  {
    /// <summary>
    /// Returns the loaded objects of the given type as an untyped array.
    /// </summary>
    object[] LoadSyncObjects(SqlDatabase db, Type syncObjectType);
    /// <summary>
    /// Returns whether the object was written to the database.
    /// </summary>
    bool SaveObject(SqlDatabase db, SyncObject syncObject);
    
    /// <summary>
    /// Удалить объект синхронизации по ключу
    /// </summary>
    /// <param name="db">БД для обработки</param>
    /// <param name="syncObjectType">тип объекта для удаления</param>
    /// <param name="objectKey">ключ объекта для удаления</param>
    bool RemoveObject(SqlDatabase db, Type syncObjectType, Guid objectKey);
  }
}
