using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Experiments.Organical.Humus;

/// <summary>
/// Параллельный опыт SybedorHumusExperiment
/// </summary>
public sealed class HumusParallel : IParallel
{
  /// <summary>
  /// Количество цвета растворов на круговой шкале колориметра в испытуемом растворе
  /// </summary>
  [XmlElement(ElementName = "A")]
  public double? A { get; set; }

  /// <summary>
  /// Количество цвета растворов на круговой шкале колориметра в контрольном растворе
  /// </summary>
  [XmlElement(ElementName = "B")]
  public double? B { get; set; }

  /// <summary>
  /// Поправочный коэффициент растворов на круговой шкале колориметра в опытах
  /// </summary>
  [XmlElement(ElementName = "N")]
  public double? N { get; set; }

  /// <summary>
  /// Навеска исходного грунта для испытаний
  /// </summary>
  [XmlElement(ElementName = "Weight")]
  public double? Weight { get; set; }

  public double? CalcResult
  {
    get
    {
      // N is not checked here, so a null N makes the result null through lifted arithmetic.
      if (A == null || B == null || Weight == null)
        return null;
      if (MathUtils.LessZero(A.Value, 1e-07))
        return null;
      if (MathUtils.LessZero(B.Value, 1e-07))
        return null;
      // The sample weight is the divisor, so zero and negative values are rejected.
      if (MathUtils.LessZero(Weight.Value, 1e-07) || MathUtils.IsZero(Weight.Value, 1e-07))
        return null;

      // Example: (40 − 20) × 1 × 0.5172 / 2 = 5.172.
      var result = (A - B) * N * 0.5172 / Weight;
      // A reading below the control gives a negative value, which is returned as null.
      return result < 0 ? null : result;
    }
  }
}
