/*
 * Defines the peat-decomposition experiment. It is built on parallels, and its serializable data
 * object adds one IsRsn flag. The class also carries a settable delegate that supplies an
 * IrExperiment.
 */
using System;
using System.Xml.Serialization;
using Sybedor.Experiments.Organical.Ir;

namespace Sybedor.Experiments.Organical.Ddp;

/// <summary>
/// Опыт SybedorDdpExperiment - Степень разложения торфа
/// </summary>
public sealed class DdpExperiment : SimpleExperimentWithParallel<DdpParallel, DdpExperiment.DdpExperimentData>
{
  #region Const

  public override string TypeName => "Степень разложения торфа";

  public bool IsRsn
  {
    // IsRsn reads and writes straight through to Data, so the flag lives in DdpExperimentData and
    // is XML-serialized with it.
    get => Data.IsRsn;
    set => Data.IsRsn = value;
  }

  /// <summary>
  /// This holds a delegate, not an instance. It stays null until a caller assigns it.
  /// </summary>
  public Func<IrExperiment> IrExperiment { get; set; }

  #endregion

  #region Data Transfer Object

  [XmlType("DdpExperimentData")]
  public sealed class DdpExperimentData : SimpleExperimentWithParallelData<DdpParallel>
  {
    /// <summary>
    /// Является ли грунт болотом (РСН).
    /// </summary>
    [XmlElement("IsRsn")]
    public bool IsRsn { get; set; }
  }

  #endregion
}
