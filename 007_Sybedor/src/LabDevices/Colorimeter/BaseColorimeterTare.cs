/*
 * Abstract base for colorimeter tares that keeps a name, a probe volume and a list of C/D measure
 * pairs in one serializable data object. Subclasses add only their TypeName. MeasuresList creates
 * the list lazily and stores it back in Data, so callers can add to it without null checks and the
 * items stay with the serialized data.
 */
using CommonModel;
using Sybedor.Common;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Colorimeter
{
    public abstract class BaseColorimeterTare : GeoSyncObject<BaseColorimeterTare.BaseColorimeterData>, INamedObject
    {
        public String Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }
        public Double ProbeVolume
        {
            get { return Data.ProbeVolume; }
            set { Data.ProbeVolume = value; }
        }
        public List<Measure> MeasuresList
        {
            get { return Data.DataList ?? (Data.DataList = new List<Measure>()); }
        }

        [XmlType("BaseColorimeterData")]
        public class BaseColorimeterData : INamedObject
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "ProbeVolume")]
            public Double ProbeVolume { get; set; }
            [XmlArray("MeasuresList")]
            [XmlArrayItem("Measure")]
            public List<Measure> DataList { get; set; }
        }

        /// <summary>
        /// One calibration pair, serialized as public fields under the elements C and D.
        /// </summary>
        public sealed class Measure
        {
            [XmlElement(ElementName = "C")]
            public Double C;
            [XmlElement(ElementName = "D")]
            public Double D;
        }
    }
}
