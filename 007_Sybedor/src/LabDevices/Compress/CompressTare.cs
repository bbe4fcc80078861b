/*
 * Wraps a compression device's name and deformation correction table in a serializable data object
 * on a GeoSyncObject.
 */
using CommonModel;
using Sybedor.Common;
using Sybedor.LabDevices.DeformationCorrection;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Compress
{
    public sealed class CompressTare : GeoSyncObject<CompressTare.CompressData>, INamedObject
    {
        public override String TypeName
        {
            get { return "Компрессионный прибор"; }
        }
        public String Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }
        /// <summary>
        /// When the table is null, for example because deserialized data lacked it, a new empty
        /// list is created and stored in Data. Edits made through this property therefore persist
        /// with the object.
        /// </summary>
        public List<DeformationCorrectionItem> DeformationCorrectionTable
        {
            get { return Data.DeformationCorrectionTable ?? (Data.DeformationCorrectionTable = new List<DeformationCorrectionItem>()); }
        }
        [XmlType("CompressData")]
        public sealed class CompressData
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlArray("DeformationCorrectionTable")]
            [XmlArrayItem("DeformationCorrectionItem")]
            public List<DeformationCorrectionItem> DeformationCorrectionTable { get; set; }
        }
    }
}
