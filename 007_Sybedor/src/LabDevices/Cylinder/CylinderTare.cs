/*
 * Stores a cylinder tare's name, weight, diameter and height in a serializable data object and
 * exposes them through pass-through properties on a GeoSyncObject. Both the wrapper and the data
 * class implement ITareWithWeight and INamedObject. Volume is not stored: it is recomputed from
 * diameter and height on each read, and it has no setter.
 */
using CommonModel;
using Common.Utils;
using Sybedor.Common;
using System;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Cylinder
{
    public sealed class CylinderTare : GeoSyncObject<CylinderTare.CylinderData>, ITareWithWeight, INamedObject
    {
        public override String TypeName
        {
            get { return "Цилиндр"; }
        }
        public String Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }
        /// <summary>
        /// Nullable, so a cylinder whose weight is unknown keeps null rather than zero.
        /// </summary>
        public Double? Weight
        {
            get { return Data.Weight; }
            set { Data.Weight = value; }
        }
        public Double Diameter
        {
            get { return Data.Diameter; }
            set { Data.Diameter = value; }
        }
        public Double Height
        {
            get { return Data.Height; }
            set { Data.Height = value; }
        }
        public Double? Volume
        {
            get { return Data.Volume; }
        }
        [XmlType("CylinderData")]
        public sealed class CylinderData : ITareWithWeight, INamedObject
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "Weight")]
            public Double? Weight { get; set; }
            [XmlElement(ElementName = "Diameter")]
            public Double Diameter { get; set; }
            [XmlElement(ElementName = "Height")]
            public Double Height { get; set; }
            /// <summary>
            /// Returns null if either dimension is negative; otherwise it multiplies
            /// MathUtils.AreaOfCircle(Diameter) by Height. Zero dimensions are accepted and pass
            /// through that product, and the result's units follow those of the inputs.
            /// </summary>
            public Double? Volume
            {
                get
                {
                    if (Diameter < 0 || Height < 0) return null;
                    return MathUtils.AreaOfCircle(Diameter) * Height;
                }
            }
        }
    }
}
