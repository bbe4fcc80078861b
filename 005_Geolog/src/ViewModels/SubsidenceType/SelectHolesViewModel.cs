using System;
using System.Collections.Generic;
using System.Linq;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Geolog.ViewModels.SubsidenceType
{
  /// <summary>
  /// Описывает данные для выбора скважин.
  /// </summary>
  internal sealed class SelectHolesViewModel : ViewModelBase
  {
    #region Поля

    private readonly List<SelectedHoleViewModel> _allHoles;

    #endregion

    #region Конструктор

    /// <summary>
    /// Инициализирует экземпляр <see cref="SelectHolesViewModel"/>.
    /// </summary>
    /// <param name="selectedHolesSource">Исходные данные - список выбранных скважин (содержит GUID'ы скважин).</param>
    /// <param name="allowMultiSelect">
    /// Значение, указывающее, позволяют ли выбор нескольких скважин. Значение true - разрешен выбор 
    /// нескольких скважин; значение false - разрешен выбор только одной скважины.
    /// </param>
    public SelectHolesViewModel(IEnumerable<Guid> selectedHolesSource, bool allowMultiSelect)
    {
      // In multi-select mode an empty source list means "all holes"; that state is expanded here
      // and collapsed again in DoAccept.
      MultiSelect = allowMultiSelect;
      SelectedHoles = new List<Guid>();
      SelectedHoles.AddRange(selectedHolesSource);
      // Decided before the loop, because the loop itself fills SelectedHoles.
      var selectAllHoles = MultiSelect && SelectedHoles.Count == 0;

      _allHoles = new List<SelectedHoleViewModel>();
      var holes = VMLocator.ModelStatic.ProjectData.HoleCollectionVM.NotImagineItems;
      foreach (var hole in holes)
      {
        if (selectAllHoles)
          SelectedHoles.Add(hole.Guid);
        _allHoles.Add(new SelectedHoleViewModel(hole, this));
      }
      // Sorted through SelectedHoleViewModel.CompareTo, i.e. naturally by hole name.
      _allHoles.Sort();

      SelectAllHoles = new RelayCommand(SelectAll, CanSelectAll);
      UnselectAllHoles = new RelayCommand(UnselectAll, CanUnselectAll);
      AcceptHoles = new RelayCommand(DoAccept, CanAccept);
    }

    #endregion

    #region Свойства

    /// <summary>
    /// Получает GUID'ы выбранных скважин.
    /// </summary>
    public List<Guid> SelectedHoles { get; private set; }

    /// <summary>
    /// Получает значение, указывающее, разрешено ли выбрать несколько скважин.
    /// </summary>
    public bool MultiSelect { get; private set; }

    /// <summary>
    /// Список всех скважин.
    /// </summary>
    public IEnumerable<SelectedHoleViewModel> AllHoles
    {
      get { return _allHoles; }
    }

    #region Команды

    /// <summary>
    /// Получает команду для выбора всех скважин.
    /// </summary>
    public RelayCommand SelectAllHoles { get; private set; }

    /// <summary>
    /// Получает команду для отмены выбора всех скважин.
    /// </summary>
    public RelayCommand UnselectAllHoles { get; private set; }

    /// <summary>
    /// Получает команду для принятия выбранных скважин.
    /// </summary>
    public RelayCommand AcceptHoles { get; private set; }

    #endregion

    #endregion

    #region Методы

    /// <summary>
    /// Выбирает все скважины.
    /// </summary>
    private void SelectAll()
    {
      DoSelectAll(true);
    }

    /// <summary>
    /// Отменяет выбор всех скважин.
    /// </summary>
    private void UnselectAll()
    {
      DoSelectAll(false);
    }

    /// <summary>
    /// Определяет, можно ли выбрать все скважины.
    /// </summary>
    /// <returns>Можно ли выбрать все скважины.</returns>
    private bool CanSelectAll()
    {
      // Compares counts, not contents, so this assumes SelectedHoles holds only Guids of holes in
      // _allHoles, each once.
      return MultiSelect && SelectedHoles.Count < _allHoles.Count;
    }

    /// <summary>
    /// Определяет, можно ли отменить выбор всех скважин.
    /// </summary>
    /// <returns>Можно ли отменить выбор всех скважин.</returns>
    private bool CanUnselectAll()
    {
      return MultiSelect && SelectedHoles.Count > 0;
    }

    /// <summary>
    /// Выбирает все или не выбирает ни одной скважины.
    /// </summary>
    /// <param name="selected">
    /// Значение, указывающее, выбирать ли скважины. Значение true - выбиреть все скважины; 
    /// значение false - отменить выбор всех скважин.
    /// </param>
    private void DoSelectAll(bool selected)
    {
      // Goes through each row's IsSelected setter, so the shared list changes and notifications
      // fire per hole.
      foreach (var hole in AllHoles)
        hole.IsSelected = selected;
    }

    /// <summary>
    /// Принимает выбор скважин.
    /// </summary>
    private void DoAccept()
    {
      // Selecting every hole is stored as an empty list, the same convention the constructor reads
      // as "all".
      if (MultiSelect && SelectedHoles.Count == _allHoles.Count)
        SelectedHoles.Clear();
    }

    /// <summary>
    /// Определяет, можно ли принять выбор скважин.
    /// </summary>
    /// <returns>Можно ли принять выбор скважин.</returns>
    private bool CanAccept()
    {
      // Single-select mode needs exactly this check; multi-select with zero holes is also rejected
      // here.
      return SelectedHoles.Count > 0;
    }

    #endregion
  }
}
