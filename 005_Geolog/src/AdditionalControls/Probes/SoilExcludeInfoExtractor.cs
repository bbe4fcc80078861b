/*
 * Converts an ExcludedParamsUIAdapter into the exclude state of one soil probe parameter, chosen
 * by ConverterParameter. It works one way only, and a single shared instance is exposed.
 */
using Geolog.Helpers.Exceptions;
using Geolog.ViewModels.Probes;
using Common.Data;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Geolog.AdditionalControls.Probes
{
  /// <summary>
  /// Получает значение состояния исключения параметра пробы грунта.
  /// </summary>
  internal sealed class SoilExcludeInfoExtractor : IValueConverter
  {
    #region Поля

    private static readonly SoilExcludeInfoExtractor InstanceInternal = new SoilExcludeInfoExtractor();

    #endregion

    #region Свойства

    public static SoilExcludeInfoExtractor Instance { get { return InstanceInternal; } }

    #endregion

    #region Конструкторы

    /// <summary>
    /// The private constructor leaves Instance as the only object.
    /// </summary>
    private SoilExcludeInfoExtractor() { }

    #endregion

    #region Обработка событий

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
      var adapter = value as ExcludedParamsUIAdapter;
      if (adapter == null)
      {
        throw new TypeMismatchException("Входное значение неподдержываемого типа. Должен быть 'ExcludedInfo'.");
      }

      // The parameter must be a boxed SoilProbeParams value; a string such as text written in XAML
      // yields null here and throws.
      var soilSelectedParam = parameter as SoilProbeParams?;
      if (soilSelectedParam == null)
      {
        throw new TypeMismatchException("Параметр неподдержываемого типа. Должно быть поле перечисления параметров пробы грунта.");
      }

      return adapter.GetParamExcludeState(soilSelectedParam.Value);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
      // Always throws, so bindings using this converter must not write back.
      throw new OneWayValueConverterException();
    }

    #endregion
  }
}
