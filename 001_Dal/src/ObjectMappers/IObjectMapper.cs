using System;
using System.Collections.Generic;
using Dal.Database.TableQueries;
using Dal.Database.DataAdapters;


namespace Dal.ObjectMappers
{
  /// <summary>
  /// Интерфейс маппера синхронизируемого объекта
  /// </summary>
  public interface IObjectMapper
  {
    /// <summary>
    /// May return null; the change log processing skips such mappers.
    /// </summary>
    Type GetSyncObjectType();
    /// <summary>
    /// The change log stores this name as the object type, so it must be unique among mappers.
    /// </summary>
    string TableName { get;}
    TableCreator TableCreator { get;}
    DataAdapter GetDataAdapter();
    /// <summary>
    /// Создать новый объект
    /// </summary>
    object CreateObject();
  }

  /// <summary>
  /// Интерфейс списка мапперов для описания синхронизируемых объектов
  /// </summary>
  public interface IObjectMapperList
  {
    /// <summary>
    /// The change log uses this result without a null check, so every saved or deleted type must
    /// have a mapper.
    /// </summary>
    IObjectMapper GetObjectInfo(Type syncObjectType);
    ICollection<IObjectMapper> GetObjectsInfo();
  }
}
