using System;


namespace Dal.Helpers
{
  /// <summary>
  /// Части модели
  /// </summary>
  [Flags]
  public enum ModelParts
  {
    /// <summary>
    /// Bit flags that can be combined; All is the three parts together, 1|2|4 = 7.
    /// </summary>
    ProjectCollection = 0x1, // коллекция проектов
    SharedModel = 0x2,       // общая модель
    ProjectModel = 0x4,      // модель проекта
    All = 0x7,               // все части
  }
}
