/*
 * Stores the reading of one measurement at one record depth. MeasurementId links it to a
 * ThermometryMeasurement, and Temperature is null when nothing was measured. In XML the id is an
 * attribute and the value is the element text. An empty element stands for a missing temperature
 * and reads back as null.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Sybedor.Holes.Thermometries
{
    public sealed class ThermometryTemperature : IXmlSerializable
    {
        private const string MeasurementIdAttributeName = "MeasurementId";

        public static ThermometryTemperature Create(Guid measureId)
        {
            return new ThermometryTemperature {MeasurementId = measureId};
        }

        public ThermometryTemperature Clone()
        {
            var temperature = new ThermometryTemperature {
                MeasurementId = MeasurementId, Temperature = Temperature
            };

            return temperature;
        }

        public Guid MeasurementId { get; set; }

        public double? Temperature { get; set; }

        public XmlSchema GetSchema()
        {
            return null;
        }

        public void ReadXml(XmlReader reader)
        {
            // A missing or malformed MeasurementId stops reading with XmlException.
            if (!Guid.TryParse(reader.GetAttribute(MeasurementIdAttributeName), out var id))
            {
                throw new XmlException("Не задан атрибут идентификатор замера");
            }

            MeasurementId = id;
            // An empty element has no content to read, so Read moves past it and Temperature keeps
            // its current value, which is null for a new instance.
            if (reader.IsEmptyElement)
            {
                reader.Read();
                return;
            }

            Temperature = reader.ReadElementContentAsDouble();
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString(MeasurementIdAttributeName, MeasurementId.ToString());
            // A null value writes no text, so the element is left empty and reads back as null.
            if (Temperature != null)
            {
                writer.WriteValue(Temperature.Value);
            }
        }
    }
}
