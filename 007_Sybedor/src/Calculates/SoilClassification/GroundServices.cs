/*
 * Reads a soil classification object and turns its parts into enum values. The first GetGroundType
 * and the first GetDispersiveType ask the object for its SoilClass or DispersiveSoil entry through
 * GetType and cast that entry's Id to an enum. The other two GetDispersiveType overloads convert
 * aggregate and inclusion kinds into DispersiveSoil types. GetBasicGround and GetIncludedGround
 * step one or two levels down the SubType chain. The second GetGroundType combines a soil class
 * and a dispersive type into one ClassificationSortTypes value, so its inputs can come from the
 * methods above.
 */
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.SoilClassification
{
  public static class GroundServices
  {
    /// <summary>
    /// A null object, or one without a SoilClass entry, gives None. Otherwise the entry's numeric
    /// Id is cast straight to SoilClass.Types, so the Ids must line up with that enum's values.
    /// </summary>
    public static SoilClass.Types GetGroundType(SoilClassificationObj soilClassificationObj)
    {
      if (soilClassificationObj == null) return SoilClass.Types.None;
      var soilClass = soilClassificationObj.GetType<SoilClass>();
      return soilClass == null ? SoilClass.Types.None : (SoilClass.Types) soilClass.Id;
    }

    /// <summary>
    /// The basic ground is the first SubType level. A null object gives null.
    /// </summary>
    public static SoilClassificationObj GetBasicGround(SoilClassificationObj soilClassificationObj)
    {
      return soilClassificationObj == null ? null : soilClassificationObj.SubType;
    }

    /// <summary>
    /// The included ground is two SubType levels down. If the object or its first SubType is null,
    /// the result is null instead of an exception.
    /// </summary>
    public static SoilClassificationObj GetIncludedGround(SoilClassificationObj soilClassificationObj)
    {
      return soilClassificationObj == null || soilClassificationObj.SubType == null ? null : soilClassificationObj.SubType.SubType;
    }

    /// <summary>
    /// Works like the SoilClass lookup: a null object or a missing DispersiveSoil entry gives None,
    /// and otherwise the entry's Id is cast to DispersiveSoil.Types.
    /// </summary>
    public static DispersiveSoil.Types GetDispersiveType(SoilClassificationObj soilClassificationObj)
    {
      if (soilClassificationObj == null) return DispersiveSoil.Types.None;
      var dispersiveSoil = soilClassificationObj.GetType<DispersiveSoil>();
      return dispersiveSoil == null ? DispersiveSoil.Types.None : (DispersiveSoil.Types) dispersiveSoil.Id;
    }

    /// <summary>
    /// Maps Sand, SandyLoam, Loam and Clay to the DispersiveSoil types of the same name. A null
    /// aggregate or any other Type gives None.
    /// </summary>
    public static DispersiveSoil.Types GetDispersiveType(LargeSoilAggregate largeSoilAggregate)
    {
      if (largeSoilAggregate == null) return DispersiveSoil.Types.None;
      if (largeSoilAggregate.Type == LargeSoilAggregate.Types.Sand) return DispersiveSoil.Types.Sand;
      if (largeSoilAggregate.Type == LargeSoilAggregate.Types.SandyLoam) return DispersiveSoil.Types.SandyLoam;
      if (largeSoilAggregate.Type == LargeSoilAggregate.Types.Loam) return DispersiveSoil.Types.Loam;
      return largeSoilAggregate.Type == LargeSoilAggregate.Types.Clay ? DispersiveSoil.Types.Clay : DispersiveSoil.Types.None;
    }

    /// <summary>
    /// Maps Shelly, Pebble, Detrital, Gravel and Grussy inclusions to the DispersiveSoil types of
    /// the same name. A null argument or any other Type gives None.
    /// </summary>
    public static DispersiveSoil.Types GetDispersiveType(LargeSoilInclusions largeSoilInclusions)
    {
      if (largeSoilInclusions == null) return DispersiveSoil.Types.None;
      if (largeSoilInclusions.Type == LargeSoilInclusions.Types.Shelly) return DispersiveSoil.Types.Shelly;
      if (largeSoilInclusions.Type == LargeSoilInclusions.Types.Pebble) return DispersiveSoil.Types.Pebble;
      if (largeSoilInclusions.Type == LargeSoilInclusions.Types.Detrital) return DispersiveSoil.Types.Detrital;
      if (largeSoilInclusions.Type == LargeSoilInclusions.Types.Gravel) return DispersiveSoil.Types.Gravel;
      return largeSoilInclusions.Type == LargeSoilInclusions.Types.Grussy ? DispersiveSoil.Types.Grussy : DispersiveSoil.Types.None;
    }

    /// <summary>
    /// There is no null guard here, unlike the getters above, so callers must pass a non-null
    /// object.
    /// </summary>
    public static LargeSoilAggregate GetLargeSoilAggregate(SoilClassificationObj soilClassificationObj)
    {
      return soilClassificationObj.GetType<LargeSoilAggregate>();
    }

    public static LargeSoilInclusions GetLargeSoilInclusions(SoilClassificationObj soilClassificationObj)
    {
      return soilClassificationObj.GetType<LargeSoilInclusions>();
    }

    /// <summary>
    /// RockySoil and FrozenRockySoil ignore the dispersive type. For DispersiveSoil and
    /// FrozenDispersiveSoil, each of fourteen dispersive types maps to a plain or a Frozen sort
    /// type. For example, FrozenDispersiveSoil with Sand gives SandFrozen.
    /// </summary>
    public static ClassificationSortTypes GetGroundType(SoilClass.Types type, DispersiveSoil.Types dispersiveSoil)
    {
      if (type == SoilClass.Types.RockySoil) return ClassificationSortTypes.Rocky;
      if (type == SoilClass.Types.FrozenRockySoil) return ClassificationSortTypes.RockyFrozen;
      if (type == SoilClass.Types.DispersiveSoil)
      {
        if (dispersiveSoil == DispersiveSoil.Types.Loam) return ClassificationSortTypes.Loam;
        if (dispersiveSoil == DispersiveSoil.Types.SandyLoam) return ClassificationSortTypes.SandyLoam;
        if (dispersiveSoil == DispersiveSoil.Types.Clay) return ClassificationSortTypes.Clay;
        if (dispersiveSoil == DispersiveSoil.Types.Sand) return ClassificationSortTypes.Sand;
        if (dispersiveSoil == DispersiveSoil.Types.Peat) return ClassificationSortTypes.Peat;
        if (dispersiveSoil == DispersiveSoil.Types.Sludge) return ClassificationSortTypes.Sludge;
        if (dispersiveSoil == DispersiveSoil.Types.Sapropel) return ClassificationSortTypes.Sapropel;
        if (dispersiveSoil == DispersiveSoil.Types.Shelly) return ClassificationSortTypes.Shelly;
        if (dispersiveSoil == DispersiveSoil.Types.Boulder) return ClassificationSortTypes.Boulder;
        if (dispersiveSoil == DispersiveSoil.Types.Pebble) return ClassificationSortTypes.Pebble;
        if (dispersiveSoil == DispersiveSoil.Types.Gravel) return ClassificationSortTypes.Gravel;
        if (dispersiveSoil == DispersiveSoil.Types.Blocky) return ClassificationSortTypes.Blocky;
        if (dispersiveSoil == DispersiveSoil.Types.Detrital) return ClassificationSortTypes.Detrital;
        if (dispersiveSoil == DispersiveSoil.Types.Grussy) return ClassificationSortTypes.Grussy;
      }
      // A DispersiveSoil class whose dispersive type is not among the fourteen falls out of the
      // block above, fails this test and ends at None, as does any other soil class.
      if (type == SoilClass.Types.FrozenDispersiveSoil)
      {
        if (dispersiveSoil == DispersiveSoil.Types.Loam) return ClassificationSortTypes.LoamFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.SandyLoam) return ClassificationSortTypes.SandyLoamFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Clay) return ClassificationSortTypes.ClayFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Sand) return ClassificationSortTypes.SandFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Peat) return ClassificationSortTypes.PeatFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Sludge) return ClassificationSortTypes.SludgeFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Sapropel) return ClassificationSortTypes.SapropelFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Shelly) return ClassificationSortTypes.ShellyFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Boulder) return ClassificationSortTypes.BoulderFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Pebble) return ClassificationSortTypes.PebbleFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Gravel) return ClassificationSortTypes.GravelFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Blocky) return ClassificationSortTypes.BlockyFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Detrital) return ClassificationSortTypes.DetritalFrozen;
        if (dispersiveSoil == DispersiveSoil.Types.Grussy) return ClassificationSortTypes.GrussyFrozen;
      }
      return ClassificationSortTypes.None;
    }
  }
}
