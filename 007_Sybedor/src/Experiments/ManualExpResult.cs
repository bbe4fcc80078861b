/*
 * Holds only a manually entered value, serialized as the Value element; ShouldSerializeValue omits
 * it when null, and Create starts it as a new T.
 */
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace Sybedor.Experiments
{
    public sealed class ManualExpResult<T> : ExperimentResult<T> where T : new()
    {
        [XmlElement(ElementName = "Value")]
        public override T Value { get; set; }

        [UsedImplicitly]
        public bool ShouldSerializeValue() => Value != null;

        public static ManualExpResult<T> Create()
        {
            return new ManualExpResult<T>
            {
                Value = new T()
            };
        }
    }
}
