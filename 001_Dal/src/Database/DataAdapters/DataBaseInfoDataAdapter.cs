/*
 * Stores a DataBaseInfo as a row with a Guid key and an integer database version. IsNew always
 * returns true, so SaveToDb issues an INSERT unless the caller passes isNew as false. In that case
 * the row is found with the key filter and only DbVersion is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Dal.Database.DbFilters;
using Dal.Database.DbQueries;
using Dal.Database.TableQueries;
using Dal.ObjectMappers;


namespace Dal.Database.DataAdapters
{
  /// <summary>
  /// Класс, загружающий/сохраняющий объекты DataBaseInfo в БД.
  /// </summary>
  public sealed class DataBaseInfoDataAdapter : DataAdapter
  {
    #region Params declaration
    private const string KeyParam = "@KeyParam";
    private const string DbVersionParam = "@DbVersionParam";
    #endregion

    /// <summary>
    /// Колонки данных, размещённых в БД.
    /// </summary>
    private enum Columns
    {
      Key = 0,          // ключ записи
      DbVersion = 1,    // версия базы данных
    }

    #region Implementation of DataAdapter
    protected override IEnumerable<string> GetColumnsNamesEnumerable(bool getKeyColumn = true, bool getDataColumn = true)
    {
      if (getKeyColumn)
        yield return "[Guid]";
      // DbVersion is yielded whatever getDataColumn is, so the update column list is always just
      // this one column.
      yield return "[DbVersion]";
    }

    protected override bool IsNew(object data)
    {
      // Because the object is always treated as new, an update happens only when the caller passes
      // isNew as false to SaveToDb.
      return true;
    }

    protected override IDbFilter GetKeysFilter(object data)
    {
      DataBaseInfo dataBaseInfo = (DataBaseInfo)data;
      // SaveToDb uses this filter only on the update path.
      return SyncObjectQueriesTexts.FilterByKey.InitFilter(dataBaseInfo.Key);
    }

    protected override IEnumerable<string> GetCommandParamsNames(bool getKeyValue = true, bool getDataValue = true)
    {
      if (getKeyValue)
        yield return KeyParam;
      yield return DbVersionParam;
    }

    protected override void AddCommandParamsData(DbCommand command, object data, IMaxTextParamTypeSetter paramTypeSetter, bool setKeyValue = true, bool setDataValue = true)
    {
      DataBaseInfo dataBaseInfo = (DataBaseInfo)data;
      if (setKeyValue)
        InitParam(command, KeyParam, DbType.Guid, dataBaseInfo.Key);

      // The version is always written, in both the insert and the update.
      InitParam(command, DbVersionParam, DbType.Int32, dataBaseInfo.DbVersion);
    }

    public override string GetKeyColumnName()
    {
      return "[Guid]";
    }

    public override void LoadFromDb(System.Data.Common.DbDataReader dataReader, object data, ProcessedColumns columns = ProcessedColumns.AllColumns)
    {
      DataBaseInfo dataBaseInfo = (DataBaseInfo)data;
      dataBaseInfo.Key = dataReader.GetGuid((int)Columns.Key);
      // Both values are read by fixed ordinals 0 and 1, matching the order of
      // GetColumnsNamesEnumerable.
      dataBaseInfo.DbVersion = dataReader.GetInt32((int)Columns.DbVersion);
    }
    #endregion
  }
}
