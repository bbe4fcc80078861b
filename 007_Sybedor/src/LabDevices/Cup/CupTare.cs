/*
 * Stores a cup as a synchronized object whose name and nullable tare weight live in the nested
 * CupData, with the outer properties passing straight through to it. Both classes implement
 * ITareWithWeight, so either can supply the weight.
 */
using CommonModel;
using Sybedor.Common;
using System;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Cup
{
    /// <summary>
    /// Чашка record with its tare weight; experiments keep a copy of the nested CupData.
    /// </summary>
    public sealed class CupTare : GeoSyncObject<CupTare.CupData>, ITareWithWeight
    {
        public override String TypeName
        {
            get { return "Чашка"; }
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
        [XmlType("CupData")]
        public sealed class CupData : ITareWithWeight
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "Weight")]
            public Double? Weight { get; set; }
        }
    }
}
