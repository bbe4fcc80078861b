/*
 * Represents one water-bearing layer of a hole as a thin wrapper over a lazily created
 * WaterLayerData. Its properties pass through to the stored fields, while Top and Bottom are
 * derived from the two level depths and the optional Depth. The data object is what gets
 * serialized: ReadXml replaces it with the deserialized one, and WriteXml writes it out but
 * refuses a layer that has neither UppvDepth nor UupvDepth. Clone copies the data fields,
 * identifier included, into a fresh data object.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Common.Serialization;
using Sybedor.Exceptions;
using Sybedor.Properties;

namespace Sybedor.Holes.Layers
{
    public sealed class WaterLayer : IXmlSerializable
    {
        /// <summary>
        /// Минимальный шаг для вычисления смещения при слиянии слоёв
        /// </summary>
        public const double DepthMinStep = 1e-2;

        /// <summary>
        /// Сериализатор
        /// </summary>
        public static readonly XmlSerializer Serializer = new XmlSerializer(typeof(WaterLayer));

        /// <summary>
        /// Assigning null here causes a new data object, with a new Guid, to be created on the next
        /// read of LayerData.
        /// </summary>
        private WaterLayerData _layerData;

        /// <summary>
        /// ГУИД Водоносного горизонта
        /// </summary>
        public Guid WaterHorizonGuid
        {
            get => LayerData.WaterHorizonGuid;
            set => LayerData.WaterHorizonGuid = value;
        }

        /// <summary>
        /// Глубина появления ПВ
        /// <para>Замер при бурении</para>
        /// </summary>
        public double? UppvDepth
        {
            get => LayerData.UppvDepth;
            set => LayerData.UppvDepth = value;
        }

        /// <summary>
        /// Глубина установившегося статического уровня
        /// <para>Замер после выдержки.</para>
        /// </summary>
        public double? UupvDepth
        {
            get => LayerData.UupvDepth;
            set => LayerData.UupvDepth = value;
        }

        /// <summary>
        /// Верхняя отметка слоя.
        /// <para>Если заданы и УУПВ, и ППВ, то меньшее из значений,</para>
        /// <para>иначе заданное из них.</para>
        /// </summary>
        public double? Top
        {
            get
            {
                if (UppvDepth != null && UupvDepth != null)
                {
                    // Example: UppvDepth 3.2 and UupvDepth 2.8 give a top of 2.8. With only one
                    // level set, that one is used, and with neither set, the top is null.
                    return Math.Min(UupvDepth.Value, UppvDepth.Value);
                }

                return UppvDepth ?? UupvDepth;
            }
        }

        /// <summary>
        /// Нижняя отметка слоя.
        /// </summary>
        public double Bottom
        {
            get
            {
                // An explicit Depth takes precedence. Otherwise the deeper of the two levels is
                // used, then whichever one is set, and 0 when nothing is set.
                if (Depth != null)
                {
                    return Depth.Value;
                }

                if (UppvDepth != null && UupvDepth != null)
                {
                    return Math.Max(UppvDepth.Value, UupvDepth.Value);
                }

                return UppvDepth ?? UupvDepth ?? 0;
            }
        }

        /// <summary>
        /// Устанавливает дату обновления глубины установившегося пьезометрического уровня.
        /// </summary>
        public DateTime? UupvDate
        {
            get => LayerData.UupvDate;
            set => LayerData.UupvDate = value;
        }

        public double? Depth
        {
            get => LayerData.Depth;
            set => LayerData.Depth = value;
        }

        public WaterLayerData LayerData
        {
            // WaterLayerData.Create gives the lazily created data object a fresh Guid.
            get => _layerData ?? (_layerData = WaterLayerData.Create());
            set => _layerData = value;
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // Read steps from the wrapper start element onto the data element, and ReadEndElement
            // consumes the wrapper's end, so the wrapper is expected to hold one data element. If
            // the cast yields null, the next LayerData read creates a fresh object.
            reader.Read();
            LayerData = WaterLayerData.Serializer.Deserialize(reader) as WaterLayerData;
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            if (LayerData.UupvDepth == null && LayerData.UppvDepth == null)
            {
                // Without either level, Top would be null, so writing fails with SybedorException
                // instead.
                throw new SybedorException(Resources.InvalidStateOfLayer);
            }

            WaterLayerData.Serializer.Serialize(writer, LayerData, XmlHelpers.Instance.EmptyNamespace);
        }

        public WaterLayer Clone()
        {
            // The nested initializer first reads LayerData, which creates a data object with its
            // own new Guid, and then overwrites every field, including Guid, so the clone carries
            // the original's identifier.
            return new WaterLayer {
                LayerData = {
                    Depth = LayerData.Depth,
                    Guid = LayerData.Guid,
                    WaterHorizonGuid = LayerData.WaterHorizonGuid,
                    UppvDepth = LayerData.UppvDepth,
                    UupvDepth = LayerData.UupvDepth,
                    UupvDate = LayerData.UupvDate
                }
            };
        }
    }
}
