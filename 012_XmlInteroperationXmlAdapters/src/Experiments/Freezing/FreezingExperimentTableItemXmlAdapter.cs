/*
 * Maps one freezing table row to and from XML: time T plus the l and Tau values. Time may arrive
 * in seconds, minutes or as T directly. The Order values make the serializer try them in that
 * sequence, and only the first non-null one sets T.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments.Mechanical.Freezing;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.Experiments.Freezing
{
    [DataContract(Name = "FreezingExperiment", Namespace = "")]
    internal class FreezingExperimentTableItemXmlAdapter : DataObjectXmlAdapter<FreezingExperimentTableItem>
    {
        private const double SecondsInHour = 3600;
        private const double MinutesInHour = 60;

        public FreezingExperimentTableItemXmlAdapter(FreezingExperimentTableItem tableItem)
        {
            InternalObject = tableItem;
        }

        [DataMember(Name = "TimeS", EmitDefaultValue = false, Order = 0)]
        private double? TimeS
        {
            // On output T is multiplied back by 3600, e.g. T = 0.5 writes 1800, the inverse of the
            // setter's division.
            get { return DataObject.T * SecondsInHour; }
            set
            {
                if (!value.HasValue)
                    return;

                // Skips when an earlier time element already set T; otherwise 7200 seconds gives T
                // = 2.
                if (DataObject.T.HasValue)
                    return;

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

                // 90 minutes gives T = 1.5.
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

        [DataMember(Name = "l", EmitDefaultValue = false, Order = 3)]
        private double? l
        {
            get { return DataObject.l; }
            set { DataObject.l = value; }
        }

        [DataMember(Name = "Tau", EmitDefaultValue = false, Order = 4)]
        private double? Tau
        {
            get { return DataObject.Tau; }
            set { DataObject.Tau = value; }
        }
    }
}
