/*
 * Forms the base for per-table adapters. Each subclass describes its column names, parameter
 * names, key filter and whether an object is new. SaveToDb combines these into an INSERT or UPDATE
 * text from SqlQueriesTexts, fills the parameter values through AddCommandParamsData and executes
 * the command. LoadFromDb does the reverse step for one reader row. InitParam reuses a parameter
 * that is already on the command, so one command can be run for many objects, and only the values
 * change between runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Dal.Database.DbQueries;
using Dal.Database.TableQueries;
using Dal.ObjectMappers;
using Dal.Database.DbFilters;


namespace Dal.Database.DataAdapters
{
  /// <summary>
  /// Опредление колонок объекта, которые нужно обрабатывать. Например, нужно сохранить XML-данные вместе со всем остальными колонками, 
  /// либо только немногие (Guid, );
  /// </summary>
  public enum ProcessedColumns
  {
    /// <summary>
    /// The adapters read and write the large data column (XML text) only in this mode.
    /// </summary>
    AllColumns = 0,
    /// <summary>
    /// This mode leaves the large data column out, both when loading and when updating.
    /// </summary>
    ShortDataColumns = 1
  }

  /// <summary>
  /// Класс обрабадчиков объекта. Обрабатывает сохранение и загрузку данных
  /// </summary>
  public abstract class DataAdapter
  {
    public abstract string GetKeyColumnName();

    public abstract void LoadFromDb(DbDataReader dataReader, object data, ProcessedColumns columns = ProcessedColumns.AllColumns);

    public IEnumerable<string> GetColumnsNames(ProcessedColumns columns = ProcessedColumns.AllColumns)
    {
      // The key column is always included; the data column is included only for AllColumns.
      return GetColumnsNamesEnumerable(true, columns == ProcessedColumns.AllColumns);
    }

    public bool SaveToDb(DbCommand command, IObjectMapper objMapper, object data, IMaxTextParamTypeSetter paramTypeSetter,
      bool? isNew = null, ProcessedColumns columns = ProcessedColumns.AllColumns)
    {
      // An insert writes the key together with all data. An update leaves the key out of the SET
      // part and finds the row through GetKeysFilter instead.
      bool setKeyValue = true;
      bool isDataObligatory = true;
      // если надо, то запишем вставки
      if (isNew ?? IsNew(data))
        command.CommandText = SqlQueriesTexts.Insert(objMapper.TableName, GetColumnsNamesEnumerable(), GetCommandParamsNames());
      else
      {
        setKeyValue = false;
        // With ShortDataColumns an update leaves the stored data column unchanged.
        isDataObligatory = columns == ProcessedColumns.AllColumns;
        command.CommandText = SqlQueriesTexts.Update(objMapper.TableName,
            GetColumnsNamesEnumerable(false, isDataObligatory),
            GetCommandParamsNames(false, isDataObligatory),
            GetKeysFilter(data));
      }

      // запишем значения параметров
      AddCommandParamsData(command, data, paramTypeSetter, setKeyValue, isDataObligatory);

      // The result is true when at least one row was affected, so an update whose key filter
      // matches no row returns false.
      return command.ExecuteNonQuery() != 0;
    }

    protected abstract IEnumerable<string> GetColumnsNamesEnumerable(bool getKeyColumn = true, bool getDataColumn = true);

    protected abstract bool IsNew(object data);

    protected abstract IDbFilter GetKeysFilter(object data);

    protected abstract IEnumerable<string> GetCommandParamsNames(bool getKeyValue = true, bool getDataValue = true);

    protected virtual void AddCommandParamsData(DbCommand command, object data, IMaxTextParamTypeSetter paramTypeSetter, bool setKeyValue = true, bool setDataValue = true)
    {
    }

    protected static void InitParam(DbCommand command, string paramName, DbType paramType, object paramValue, IMaxTextParamTypeSetter paramTypeSetter = null)
    {
      // When the parameter already exists, only its value is replaced below. The type and
      // paramTypeSetter take effect only when the parameter is first created.
      int paramIndex = command.Parameters.IndexOf(paramName);
      if (paramIndex == -1)
      {
        DbParameter param = command.CreateParameter();
        param.ParameterName = paramName;
        param.DbType = paramType;
        if (paramTypeSetter != null)
          paramTypeSetter.SetMaxTextParamType(param);

        paramIndex = command.Parameters.Add(param);
      }
      command.Parameters[paramIndex].Value = paramValue;
    }
  }
}
