using System.Windows.Media;
using Common.Data;
using Common.EnumExtensions;
using Common.Utils;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Options.UI;

namespace Geolog.ViewModels.Statistics
{
  /// <summary>
  /// Базовый класс для одного ряда статистики.
  /// </summary>
  /// <typeparam name="T">Модель для вычислений значений.</typeparam>
  public abstract class StatisticsRowBaseVM<T> : UpdateBindingsVM, IStatisticsRowParams, IStatisticsParam
  {
    private T _model;

    /// <summary>
    /// Модель для вычисления значений ряда.
    /// </summary>
    public T Model
    {
      protected get { return _model; }
      set
      {
        _model = value;
        // Assigning refreshes every binding even when the value is the same.
        UpdateBindings();
      }
    }
    public string Name { get; private set; }
    public NormParam Param { get; private set; }
    public Color Color
    {
      // Read from the options on every access; UpdateColor exists because there is no other change
      // notification for this value.
      get { return GetOptions()[Param].Color; } 
    }

    private static StatsOptions GetOptions()
    {
      return VMLocator.GlobalStatic.Options.UI.StatsOptions.Model;
    }

    /// <summary>
    /// Конструктор.
    /// </summary>
    /// <param name="model">Модель.</param>
    /// <param name="param">Параметр, для которого отображаются показатели в ряду.</param>
    protected StatisticsRowBaseVM(T model, NormParam param)
    {
      _model = model;
      Param = param;
      // The display name comes from the enum value's description.
      Name = param.GetDescription();
    }

    /// <summary>
    /// Обновляет цвет строки (в статистике).
    /// 
    /// Вызывается при изменении опций приложения, т.к. строка в статистике отображает свой цвет,
    /// определенный в опциях приложения.
    /// </summary>
    public void UpdateColor()
    {
      RaisePropertyChanged(() => Color);
    }

    /// <summary>
    /// Возвращает строковое представление значения этой строки, 
    /// форматируя его и учитывая параметры отображения статистики.
    /// </summary>
    /// <param name="value">Значение для форматирования.</param>
    /// <param name="prec">Количество дробных знаков.</param>
    /// <returns>Отформатированное значение.</returns>
    protected string GetValueFormatted(double? value, int prec = 2)
    {
      switch (Param)
      {
        // Ratio and coefficient parameters always show 3 decimals, whatever prec the caller
        // passed.
        case NormParam.Variation:
        case NormParam.KnToKs:
        case NormParam.ContractKnToKs:
        case NormParam.DoKnToKs:
        case NormParam.TableSr:
        case NormParam.ContractSr:
        case NormParam.DoSr:
        case NormParam.SrMax:
          prec = 3;
          break;
        case NormParam.Count:
          // A zero count (within 1e-7) shows as an empty cell rather than "0"; null is passed
          // through to ToString.
          if (value.HasValue && value.Value.IsZero(1e-7))
            return string.Empty;
          prec = 0;
          break;
      }
      return value.ToString(prec);
    }

    /// <summary>
    /// Возвращает строковое представление значения этой строки, 
    /// форматируя его и учитывая параметры отображения статистики.
    /// </summary>
    /// <param name="param">Параметр лабораторных испытаний для форматирования значения (val).</param>
    /// <param name="val">Значение для форматирования.</param>
    /// <param name="prec">
    /// Количество дробных знаков. Если параметр равен -1, то количество знаков
    /// берется автоматически из настроек приложения.</param>
    /// <returns>Отформатированное значение.</returns>
    protected string GetValueFormatted(SoilProbeParams param, double? val, int prec = 2)
    {
      switch (Param)
      {
        case NormParam.Variation:
        case NormParam.KnToKs:
        case NormParam.ContractKnToKs:
        case NormParam.DoKnToKs:
        case NormParam.TableSr:
        case NormParam.ContractSr:
        case NormParam.DoSr:
        case NormParam.SrMax:
          prec = 3;
          break;
        case NormParam.Count:
          if (val.HasValue && val.Value.IsZero(1e-7))
            return string.Empty;
          prec = 0;
          break;
        // Other parameters take their precision from the soil-parameter display options, with prec
        // as the fallback.
        default:
          prec = VMLocator.GlobalStatic.Options.UI.SoilParamDisplayOptions.GetPrecisionOrDefault(param, prec);
          break;
      }
      return val.ToString(prec);
    }
  }
}
