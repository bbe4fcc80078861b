/*
 * Formats one normative mass-fraction value as a percentage string and a unit-fraction string,
 * rounded by rules chosen from the normative parameter kind and the soil parameter. The
 * constructor fixes the value and both parameters; the getters recompute the strings on each read,
 * and the empty setters discard anything read back.
 */
using System.Runtime.Serialization;
using Common.Data;
using XmlInteroperation.XmlAdapters.Common;
using NumbersRoundingExtension = XmlInteroperation.XmlAdapters.Common.NumbersRoundingExtension;

namespace XmlInteroperation.XmlAdapters.DocxReports.Iges
{
  /// <summary>
  /// Результат вычислений. Представляет собой массовую долц (в процентах) и (в долях единицы), 
  /// параметра, по которому были сделаны расчеты с учетом точности округления.
  /// </summary>
  [DataContract(Name = "NormPercOrUnitFraction", Namespace = "")]
  internal sealed class NormPercentageOrUnitFractionXmlAdapter :
    DataObjectXmlAdapter<PercentageOrUnitFraction>
  {
    /// <summary>
    /// Параметр пробы, по которому были сделаны расчеты
    /// </summary>
    private readonly SoilProbeParams _soilProbeParam;

    /// <summary>
    /// Параметр расчета
    /// </summary>
    private readonly NormParam _normParam;

    public NormPercentageOrUnitFractionXmlAdapter(PercentageOrUnitFraction dataObject, 
      SoilProbeParams soilProbeParam, NormParam normParam)
    {
      DataObject = dataObject;
      _soilProbeParam = soilProbeParam;
      _normParam = normParam;
    }

    [DataMember(Name = "Perc", EmitDefaultValue = false)]
    public string Percentage
    {
      get
      {
        // Except for Amount, the percentage is rounded to the soil parameter's precision minus
        // two, so precision 3 gives 1 decimal; Amount instead rounds the unit fraction to 0
        // decimals, a whole count.
        var result = _normParam != NormParam.Amount
          ? NumbersRoundingExtension.Round(DataObject.Percentage, _soilProbeParam.GetParamPrecision() - 2)
          : NumbersRoundingExtension.Round(DataObject.UnitFraction, 0);
        return result;
      }
      set { }
    }

    [DataMember(Name = "UF", EmitDefaultValue = false)]
    public string UnitFraction
    {
      get
      {
        // This follows the same chain as GetNormativeValue in NormParamXmlAdapter: safety ratios
        // get 2 decimals, variation coefficient and standard deviation 3, Amount 0, anything else
        // the soil parameter's own rounding.
        var result = _normParam.IsSafetyRatio()
          ? NumbersRoundingExtension.Round(DataObject.UnitFraction, 2)
          : (_normParam.IsVariationCoefficient()
            ? NumbersRoundingExtension.Round(DataObject.UnitFraction, 3)
            : (_normParam.IsStandardDeviation()
              ? NumbersRoundingExtension.Round(DataObject.UnitFraction, 3)
              : (_normParam == NormParam.Amount
                ? NumbersRoundingExtension.Round(DataObject.UnitFraction, 0)
                : NumbersRoundingExtension.Round(DataObject.UnitFraction, _soilProbeParam))));

        return result;
      }

      set { }
    }
  }
}
