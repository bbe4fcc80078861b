/*
 * Dictionary that XmlSerializer can write and read. Each pair is stored as an item element with
 * key and value children, and their contents come from XmlSerializer instances for TKey and
 * TValue. WriteXml and ReadXml must stay mirror images: the caller writes the wrapper element, and
 * ReadXml consumes both its start tag and its end tag.
 */
namespace Sybedor.Common
{
    using System.Collections.Generic;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Serialization;
    using global::Common.Serialization;

    [XmlRoot("dictionary")]
    public sealed class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        #region constants

        private const string RootNodeName = "dictionary";
        private const string ItemNodeName = "item";
        private const string KeyNodeName = "key";
        private const string ValueNodeName = "value";

        /// <summary>
        /// Static fields of a generic type exist once per TKey/TValue combination, so each closed
        /// type builds its two serializers once.
        /// </summary>
        private static readonly XmlSerializer KeySerializer = new XmlSerializer(typeof(TKey));
        private static readonly XmlSerializer ValueSerializer = new XmlSerializer(typeof(TValue));

        #endregion

        #region inner interface logic

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // IsEmptyElement must be read before Read moves past the start tag. An empty wrapper
            // has no end tag to consume, so the method returns and leaves the dictionary
            // unchanged.
            var wasEmpty = reader.IsEmptyElement;
            reader.Read();

            if (wasEmpty)
                return;

            while (reader.NodeType != XmlNodeType.EndElement)
            {
                reader.ReadStartElement(ItemNodeName);

                reader.ReadStartElement(KeyNodeName);
                var key = (TKey)KeySerializer.Deserialize(reader);
                reader.ReadEndElement();

                reader.ReadStartElement(ValueNodeName);
                var val = (TValue)ValueSerializer.Deserialize(reader);
                reader.ReadEndElement();

                // Dictionary.Add throws on a key that is already present, so duplicate keys in the
                // XML abort the read, and pairs are added to whatever the dictionary already
                // holds.
                Add(key, val);

                reader.ReadEndElement();
                // MoveToContent skips whitespace between items, so the loop test sees either the
                // next item or the wrapper's end tag.
                reader.MoveToContent();
            }

            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var kvp in this)
            {
                writer.WriteStartElement(ItemNodeName);

                writer.WriteStartElement(KeyNodeName);
                KeySerializer.Serialize(writer, kvp.Key, XmlHelpers.Instance.EmptyNamespace);
                writer.WriteEndElement();

                writer.WriteStartElement(ValueNodeName);
                ValueSerializer.Serialize(writer, kvp.Value, XmlHelpers.Instance.EmptyNamespace);
                writer.WriteEndElement();

                writer.WriteEndElement();
            }
        }

        #endregion
    }
}
