/*
 * Abstract root for every soil classification result: each result gives a text description,
 * reports whether it holds no classification, carries a Feminine flag, reads and writes its own
 * XML and clones itself. The generic subclass stores the result as an enum value and passes
 * Feminine into its description lookup. The KnownType list covers the concrete property and type
 * classes that may be stored where a member is declared as BaseSoil.
 */
using System;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Sybedor.Calculates.SoilClassification.Properties.DispersiveSoils;
using Sybedor.Calculates.SoilClassification.Properties.FrozenSoils;
using Sybedor.Calculates.SoilClassification.Properties.RockySoils;
using Sybedor.Calculates.SoilClassification.Types;

namespace Sybedor.Calculates.SoilClassification
{
    // DataContractSerializer only resolves a derived type behind a BaseSoil-typed member when it
    // is listed here, so a new subclass serialized that way needs its own entry.
    [KnownType(typeof(SoilClass))]
    [KnownType(typeof(DispersiveSoil))]
    [KnownType(typeof(RockySoil))]
    [KnownType(typeof(LargeSoilAggregate))]
    [KnownType(typeof(LargeSoilInclusions))]
    [KnownType(typeof(RockySoilByRcw))]
    [KnownType(typeof(RockySoilByPd))]
    [KnownType(typeof(RockySoilByN))]
    [KnownType(typeof(RockySoilByKwr))]
    [KnownType(typeof(RockySoilByKsof))]
    [KnownType(typeof(RockySoilByQsr))]
    [KnownType(typeof(SoilByKf))]
    [KnownType(typeof(PeatByDdp))]
    [KnownType(typeof(SoilByEfn))]
    [KnownType(typeof(SandByGrade))]
    [KnownType(typeof(SandByE))]
    [KnownType(typeof(SandById))]
    [KnownType(typeof(SoilByDgyp))]
    [KnownType(typeof(SoilByDsal))]
    [KnownType(typeof(SoilBySr))]
    [KnownType(typeof(SoilByCu))]
    [KnownType(typeof(SoilByIr))]
    [KnownType(typeof(SoilByIp))]
    [KnownType(typeof(SandyLoamByT17))]
    [KnownType(typeof(LoamByT17))]
    [KnownType(typeof(ClayByT17))]
    [KnownType(typeof(SandyLoamByIl))]
    [KnownType(typeof(SoilByIl))]
    [KnownType(typeof(LoamySoilByEsw))]
    [KnownType(typeof(LoamySoilByEsl))]
    [KnownType(typeof(LoamySoilBySt))]
    [KnownType(typeof(LoamySoilByL))]
    [KnownType(typeof(LoamySoilByOcr))]
    [KnownType(typeof(DispersiveByFl))]
    [KnownType(typeof(LoamySoilByTriaxCu))]
    [KnownType(typeof(DispersiveByEmk))]
    [KnownType(typeof(LargeSoilByShell))]
    [KnownType(typeof(LargeSoilByKwrt))]
    [KnownType(typeof(LargeSoilByKfr))]
    [KnownType(typeof(LargeSoilByRcw))]
    [KnownType(typeof(FrozenSoilByT))]
    [KnownType(typeof(FrozenRockySoilByIi))]
    [KnownType(typeof(FrozenDispersiveSoilByIi))]
    [KnownType(typeof(FrozenSandByItot))]
    [KnownType(typeof(FrozenNotSaltedRockySoilByT))]
    [KnownType(typeof(FrozenNotSaltedSoilByT))]
    [KnownType(typeof(FrozenNotSaltedLoamySoilByT))]
    [KnownType(typeof(FrozenContinentalSaltedSoilByDsal))]
    [KnownType(typeof(FrozenMarineSaltedSoilByDsal))]
    [KnownType(typeof(FrozenSoilByCryogenicTexture))]
    [KnownType(typeof(LargeSoilMixDiffT7))]
    public abstract class BaseSoil : IXmlSerializable, ICloneable
    {
        // Text shown for this result; the generic subclass builds it from the enum value and
        // Feminine.
        public abstract string Description { get; }

        // True when no classification has been set; the generic subclass treats the enum's zero
        // value as none.
        public abstract bool IsNone { get; }

        // Stored and round-tripped in XML, but ignored by equality in the generic subclass.
        public bool Feminine { get; set; }

        public abstract void ReadXml(XmlReader reader);
        public abstract void WriteXml(XmlWriter writer);
        // Null is the usual return for IXmlSerializable, since XmlSerializer does not use this
        // schema.
        public XmlSchema GetSchema() { return null; }
        // Returns object to satisfy ICloneable, so callers cast the copy back to the concrete
        // type.
        public abstract object Clone();
    }
}
