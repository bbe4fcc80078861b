/*
 * Exposes C, Fi, CStrain and FiStrain of the TriaxCompressionExperimentKn experiment as XML
 * elements in Order 0 to 3, reading and writing directly on DataObject. A null value writes no
 * element, and an absent element on read leaves the existing value untouched.
 */
using System.Runtime.Serialization;
using Sybedor.Experiments.Mechanical.TriaxCompression;

namespace XmlInteroperation.XmlAdapters.Experiments.TriaxCompression
{
    [DataContract(Name = @"TriaxialKn", Namespace = "")]
    internal sealed class TriaxCompressExperimentKnXmlAdapter : BaseManualExpResultXmlAdapter<TriaxCompressionExperimentKn>
    {
        /// <summary>
        /// The _TriaxKn suffix keeps these element names apart from the _TriaxKd names used for the
        /// same quantities in the Kd adapter.
        /// </summary>
        [DataMember(EmitDefaultValue = false, Name = @"C_TriaxKn", Order = 0)]
        private double? C_TriaxKn
        {
            get => DataObject.C;
            set => DataObject.C = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"Fi_TriaxKn", Order = 1)]
        private double? Fi_TriaxKn
        {
            get => DataObject.Fi;
            set => DataObject.Fi = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"CStrain_TriaxKn", Order = 2)]
        private double? CStrain_TriaxKn
        {
            get => DataObject.CStrain;
            set => DataObject.CStrain = value;
        }

        [DataMember(EmitDefaultValue = false, Name = @"FiStrain_TriaxKn", Order = 3)]
        private double? FiStrain_TriaxKn
        {
            get => DataObject.FiStrain;
            set => DataObject.FiStrain = value;
        }
    }
}
