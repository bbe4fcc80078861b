using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Sybedor.Holes.Layers
{
    /// <summary>
    /// Данные водоносного слоя
    /// </summary>
    public sealed class WaterLayerData
    {
        /// <summary>
        /// Сериализатор
        /// </summary>
        public static readonly XmlSerializer Serializer = new XmlSerializer(typeof(WaterLayerData));

        public static WaterLayerData Create()
        {
            // Only Guid is set here. XmlSerializer uses the parameterless constructor, so a loaded
            // layer takes its Guid from the file.
            return new WaterLayerData {Guid = Guid.NewGuid()};
        }

        /// <summary>
        /// Глубина слоя
        /// </summary>
        [XmlElement("Depth")] public double? Depth { get; set; }

        /// <summary>
        /// Идентификатор слоя
        /// </summary>
        [XmlAttribute("Guid")] public Guid Guid { get; set; }

        /// <summary>
        /// ГУИД Водоносного горизонта
        /// </summary>
        [XmlAttribute("WhGuid")] public Guid WaterHorizonGuid { get; set; }

        /// <summary>
        /// Глубина появления ПВ
        /// <para>Замер при бурении</para>
        /// </summary>
        [XmlElement("UppvDepth")] public double? UppvDepth { get; set; }

        /// <summary>
        /// Глубина установившегося статического уровня
        /// <para>Замер после выдержки.</para>
        /// </summary>
        [XmlElement("UupvDepth")] public double? UupvDepth { get; set; }

        /// <summary>
        /// Устанавливает дату обновления глубины установившегося пьезометрического уровня.
        /// </summary>
        [XmlElement(ElementName = "UupvDate")] public DateTime? UupvDate { get; set; }

        /// <summary>
        /// XmlSerializer finds ShouldSerialize methods by property name, so renaming a property
        /// without its method silently changes output. Each one leaves an unset value out of the
        /// file, and it then loads back as null or empty.
        /// </summary>
        public bool ShouldSerializeUupvDate()
        {
            return UupvDate != null;
        }

        public bool ShouldSerializeWaterHorizonGuid()
        {
            // The horizon attribute is left out while no horizon is assigned.
            return WaterHorizonGuid != Guid.Empty;
        }

        public bool ShouldSerializeUupvDepth()
        {
            return UupvDepth != null;
        }

        public bool ShouldSerializeUppvDepth()
        {
            return UppvDepth != null;
        }

        public bool ShouldSerializeDepth()
        {
            return Depth != null;
        }
    }
}
