using System;
using System.Collections.Generic;
using System.Linq;
using Common.Comparers;
using Common.Data;
using Common.EnumExtensions;
using Geolog.Helpers;
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.OptionsVm.UI;
using GalaSoft.MvvmLight;
using Options.UI;

namespace Geolog.ViewModels.Statistics
{
  /// <summary>
  /// Базовый класс для статисического ViewModel.
  /// </summary>
  /// <typeparam name="TRow">
  /// Тип строки, отображаемой в статистике. Объект этого типа должен наследоваться от <see cref="StatisticsRowBaseVM{T}"/>.
  /// </typeparam>
  /// <typeparam name="TModel">
  /// Тип модели. Например, для <see cref="HoleStatisticsVM"/>, <typeparamref name="TModel"/> - <see cref="Sybedor.Holes.Hole"/>.
  /// </typeparam>
  public abstract class StatisticsBaseVM<TRow, TModel> : ObservableObject
    where TRow : StatisticsRowBaseVM<TModel>
  {
    /// <summary>
    /// One row per NormParam value, built once. Options decide only order, visibility and colour.
    /// </summary>
    protected readonly TRow[] Rows;
    private readonly ExtendedListCollectionView<TRow> _view;

    protected TModel Model
    {
      set
      {
        // Rows have a public Model setter, so assigning it here refreshes each row's bindings.
        foreach (var row in Rows)
          row.Model = value;
      }
    }

    public IEnumerable<TRow> View
    {
      get
      {
        // Sort, filter and the options subscription are set up lazily on first access. The handler
        // is never detached, so the options hold this instance.
        if (_view.CustomSort == null)
        {
          _view.CustomSort = new ComparisonWrapper<IStatisticsParam>(Compare);
          _view.Filter = delegate(object o)
                         {
                           var row = o as IStatisticsParam;
                           if (row == null)
                             throw new TypeMismatchException("Переданный аргумент не является 'IStatisticsParam'");

                           return IsRowVisible(row);
                         };
          // Options changes re-sort and re-filter the view and re-read each row's colour.
          GetOptions().OptionsChanged += OnOptChanged;
        }
        return _view;
      }
    }

    /// <summary>
    /// Обновляет список строк таблицы статистики при изменении опций приложения.
    /// 
    /// Сортировка строк в таблице статистики соответствует сортировке в опциях приложения; скрытые в опциях
    /// строки в таблице не видны.
    /// </summary>
    private void OnOptChanged()
    {
      _view.Refresh();
      foreach (var row in Rows)
        row.UpdateColor();
    }

    /// <summary>
    /// Сравнивает два объекта, учитывая текущий порядок в опциях приложения.
    /// </summary>
    /// <param name="lhs">Первый сравниваемый объект.</param>
    /// <param name="rhs">Второй сравниваемый объект.</param>
    /// <returns>
    /// -1 Если объект <paramref name="lhs"/> находится выше (в опциях) объекта <paramref name="rhs"/>;
    /// 0 если объекты одинаковы
    /// 1 если объект <paramref name="lhs"/> находится ниже объекта <paramref name="rhs"/>.
    /// </returns>
    private static int Compare(IStatisticsParam lhs, IStatisticsParam rhs)
    {
      // Row order follows each parameter's position in the statistics options.
      var lhsParamOrder = GetOptions().Model.GetOrder(lhs.Param);
      var rhsParamOrder = GetOptions().Model.GetOrder(rhs.Param);
      return lhsParamOrder.CompareTo(rhsParamOrder);
    }

    /// <summary>
    /// Возвращает видимы ли строка <paramref name="row"/> в текущей таблице статистики.
    /// </summary>
    /// <param name="row">Строка.</param>
    private static bool IsRowVisible(IStatisticsParam row)
    {
      // A statistic the options hold no row for (no model computes it) is not shown.
      return GetOptions().Model.GetOrder(row.Param) >= 0 && GetOptions().Model[row.Param].IsEnabled;
    }

    private static StatsOptionsVM GetOptions()
    {
      return VMLocator.GlobalStatic.Options.UI.StatsOptions;
    }

    protected StatisticsBaseVM(TModel model)
    {
      // Each TRow must have a public constructor taking (TModel, NormParam), otherwise Activator
      // throws when the rows are built. A statistic with other names is one row.
      Rows =
        EnumUtils.GetEnumValues<NormParam>().Distinct().Select(
          e => (TRow) Activator.CreateInstance(typeof (TRow), new object[] {model, e})).ToArray();
      _view = new ExtendedListCollectionView<TRow>(Rows);
    }
  }
}
