/*
 * Converts DynZndDeviceData to and from an XML string with XmlSerializer, as extension methods. A
 * new serializer is built on each call.
 */
using System.IO;
using System.Xml.Serialization;
using static Sybedor.FieldDevices.DynZndDevice.DynZndDeviceTare;

namespace Geolog.ViewModels.DynZnd
{
    public static class XmlExtensions
    {
        public static string Serialize(this DynZndDeviceData data)
        {
            XmlSerializer ser = new XmlSerializer(typeof(DynZndDeviceData));
            using (StringWriter writer = new StringWriter())
            {
                ser.Serialize(writer, data);
                return writer.ToString();
            }
        }

        /// <summary>
        /// A null string makes the StringReader constructor throw ArgumentNullException. XML that
        /// does not match the type makes Deserialize throw InvalidOperationException.
        /// </summary>
        public static DynZndDeviceData DeSerialize(this string xmlData)
        {
            XmlSerializer ser = new XmlSerializer(typeof(DynZndDeviceData));
            using (StringReader reader = new StringReader(xmlData))
            {
                return (DynZndDeviceData)ser.Deserialize(reader);
            }
        }
    }
}
