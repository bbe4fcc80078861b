/*
 * Base holder for one typed result value; Value is virtual and not serialized here.
 */
using System.Xml.Serialization;

namespace Sybedor.Experiments
{
    public class ExperimentResult<T>
    {
        [XmlIgnore]
        public virtual T Value { get; set; }
    }
}
