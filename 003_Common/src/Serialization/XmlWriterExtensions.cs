using System.Xml;

namespace Common.Serialization
{
    /// <summary>
    /// Helpers for hand-written IXmlSerializable members.
    /// </summary>
    public static class XmlWriterExtensions
    {
        /// <summary>
        /// Writes an element holding the value in the culture-independent XML form.
        /// </summary>
        public static void WriteNodeAsValue(this XmlWriter writer, string name, double value)
        {
            writer.WriteElementString(name, XmlConvert.ToString(value));
        }
    }
}
