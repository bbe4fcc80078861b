using System.Xml;

namespace Sybedor.Calculates.SoilClassification.Types
{
    /// <summary>
    /// Скальные
    /// </summary>
    public sealed class SpRockySoil : BaseSoil
    {
        /// <summary>
        /// ReadXml and WriteXml share this attribute name. Renaming it stops previously saved
        /// documents from reading back.
        /// </summary>
        private const string XmlAttributeName = "Name";

        /// <summary>
        /// Конструктор
        /// </summary>
        public SpRockySoil()
        {
            // The default name keeps a new instance from being none. Only a null or empty Name
            // makes IsNone true.
            Name = "скальный";
        }

        /// <summary>
        /// Наименование
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Краткое представление
        /// </summary>
        public override string Description => Name;

        /// <summary>
        /// Не определен тип грунта
        /// </summary>
        public override bool IsNone => string.IsNullOrEmpty(Name);

        /// <summary>
        /// Клонирует объект
        /// </summary>
        /// <returns>Копия объекта</returns>
        public override object Clone()
        {
            // Feminine is copied along with Name so that the clone renders in the same grammatical
            // form.
            return new SpRockySoil
            {
                Name = Name,
                Feminine = Feminine
            };
        }

        /// <summary>
        /// Зачитывает из xml документа
        /// </summary>
        /// <param name="reader">Чтение</param>
        public override void ReadXml(XmlReader reader)
        {
            // If the attribute is missing, Name becomes null and the object then reports IsNone.
            Name = reader.GetAttribute(XmlAttributeName);
            // Moves the reader past the current node so the enclosing deserializer continues from
            // the next one.
            reader.Read();
        }

        /// <summary>
        /// Записывает в xml документ
        /// </summary>
        /// <param name="writer">Запись</param>
        public override void WriteXml(XmlWriter writer)
        {
            // A null Name is passed straight to the writer.
            writer.WriteAttributeString(XmlAttributeName, Name);
        }
    }
}
