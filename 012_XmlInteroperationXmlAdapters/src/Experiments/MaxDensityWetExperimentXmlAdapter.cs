/*
 * Carries four results of a MaxDensityWetExperiment to and from XML: Pdmax and Wopt, and the same
 * pair measured with large particles. Each private property copies the Value of its matching
 * DataObject member. Order fixes the element sequence, and null values are left out.
 */
using System.Runtime.Serialization;

using Sybedor.Experiments.MaxDensityWet;

namespace XmlInteroperation.XmlAdapters.Experiments
{
    [DataContract(Name = "MaxDensityWetExperiment", Namespace = "")]
    internal sealed class MaxDensityWetExperimentXmlAdapter : BaseManualExpResultXmlAdapter<MaxDensityWetExperiment>
    {
        /// <summary>
        /// The XML names differ from the model names: Pdmax maps to MaxDensityDrySoil, and Wopt
        /// maps to OptimalWet.
        /// </summary>
        [DataMember(Name = "Pdmax", EmitDefaultValue = false, Order = 0)]
        private double? Pdmax
        {
            get => DataObject.MaxDensityDrySoil.Value;
            set => DataObject.MaxDensityDrySoil.Value = value;
        }

        [DataMember(Name = "Wopt", EmitDefaultValue = false, Order = 1)]
        private double? Wopt
        {
            get => DataObject.OptimalWet.Value;
            set => DataObject.OptimalWet.Value = value;
        }

        /// <summary>
        /// The WithLargeParticles pair is stored in separate model members, so it is written and
        /// read independently of the first pair.
        /// </summary>
        [DataMember(Name = "PdmaxWithLargeParticles", EmitDefaultValue = false, Order = 2)]
        private double? PdmaxWithLargeParticles
        {
            get => DataObject.MaxDensityDrySoilWithLargeParticles.Value;
            set => DataObject.MaxDensityDrySoilWithLargeParticles.Value = value;
        }

        [DataMember(Name = "WoptWithLargeParticles", EmitDefaultValue = false, Order = 3)]
        private double? WoptWithLargeParticles
        {
            get => DataObject.OptimalWetWithLargeParticles.Value;
            set => DataObject.OptimalWetWithLargeParticles.Value = value;
        }
    }
}
