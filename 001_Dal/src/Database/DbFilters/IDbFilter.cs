namespace Dal.Database.DbFilters
{
  /// <summary>
  /// Интерфейс для фильтра sql запроса
  /// </summary>
  public interface IDbFilter
  {
    /// <summary>
    /// Получить определение фильтра для where
    /// </summary>
    /// <returns>текст определения фильтра</returns>
    string GetCondition();
  }
}
