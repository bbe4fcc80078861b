/*
 * Serializes the C1 to C3 and Fi1 to Fi3 values of a ShiftExperiment, or of any derived type with
 * a parameterless constructor, as XML elements. Each private property copies the Value of the
 * DataObject member with the same name, in both directions.
 */
using System.Runtime.Serialization;

using Sybedor.Experiments.Mechanical.Shift;

namespace XmlInteroperation.XmlAdapters.Experiments
{
    /// <summary>
    /// The generic parameter lets one contract serve every ShiftExperiment subtype. The contract
    /// name stays ShiftExperiment for all of them, so the XML does not show which subtype was
    /// written.
    /// </summary>
    [DataContract(Name = "ShiftExperiment", Namespace = "")]
    internal sealed class ShiftExperimentXmlAdapter<T> : BaseManualExpResultXmlAdapter<T>
        where T : ShiftExperiment, new()
    {
        /// <summary>
        /// With no Order set, the serializer writes these members in alphabetical order, C1 to C3
        /// and then Fi1 to Fi3, and skips any that are null.
        /// </summary>
        [DataMember(Name = "C1", EmitDefaultValue = false)]
        private double? C1
        {
            get => DataObject.C1.Value;
            set => DataObject.C1.Value = value;
        }

        [DataMember(Name = "C2", EmitDefaultValue = false)]
        private double? C2
        {
            get => DataObject.C2.Value;
            set => DataObject.C2.Value = value;
        }

        [DataMember(Name = "C3", EmitDefaultValue = false)]
        private double? C3
        {
            get => DataObject.C3.Value;
            set => DataObject.C3.Value = value;
        }

        [DataMember(Name = "Fi1", EmitDefaultValue = false)]
        private double? Fi1
        {
            get => DataObject.Fi1.Value;
            set => DataObject.Fi1.Value = value;
        }

        [DataMember(Name = "Fi2", EmitDefaultValue = false)]
        private double? Fi2
        {
            get => DataObject.Fi2.Value;
            set => DataObject.Fi2.Value = value;
        }

        [DataMember(Name = "Fi3", EmitDefaultValue = false)]
        private double? Fi3
        {
            get => DataObject.Fi3.Value;
            set => DataObject.Fi3.Value = value;
        }
    }
}
