/*
 * Converts a ChangeLogRecord to and from a three-column row holding the object key, the object's
 * table name and its state flags. It supplies the column names, parameter names and values that
 * the base DataAdapter.SaveToDb turns into an INSERT or an UPDATE. A record is inserted while its
 * IsNewSyncObject flag is true; otherwise the row with the same ObjectGuid is updated. The column
 * order in GetColumnsNamesEnumerable matches the Columns ordinals that LoadFromDb reads by
 * position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Dal.Database.DbFilters;
using Dal.Database.DbQueries;
using Dal.Database.TableQueries;
using Dal.ObjectMappers;
using Dal.ChangeLog;


namespace Dal.Database.DataAdapters
{
  /// <summary>
  /// Класс, загружающий/сохраняющий объекты изменений в БД.
  /// </summary>
  public sealed class ChangeLogDataAdapter : DataAdapter
  {

    #region Params declaration
    private const string ObjectKeyParam = "@ObjectKeyParam";
    private const string ObjectTypeParam = "@ObjectTypeParam";
    private const string StateParam = "@StateParam";
    #endregion



    /// <summary>
    /// Колонки данных, размещённых в БД.
    /// </summary>
    private enum Columns
    {
      /// <summary>
      /// These ordinals are reader positions, so they hold only when the row's columns come back in
      /// the order GetColumnsNamesEnumerable yields them.
      /// </summary>
      ObjectGuid = 0, // уникальный идентификатор объекта.
      Type = 1, // тип объекта.
      State = 2, // состояние объекта
    }


    #region Implementation of DataAdapter
    public override string GetKeyColumnName()
    {
      return "[ObjectGuid]";
    }

    public override void LoadFromDb(System.Data.Common.DbDataReader dataReader, object data, ProcessedColumns columns = ProcessedColumns.AllColumns)
    {
      ChangeLogRecord changeLogObj = ((ChangeLogRecord)data);
      changeLogObj.ObjectGuid = dataReader.GetGuid((int)Columns.ObjectGuid);
      changeLogObj.ObjectTypeName = dataReader.GetString((int)Columns.Type);
      // The stored value is a flag combination; for example, 5 means Added together with Deleted.
      changeLogObj.State = dataReader.GetFieldValue<ObjectState>((int)Columns.State);
    }

    protected override IEnumerable<string> GetColumnsNamesEnumerable(bool getKeyColumn = true, bool getDataColumn = true)
    {
      if (getKeyColumn)
        yield return "[ObjectGuid]";
      // ObjectType and State are yielded whatever getDataColumn is, so every update rewrites both
      // of them and only the key is left out.
      yield return "[ObjectType]";
      yield return "[State]";
    }

    protected override bool IsNew(object data)
    {
      // The constructor sets this to true, and ChangeLogManager.GetChangeLogRecord sets it to
      // false on a loaded record, which makes SaveToDb issue an UPDATE for it.
      return ((ChangeLogRecord)data).IsNewSyncObject;
    }

    /// <summary>
    /// The list mirrors GetColumnsNamesEnumerable one for one, and the key parameter is dropped in
    /// the same case where the key column is dropped.
    /// </summary>
    protected override IEnumerable<string> GetCommandParamsNames(bool getKeyValue = true, bool getDataValue = true)
    {
      if (getKeyValue)
        yield return ObjectKeyParam;
      yield return ObjectTypeParam;
      yield return StateParam;
    }

    protected override IDbFilter GetKeysFilter(object data)
    {
      ChangeLogRecord changeLogObj = (ChangeLogRecord)data;
      return SqlQueriesTexts.DbFilter.InitFilter("[ObjectGuid]", changeLogObj.ObjectGuid);
    }

    protected override void AddCommandParamsData(DbCommand command, object data, IMaxTextParamTypeSetter paramTypeSetter, bool setKeyValue = true, bool setDataValue = true)
    {
      ChangeLogRecord changeLogObj = (ChangeLogRecord)data;
      if (setKeyValue)
        InitParam(command, ObjectKeyParam, DbType.Guid, changeLogObj.ObjectGuid);
      InitParam(command, ObjectTypeParam, DbType.String, changeLogObj.ObjectTypeName);
      // The flags enum value is passed as is, with the Int32 database type.
      InitParam(command, StateParam, DbType.Int32, changeLogObj.State);
    }
    #endregion
  }
}
