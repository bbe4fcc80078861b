using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace CommonModel
{
    /// <summary>
    /// Синхронизируемый объект, данные которого (Data) хранятся как XML.
    /// </summary>
    public abstract class XmlSerializeObject<T> : SyncObject where T : class, new()
    {
        private static XmlSerializer _serializer;

        private static XmlSerializer Serializer
        {
            get { return _serializer ?? (_serializer = new XmlSerializer(typeof(T))); }
        }

        protected XmlSerializeObject()
        {
            Data = new T();
        }

        public T Data { get; protected set; }

        /// <summary>
        /// Привязывает объект к данным (без копирования) и вызывает OnDataChanged.
        /// </summary>
        public void SetData(T data)
        {
            Data = data;
            OnDataChanged();
        }

        /// <summary>Независимая копия данных (через XML).</summary>
        public T CloneData()
        {
            using (var reader = new StringReader(DataString))
                return (T)Serializer.Deserialize(reader);
        }

        /// <summary>
        /// Data в виде XML. Запись строки заменяет Data прочитанными данными (пустая строка дает
        /// данные по умолчанию) и вызывает OnDataChanged.
        /// </summary>
        public override string DataString
        {
            get
            {
                var namespaces = new XmlSerializerNamespaces();
                namespaces.Add(string.Empty, string.Empty);
                var settings = new XmlWriterSettings { OmitXmlDeclaration = true };
                using (var stringWriter = new StringWriter())
                {
                    using (var xmlWriter = XmlWriter.Create(stringWriter, settings))
                        Serializer.Serialize(xmlWriter, Data, namespaces);
                    return stringWriter.ToString();
                }
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    Data = new T();
                }
                else
                {
                    using (var reader = new StringReader(value))
                        Data = (T)Serializer.Deserialize(reader);
                }
                OnDataChanged();
            }
        }

        /// <summary>
        /// Вызывается после загрузки новых данных из XML.
        /// </summary>
        protected virtual void OnDataChanged()
        {
        }
    }
}
