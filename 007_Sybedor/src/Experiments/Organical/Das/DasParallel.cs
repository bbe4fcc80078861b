/*
 * Holds one parallel of a measurement as XML-serializable data: the tare record of a TigelData
 * device and two nullable weights. CalcResult derives a percentage from these three values on
 * every read and stores nothing. The static import lets TigelData, nested in TigelTare, be named
 * without qualification.
 */
using static Sybedor.LabDevices.Tigel.TigelTare;

using System.Xml.Serialization;

using Common.Utils;

namespace Sybedor.Experiments.Organical.Das
{
    public sealed class DasParallel : LabDevices.IDeviceHolder<TigelData>, IParallel
    {
        /// <summary>
        /// Starts with an empty TigelData, so DeviceData is non-null until deserialization or a
        /// caller replaces it.
        /// </summary>
        public DasParallel()
        {
            DeviceData = new TigelData();
        }

        [XmlElement(ElementName = "TigelTareData")]
        public TigelData DeviceData { get; set; }

        [XmlElement(ElementName = "Weight1")]
        public double? Weight1 { get; set; }

        [XmlElement(ElementName = "Weight2")]
        public double? Weight2 { get; set; }

        /// <summary>
        /// Returns (Weight2 − tare) × 100 / (Weight1 − tare), or null when any value is missing,
        /// Weight2 or the tare is negative, Weight1 is below the tare, or the tare is not below
        /// Weight2. For example, tare 10, Weight1 20 and Weight2 11 give 1 × 100 / 10 = 10.
        /// </summary>
        public double? CalcResult
        {
            get
            {
                if (Weight2 == null
                    || Weight1 == null
                    || DeviceData == null)
                    return null;

                if (MathUtils.LessZero(Weight2.Value))
                    return null;

                if (DeviceData.Weight == null
                    || MathUtils.LessZero(DeviceData.Weight.Value))
                    return null;

                if (MathUtils.LessZero(Weight1.Value - DeviceData.Weight.Value))
                    return null;

                if (MathUtils.GreaterEqual(DeviceData.Weight.Value, Weight2.Value))
                    return null;

                return ((Weight2 - DeviceData.Weight)*100)/(Weight1 - DeviceData.Weight);
            }
        }
    }
}
