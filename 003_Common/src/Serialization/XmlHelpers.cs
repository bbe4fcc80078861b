using System.Xml.Serialization;

namespace Common.Serialization
{
    /// <summary>
    /// Shared objects for hand-written XML serialization.
    /// </summary>
    public sealed class XmlHelpers
    {
        private XmlHelpers()
        {
            EmptyNamespace = new XmlSerializerNamespaces();
            EmptyNamespace.Add(string.Empty, string.Empty);
        }

        public static XmlHelpers Instance { get; } = new XmlHelpers();

        /// <summary>
        /// Namespaces that write no xmlns attributes.
        /// </summary>
        public XmlSerializerNamespaces EmptyNamespace { get; }
    }
}
