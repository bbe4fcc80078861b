/*
 * Writes a point's local X, Y and Z and its WGS84 longitude and latitude as one Coordinates
 * element, and returns it as unformatted XML text with the user stamp added when user info is
 * given.
 */
using System.Xml.Linq;
using CommonModel;
using Sybedor.Common;

namespace GeologVersion4Convertor.DataAdapters.XmlDataAdapters
{
    /// <summary>
    /// A point's local coordinates and its WGS84 ones in decimal degrees, as XML.
    /// </summary>
    internal static class CoordinatesDataAdapter
    {
        public static string SaveData(Coordinates coordinates, UserInfo userInfo, WGS84Coordinates wgs84Coordinates)
        {
            // A null value gives no attribute, because XmlExportHelper.Attribute returns null and
            // XElement skips null content.
            var root = new XElement("Coordinates",
                XmlExportHelper.Attribute("X", coordinates.X),
                XmlExportHelper.Attribute("Y", coordinates.Y),
                XmlExportHelper.Attribute("Z", coordinates.Z),
                XmlExportHelper.Attribute("Longitude", wgs84Coordinates.LongitudeDecimal),
                XmlExportHelper.Attribute("Latitude", wgs84Coordinates.LatitudeDecimals));
            return XmlExportHelper.ToText(root, userInfo);
        }
    }
}
