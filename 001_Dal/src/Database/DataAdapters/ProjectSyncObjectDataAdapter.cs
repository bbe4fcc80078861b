/*
 * Extends the SyncObject mapping with a ProjectGuid column. On insert, ProjectGuid is appended as
 * the last column and parameter. On update, it becomes part of the key filter and is not one of
 * the set values. On load, it is read from the reader's final field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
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
  public sealed class ProjectSyncObjectDataAdapter : SyncObjectDataAdapter
  {
    #region Params declaration
    private const string ProjectKeyParam = "@ProjectKeyParam";
    #endregion

    #region Implementation of DataAdapter
    protected override IDbFilter GetKeysFilter(object data)
    {
      SyncObject syncObject = (SyncObject) data;
      // Filtering on both the object Guid and the ProjectGuid keeps an update from touching a row
      // with the same Guid in another project.
      return SyncObjectQueriesTexts.FilterByKey.InitFilter(syncObject.Guid, syncObject.ProjectGuid);
    }

    public override void LoadFromDb(System.Data.Common.DbDataReader dataReader, object data, ProcessedColumns columns = ProcessedColumns.AllColumns)
    {
      // The base class reads the leading columns by position. ProjectGuid is appended after all of
      // them, so it is the last field whether or not the XmlData column was selected.
      base.LoadFromDb(dataReader, data, columns);
      ((SyncObject)data).ProjectGuid = dataReader.GetGuid(dataReader.FieldCount - 1); // последняя
    }

    /// <summary>
    /// The project parameter is added only together with the key, because an update carries the
    /// project in its filter instead.
    /// </summary>
    protected override IEnumerable<string> GetCommandParamsNames(bool getKeyValue = true, bool getDataValue = true)
    {
      if (getKeyValue)
        return base.GetCommandParamsNames(true, getDataValue).Concat(new string[] { ProjectKeyParam });

      return base.GetCommandParamsNames(false, getDataValue);
    }

    protected override IEnumerable<string> GetColumnsNamesEnumerable(bool getKeyColumn = true, bool getDataColumn = true)
    {
      if (getKeyColumn)
        return base.GetColumnsNamesEnumerable(true, getDataColumn).Concat(new string[] {"[ProjectGuid]"});

      return base.GetColumnsNamesEnumerable(false, getDataColumn);
    }

    protected override void AddCommandParamsData(DbCommand command, object data, IMaxTextParamTypeSetter paramTypeSetter, bool setKeyValue = true, bool setDataValue = true)
    {
      base.AddCommandParamsData(command, data, paramTypeSetter, setKeyValue, setDataValue);
      // On an update the project key goes into the filter, so no parameter value is set for it.
      if (!setKeyValue)
        return;
      SyncObject syncObject = (SyncObject)data;
      InitParam(command, ProjectKeyParam, DbType.Guid, syncObject.ProjectGuid);
    }
    #endregion
  }
}
