/*
 * Converts the two classification objects to XML strings and back as extension methods. Each type
 * uses one static XmlStringSerializer instance that every call shares, so a string must be read
 * back with the method that matches the type it was written from.
 */
using Common.Serialization;

namespace Sybedor.Calculates.SoilClassification
{
    public static class SoilClassificationXmlSerializer 
    {
        /// <summary>
        /// Created once when the class is initialized and reused for both directions for this type.
        /// </summary>
        private static XmlStringSerializer<SoilClassificationObj> _stringUndoRedoSerializer = new XmlStringSerializer<SoilClassificationObj>();
        private static XmlStringSerializer<SpSoilClassificationObj> _stringUndoRedoSerializerSp = new XmlStringSerializer<SpSoilClassificationObj>();

        public static string SerializeToXml(this SoilClassificationObj classify)
        {
            return _stringUndoRedoSerializer.Serialize(classify);
        }

        public static SoilClassificationObj DeSerializeFromXml(this string xmlStr)
        {
            return _stringUndoRedoSerializer.Deserialize(xmlStr);
        }

        public static string SerializeToXml(this SpSoilClassificationObj classify)
        {
            return _stringUndoRedoSerializerSp.Serialize(classify);
        }

        /// <summary>
        /// Named differently from DeSerializeFromXml because both extend string, and C# overloads
        /// cannot differ by return type alone.
        /// </summary>
        public static SpSoilClassificationObj DeSerializeSpFromXml(this string xmlStr)
        {
            return _stringUndoRedoSerializerSp.Deserialize(xmlStr);
        }
    }
}
