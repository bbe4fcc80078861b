using System;
using Common.Utils;
using Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization;
using Sybedor.Experiments.GranAnalysis.Ga;
using Sybedor.Experiments.Organical.Ir;
using static Sybedor.Probes.SoilProbe;
using static Sybedor.Soils.Genesis;
using BaseSalinizationDegree = Sybedor.Experiments.Chemistry.Calcs.Soil.Salinization.BaseSalinizationDegree;

namespace Sybedor.Calculates.SoilClassification
{
  /// <summary>
  /// Measured and derived parameters of one sample that feed the classification. Null means the
  /// value was not determined.
  /// </summary>
  public sealed class SoilParams
  {
    public double? St { get; set; }

    public double? L { get; set; }

    public double? Ocr { get; set; }

    public double? Fl { get; set; }

    public double? Ek { get; set; }

    public double? Emk { get; set; }

    public double? TriaxCu { get; set; }

    public SoilType SoilType { get; set; }

    public string RockyType { get; set; }

    public Sybedor.Soils.Genesis.Types GenesisType { get; set; }

    public double? Rcw { get; set; }

    public double? Pd { get; set; }

    public double? N { get; set; }

    public double? Kwr { get; set; }

    public double? Ksof { get; set; }

    public double? Qsr { get; set; }

    public LargeSoilParticlesTypes? LargeSoilParticlesType { get; set; }

    public double? ShellQuantity { get; set; }

    /// <summary>
    /// Both bounds are inclusive, per the range helper's name. Example: 50 and 100 count as shelly
    /// soil, 49.9 does not, and a missing quantity gives false.
    /// </summary>
    public bool IsSoilShell
    {
      get { return ShellQuantity.HasValue && MathUtils.RangeLeftClosedRightClosed(ShellQuantity.Value, 50, 100); }
    }

    /// <summary>
    /// The fraction breakdown used to compute the 0.05 to 2 mm share. The DiameterFrom005To2
    /// property below is stored separately and is not recomputed from it.
    /// </summary>
    public GranIgnoreFractionsMore2 GranIgnoreFractionsMore2 { get; set; }

    public double? DiameterFrom005To2 { get; set; }

    #region Nenend table params

    /// <summary>
    /// Фракция 50% и более с размером частиц меньше 0.01 мм
    /// </summary>
    public double? DiameterLess001 { get; set; }

    /// <summary>
    /// Фракция больше 0.25 с диаметром больше 0.1 мм
    /// </summary>
    public double? DiameterMore01 { get; set; }

    /// <summary>
    /// Фракция больше 0.25 c диаметром 0.25 мм и более
    /// </summary>
    public double? DiameterMore025 { get; set; }

    /// <summary>
    /// Фракция больше 0.5 с диаметром 0.5 мм и более
    /// </summary>
    public double? DiameterMore05 { get; set; }

    /// <summary>
    /// Фракция до 2 с диаметром больше 2 мм.
    /// </summary>
    public double? DiameterLess2 { get; set; }

    /// <summary>
    /// Фракция 0.25(0.5) с диаметром до 2 мм и более
    /// </summary>
    public double? DiameterMore2 { get; set; }

    /// <summary>
    /// Фракция (0.25) 0.5 с диаметром от 2 до 10 мм
    /// </summary>
    public double? DiameterFrom2To10 { get; set; }

    /// <summary>
    /// Фракция (0.25) 0.5 с диаметром от 10 до 200 мм
    /// </summary>
    public double? DiameterFrom10To200 { get; set; }

    /// <summary>
    /// Фракция (0.25) 0.5 с диаметром более 10  мм
    /// </summary>
    public double? DiameterMore10 { get; set; }

    /// <summary>
    /// Фракция (0.25) 0.5 с диаметром более 200 мм
    /// </summary>
    public double? DiameterMore200 { get; set; }

    #endregion

    #region SruntChecker

    public double? Cu { get; set; }

    public double? Sr { get; set; }

    public double? E { get; set; }

    public double? Id { get; set; }

    #endregion

    public double? Kwrt { get; set; }

    public double? Kfr { get; set; }

    public double? Ip { get; set; }

    public double? Il { get; set; }

    public double? IlLess2 { get; set; }

    public double? Esw { get; set; }

    public double? Esl { get; set; }

    #region Organical

    public IrOrganicSubstance IrOrganicSubstance { get; set; }

    public double? Ir { get; set; }

    #endregion

    public double? Ddp { get; set; }

    public double? Das { get; set; }

    #region Soil

    public BaseSalinizationDegree.SalinizationType SalinizationType { get; set; }

    #region BackForCompatible

    [Obsolete("Now using Dsal")]
    public double? Dgyp { get; set; }

    #endregion

    public double? Dsal { get; set; }

    public double? Efh { get; set; }

    #endregion

    #region Frozen

    public double? Kf { get; set; }

    /// <summary>
    /// Marks the sample as frozen. The frozen-only values in this region apply when this is true.
    /// </summary>
    public bool Frozen { get; set; }

    /// <summary>
    /// Температура грунта, °C.
    /// </summary>
    public double? T { get; set; }

    /// <summary>
    /// Общая льдистость мерзлого грунта, доли единицы.
    /// </summary>
    public double? Ii { get; set; }

    /// <summary>
    /// Суммарная льдистость мерзлого грунта, доли единицы.
    /// </summary>
    public double? Itot { get; set; }

    /// <summary>
    /// Температура начала замерзания (оттаивания) грунта, °C.
    /// </summary>
    public double? Tbf { get; set; }

    /// <summary>
    /// Относительная суммарная влажность мерзлого грунта, доли единицы.
    /// </summary>
    public double? Wtot { get; set; }

    public double? PdFrozen { get; set; }

    /// <summary>
    /// Степень влажности мерзлого грунта, доли единицы.
    /// </summary>
    public double? SrFrozen { get; set; }

    #endregion

    public SalinizationDegree.FrozenSalinizationType FrozenSalinizationType { get; set; }

    /// <summary>
    /// Криогенная текстура мерзлого грунта.
    /// </summary>
    public Properties.FrozenSoils.FrozenSoilByCryogenicTexture.Properties FrozenSoilCryogenicTexture { get; set; }

    /// <summary>
    /// A frozen soil counts as salted when its Dsal falls in the salted range of the continental
    /// table or in a salted grade of the marine one.
    /// </summary>
    public bool IsFrozenSoilSalted()
    {
      var continental = new Properties.FrozenSoils.FrozenContinentalSaltedSoilByDsal();
      continental.Calculate(this);
      var marine = new Properties.FrozenSoils.FrozenMarineSaltedSoilByDsal();
      marine.Calculate(this);
      return continental.Type == Properties.FrozenSoils.FrozenContinentalSaltedSoilByDsal.Properties.Salted
             || (marine.Type != Properties.FrozenSoils.FrozenMarineSaltedSoilByDsal.Properties.None
                 && marine.Type != Properties.FrozenSoils.FrozenMarineSaltedSoilByDsal.Properties.NotSalted);
    }
  }
}
