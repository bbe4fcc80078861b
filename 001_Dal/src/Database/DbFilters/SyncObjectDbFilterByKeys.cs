using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CommonModel;


namespace Dal.Database.DbFilters
{
  /// <summary>
  /// Фильтр записей по набору первичных ключей
  /// </summary>
  public sealed class SyncObjectDbFilterByKeys : IDbFilter
  {
    /// <summary>
    /// Возвращает последовательность фильтров для синхронизируемых объектов по их ключам
    /// </summary>
    /// <param name="syncObjects">Массив объектов</param>
    /// <param name="projectKey">ключ проекта по которому фильтруем. если не задан, то не фильтруем по проекту</param>
    public IEnumerable<IDbFilter> InitFilters(SyncObject[] syncObjects, Guid projectKey)
    {
      _projectKey = projectKey;
      int keysCount = syncObjects.Length;
      StringBuilder keys = new StringBuilder();
      // Keys go out in batches of at most MaxParamsCount; 120 objects give three filters of 50, 50
      // and 20 keys.
      for (int keyNum = 0; keyNum < keysCount; keyNum += MaxParamsCount)
      {
        keys.Clear();
        foreach (SyncObject keySyncObject in syncObjects.Skip(keyNum).Take(MaxParamsCount))
        {
          keys.Append('\'');
          keys.Append(keySyncObject.Guid);
          keys.Append('\'');
          keys.Append(',');
        }
        // Each batch is non-empty, so at least one trailing comma is there to cut. An empty array
        // yields no filter at all.
        _keys = keys.ToString(0, keys.Length - 1); // избавимся от последней лишней запятой

        // The same instance is yielded each time with _keys overwritten, so a caller must use each
        // filter's condition before moving to the next one.
        yield return this;
      }
    }

    public string GetCondition()
    {
      // An empty project key means no project restriction, so only the key list is checked.
      if (_projectKey == Guid.Empty)
        return string.Format("{0} IN ({1})", "[Guid]", _keys);

      return string.Format("{0} IN ({1}) AND {2}='{3}'", "[Guid]", _keys, "[ProjectGuid]", _projectKey);
    }

    private string _keys;

    private const int MaxParamsCount = 50;

    private Guid _projectKey;
  }
}
