/*
 * Sorts soil into one of four classes, or None, kept as a byte-backed enum in the base type's
 * Type, and IsFrozen picks out the two frozen classes.
 */
using System;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Calculates.SoilClassification.Properties.RockySoils;
using System.Xml.Serialization;

using Common.EnumExtensions;

namespace Sybedor.Calculates.SoilClassification.Types
{
  public sealed class SoilClass : BaseSoilType<SoilClass.Types>
  {
    public bool IsFrozen { get { return Type == Types.FrozenRockySoil || Type == Types.FrozenDispersiveSoil; } }

    public override string Description { get { return null; } }

    /// <summary>
    /// XML serialization names this nested enum SoilClassTypes instead of Types.
    /// </summary>
    [XmlType(TypeName = "SoilClassTypes")]
    public enum Types : byte
    {
      /// <summary>
      /// None carries no description text, unlike the four real classes.
      /// </summary>
      [EnumDescriptionPair(null, null)]
      None = 0,
      [EnumDescriptionPair("скальный", null)]
      RockySoil = 1,
      [EnumDescriptionPair("дисперсный", null)]
      DispersiveSoil = 2,
      [EnumDescriptionPair("мерзлый скальный", null)]
      FrozenRockySoil = 3,
      [EnumDescriptionPair("мерзлый дисперсный", null)]
      FrozenDispersiveSoil = 4
    }
  }
}
