/*
 * Holds a catalogued rocky soil subtype (name, genesis type and a Kd coefficient pair) inside an
 * XML-serialized RockyTypeData reached through Data. Kd.Rc turns an input into r * Multiply -
 * Minus and rejects negative results.
 */
using System.Xml;
using System.Xml.Serialization;
using CommonModel;
using Sybedor.Common;
using static Sybedor.Soils.Genesis;

namespace Sybedor.RockySoilsCatalog
{
    public sealed class Kd
    {
        [XmlElement(ElementName = "Multiply")]
        public double? Multiply { get; set; }
        [XmlElement(ElementName = "Minus")]
        public double? Minus { get; set; }

        /// <summary>
        /// Nulls propagate: a missing r or Multiply gives null, and a missing Minus counts as 0.
        /// Example: r = 2, Multiply = 0.5, Minus = 2 gives -1, which fails the GreaterEqual check
        /// against 0 with tolerance 1e-07, so the method returns null.
        /// </summary>
        public double? Rc(double? r)
        {
            var x = r * Multiply - Minus.GetValueOrDefault();

            if (!x.HasValue || !global::Common.Utils.MathUtils.GreaterEqual(x.Value, 0d, 1e-07))
                return null;
            return x;
        }
    }

    public sealed class RockyType : GeoSyncObject<RockyType.RockyTypeData>, INamedObject
    {
        public Kd Kd
        {
            // Creates and stores an empty Kd on first read, so callers never get null and later
            // edits to it land in Data.
            get { return Data.Kd ?? (Data.Kd = new Kd()); }
            set { Data.Kd = value; }
        }

        public Types GenesisType
        {
            get { return Data.GenesisType; }
            set { Data.GenesisType = value; }
        }

        public override string TypeName
        {
            get { return "Подвид скальной породы"; }
        }

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        [XmlType("RockyTypeData")]
        public sealed class RockyTypeData
        {
            [XmlElement(ElementName = "Name")]
            public string Name { get; set; }
            [XmlElement(ElementName = "Kd")]
            public Kd Kd { get; set; }
            [XmlElement(ElementName = "GenesisType")]
            public Types GenesisType { get; set; }
        }
    }
}
