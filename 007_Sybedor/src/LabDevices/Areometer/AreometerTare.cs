/*
 * Holds an areometer's named correction constants in a serializable data object and exposes them
 * through pass-through properties on a GeoSyncObject wrapper. The nested data class turns a raw
 * reading into a corrected one, using the shared temperature-correction table.
 */
using CommonModel;
using Sybedor.Common;
using System;
using System.Xml.Serialization;

namespace Sybedor.LabDevices.Areometer
{
    public sealed class AreometerTare : GeoSyncObject<AreometerTare.AreometerData>, INamedObject
    {
        /// <summary>
        /// Fixed display label for this tare type, regardless of the stored data.
        /// </summary>
        public override String TypeName
        {
            get { return "Ареометр"; }
        }
        public String Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }
        public Double MeniskCorrection
        {
            get { return Data.MeniskCorrection; }
            set { Data.MeniskCorrection = value; }
        }
        public Double ZeroCorrection
        {
            get { return Data.ZeroCorrection; }
            set { Data.ZeroCorrection = value; }
        }
        public Double DispergatorCorrection
        {
            get { return Data.DispergatorCorrection; }
            set { Data.DispergatorCorrection = value; }
        }

        [XmlType("AreometerData")]
        public sealed class AreometerData
        {
            /// <summary>
            /// Adds the zero, meniscus and temperature corrections, then subtracts the dispergator
            /// correction; a missing indication gives null, and an unusable temperature adds
            /// nothing. Example: indication 10, zero 0.5, meniscus 1, temperature 22 (table value
            /// 0.4), dispergator 0.3 gives 10 + 0.5 + 1 + 0.4 − 0.3 = 11.6.
            /// </summary>
            public Double? CorrectedIndication(Double? indication, Double? temperature)
            {
                if (!indication.HasValue) return null;
                var i = indication.Value;
                i += ZeroCorrection;
                i += MeniskCorrection;
                var correction = AreometerTemperatureCorrection.Instance.GetCorrection(temperature);
                if (correction.HasValue) i += correction.Value;
                i -= DispergatorCorrection;
                return i;
            }

            [XmlElement(ElementName = "Name")]
            public String Name { get; set; }
            [XmlElement(ElementName = "MeniskCorrection")]
            public Double MeniskCorrection { get; set; }
            [XmlElement(ElementName = "ZeroCorrection")]
            public Double ZeroCorrection { get; set; }
            [XmlElement(ElementName = "DispergatorCorrection")]
            public Double DispergatorCorrection { get; set; }
        }
    }
}
