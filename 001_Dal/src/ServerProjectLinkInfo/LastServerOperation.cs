using System.Xml.Serialization;


namespace Dal.ServerProjectLinkInfo
{
  /// <summary>
  /// Последняя операция на сервере
  /// </summary>
  public enum LastServerOperation
  {
    /// <summary>
    /// Ничего не делали на сервере
    /// </summary>
    [XmlEnum(Name = "0")]
    None =           0,
    
    /// <summary>
    /// Сохраняли на сервере
    /// </summary>
    [XmlEnum(Name = "1")] 
    Save =           1,
    
    /// <summary>
    /// Загружали с сервера
    /// </summary>
    [XmlEnum(Name = "2")]
    Load =           2,
    
    /// <summary>
    /// Удаляли на сервере
    /// </summary>
    [XmlEnum(Name = "3")]
    Delete = 3,
  }
}
