/*
 * Maps the Wp, Dh, Dd and Dv values of a shrink experiment to XML elements in that fixed order.
 * Each private property copies the Value of the DataObject member with the same name, and null
 * values are left out.
 */
using System.Runtime.Serialization;

using Sybedor.Experiments.Mechanical.Shrink;

namespace XmlInteroperation.XmlAdapters.Experiments
{
    [DataContract(Name = "ShrinkExperiment", Namespace = "")]
    internal sealed class ShrinkExperimentXmlAdapter : BaseManualExpResultXmlAdapter<ShrinkExperiment>
    {
        /// <summary>
        /// Order 0 to 3 keeps Wp first. Without it, the serializer would sort these names
        /// alphabetically.
        /// </summary>
        [DataMember(Name = "Wp", EmitDefaultValue = false, Order = 0)]
        private double? Wp
        {
            get => DataObject.Wp.Value;
            set => DataObject.Wp.Value = value;
        }

        [DataMember(Name = "Dh", EmitDefaultValue = false, Order = 1)]
        private double? Dh
        {
            get => DataObject.Dh.Value;
            set => DataObject.Dh.Value = value;
        }

        [DataMember(Name = "Dd", EmitDefaultValue = false, Order = 2)]
        private double? Dd
        {
            get => DataObject.Dd.Value;
            set => DataObject.Dd.Value = value;
        }

        [DataMember(Name = "Dv", EmitDefaultValue = false, Order = 3)]
        private double? Dv
        {
            get => DataObject.Dv.Value;
            set => DataObject.Dv.Value = value;
        }
    }
}
