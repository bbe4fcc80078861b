using System.Collections.Generic;
using Common.Comparers;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.SubsidenceType
{
  /// <summary>
  /// Описывает данные для выбора нагрузки.
  /// </summary>
  internal sealed class SelectPressuresViewModel : ViewModelBase
  {
    private readonly PressureComparer _pressureComparer = new PressureComparer();

    #region Конструктор

    /// <summary>
    /// Инициализирует экземпляр <see cref="SelectPressuresViewModel"/>.
    /// </summary>
    /// <param name="selectedPressuresSource">Исходные данные - выбранные нагрузки.</param>
    public SelectPressuresViewModel(IEnumerable<double> selectedPressuresSource)
    {
      // Every load is added through AddCloneIfNotExist, so the list stays sorted by load with no
      // duplicates. The first insert of a value decides its Selected state.
      Pressures = new List<SelectablePressureViewModel>(10);
      // One mutable template is reused; each insert stores a clone of it, so later changes to the
      // template do not affect stored items.
      var item = new SelectablePressureViewModel {Selected = true};
      var hasSelectedPressures = false;
      foreach (var pressure in selectedPressuresSource)
      {
        item.Pressure = pressure;
        AddCloneIfNotExist(item);
        hasSelectedPressures = true;
      }

      // With no prior selection, every load from the options starts selected; otherwise only the
      // loads passed in are selected.
      item.Selected = !hasSelectedPressures; // если нет существующих нагрузок, то по умолчанию передполагается, что 0 - выбранная нагрузка
      foreach (var pressure in VMLocator.GlobalStatic.Options.App.CompressionLoads.Loads)
      {
        item.Pressure = pressure;
        AddCloneIfNotExist(item);
      }

      // Zero is always in the list. It is selected by default only when nothing was passed in and
      // the options did not already add it.
      item.Pressure = 0;
      item.Selected = !hasSelectedPressures;
      AddCloneIfNotExist(item);

      // Loads found only in probe experiment tables start unselected.
      item.Selected = false;
      foreach (var probe in VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.ModelCollection)
      {
        List<Sybedor.Experiments.Mechanical.Compression.CompressionExperimentTableItem> loads = null;
        if (probe.Compression != null)
          loads = probe.Compression.CompressionExperimentTable.CompressionExperimentTableItems;
        if (loads != null)
        {
          foreach (var load in loads)
          {
            item.Pressure = load.Load;
            AddCloneIfNotExist(item);
          }
        }
      }

      SelectAll = new RelayCommand(() => DoSelect(true), CanSelectAll);
      UnselectAll = new RelayCommand(() => DoSelect(false), CanUnselectAll);
    }

    #endregion

    #region Свойства

    /// <summary>
    /// Получает список нагрузок. Это список редактируемый - можно выбирать нагрузки с помощью 
    /// свойства <see cref="SelectablePressureViewModel.Selected"/>.
    /// </summary>
    public List<SelectablePressureViewModel> Pressures { get; private set; }

    /// <summary>
    /// Получает команду для выделения всех нагрузок.
    /// </summary>
    public RelayCommand SelectAll { get; private set; }

    /// <summary>
    /// Получает команду для отмены выделения всех нагрузок.
    /// </summary>
    public RelayCommand UnselectAll { get; private set; }

    #endregion

    #region Методы

    /// <summary>
    /// Добавляет новый элемент в список <see cref="Pressures"/>, сохраняя сортировку списка. Если у какого-либо элемента
    /// свойство <see cref="SelectablePressureViewModel.Pressure"/> равняется свойству <paramref name="item"/>.<see cref="SelectablePressureViewModel.Pressure"/>,
    /// то новый объект не добавляется.
    /// </summary>
    /// <param name="item">Новый элемент.</param>
    private void AddCloneIfNotExist(SelectablePressureViewModel item)
    {
      // Equality is decided by PressureComparer, so loads it treats as equal collapse into one
      // entry.
      var index = Pressures.BinarySearch(item, _pressureComparer);
      if (index < 0)
        Pressures.Insert(~index, item.Clone());
    }

    /// <summary>
    /// Производит выделение или отмену выделения нагрузок.
    /// </summary>
    /// <param name="selected">Значение true - выделить все нагрузки; значение false - отменить выделение нагрузок.</param>
    private void DoSelect(bool selected)
    {
      foreach (var pressure in Pressures)
        pressure.Selected = selected;
    }

    /// <summary>
    /// Определяет, можно ли выбрать все нагрузки.
    /// </summary>
    /// <returns>Можно ли выбрать все нагрузки.</returns>
    private bool CanSelectAll()
    {
      // Enabled while at least one load is unselected. On an empty list it is disabled.
      return !Pressures.TrueForAll(item => item.Selected);
    }

    /// <summary>
    /// Определяет, можно ли отменить выделение всех нагрузок.
    /// </summary>
    /// <returns>Можно ли отменить выделение всех нагрузок.</returns>
    private bool CanUnselectAll()
    {
      return !Pressures.TrueForAll(item => !item.Selected);
    }

    #endregion
  }
}
