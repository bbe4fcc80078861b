/*
 * Computes the ignition loss of one parallel as a percentage. It uses the crucible tare weight
 * held in DeviceData and the weights measured before and after heating. The result is null
 * whenever an input is missing or inconsistent.
 */
using System.Xml.Serialization;
using static Sybedor.LabDevices.Tigel.TigelTare;
using Common.Utils;
using Sybedor.LabDevices;

namespace Sybedor.Experiments.Organical.Ir;

/// <summary>
/// Параллельный опыт SybedorIrExperiment
/// </summary>
public sealed class IrParallel : IDeviceHolder<TigelData>, IParallel
{
  #region Constructor

  public IrParallel()
  {
    // Creates the tare data up front so a new parallel has a non-null DeviceData. CalcResult still
    // checks for null because the property is settable.
    DeviceData = new TigelData();
  }

  #endregion //Constructor

  #region Properties

  [XmlElement(ElementName = "TigelTareData")]
  public TigelData DeviceData { get; set; }

  /// <summary>
  /// Масса взвеса до прокаливания (г)
  /// </summary>
  [XmlElement(ElementName = "Weight1")]
  public double? Weight1 { get; set; }

  /// <summary>
  /// Масса взвеса после прокаливания (г)
  /// </summary>
  [XmlElement(ElementName = "Weight2")]
  public double? Weight2 { get; set; }

  public double? CalcResult
  {
    get
    {
      if (Weight1 == null || Weight2 == null || DeviceData == null)
        return null;
      if (MathUtils.LessZero(Weight1.Value, 1e-07))
        return null;
      if (MathUtils.LessZero(Weight2.Value, 1e-07))
        return null;
      if (DeviceData.Weight == null ||
          MathUtils.LessZero(DeviceData.Weight.Value, 1e-07) ||
          MathUtils.GreaterEqual(DeviceData.Weight.Value, Weight2.Value, 1e-07))
        return null;
      if (Weight2 > Weight1)
        return null;

      var delta = Weight1 - DeviceData.Weight;
      if (MathUtils.IsZero(delta.Value, 1e-07))
        return null;

      var deltaWeight = Weight1 - Weight2;
      // Example: Weight1 = 30, Weight2 = 28 and tare 20 give (30 − 28) / (30 − 20) × 100 = 20 %.
      return deltaWeight / delta * 100.00;
    }
  }

  #endregion
}
