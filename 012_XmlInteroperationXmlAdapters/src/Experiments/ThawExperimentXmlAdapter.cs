/*
 * Exposes the Ath and M values of a thaw experiment as XML elements, reading and writing the
 * nullable members directly, and omits them when null.
 */
using System.Runtime.Serialization;

using Sybedor.Experiments.Mechanical.Thaw;

namespace XmlInteroperation.XmlAdapters.Experiments
{
    [DataContract(Name = "ThawExperiment", Namespace = "")]
    internal sealed class ThawExperimentXmlAdapter : BaseManualExpResultXmlAdapter<ThawExperiment>
    {
        [DataMember(Name = "Ath", EmitDefaultValue = false)]
        private double? Ath
        {
            // Unlike the other adapters, these members are nullable doubles on the experiment
            // itself, with no Value wrapper.
            get => DataObject.Ath;
            set => DataObject.Ath = value;
        }

        [DataMember(Name = "M", EmitDefaultValue = false)]
        private double? M
        {
            get => DataObject.M;
            set => DataObject.M = value;
        }
    }
}
