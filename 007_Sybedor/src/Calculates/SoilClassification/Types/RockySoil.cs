/*
 * Represents a rocky soil type whose only data is its name: Create takes it from the parameters'
 * RockyType, Description and IsNone read it, and ReadXml and WriteXml carry it in one XML
 * attribute. The static Properties and FrozenProperties sequences list the indicator objects for
 * unfrozen and frozen rocky soil, and GetProperties and GetFrozenProperties expose them through
 * ISoilType.
 */
using System.Collections.Generic;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Calculates.SoilClassification.Properties.RockySoils;
using System.Xml;

namespace Sybedor.Calculates.SoilClassification.Types
{
  public sealed class RockySoil : BaseSoil, ISoilType
  {
    public string Name { get; set; }

    private const string XmlAttributeName = "Name";

    /// <summary>
    /// Создание() класса по параметрам.
    /// </summary>
    public static RockySoil Create(SoilParams soilParams)
    {
      // если ground rock-type ok - set it...
      return string.IsNullOrEmpty(soilParams.RockyType) ? null : new RockySoil { Name = soilParams.RockyType };
    }

    /// <summary>
    /// Наименование типа грунта. 
    /// </summary>
    public override string Description
    {
      get
      {
        return Name;
      }
    }

    /// <summary>
    /// Null and empty names both count as no soil type, the same check Create uses to return null
    /// instead of an object.
    /// </summary>
    public override bool IsNone { get { return string.IsNullOrEmpty(Name); } }

    /// <summary>
    /// Показатели для скальных грунтов. 
    /// </summary>
    public static IEnumerable<BaseSoil> Properties
    {
      get
      {
        // Each enumeration runs this iterator again and yields new indicator instances, so
        // separate passes never share objects.
        yield return new RockySoilByRcw();
        yield return new RockySoilByPd();
        yield return new RockySoilByN();
        yield return new RockySoilByKwr();
        yield return new RockySoilByKsof();
        yield return new RockySoilByQsr();
        yield return new SoilByKf();
      }
    }

    /// <summary>
    /// Показатели для не засоленных мерзлых скальных грунтов. 
    /// </summary>
    public static IEnumerable<BaseSoil> FrozenProperties
    {
      get { 
        // The four frozen-specific indicators come first, then the same seven indicators as
        // Properties in the same order; FrozenSoilByT is given the frozen rocky class.
        yield return new FrozenRockySoilByIi();
        yield return new FrozenSoilByT(SoilClass.Types.FrozenRockySoil);
        yield return new FrozenNotSaltedRockySoilByT();
        yield return new FrozenSoilByCryogenicTexture();
        yield return new RockySoilByRcw();
        yield return new RockySoilByPd();
        yield return new RockySoilByN();
        yield return new RockySoilByKwr();
        yield return new RockySoilByKsof();
        yield return new RockySoilByQsr();
        yield return new SoilByKf();
      }
    }

    public IEnumerable<BaseSoil> GetProperties() { return Properties; }
    public IEnumerable<BaseSoil> GetFrozenProperties() { return FrozenProperties; }

    /// <summary>
    /// Rocky soil has no subtype here, so this always returns null.
    /// </summary>
    public BaseSoil CalculateSubtype(SoilParams soilParams) { return null; }

    public override void ReadXml(XmlReader reader)
    {
      Name = reader.GetAttribute(XmlAttributeName);
      // Moves the reader past the current node once its attribute is taken; without it the reader
      // would stay on the same node.
      reader.Read();
    }

    public override void WriteXml(XmlWriter writer)
    {
      writer.WriteAttributeString(XmlAttributeName, Name);
    }

    public override object Clone()
    {
      // The copy carries Name and the base Feminine value.
      return new RockySoil { Name = this.Name, Feminine = this.Feminine };
    }
  }
}
