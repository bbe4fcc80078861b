/*
 * Maps one CompressionFrozen table row to and from XML: time, the readings N1 and N2, shrinkage
 * and P. Input time may be in seconds, minutes or the hours kept in T. The Order values make the
 * serializer apply setters in sequence, so the first time element present wins and a Shrinkage
 * element overrides the readings.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments.Mechanical.CompressionFrozen;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.Experiments.CompressionFrozen
{
    [DataContract(Name = "CompressionFrozenExperiment", Namespace = "")]
    internal class CompressionFrozenExperimentTableItemXmlAdapter : DataObjectXmlAdapter<CompressionFrozenExperimentTableItem>
    {
        private const double SecondsInHour = 3600;
        private const double MinutesInHour = 60;

        public CompressionFrozenExperimentTableItemXmlAdapter(CompressionFrozenExperimentTableItem tableItem)
        {
            InternalObject = tableItem;
        }


        /// <summary>
        /// Applied first (Order 0); each time setter returns once T is set, e.g. input TimeS 7200
        /// with Time 5 gives T = 2, not 5.
        /// </summary>
        [DataMember(Name = "TimeS", EmitDefaultValue = false, Order = 0)]
        private double? TimeS
        {
            get { return DataObject.T; }
            set
            {
                if (!value.HasValue)
                    return;

                if (DataObject.T.HasValue)
                    return;

                // Seconds become hours: 7200 / 3600 = 2.
                DataObject.T = value / SecondsInHour;
            }
        }


        [DataMember(Name = "TimeM", EmitDefaultValue = false, Order = 1)]
        private double? TimeM
        {
            get { return DataObject.T; }
            set
            {
                if (!value.HasValue)
                    return;

                if (DataObject.T.HasValue)
                    return;

                // Minutes become hours: 90 / 60 = 1.5.
                DataObject.T = value / MinutesInHour;
            }
        }


        [DataMember(Name = "Time", EmitDefaultValue = false, Order = 2)]
        private double? Time
        {
            get { return DataObject.T; }
            set
            {
                if (!value.HasValue)
                    return;

                if (DataObject.T.HasValue)
                    return;

                DataObject.T = value;
            }
        }


        [DataMember(Name = "N1", EmitDefaultValue = false, Order = 3)]
        private double? N1
        {
            get { return DataObject.N1; }
            set { DataObject.N1 = value; }
        }


        [DataMember(Name = "N2", EmitDefaultValue = false, Order = 4)]
        private double? N2
        {
            get { return DataObject.N2; }
            set { DataObject.N2 = value; }
        }


        [DataMember(Name = "Shrinkage", EmitDefaultValue = false, Order = 5)]
        private double? Shrinkage
        {
            get { return DataObject.Shrinkage; }
            set
            {
                DataObject.Shrinkage = value;
                // Shrinkage (Order 5) is applied after N1 and N2 (Orders 3 and 4), so its presence
                // clears the readings just read and keeps only the shrinkage.
                N1 = null;
                N2 = null;
            }
        }


        [DataMember(Name = "P", EmitDefaultValue = false, Order = 6)]
        private double? P
        {
            get { return DataObject.P; }
            set { DataObject.P = value; }
        }
    }
}
