/*
 * Wraps a synchronized tigel record whose saved state is the nested TigelData; Name and Weight
 * read and write straight through Data.
 */
using CommonModel;
using Sybedor.Common;
using System;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Tigel
{
    /// <summary>
    /// Тигель record with its tare weight; experiments keep a copy of the nested TigelData.
    /// </summary>
    public sealed class TigelTare : GeoSyncObject<TigelTare.TigelData>, ITareWithWeight
    {
        public override String TypeName
        {
            // Fixed display text for this record type, the same for every instance.
            get { return "Тигель"; }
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
        /// The XML type and element names set the saved layout, so renaming them changes how the
        /// data is written and read.
        /// </summary>
        [XmlType("TigelData")]
        public sealed class TigelData : ITareWithWeight
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "Weight")]
            public Double? Weight { get; set; }
        }
    }
}
