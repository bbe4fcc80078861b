/*
 * Stores a dynamometer as a synchronized object whose name and correction live in the nested
 * DynamometerData, with the outer properties passing straight through to it. Both classes
 * implement IDynamometerCorrection, so either can supply the correction.
 */
using CommonModel;
using Sybedor.Common;
using System;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Dynamometer
{
    /// <summary>
    /// Dynamometer record with its correction.
    /// </summary>
    public sealed class DynamometerTare : GeoSyncObject<DynamometerTare.DynamometerData>, IDynamometerCorrection
    {
        public override String TypeName
        {
            get { return "Динамометр"; }
        }
        public String Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }
        /// <summary>
        /// Not nullable, unlike the tare weights, so an unset correction reads as 0.
        /// </summary>
        public Double Correction
        {
            get { return Data.Correction; }
            set { Data.Correction = value; }
        }

        /// <summary>
        /// Fixed XML type and element names keep the saved format unchanged if the properties are
        /// renamed.
        /// </summary>
        [XmlType("DynamometerData")]
        public sealed class DynamometerData : IDynamometerCorrection
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "Correction")]
            public Double Correction { get; set; }
        }
    }
}
