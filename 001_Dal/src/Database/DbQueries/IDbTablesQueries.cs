using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Dal.Database.TableQueries;


namespace Dal.Database.DbQueries
{
  /// <summary>
  /// Интерфейс описывает общие методы для sql запросов к таблицам в разных СУБД
  /// </summary>
  public interface IDbTablesQueries : IMaxTextParamTypeSetter
  {
    /// <summary>
    /// Tells the server database from the local one, so callers can choose between the two query
    /// dialects.
    /// </summary>
    bool IsServerDb { get;}
    
    /// <summary>
    /// Получить текст типа, определяющего относительно большой текстовый тип (например, xml-данные)
    /// </summary>
    /// <returns>Текст с типом данных</returns>
    /// <remarks>Отличие этого типа от обычного текстового типа (например, varchar(250)) в том, что для данного типа 
    /// будет зарезервирована память, соответствующая максимально возможному размеру этого текстового типа</remarks>
    string GetMaxLengthTextType();

    /// <summary>
    /// Получить список запросов для задания отношения внешнего ключа к таблице Projects
    /// </summary>
    /// <param name="tableName">таблица, у которой нужно задать отношение к таблице в параметре projectTableName</param>
    /// <param name="projectTableName">внешняя таблица</param>
    /// <returns>список запросов</returns>
    IEnumerable<string> GetProjectConstraintQuery(string tableName, string projectTableName);

    /// <summary>
    /// Проверить, установлен ли параметр изоляции транзакций "Снимок", для того чтобы можно было одновременно работать
    /// с одним и тем же проектом из разных учетных записей. 
    /// </summary>
    /// <param name="datebaseName">Имя базы Данных</param>
    string CheckDbSnapshotIsolationState(string datebaseName);

    /// <summary>
    /// Получить уровень изоляции транзакций для сохранения объектов в БД.
    /// </summary>
    /// <returns>Уровень изоляции.</returns>
    IsolationLevel GetTransactionsIsolationLevelForSave();
    /// <summary>
    /// Получить уровень изоляции транзакций для загрузки объектов в БД.
    /// </summary>
    /// <returns>Уровень изоляции.</returns>
    IsolationLevel GetTransactionsIsolationLevelForLoad();
  }
}
