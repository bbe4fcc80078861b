namespace Dal
{
  /// <summary>
  /// Интерфейс обработчика ошибок при работе с проектами
  /// </summary>
  public interface IProjectMessagesReceiver
  {
    /// <summary>
    /// Обработчик ошибки, если проект использует связанный проект и его еще нет на сервере 
    /// </summary>
    /// <returns>Если true, то сначала надо добавить проект на сервер, затем проект, который к нему привязан</returns>
    bool AddNewLocalProjectToServer();
    /// <summary>
    /// Обработчик ошибки проект на сервере не существует. 
    /// </summary>
    void ProjectDoesntExistOnServer();

    /// <summary>
    /// Обработчик ошибки, если у проекта отстутствует связанный проект на сервере. 
    /// </summary>
    void LinkedProjectDoesntExistOnServer();
  }
}
