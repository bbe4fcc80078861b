/*
 * Maps one consolidation table row to and from XML, keeping its time as a tick count in the row's
 * Time field. Input may give time as minutes (TimeM) or as a clock time (Time). TimeM is applied
 * first by Order, and Time only fills in while the tick count is still zero.
 */
using System;
using System.Runtime.Serialization;
using Sybedor.Experiments.Mechanical.Consolidation;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.Experiments.Consolidation
{
    [DataContract(Name = "ConsolidationExperiment", Namespace = "")]
    internal class ConsolidationExperimentTableItemXmlAdapter : DataObjectXmlAdapter<ConsolidationExperimentTableItem>
    {
        private const long TicksInMinute = TimeSpan.TicksPerMinute;
        private const long TicksInMillisecond = TimeSpan.TicksPerMillisecond;

        public ConsolidationExperimentTableItemXmlAdapter(ConsolidationExperimentTableItem tableItem)
        {
            InternalObject = tableItem;
        }

        [DataMember(Name = "N1", EmitDefaultValue = false, Order = 0)]
        private double? N1
        {
            get { return DataObject.N1; }
            set { DataObject.N1 = value; }
        }


        [DataMember(Name = "N2", EmitDefaultValue = false, Order = 1)]
        private double? N2
        {
            get { return DataObject.N2; }
            set { DataObject.N2 = value; }
        }


        [DataMember(Name = "Shrinkage", EmitDefaultValue = false, Order = 2)]
        private double? Shrinkage
        {
            get { return DataObject.Shrinkage; }
            set
            {
                // Shrinkage is applied after N1 and N2 by Order, so a Shrinkage element wipes the
                // readings just read.
                DataObject.Shrinkage = value;
                N1 = null;
                N2 = null;
            }
        }


        [DataMember(Name = "TimeM", EmitDefaultValue = false, Order = 3)]
        private double? TimeM
        {
            get
            {
                // Ticks to minutes: 1,200,000,000 ticks / 600,000,000 per minute = 2.
                return (double)DataObject.Time / TicksInMinute;
            }
            set
            {
                if (!value.HasValue)
                    return;

                // Minutes to ticks: 2.5 gives 1,500,000,000; Convert.ToInt64 rounds any fractional
                // tick to the nearest whole.
                DataObject.Time = Convert.ToInt64(TicksInMinute * value.Value);
            }
        }


        [DataMember(Name = "Date", EmitDefaultValue = false, Order = 4)]
        private DateTime? Date
        {
            get { return DataObject.Date; }
            set { DataObject.Date = value; }
        }


        [DataMember(Name = "Time", EmitDefaultValue = false, Order = 5)]
        private DateTime? Time
        {
            // Writes the tick count as a DateTime, so elapsed time appears as a time of day on 1
            // January of year 1.
            get { return new DateTime(DataObject.Time); }
            set
            {
                if (!value.HasValue)
                    return;

                // A nonzero tick count means TimeM already set the time, so the clock value is
                // ignored.
                if (DataObject.Time != 0)
                    return;

                // Only the time of day counts, truncated to whole milliseconds: 01:30:00.2505
                // gives 5,400,250 ms, or 54,002,500,000 ticks.
                DataObject.Time = ((long)value.Value.TimeOfDay.TotalMilliseconds) * TicksInMillisecond;
            }
        }
    }
}
