using System.Runtime.Serialization;
using Common.Data;
using Common.EnumExtensions;
using Sybedor.Iges;
using XmlInteroperation.XmlAdapters.Common;
using NumbersRoundingExtension = XmlInteroperation.XmlAdapters.Common.NumbersRoundingExtension;

namespace XmlInteroperation.XmlAdapters.DocxReports.Iges
{
  /// <summary>
  /// Адаптер для сериализации параметров расчета
  /// </summary>
  [DataContract(Name = "NormParam", Namespace = "")]
  internal sealed class NormParamXmlAdapter : DataObjectXmlAdapter<Ige>
  {

    #region private fields
    /// <summary>
    /// Параметр, по которому необходимо получить результаты
    /// </summary>
    private readonly NormParam _normParam;

    /// <summary>
    //// Расчетное сцепление с - для сдвига
    /// </summary>
    private readonly SoilProbeParams _cParam;

    /// <summary>
    /// Расчетный угол внутреннего трения fi - для сдвига
    /// </summary>
    private readonly SoilProbeParams _fiParam;

    #endregion

    /// <summary>
    /// cParam and fiParam come from the element's relevant shift, so C and Fi report whichever
    /// shift scheme applies to it.
    /// </summary>
    public NormParamXmlAdapter(Ige ige, NormParam normParam, SoilProbeParams cParam, SoilProbeParams fiParam)
    {
      DataObject = ige;
      _normParam = normParam;
      _cParam = cParam;
      _fiParam = fiParam;
    }

    /// <summary>
    /// Наименование параметра результата расчета
    /// </summary>
    [DataMember(Name = "Name", EmitDefaultValue = false)]
    private string Name
    {
      // The element name comes from the enum description, so renaming a description changes the
      // report text.
      get { return _normParam.GetDescription(); }
      set { }
    }

    /// <summary>
    /// Массовая доля воды w
    /// </summary>
    [DataMember(Name = "W", EmitDefaultValue = false)]
    private NormPercentageOrUnitFractionXmlAdapter W
    {
      // W, Wl and Wp are reported as both a percentage and a unit fraction, while the other
      // parameters give a single rounded string.
      get { return GetWParamAdapter(SoilProbeParams.SoilWightMassFraction); }
      set { }
    }

    /// <summary>
    /// Массовая доля воды на границе текучести wL
    /// </summary>
    [DataMember(Name = "Wl", EmitDefaultValue = false)]
    private NormPercentageOrUnitFractionXmlAdapter Wl
    {
      get { return GetWParamAdapter(SoilProbeParams.WL); }
      set { }
    }

    /// <summary>
    /// Массовая доля воды на границе раскатывания wP
    /// </summary>
    [DataMember(Name = "Wp", EmitDefaultValue = false)]
    private NormPercentageOrUnitFractionXmlAdapter Wp
    {
      get { return GetWParamAdapter(SoilProbeParams.WP); }
      set { }
    }

    /// <summary>
    /// Число пластичности Ip
    /// </summary>
    [DataMember(Name = "Ip", EmitDefaultValue = false)]
    private string Ip
    {
      get { return GetNormativeValue(SoilProbeParams.Plasticity); }
      set { }
    }

    /// <summary>
    /// Показатель текучести IL (в долях единицы)
    /// </summary>
    [DataMember(Name = "Il", EmitDefaultValue = false)]
    private string Il
    {
      get { return GetNormativeValue(SoilProbeParams.Il); }
      set { }
    }

    /// <summary>
    /// Степень влажности Sr
    /// </summary>
    [DataMember(Name = "Sr", EmitDefaultValue = false)]
    private string Sr
    {
      get { return GetNormativeValue(SoilProbeParams.WatercontentRatio); }
      set { }
    }

    /// <summary>
    /// Плотность частиц грунта ρs, г/см3
    /// </summary>
    [DataMember(Name = "Ps", EmitDefaultValue = false)]
    private string Ps
    {
      get { return GetNormativeValue(SoilProbeParams.Ps); }
      set { }
    }

    /// <summary>
    /// Плотность грунта ρ, г/см3
    /// </summary>
    [DataMember(Name = "P", EmitDefaultValue = false)]
    private string P
    {
      get { return GetNormativeValue(SoilProbeParams.P); }
      set { }
    }

    /// <summary>
    /// Плотность сухого грунта ρd, г/см3
    /// </summary>
    [DataMember(Name = "Pd", EmitDefaultValue = false)]
    private string Pd
    {
      get { return GetNormativeValue(SoilProbeParams.Pd); }
      set { }
    }

