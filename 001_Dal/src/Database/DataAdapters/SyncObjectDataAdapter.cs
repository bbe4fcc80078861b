/*
 * Converts a SyncObject to and from a row with Guid, ParentGuid, Version, Computer, User,
 * ModifyTime and XmlData. Column names, parameter names and values are all produced in this order,
 * and LoadFromDb reads fields in the same order by rising index. An object is inserted when
 * IsAdded is true; otherwise it is updated through a filter on its Guid. The class is not sealed:
 * ProjectSyncObjectDataAdapter builds on it and appends a ProjectGuid column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using CommonModel;
using Dal.Database.DbFilters;
using Dal.Database.DbQueries;
using Dal.Database.TableQueries;
using Dal.ObjectMappers;


namespace Dal.Database.DataAdapters
{
  /// <summary>
  /// Класс, загружающий/сохраняющий объекты SyncObject в БД.
  /// </summary>
  public class SyncObjectDataAdapter : DataAdapter
  {
    #region Params declaration
    private const string KeyParam = "@KeyParam";
    private const string ParentKeyParam = "@ParentKeyParam";
    private const string VersionParam = "@VersionParam";
    private const string ComputerParam = "@ComputerParam";
    private const string UserParam = "@UserParam";
    private const string DateParam = "@DateParam";
    private const string XmlDataParam = "@XmlDataParam";
    #endregion

    #region Implementation of DataAdapter
    protected override IDbFilter GetKeysFilter(object data)
    {
      SyncObject syncObject = (SyncObject)data;
      // Only the object's Guid identifies the row; the project-aware subclass narrows this filter.
      return SyncObjectQueriesTexts.FilterByKey.InitFilter(syncObject.Guid);
    }

    public override string GetKeyColumnName()
    {
      return "[Guid]";
    }

    public override void LoadFromDb(System.Data.Common.DbDataReader dataReader, object data, ProcessedColumns columns = ProcessedColumns.AllColumns)
    {
      // The index advances by one per field, so the reads depend on the select listing columns in
      // the order GetColumnsNamesEnumerable yields them.
      int columnIndex = 0;
      SyncObject syncObject = ((SyncObject)data);
      syncObject.Guid = dataReader.GetGuid(columnIndex++);
      syncObject.ParentGuid = dataReader.GetGuid(columnIndex++);
      syncObject.Version = dataReader.GetInt32(columnIndex++);
      syncObject.UserInfo.Computer = dataReader.GetString(columnIndex++);
      syncObject.UserInfo.User = dataReader.GetString(columnIndex++);
      syncObject.UserInfo.ModifyTime = dataReader.GetDateTime(columnIndex++);

      // In ShortDataColumns mode the XML column was not selected, so DataString is left as it was.
      if (columns == ProcessedColumns.AllColumns)
        syncObject.DataString = dataReader.GetString(columnIndex);
    }
    #endregion

    protected override bool IsNew(object data)
    {
      // The object's own added state decides between INSERT and UPDATE when SaveToDb gets no
      // explicit isNew.
      return ((SyncObject)data).IsAdded;
    }

    protected override IEnumerable<string> GetCommandParamsNames(bool getKeyValue = true, bool getDataValue = true)
    {
      if (getKeyValue)
        yield return KeyParam;
      // ParentKeyParam through DateParam are always present; only the key and the XML parameter
      // depend on the flags.
      yield return ParentKeyParam;
      yield return VersionParam;
      yield return ComputerParam;
      yield return UserParam;
      yield return DateParam;
      if (getDataValue)
        yield return XmlDataParam;
     }

    protected override IEnumerable<string> GetColumnsNamesEnumerable(bool getKeyColumn = true, bool getDataColumn = true)
    {
      if (getKeyColumn)
        yield return "[Guid]";
      yield return "[ParentGuid]";
      yield return "[Version]";
      yield return "[Computer]";
      yield return "[User]";
      yield return "[ModifyTime]";
      if (getDataColumn)
        yield return "[XmlData]";
    }

    protected override void AddCommandParamsData(DbCommand command, object data, IMaxTextParamTypeSetter paramTypeSetter, bool setKeyValue = true, bool setDataValue = true)
    {
      SyncObject syncObject = (SyncObject)data;
      if (setKeyValue)
        InitParam(command, KeyParam, DbType.Guid, syncObject.Guid);
      InitParam(command, ParentKeyParam, DbType.Guid, syncObject.ParentGuid);
      InitParam(command, VersionParam, DbType.Int32, syncObject.Version);
      InitParam(command, ComputerParam, DbType.String, syncObject.UserInfo.Computer);
      InitParam(command, UserParam, DbType.String, syncObject.UserInfo.User);
      // Only the DateTime part of ModifyTime is stored.
      InitParam(command, DateParam, DbType.DateTime, syncObject.UserInfo.ModifyTime.DateTime);
      // The XML text gets the paramTypeSetter so that it is typed as the database's large text
      // type.
      if (setDataValue)
        InitParam(command, XmlDataParam, DbType.String, syncObject.DataString, paramTypeSetter);
    }
  }
}
