namespace ImportASIS.Common
{
    /// <summary>Считыватель проекта аналитической лаборатории ASIS</summary>
    /// <typeparam name="T">Тип возвращаемых значений</typeparam>
    public interface IProjectReader<out T>
    {
        /// <summary>Метод, который читает проект лаборатории</summary>
        /// <param name="filePath">Путь файла проекта лаборатории. Например: Test1.xml</param>
        T Read(string filePath);
    }
}
