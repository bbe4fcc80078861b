using System;
using Common.Comparers;
using Geolog.ViewModels.Holes;
using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.SubsidenceType
{
  /// <summary>
  /// Описывает выбранную скважину для вычисления показателей.
  /// </summary>
  internal sealed class SelectedHoleViewModel : ViewModelBase, IComparable<SelectedHoleViewModel>
  {
    #region Поля

    /// <summary>
    /// The hole this row represents; only its Guid and Name are used.
    /// </summary>
    private readonly HoleVM _holeData;
    /// <summary>
    /// Shared owner whose SelectedHoles list is the single source of selection state; this row
    /// keeps no flag of its own.
    /// </summary>
    private readonly SelectHolesViewModel _data;

    #endregion

    #region Конструктор

    /// <summary>
    /// Инициализирует экземпляр <see cref="SelectedHoleViewModel"/>.
    /// </summary>
    /// <param name="holeData">Скважина, данные о которой хранится в результирующем объекте.</param>
    /// <param name="data">Данные-результат.</param>
    public SelectedHoleViewModel(HoleVM holeData, SelectHolesViewModel data)
    {
      _holeData = holeData;
      _data = data;
    }

    #endregion

    #region Свойства

    /// <summary>
    /// Получает или задает значение, указывающее, выбрана ли эта скважина.
    /// </summary>
    public bool IsSelected
    {
      get
      {
        // Linear search over the owner's Guid list on every read.
        return _data.SelectedHoles.Contains(_holeData.Guid);
      }
      set
      {
        var currIndex = _data.SelectedHoles.IndexOf(_holeData.Guid);
        // Acts only when the requested state differs, which keeps duplicate Guids out of the list.
        if (currIndex >= 0 != value)
        {
          if (value)
            _data.SelectedHoles.Add(_holeData.Guid);
          else
            _data.SelectedHoles.RemoveAt(currIndex);
          RaisePropertyChanged(() => IsSelected);
        }
      }
    }

    /// <summary>
    /// Получает имя скважины.
    /// </summary>
    public string Name
    {
      get { return _holeData.Name; }
    }

    #endregion

    #region Реализация интерфейса IComparable<SelectedHoleViewModel>.

    /// <summary>
    /// Куда поместить текущий объект в заданной позиции.
    /// </summary>
    /// <returns>
    /// Отрицательное число, если объект меньше <paramref name="other" />нуль, если объект равен <paramref name="other" />положительное число, если объект больше <paramref name="other" />.
    /// </returns>
    /// <param name="other">Объект, с которым необходимо сравнить.</param>
    public int CompareTo(SelectedHoleViewModel other)
    {
      // Natural order, so "Скв2" sorts before "Скв10". A null other passes a null name to the
      // comparer.
      return NaturalStringComparer.CompareStrings(Name, other != null ? other.Name : null);
    }

    #endregion
  }
}
