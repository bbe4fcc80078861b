using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using CommonModel;
using Dal.Database;
using Dal.Database.DataAdapters;
using Dal.Database.TableQueries;
using Dal.ObjectMappers;
using CommonModel.SyncCollection;


namespace Dal.ChangeLog
{
  /// <summary>
  /// Класс для работы с журналом изменений.
  /// </summary>
  public sealed class ChangeLogManager
  {
    public ChangeLogManager(Database.SqlDatabase sqlDatabase, IObjectMapperList objectsInfoList)
    {
      _sqlDatabase = sqlDatabase;
      _objectsInfoList = objectsInfoList;
    }
    
    #region Event handlers
    /// <summary>
    /// Обрабатывает состояние объекта после сохранения в БД.
    /// </summary>
    /// <param name="syncObject">Синхронизируемый объект, сохраненный в БД.</param>
    public void OnObjectSaved(SyncObject syncObject)
    {
      // получим по ключу существующую запись в журнале изменений или новую
      ChangeLogRecord changeLogRecord = GetChangeLogRecord(syncObject.Guid);
      // With no existing log entry a new one is created; its table name comes from the mapper, and
      // a type with no mapper fails on the lookup.
      if (changeLogRecord == null)
      {
        changeLogRecord = new ChangeLogRecord();
        changeLogRecord.ObjectGuid = syncObject.Guid;
        changeLogRecord.ObjectTypeName = GetObjectTable(syncObject.GetType());
      }
      // добавим состояние ему из объекта
      changeLogRecord.AddSyncObjectState(syncObject);
      _sqlDatabase.SaveObject(changeLogRecord);
    }

    /// <summary>
    /// Обрабатывает состояние объекта после удаления из БД.
    /// </summary>
    /// <param name="classType">Тип объекта.</param>
    /// <param name="objectKey">Ключ удаленного объекта.</param>
    public void OnObjectDeleted(Type classType, Guid objectKey)
    {
      // получим по ключу существующую запись в журнале изменений или новую
      ChangeLogRecord changeLogRecord = GetChangeLogRecord(objectKey);
      if (changeLogRecord == null)
      {
        // A new entry starts as Deleted alone. An existing entry keeps its Added or Modified
        // flags, and Deleted is added to them.
        changeLogRecord = new ChangeLogRecord { ObjectGuid = objectKey, ObjectTypeName = GetObjectTable(classType), State = ObjectState.Deleted };
      }
      else
      {
        // и добавим состояние ему
        changeLogRecord.State |= ObjectState.Deleted;
      }
      _sqlDatabase.SaveObject(changeLogRecord);
    }
    #endregion

    #region Загрузка-сохранение
    /// <summary>
    /// Копирует журнал изменений в указанную БД.
    /// </summary>
    public void CopyTo(SqlDatabase sqlDatabase)
    {
      // Each record keeps its IsNewSyncObject flag as set when loaded, so the target database
      // receives an insert or an update according to that flag.
      foreach (object changeLogObject in LoadObjects())
      {
        sqlDatabase.SaveObject(changeLogObject);
      }
    }

    /// <summary>
    /// Очищает журнал изменений.
    /// </summary>
    public void ClearChangeLog()
    {
      _sqlDatabase.ClearTable(typeof(ChangeLogRecord));
    }

    /// <summary>
    /// Обрабатывает записи в журнале изменений. Если объавлено - вызывается метод обработчика для добавленного элемента,
    /// если удалено - для удаленного. После обработки всех объектов для коллекции, после нее вызывается метод обработчика 
    /// CollectionProcessed, чтобы можно было обработать действия по завершении обработки коллекции.
    /// </summary>
    /// <param name="collections">Массив коллекций.</param>
    /// <param name="handler">Обработчик записей в журнале изменений.</param>
    public void ProcessChangeLogRecords(ISimpleSyncCollection[] collections, IChangeLogRecordsHandler handler)
    {
      // Records are grouped by table name; groups with no matching mapper, type or collection are
      // skipped entirely.
      IEnumerable<ChangeLogRecord> changeLogRecords = LoadObjects().Cast<ChangeLogRecord>();
      ICollection<IObjectMapper> objectsInfo = _objectsInfoList.GetObjectsInfo();
      // группируем объекты изменений по типу объекта. Напр. Person, Contact..
      foreach (var changeLogTypeRecords in changeLogRecords.GroupBy(changeLogObj => changeLogObj.ObjectTypeName))
      {
        Type objectType; // получим тип CommonModel объекта по его имени.
        string changeLogRecordKey = changeLogTypeRecords.Key;
        IObjectMapper objectInfo = objectsInfo.FirstOrDefault(i => i.TableName == changeLogRecordKey);
        if (objectInfo == null || (objectType = objectInfo.GetSyncObjectType()) == null)
          continue;
        // Найдем среди коллекций.
        ISimpleSyncCollection collection = collections.FirstOrDefault(syncCollection => syncCollection.ElementType == objectType);
        if (collection == null)
          continue;

        #region Обработчики ** Новый и измененный объект не могут быть одновременно удалены, поэтому проверяем только удаление
        // Обработаем добавленные/измененные объекты
        foreach (ChangeLogRecord changeLogObj in changeLogTypeRecords.Where(changeLogObj =>
                (!changeLogObj.State.HasFlag(ObjectState.Added) ||
                 !changeLogObj.State.HasFlag(ObjectState.Deleted))))
        {
          // проверяем удаленный объект
          if (changeLogObj.State.HasFlag(ObjectState.Deleted))
          {
            handler.ProcessDeletedItem(changeLogObj, objectInfo);
          }
          else // обработчик измененного/нового
          {
            // First throws if the collection lacks the object, so any non-deleted log entry must
            // have its object in the collection.
            SyncObject modelObject = collection.Elements.First(item => item.Guid == changeLogObj.ObjectGuid);
            handler.ProcessNewOrModifiedItem(changeLogObj, modelObject);
          }
        }
        #endregion

        // This runs for every matched collection, even when all of its records were filtered out.
        handler.CollectionProcessed(collection);
      }
    }
    #endregion

    #region Support routines
    private IEnumerable<object> LoadObjects(Database.DbFilters.IDbFilter dbFilter = null)
    {
      return _sqlDatabase.LoadObjects(typeof(ChangeLogRecord), dbFilter);
    }

    private ChangeLogRecord GetChangeLogRecord(Guid objectKey)
    {
      // Only the first matching row is used, and its flag is cleared so that the next save updates
      // it rather than inserting it.
      var changeLogObject = LoadObjects(SqlQueriesTexts.DbFilter.InitFilter("[ObjectGuid]", objectKey)).FirstOrDefault() as ChangeLogRecord;
      if (changeLogObject != null)
        changeLogObject.IsNewSyncObject = false;
      return changeLogObject;
    }

    private string GetObjectTable(Type syncObjectType)
    {
      return _objectsInfoList.GetObjectInfo(syncObjectType).TableName;
    }
    #endregion
    
    readonly private SqlDatabase _sqlDatabase;
    readonly private IObjectMapperList _objectsInfoList;
  }
}
