/*
 * Stores a ServerProjectLinkInfoRecord as a Guid key plus the whole record serialized into one XML
 * string column. On load, the XML is deserialized into a temporary record whose data is then
 * copied into the instance the caller passed in. The ShortDataColumns mode leaves the XML column
 * out of loads and updates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Common.Serialization;
using Dal.Database.DbFilters;
using Dal.Database.DbQueries;
using Dal.Database.TableQueries;
using Dal.ObjectMappers;
using Dal.ServerProjectLinkInfo;

namespace Dal.Database.DataAdapters
{
  /// <summary>
  /// Класс, загружающий/сохраняющий объекты <see cref="ServerProjectLinkInfoRecord"/> в БД.
  /// </summary>
  public sealed class ServerProjectLinkInfoDataAdapter : DataAdapter
  {
    #region Params declaration
    private const string KeyParam = "@KeyParam";
    private const string XmlDataParam = "@XmlDataParam";
    #endregion

    /// <summary>
    /// Колонки данных, размещённых в БД.
    /// </summary>
    private enum Columns
    {
      Key = 0,          // ключ записи
      Data = 1,         // данных
    }

    #region Implementation of DataAdapter
    protected override IEnumerable<string> GetColumnsNamesEnumerable(bool getKeyColumn = true, bool getDataColumn = true)
    {
      if (getKeyColumn)
        yield return "[Guid]";
      // Unlike the version column of DataBaseInfo, the data column here depends on getDataColumn,
      // so a short column list holds only the key.
      if (getDataColumn)
        yield return "[XmlData]";
    }

    protected override bool IsNew(object data)
    {
      // SaveToDb therefore inserts unless the caller passes isNew as false.
      return true;
    }

    protected override IDbFilter GetKeysFilter(object data)
    {
      ServerProjectLinkInfoRecord infoReckord = (ServerProjectLinkInfoRecord) data;
      return SyncObjectQueriesTexts.FilterByKey.InitFilter(infoReckord.Key);
    }

    protected override IEnumerable<string> GetCommandParamsNames(bool getKeyValue = true, bool getDataValue = true)
    {
      if (getKeyValue)
        yield return KeyParam;
      if (getDataValue)
        yield return XmlDataParam;
    }

    protected override void AddCommandParamsData(DbCommand command, object data, IMaxTextParamTypeSetter paramTypeSetter, bool setKeyValue = true, bool setDataValue = true)
    {
      ServerProjectLinkInfoRecord infoReckord = (ServerProjectLinkInfoRecord)data;
      if (setKeyValue)
        InitParam(command, KeyParam, DbType.Guid, infoReckord.Key);
      if (setDataValue)
      {
        string stringXmlData = _serializer.Serialize(infoReckord);
        // The paramTypeSetter is passed only for the XML text, so the parameter can get the large
        // text type of the database in use.
        InitParam(command, XmlDataParam, DbType.String, stringXmlData, paramTypeSetter);
      }
    }

    public override string GetKeyColumnName()
    {
      return "[Guid]";
    }

    public override void LoadFromDb(System.Data.Common.DbDataReader dataReader, object data, ProcessedColumns columns = ProcessedColumns.AllColumns)
    {
      ServerProjectLinkInfoRecord infoReckord = (ServerProjectLinkInfoRecord)data;
      infoReckord.Key = dataReader.GetGuid((int)Columns.Key);
      // In short mode only the key is filled, and the rest of the caller's record keeps its
      // current values.
      if (columns == ProcessedColumns.ShortDataColumns)
        return;
      
      // The serializer builds a new record, so its data is copied into the object the caller owns
      // instead of replacing that object.
      ServerProjectLinkInfoRecord record = _serializer.Deserialize(dataReader.GetString((int)Columns.Data));
      infoReckord.CopyData(record);
    }
    #endregion

    /// <summary>
    /// Each adapter instance creates one serializer and uses it for both writing and reading.
    /// </summary>
    private readonly XmlStringSerializer<ServerProjectLinkInfoRecord> _serializer = new XmlStringSerializer<ServerProjectLinkInfoRecord>();
  }
}
