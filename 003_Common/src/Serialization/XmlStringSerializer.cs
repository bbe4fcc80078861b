using System.IO;
using System.Xml.Serialization;

namespace Common.Serialization
{
    /// <summary>
    /// Turns an object into an XML string and back through one XmlSerializer kept for the type.
    /// </summary>
    public sealed class XmlStringSerializer<T> where T : class
    {
        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(T));

        public string Serialize(T obj)
        {
            using (var writer = new StringWriter())
            {
                _serializer.Serialize(writer, obj);
                return writer.ToString();
            }
        }

        public T Deserialize(string xml)
        {
            using (var reader = new StringReader(xml))
                return (T)_serializer.Deserialize(reader);
        }
    }
}