    /// <summary>
    /// Коэффициент пористости e
    /// </summary>
    [DataMember(Name = "E", EmitDefaultValue = false)]
    private string E
    {
      get { return GetNormativeValue(SoilProbeParams.E); }
      set { }
    }

    /// <summary>
    /// Показатель дисперсности Ir
    /// </summary>
    [DataMember(Name = "Ir", EmitDefaultValue = false)]
    private string Ir
    {
      get { return GetNormativeValue(SoilProbeParams.Ir); }
      set { }
    }

    /// <summary>
    /// Содержание солей
    /// </summary>
    [DataMember(Name = "Dsal", EmitDefaultValue = false)]
    private string Dsal
    {
      get { return GetNormativeValue(SoilProbeParams.Sald); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "GaMore200", EmitDefaultValue = false)]
    private string GaMore200
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWightMore200); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga100To200", EmitDefaultValue = false)]
    private string Ga100To200
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight100To200); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga60To100", EmitDefaultValue = false)]
    private string Ga60To100
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight60To100); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga40To60", EmitDefaultValue = false)]
    private string Ga40To60
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight40To60); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga20To40", EmitDefaultValue = false)]
    private string Ga20To40
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight20To40); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga10To20", EmitDefaultValue = false)]
    private string Ga10To20
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight10To20); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga5To10", EmitDefaultValue = false)]
    private string Ga5To10
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight5To10); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga2To5", EmitDefaultValue = false)]
    private string Ga2To5
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight2To5); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga1To2", EmitDefaultValue = false)]
    private string Ga1To2
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight1To2); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga05To1", EmitDefaultValue = false)]
    private string Ga05To1
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight05To1); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga025To05", EmitDefaultValue = false)]
    private string Ga025To05
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight025To05); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga01To025", EmitDefaultValue = false)]
    private string Ga01To025
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight01To025); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga005To01", EmitDefaultValue = false)]
    private string Ga005To01
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight005To01); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga001To005", EmitDefaultValue = false)]
    private string Ga001To005
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight001To005); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga0005To001", EmitDefaultValue = false)]
    private string Ga0005To001
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight0005To001); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga0002To0005", EmitDefaultValue = false)]
    private string Ga0002To0005
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight0002To0005); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "Ga0001To0002", EmitDefaultValue = false)]
    private string Ga0001To0002
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWight0001To0002); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "GaLess0001", EmitDefaultValue = false)]
    private string GaLess0001
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWightLess0001); }
      set { }
    }

    /// <summary>
    /// Удельный вес
    /// </summary>
    [DataMember(Name = "GaCu", EmitDefaultValue = false)]
    private string GaCu
    {
      get { return GetNormativeValue(SoilProbeParams.SoilWightSpecificWightPured); }
      set { }
    }

    /// <summary>
    /// Коэффициент фильтрации водопроницаемости
    /// </summary>
    [DataMember(Name = "Kf", EmitDefaultValue = false)]
    private string Kf
    {
      get { return GetNormativeValue(SoilProbeParams.FiltrationCoefficientOfWaterpermeability); }
      set { }
    }

    /// <summary>
    /// Показатель просадочности ϵsl
    /// </summary>
    [DataMember(Name = "Pesl", EmitDefaultValue = false)]
    private string Pesl
    {
      get { return GetNormativeValue(SoilProbeParams.Pesl); }
      set { }
    }

    /// <summary>
    /// Относительная просадочность
    /// </summary>
    [DataMember(Name = "Psl", EmitDefaultValue = false)]
    private string Psl
    {
      get { return GetNormativeValue(SoilProbeParams.RelativeSubsidence); }
      set { }
    }

    /// <summary>
    /// Просадочность
    /// </summary>
    [DataMember(Name = "Esl", EmitDefaultValue = false)]
    private string Esl
    {
      get { return GetNormativeValue(SoilProbeParams.EboProbe); }
      set { }
    }

    /// <summary>
    /// Просадочность
    /// </summary>
    [DataMember(Name = "Esw", EmitDefaultValue = false)]
    private string Esw
    {
      get { return GetNormativeValue(SoilProbeParams.Eba); }
      set { }
    }

    /// <summary>
    /// Коэффициент сжимаемости Проба испытанная под нагрузкой
    /// </summary>
    [DataMember(Name = "Ek", EmitDefaultValue = false)]
    private string Ek
    {
      get { return GetNormativeValue(SoilProbeParams.ConstantsOfCompressibilityPpbb); }
      set { }
    }

    /// <summary>
    /// Коэффициент сжимаемости Газовая смесь
    /// </summary>
    [DataMember(Name = "EkW", EmitDefaultValue = false)]
    private string EkW
    {
      get { return GetNormativeValue(SoilProbeParams.ConstantsOfCompressibilityGc); }
      set { }
    }

    /// <summary>
    /// Коэффициент сжимаемости Пробы ненарушенной структуры и восстановленного сложения
    /// </summary>
    [DataMember(Name = "EkMk", EmitDefaultValue = false)]
    private string EkMk
    {
      get { return GetNormativeValue(SoilProbeParams.ConstantsOfCompressibilityNss); }
      set { }
    }

    /// <summary>
    /// Коэффициент сжимаемости Пробы ненарушенной структуры и восстановленного сложения
    /// Газовая смесь
    /// </summary>
    [DataMember(Name = "EkMkW", EmitDefaultValue = false)]
    private string EkMkW
    {
      get { return GetNormativeValue(SoilProbeParams.ConstantsOfCompressibilityGcNss); }
      set { }
    }

    /// <summary>
    /// Коэффициент относительной деформации набухания Проба испытанная под нагрузкой
    /// </summary>
    [DataMember(Name = "Ad", EmitDefaultValue = false)]
    private string Ad
    {
      get { return GetNormativeValue(SoilProbeParams.RelativeDeformationSwellingCoefPpbb); }
      set { }
    }

    /// <summary>
    /// Коэффициент относительной деформации набухания Пробы ненарушенной структуры и воссоздания сложения
    /// </summary>
    [DataMember(Name = "Aw", EmitDefaultValue = false)]
    private string Aw
    {
      get { return GetNormativeValue(SoilProbeParams.RelativeDeformationSwellingCoefNss); }
      set { }
    }

    /// <summary>
    /// Минимальное значение
    /// </summary>
    [DataMember(Name = "Pmin", EmitDefaultValue = false)]
    private string Pmin
    {
      get { return GetNormativeValue(SoilProbeParams.RequiredMinDryDensity); }
      set { }
    }

    /// <summary>
    /// Максимальное значение
    /// </summary>
    [DataMember(Name = "Pmax", EmitDefaultValue = false)]
    private string Pmax
    {
      get { return GetNormativeValue(SoilProbeParams.RequiredMaxDryDensity); }
      set { }
    }

    /// <summary>
    /// Нормативное значение с сдвига (прочности на сдвиг)
    /// </summary>
    [DataMember(Name = "C", EmitDefaultValue = false)]
    private string C
    {
      // These come from the constructor rather than a fixed parameter, because the C parameter
      // depends on the shift scheme.
      get { return GetNormativeValue(_cParam); }
      set { }
    }

    /// <summary>
    /// Нормативное значение угла внутреннего трения
    /// </summary>
    [DataMember(Name = "Fi", EmitDefaultValue = false)]
    private string Fi
    {
      get { return GetNormativeValue(_fiParam); }
      set { }
    }
    

    /// <summary>
    /// Вычисляет и форматирует параметр расчета
    /// </summary>
    /// <param name="param">расчетный параметр</param>
    private string GetNormativeValue(SoilProbeParams param)
    {
      // The indexer lookup is taken to give a unit-fraction value, which is then rounded by the
      // kind of statistic.
      var normValue = DataObject.Normatives[param][_normParam];

      // The precision depends first on the statistic. Safety ratios use 2 digits, variation
      // coefficient and standard deviation use 3, and Amount uses 0, so a count of 12 prints as
      // "12". Every other statistic uses the parameter's own precision.
      return _normParam.IsSafetyRatio()
        ? NumbersRoundingExtension.Round(normValue, 2)
        : (_normParam.IsVariationCoefficient()
          ? NumbersRoundingExtension.Round(normValue, 3)
          : (_normParam.IsStandardDeviation()
            ? NumbersRoundingExtension.Round(normValue, 3)
            : (_normParam == NormParam.Amount
              ? NumbersRoundingExtension.Round(normValue, 0)
              : NumbersRoundingExtension.Round(normValue, param)
            )));
    }

    /// <summary>
    /// Вычисляет расчетный параметр для массовой доли воды
    /// </summary>
    /// <param name="param">параметр нагрузки</param>
    private NormPercentageOrUnitFractionXmlAdapter GetWParamAdapter(SoilProbeParams param)
    {
      // The normative is stored as UnitFraction; the nested adapter derives the percentage from
      // it.
      return new NormPercentageOrUnitFractionXmlAdapter(
        new PercentageOrUnitFraction { UnitFraction = DataObject.Normatives[param][_normParam] }, param, _normParam);
    }
  }
}
