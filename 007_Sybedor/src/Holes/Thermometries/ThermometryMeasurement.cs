/*
 * Identifies one temperature measurement run by a Guid and a date; ThermometryTemperature refers
 * to it through its MeasurementId. The Id attribute carries the Guid and the element text carries
 * the date. Reading fails with XmlException when the attribute is missing or is not a Guid.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using JetBrains.Annotations;

namespace Sybedor.Holes.Thermometries
{
    public sealed class ThermometryMeasurement : IXmlSerializable
    {
        internal const string XmlName = "Measurement";

        private const string IdAttributeName = "Id";

        [UsedImplicitly]
        public ThermometryMeasurement()
        {
        }

        /// <summary>
        /// The reader must be on the measurement element, and ReadXml consumes it.
        /// </summary>
        public ThermometryMeasurement(XmlReader reader)
        {
            ReadXml(reader);
        }

        public static ThermometryMeasurement Create(DateTime date)
        {
            return new ThermometryMeasurement {
                Id = Guid.NewGuid(), Date = date
            };
        }

        public Guid Id { get; set; }

        public DateTime Date { get; set; }

        /// <summary>
        /// An unset Id or a default date counts as empty, so the parameterless constructor gives an
        /// empty measurement until Create or ReadXml fills it in.
        /// </summary>
        public bool IsEmpty => Id == Guid.Empty || Date == DateTime.MinValue;

        public ThermometryMeasurement Clone()
        {
            return new ThermometryMeasurement {Id = Id, Date = Date};
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            if (!Guid.TryParse(reader.GetAttribute(IdAttributeName), out var id))
            {
                throw new XmlException("Не задан атрибут идентификатор замера");
            }

            Id = id;
            // Reading the content as a DateTime also moves the reader past the end element.
            Date = reader.ReadElementContentAsDateTime();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString(IdAttributeName, Id.ToString());
            writer.WriteValue(Date);
        }
    }
}
