using System.Xml;
using Common.Serialization;

namespace Sybedor.StatZnd.Calculations.Modules
{
    /// <summary>
    /// The result values excluded from statistics at one depth of a sounding.
    /// </summary>
    public sealed class ExcludedInterval
    {
        private const string DepthNodeName = "Depth";
        private const string ValuesNodeName = "Values";

        private ExcludedInterval()
        {
        }

        public double Depth { get; private set; }

        public ModuleResultValues ExcludedValues { get; private set; }

        public bool IsEmpty => ExcludedValues == ModuleResultValues.None;

        public static ExcludedInterval CreateInterval(double depth)
        {
            return new ExcludedInterval { Depth = depth };
        }

        /// <summary>
        /// Reads one interval element written by WriteXml and moves past it.
        /// </summary>
        public static ExcludedInterval CreateInterval(XmlReader reader)
        {
            var result = new ExcludedInterval();
            reader.ReadStartElement();
            result.Depth = reader.ReadElementContentAsDouble();
            result.ExcludedValues = (ModuleResultValues)reader.ReadElementContentAsInt();
            reader.ReadEndElement();
            return result;
        }

        /// <summary>
        /// True when every flag of the value is excluded; None is never excluded.
        /// </summary>
        public bool IsValueExcluded(ModuleResultValues value)
        {
            return value != ModuleResultValues.None && (ExcludedValues & value) == value;
        }

        public void ToggleExcludeValue(ModuleResultValues value)
        {
            ExcludedValues ^= value;
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteNodeAsValue(DepthNodeName, Depth);
            writer.WriteElementString(ValuesNodeName, XmlConvert.ToString((int)ExcludedValues));
        }
    }
}
