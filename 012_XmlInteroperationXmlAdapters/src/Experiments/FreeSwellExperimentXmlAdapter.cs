/*
 * Exposes the Eswo and Wsw values of a free swell experiment as XML elements, copying each Value
 * in both directions. With no Order set, the serializer writes them alphabetically and omits
 * nulls.
 */
using System.Runtime.Serialization;

using Sybedor.Experiments.Swelling.FreeSwell;

namespace XmlInteroperation.XmlAdapters.Experiments
{
    [DataContract(Name = "FreeSwellExperiment", Namespace = "")]
    internal sealed class FreeSwellExperimentXmlAdapter : BaseManualExpResultXmlAdapter<FreeSwellExperiment>
    {
        [DataMember(Name = "Eswo", EmitDefaultValue = false)]
        public double? Eswo
        {
            get => DataObject.Eswo.Value;
            set => DataObject.Eswo.Value = value;
        }

        [DataMember(Name = "Wsw", EmitDefaultValue = false)]
        public double? Wsw
        {
            get => DataObject.Wsw.Value;
            set => DataObject.Wsw.Value = value;
        }
    }
}
