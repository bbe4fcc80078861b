/*
 * Static sounding kit record storing a name and the cone and muff areas in a serializable data
 * object. Each property reads and writes its Data field with no check, so zero or negative areas
 * are kept as entered. TypeName gives the fixed display name for this record type.
 */
using System.Xml.Serialization;
using CommonModel;
using Sybedor.Common;

namespace Sybedor.FieldDevices.StatZndKit
{
    public sealed class StatZndKitTare : GeoSyncObject<StatZndKitTare.StatZndKitData>, INamedObject
    {
        [XmlType("StatZndKitData")]
        public sealed class StatZndKitData
        {
            [XmlElement(ElementName = nameof(Name))]
            public string Name { get; set; }

            [XmlElement(ElementName = nameof(ConeSquare))]
            public double ConeSquare { get; set; }

            [XmlElement(ElementName = nameof(MuffSquare))]
            public double MuffSquare { get; set; }
        }

        public override string TypeName => "Комплект статического зондирования";

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public double ConeSquare
        {
            get { return Data.ConeSquare; }
            set { Data.ConeSquare = value; }
        }

        public double MuffSquare
        {
            get { return Data.MuffSquare; }
            set { Data.MuffSquare = value; }
        }
    }
}
