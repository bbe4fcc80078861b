/*
 * Stores a buksa as a synchronized object whose name and nullable tare weight live in the nested
 * BuksaData, with the outer properties passing straight through to it. Both classes implement
 * ITareWithWeight, so either can supply the weight.
 */
using CommonModel;
using Sybedor.Common;
using System;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Buksa
{
    /// <summary>
    /// Бюкса record with its tare weight; experiments keep a copy of the nested BuksaData.
    /// </summary>
    public sealed class BuksaTare : GeoSyncObject<BuksaTare.BuksaData>, ITareWithWeight
    {
        public override String TypeName
        {
            get { return "Бюкса"; }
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

        /// <summary>
        /// Fixed XML type and element names keep the saved format unchanged if the properties are
        /// renamed.
        /// </summary>
        [XmlType("BuksaData")]
        public sealed class BuksaData : ITareWithWeight
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "Weight")]
            public Double? Weight { get; set; }
        }
    }
}
