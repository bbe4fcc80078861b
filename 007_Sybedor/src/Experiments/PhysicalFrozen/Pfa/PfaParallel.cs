using System.Xml.Serialization;

namespace Sybedor.Experiments.PhysicalFrozen.Pfa;

/// <summary>
/// Параллельный опыт PfaExperiment
/// </summary>
public sealed class PfaParallel : PParallelBase<PfaExperiment>
{
  /// <summary>
  /// Вычислить значение параллели прямым способом. Возвращает null в случае ошибки в исходных данных.
  /// </summary>
  protected override double? GetResultByDirect()
  {
    // Hydrostatic weighing: density = liquid density × mass in air / (mass in air − mass in
    // liquid). For example 1.0 × 50 / (50 − 30) = 2.5.
    var liquidAxis = LiquidDensity;
    var wap = WeightProbeInAir;
    var wpl = WeightProbeInLiquid;
    // The check wap > wpl keeps the divisor positive, so a zero or negative volume gives null
    // instead of dividing by zero.
    return (liquidAxis > 0 && wap > 0 && wpl > 0 && wap > wpl)
             ? liquidAxis * wap / (wap - wpl)
             : (double?)null;
  }

  /// <summary>
  /// Вычислить значение параллели обратным способом. Возвращает null в случае ошибки в исходных данных.
  /// </summary>
  protected override double? GetResultByInverse()
  {
    // Displacement method: the liquid displaced by the probe is the tare reading with the probe
    // minus the reading without it.
    var liquidAxis = LiquidDensity;
    var wap = WeightProbeInAir;
    var wwl = WeightTareWithLiquid;
    var wwlp = WeightTareWithLiquidAndProbe;
    // The check wwlp > wwl keeps the divisor positive. For example 1.0 × 50 / (220 − 200) = 2.5.
    return (liquidAxis > 0 && wap > 0 && wwl > 0 && wwlp > 0 && wwlp > wwl)
             ? liquidAxis * wap / (wwlp - wwl)
             : (double?)null;
  }


  /// <summary>
  /// Объемная масса образца (взвешивается в воздухе)
  /// </summary>
  [XmlElement(ElementName = "WeightProbeInAir")]
  public double? WeightProbeInAir { get; set; }

  /// <summary>
  /// Объемная масса образца (взвешивается в жидкости)
  /// </summary>
  [XmlElement(ElementName = "WeightProbeInLiquid")]
  public double? WeightProbeInLiquid { get; set; }

  /// <summary>
  /// Плотность жидкости, используемой при определении
  /// </summary>
  [XmlElement(ElementName = "LiquidDensity")]
  public double? LiquidDensity { get; set; }

  /// <summary>
  /// Масса до взвешивания 
  /// </summary>
  [XmlElement(ElementName = "WeightTareWithLiquid")]
  public double? WeightTareWithLiquid { get; set; }

  /// <summary>
  /// Масса посде взвешивания 
  /// </summary>
  [XmlElement(ElementName = "WeightTareWithLiquidAndProbe")]
  public double? WeightTareWithLiquidAndProbe { get; set; }
}
