using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.SubsidenceType
{
  /// <summary>
  /// Описывает выбираемое нагрузку.
  /// </summary>
  internal sealed class SelectablePressureViewModel : ViewModelBase
  {
    #region Поля

    /// <summary>
    /// Backing field, so change notification is raised only when the value actually changes.
    /// </summary>
    private bool _selected;

    #endregion

    #region Методы

    /// <summary>
    /// Гененерирует копию текущего объекта.
    /// </summary>
    /// <returns>Копию текущего объекта.</returns>
    public SelectablePressureViewModel Clone()
    {
      // Copies the load and its selection state; the copy is independent of this instance.
      return new SelectablePressureViewModel {Pressure = Pressure, Selected = Selected};
    }

    #endregion

    #region Свойства

    /// <summary>
    /// Получает или задает нагрузку.
    /// </summary>
    public double Pressure { get; set; }

    /// <summary>
    /// Получает или задает значение, указывающее, выбрана ли нагрузка.
    /// </summary>
    public bool Selected
    {
      get { return _selected; }
      set
      {
        if (_selected != value)
        {
          _selected = value;
          RaisePropertyChanged(() => Selected);
        }
      }
    }

    #endregion
  }
}
