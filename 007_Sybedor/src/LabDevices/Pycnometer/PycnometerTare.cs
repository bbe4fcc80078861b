/*
 * Stores a pycnometer as a synchronized object whose name, empty weight, weight filled with water
 * and calibration temperature live in the nested PycnometerData, with the outer properties passing
 * through to it. Water density is not stored: it is worked out from the calibration temperature
 * whenever it is read.
 */
using CommonModel;
using Sybedor.Common;
using System;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Pycnometer
{
    /// <summary>
    /// Pycnometer record: empty weight, weight filled with water and the calibration temperature.
    /// </summary>
    public sealed class PycnometerTare : GeoSyncObject<PycnometerTare.PycnometerData>, ITareWithWeight
    {
        public override String TypeName
        {
            get { return "Пикнометр"; }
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
        /// Not nullable, unlike Weight, so an unset value reads as 0.
        /// </summary>
        public Double WeightWithWater
        {
            get { return Data.WeightWithWater; }
            set { Data.WeightWithWater = value; }
        }
        public Double TarTemperature
        {
            get { return Data.TarTemperature; }
            set { Data.TarTemperature = value; }
        }
        /// <summary>
        /// Read-only; it forwards to the data's computed value, so it cannot be set on its own.
        /// </summary>
        public Double WaterDensity
        {
            get { return Data.WaterDensity; }
        }

        [XmlType("PycnometerData")]
        public sealed class PycnometerData : ITareWithWeight
        {
            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "Weight")]
            public Double? Weight { get; set; }
            [XmlElement(ElementName = "WeightWithWater")]
            public Double WeightWithWater { get; set; }
            [XmlElement(ElementName = "TarTemperature")]
            public Double TarTemperature { get; set; }
            /// <summary>
            /// Water density at the calibration temperature.
            /// </summary>
            public Double WaterDensity
            {
                // Looked up on every read, so a change to TarTemperature shows at once. Having no
                // setter, it is not written by XmlSerializer.
                get { return WaterDensityByTemperature.Instance.GetWaterDensity(TarTemperature); }
            }
        }
    }
}
