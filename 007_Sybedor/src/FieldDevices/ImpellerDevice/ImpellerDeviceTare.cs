/*
 * Impeller device record holding a name, the Guid of its impeller type, an indicator number, an
 * arm length and a list of calibration rows in a serializable data object. The calibration list is
 * created on first access, and NAverage combines the rows' NConst values into one figure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using CommonModel;
using Sybedor.Common;

namespace Sybedor.FieldDevices.ImpellerDevice
{
    public sealed class ImpellerDeviceTare : GeoSyncObject<ImpellerDeviceTare.ImpellerDeviceData>, INamedObject
    {
        [XmlType("ImpellerDeviceData")]
        public sealed class ImpellerDeviceData
        {
            [XmlElement(ElementName = nameof(Name))]
            public string Name { get; set; }

            /// <summary>
            /// Written under the element name ImpellerType; Guid.Empty when never set.
            /// </summary>
            [XmlElement(ElementName = "ImpellerType")]
            public Guid Type { get; set; }

            [XmlElement(ElementName = nameof(IndicatorNumber))]
            public string IndicatorNumber { get; set; }

            [XmlElement(ElementName = nameof(ArmLenght))]
            public double ArmLenght { get; set; }

            /// <summary>
            /// Written as one wrapper element with an ImpellerDeviceTareCalibration child per row.
            /// </summary>
            [XmlArray(nameof(ImpellerDeviceTareCalibrationCollection))]
            [XmlArrayItem("ImpellerDeviceTareCalibration")]
            public List<ImpellerDeviceTareCalibration> ImpellerDeviceTareCalibrationCollection { get; set; }
        }

        public override string TypeName => "Крыльчатка";

        public string Name
        {
            get { return Data.Name; }
            set { Data.Name = value; }
        }

        public Guid Type
        {
            get { return Data.Type; }
            set { Data.Type = value; }
        }

        public string IndicatorNumber
        {
            get { return Data.IndicatorNumber; }
            set { Data.IndicatorNumber = value; }
        }

        public double ArmLenght
        {
            get { return Data.ArmLenght; }
            set { Data.ArmLenght = value; }
        }

        /// <summary>
        /// Null when there are no rows; otherwise the nullable Average skips rows whose NConst is
        /// null, and gives null if all are. A row whose ParentDevice is unset has Mkr 0, so its
        /// NConst is 0 and it is averaged in.
        /// </summary>
        public double? NAverage => ImpellerDeviceTareCalibrationCollection.Any()
            ? ImpellerDeviceTareCalibrationCollection.Select(item => item.NConst).Average()
            : default(double?);

        public List<ImpellerDeviceTareCalibration> ImpellerDeviceTareCalibrationCollection
            => Data.ImpellerDeviceTareCalibrationCollection ?? (Data.ImpellerDeviceTareCalibrationCollection = new List<ImpellerDeviceTareCalibration>());
    }
}
