using Common.Data;

namespace XmlInteroperation.XmlAdapters.DocxReports.Iges
{
  /// <summary>
  /// These extensions decide the rounding precision used by both NormParamXmlAdapter and
  /// NormPercentageOrUnitFractionXmlAdapter.
  /// </summary>
  public static class SafeyyRatio
  {
    /// <summary>
    /// Точность округления коэффициента надежности - два знака после запятой
    /// </summary>
    /// <param name="normParam"></param>
    /// <returns></returns>
    public static bool IsSafetyRatio(this NormParam normParam)
    {
      switch (normParam)
      {
        // All six reliability coefficients, settlement, swell and their temperature variants,
        // share the 2-digit rule.
        case NormParam.SettlementAndSwellCoefficientReliability:
        case NormParam.SettlementAndSwellTemperatureCoefficientReliability:
        case NormParam.SettlementCoefficientReliability:
        case NormParam.SettlementTemperatureCoefficientReliability:
        case NormParam.SwellCoefficientReliability:
        case NormParam.SwellTemperatureCoefficientReliability:
          return true;
        default:
          return false;
      }
    }

    /// <summary>
    /// Точность округления коэффициента вариации - три знака после запятой
    /// </summary>
    /// <param name="normParam"></param>
    /// <returns></returns>
    public static bool IsVariationCoefficient(this NormParam normParam)
    {
      // Only this one enum value qualifies; any related statistic falls through to parameter
      // precision.
      return normParam == NormParam.VariationCoefficient;
    }

    /// <summary>
    /// Точность округления среднеквадратического отклонения - три знака после запятой
    /// </summary>
    /// <param name="normParam"></param>
    /// <returns></returns>
    public static bool IsStandardDeviation(this NormParam normParam)
    {
      return normParam == NormParam.StandardDeviation;
    }
  }
}
