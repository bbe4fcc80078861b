/*
 * Describes a triaxial compression device whose public properties read and write one nested
 * TriaxCompressData object, so only that object's four values are serialized. Square and Volume
 * are recomputed on every read from the stored diameter and height and are never saved.
 */
using CommonModel;
using Sybedor.Common;
using System;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.TriaxCompress
{
    /// <summary>
    /// Triaxial compression device: sample height and diameter and the stamp (rod) area.
    /// </summary>
    public sealed class TriaxCompressTare : GeoSyncObject<TriaxCompressTare.TriaxCompressData>, INamedObject
    {
        public override String TypeName
        {
            get { return "Прибор трехосного сжатия"; }
        }
        public String Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }
        public Double? Height
        {
            get { return Data.Height; }
            set { Data.Height = value; }
        }
        public Double? Diameter
        {
            get { return Data.Diameter; }
            set { Data.Diameter = value; }
        }
        public Double? StockSquare
        {
            get { return Data.StockSquare; }
            set { Data.StockSquare = value; }
        }
        /// <summary>
        /// Sample cross-section, π·d²/4; null without a diameter.
        /// </summary>
        public Double? Square
        {
            // Nullable arithmetic makes the result null when Diameter is null; e.g. diameter 38
            // gives π·1444/4 ≈ 1134.1 in the squared units of the diameter.
            get { return Math.PI * Diameter * Diameter / 4; }
        }
        /// <summary>
        /// Sample volume; null while the diameter or height is missing.
        /// </summary>
        public Double? Volume
        {
            // For example, square 1134.1 and height 76 give about 86192.
            get { return Square * Height; }
        }

        /// <summary>
        /// Old files stay readable only while these XML type and element names stay unchanged, even
        /// if the properties are renamed.
        /// </summary>
        [XmlType("TriaxCompressData")]
        public sealed class TriaxCompressData : INamedObject
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "Height")]
            public Double? Height { get; set; }
            [XmlElement(ElementName = "Diameter")]
            public Double? Diameter { get; set; }
            /// <summary>
            /// StockSquare is stored as entered and is not derived from Diameter.
            /// </summary>
            [XmlElement(ElementName = "StockSquare")]
            public Double? StockSquare { get; set; }
        }
    }
}
