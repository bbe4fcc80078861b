using CommonModel;
using Common.Utils;
using Sybedor.Common;
using Sybedor.LabDevices.DeformationCorrection;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Ring
{
    /// <summary>
    /// Ring record: tare weight, size and the ring's deformation correction table. Experiments
    /// keep a copy of the nested RingData (or only its sizes, RingShortData).
    /// </summary>
    public sealed class RingTare : GeoSyncObject<RingTare.RingData>, ITareWithWeight
    {
        public override String TypeName
        {
            get { return "Кольцо"; }
        }
        public String Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }
        public Double? Weight
        {
            get { return Data.Weight; }
            set { Data.Weight = value; }
        }
        public Double? Diameter
        {
            get { return Data.Diameter; }
            set { Data.Diameter = value; }
        }
        public Double? Height
        {
            get { return Data.Height; }
            set { Data.Height = value; }
        }
        public Double? Volume
        {
            get { return Data.Volume; }
        }
        public List<DeformationCorrectionItem> DeformationCorrectionTable
        {
            get { return Data.DeformationCorrectionTable ?? (Data.DeformationCorrectionTable = new List<DeformationCorrectionItem>()); }
        }

        /// <summary>
        /// Ring name, weight and size.
        /// </summary>
        [XmlType("RingShortData")]
        public class RingShortData : ITareWithWeight
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "Weight")]
            public Double? Weight { get; set; }
            [XmlElement(ElementName = "Diameter")]
            public Double? Diameter { get; set; }
            [XmlElement(ElementName = "Height")]
            public Double? Height { get; set; }
            /// <summary>
            /// Circle area of the diameter times the height; null while either is missing.
            /// </summary>
            public Double? Volume
            {
                get { return MathUtils.AreaOfCircle(Diameter) * Height; }
            }

            /// <summary>
            /// Takes the chosen ring's name, weight and size into the experiment's copy.
            /// </summary>
            public void CopyData(RingTare tare)
            {
                Name = tare.Name;
                Weight = tare.Weight;
                Diameter = tare.Diameter;
                Height = tare.Height;
            }
        }

        [XmlType("RingData")]
        public sealed class RingData : RingShortData
        {
            [XmlArray("DeformationCorrectionTable")]
            [XmlArrayItem("DeformationCorrectionItem")]
            public List<DeformationCorrectionItem> DeformationCorrectionTable { get; set; }
        }
    }
}
