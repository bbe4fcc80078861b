/*
 * Impeller type record holding a name, height, width and thickness in a serializable data object,
 * with properties that read and write those fields directly and a derived ImpellerConstant
 * computed on each read.
 */
using System;
using System.Xml.Serialization;
using CommonModel;
using Sybedor.Common;

namespace Sybedor.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceTypeTare : GeoSyncObject<ImpellerDeviceTypeTare.ImpellerDeviceTypeData>, INamedObject
    {
        [XmlType("ImpellerDeviceTypeData")]
        public sealed class ImpellerDeviceTypeData
        {
            [XmlElement(ElementName = nameof(Name))]
            public string Name { get; set; }

            [XmlElement(ElementName = nameof(Height))]
            public double Height { get; set; }

            [XmlElement(ElementName = nameof(Width))]
            public double Width { get; set; }

            [XmlElement(ElementName = nameof(Thickness))]
            public double Thickness { get; set; }
        }

        public override string TypeName => "Тип крыльчатки";

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public double Height
        {
            get { return Data.Height; }
            set { Data.Height = value; }
        }

        public double Width
        {
            get { return Data.Width; }
            set { Data.Width = value; }
        }

        public double Thickness
        {
            get { return Data.Thickness; }
            set { Data.Thickness = value; }
        }

        /// <summary>
        /// ImpellerConstant = π × Width² / 2 × (Height + Width / 3) / 1000, and Thickness does not
        /// enter it. For Width 10 and Height 20: π × 100 / 2 = 157.08, × 23.33 = 3665, / 1000 ≈
        /// 3.67.
        /// </summary>
        public double ImpellerConstant => Math.PI * Math.Pow(Width, 2) / 2 * (Height + Width / 3) / 1000;
    }
}
