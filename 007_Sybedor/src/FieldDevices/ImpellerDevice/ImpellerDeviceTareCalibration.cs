/*
 * One calibration row: a load P and up to three readings N1 to N3, from which N, the moment Mkr
 * and NConst are computed on each read; none of them is serialized.
 */
using System.Linq;
using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceTareCalibration
    {
        [XmlElement(ElementName = "P")]
        public double P { get; set; }

        [XmlElement(ElementName = "N1")]
        public double? N1 { get; set; }

        [XmlElement(ElementName = "N2")]
        public double? N2 { get; set; }

        [XmlElement(ElementName = "N3")]
        public double? N3 { get; set; }

        [XmlIgnore]
        public double? N => new double?[] { N1, N2, N3 }.Average();

        [XmlIgnore]
        public double? NConst
        {
            get
            {
                // N equal to 1 would make eGr zero, so null is returned instead of dividing.
                if (MathUtils.Equals(N, 1d))
                {
                    return null;
                }

                var mkr = Mkr;
                var deltaRh = 10d;
                var eGr = (N - 1) * deltaRh;
                // NConst = Mkr / ((N − 1) × 10) × 100; for Mkr 5 and N 1.5, eGr is 5 and NConst is
                // 100.
                var nd = mkr / eGr * 100;
                return nd;
            }
        }

        [XmlIgnore]
        public double Mkr
        {
            get
            {
                // Without a parent device there is no arm length, so the moment is 0.
                if (ParentDevice == null)
                {
                    return 0d;
                }

                var mkr = P * ParentDevice.ArmLenght;
                return mkr;
            }
        }

        [XmlIgnore]
        public ImpellerDeviceTare ParentDevice { private get; set; }
    }
}
