using System.Data.Common;


namespace Dal.Database.DbQueries
{
  /// <summary>
  /// Интерфейс для установки параметра запроса в зависимости от того, для какой БД он устанавливается
  /// </summary>
  public interface IMaxTextParamTypeSetter
  {
    /// <summary>
    /// Установка типа данных параметра sql запроса для данных Xml объекта
    /// </summary>
    /// <param name="parameter">изменяемый параметр</param>
    void SetMaxTextParamType(DbParameter parameter);
  }
}
