/*
 * Exposes one result of the TriaxCompressionExperimentNn experiment as XML, held on
 * DataObject.Measure1. The getter yields null and omits the element when no measure exists. The
 * setter first creates a measure through AddNewMeasure, then sets ManualNotDrainShiftResistance
 * before storing the value.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments.Mechanical.TriaxCompression;

namespace XmlInteroperation.XmlAdapters.Experiments.TriaxCompression
{
    [DataContract(Name = @"TriaxialNn", Namespace = "")]
    internal sealed class TriaxCompressExperimentNnXmlAdapter : BaseManualExpResultXmlAdapter<TriaxCompressionExperimentNn>
    {
        [DataMember(EmitDefaultValue = false, Name = @"NotDrainShift_TriaxNn", Order = 0)]
        private double? NotDrainShift_TriaxNn
        {
            get => DataObject.Measure1?.NotDrainShiftResistance;
            set
            {
                if (DataObject.Measure1 == null)
                    DataObject.AddNewMeasure();

                DataObject.Measure1.ManualNotDrainShiftResistance = true;
                DataObject.Measure1.NotDrainShiftResistance = value;
            }
        }
    }
}
