/*
 * Models the ignition-loss experiment. Its settings live in the nested IrExperimentData, which is
 * XML-serialized, and are reached through pass-through properties on Data. The current PeatType
 * chooses which of three stored subtype slots the public PeatSubtype reads and writes. Because of
 * this, each peat type keeps its own subtype when the user switches types. The constructor seeds a
 * default substance, type and subtype.
 */
using System;
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.Experiments.Organical.Ir;

/// <summary>
/// Опыт SybedorIrExperiment
/// </summary>
public sealed class IrExperiment : SimpleExperimentWithParallel<IrParallel, IrExperiment.IrExperimentData>
{
  #region Constructor

  /// <summary>
  /// ctor
  /// </summary>
  public IrExperiment()
  {
    // PeatType is set before PeatSubtype because the subtype setter routes its value by the
    // current type. Here the value goes into the upland slot.
    OrganicSubstance = IrOrganicSubstance.OrganicMaterial;
    PeatType = IrPeatType.UplandPeat;
    PeatSubtype = IrPeatSubtype.PineCottonUpland;
  }

  #endregion //Constructor

  #region Properties

  public override string TypeName => "Потери при прокаливании";

  public IrOrganicSubstance OrganicSubstance
  {
    get => Data.OrganicSubstance;
    set => Data.OrganicSubstance = value;
  }

  public IrPeatType PeatType
  {
    get => Data.PeatType;
    set => Data.PeatType = value;
  }

  public IrPeatSubtype PeatSubtype
  {
    // Any type other than the three peat kinds reads as None.
    get => PeatType switch
    {
      IrPeatType.UplandPeat => PeatSubtypeUpland,
      IrPeatType.TransitionalPeat => PeatSubtypeTraditional,
      IrPeatType.LowlandPeat => PeatSubtypeLowland,
      _ => IrPeatSubtype.None
    };
    set
    {
      // The setter skips writing when nothing changed. For any other PeatType no case matches, so
      // the value is dropped and the getter keeps returning None.
      if (PeatSubtype == value)
        return;
      switch (PeatType)
      {
        case IrPeatType.UplandPeat: PeatSubtypeUpland = value; break;
        case IrPeatType.TransitionalPeat: PeatSubtypeTraditional = value; break;
        case IrPeatType.LowlandPeat: PeatSubtypeLowland = value; break;
      }
    }
  }

  private IrPeatSubtype PeatSubtypeUpland
  {
    get => Data.PeatSubtypeUpland;
    set => Data.PeatSubtypeUpland = value;
  }

  private IrPeatSubtype PeatSubtypeTraditional
  {
    get => Data.PeatSubtypeTraditional;
    set => Data.PeatSubtypeTraditional = value;
  }

  private IrPeatSubtype PeatSubtypeLowland
  {
    get => Data.PeatSubtypeLowland;
    set => Data.PeatSubtypeLowland = value;
  }

  #endregion

  #region Data Transfer Object

  /// <summary>
  /// DataContainer для опыта Ir.
  /// </summary>
  [XmlType("IrExperimentData")]
  public sealed class IrExperimentData : SimpleExperimentWithParallelData<IrParallel>
  {
    #region Properties

    [XmlElement("OrganicSubstance")]
    public IrOrganicSubstance OrganicSubstance { get; set; }

    [XmlElement("PeatType")]
    public IrPeatType PeatType { get; set; }

    [XmlElement("PeatSubtypeUpland")]
    public IrPeatSubtype PeatSubtypeUpland { get; set; }

    [XmlElement("PeatSubtypeTraditional")]
    public IrPeatSubtype PeatSubtypeTraditional { get; set; }

    [XmlElement("PeatSubtypeLowland")]
    public IrPeatSubtype PeatSubtypeLowland { get; set; }

    #endregion
  }

  #endregion //Dto
}
