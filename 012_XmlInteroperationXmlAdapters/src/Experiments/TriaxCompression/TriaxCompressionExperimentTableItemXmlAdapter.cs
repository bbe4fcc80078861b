/*
 * Wraps one TriaxCompressionMeasureTableDataRecord as a TriaxCompressionExperiment XML element
 * with six optional readings, written in Order 0 to 5. Each setter ignores null, so an element
 * carrying no value cannot clear what the record already holds.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments.Mechanical.TriaxCompression.Measures;
using XmlInteroperation.XmlAdapters.Common;

namespace XmlInteroperation.XmlAdapters.Experiments.TriaxCompression
{
    [DataContract(Name = "TriaxCompressionExperiment", Namespace = "")]
    internal class TriaxCompressionExperimentTableItemXmlAdapter : DataObjectXmlAdapter<TriaxCompressionMeasureTableDataRecord>
    {
        /// <summary>
        /// Sets the record to serialize. DataContractSerializer does not run constructors while
        /// reading, so this assignment plays no part in deserialization.
        /// </summary>
        public TriaxCompressionExperimentTableItemXmlAdapter(TriaxCompressionMeasureTableDataRecord tableItem)
        {
            InternalObject = tableItem;
        }

        [DataMember(EmitDefaultValue = false, Name = @"VerticalPress_MPa", Order = 0)]
        private double? VerticalPress_MPa
        {
            get => DataObject.Sigma1;
            set
            {
                // Returning early on null keeps the previous Sigma1 instead of wiping it. The
                // other five setters follow the same rule.
                if (!value.HasValue)
                    return;

                DataObject.Sigma1 = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = @"VerticalDeformation_mm", Order = 1)]
        private double? VerticalDeformation_mm
        {
            get => DataObject.DeltaH;
            set
            {
                if (!value.HasValue)
                    return;

                DataObject.DeltaH = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = @"VolumeDeformation_cm3", Order = 2)]
        private double? VolumeDeformation_cm3
        {
            get => DataObject.DeltaV;
            set
            {
                if (!value.HasValue)
                    return;

                DataObject.DeltaV = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = @"PorePress_MPa", Order = 3)]
        private double? PorePress_MPa
        {
            get => DataObject.U;
            set
            {
                if (!value.HasValue)
                    return;

                DataObject.U = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = @"VerticalStrain", Order = 4)]
        private double? VerticalStrain
        {
            // The element is written from E1Prop but read into E1, so a round trip stores the
            // value of E1Prop as E1. VolumeStrain below does the same with EvProp and Ev.
            get => DataObject.E1Prop;
            set
            {
                if (!value.HasValue)
                    return;

                DataObject.E1 = value;
            }
        }

        [DataMember(EmitDefaultValue = false, Name = @"VolumeStrain", Order = 5)]
        private double? VolumeStrain
        {
            get => DataObject.EvProp;
            set
            {
                if (!value.HasValue)
                    return;

                DataObject.Ev = value;
            }
        }
    }
}
