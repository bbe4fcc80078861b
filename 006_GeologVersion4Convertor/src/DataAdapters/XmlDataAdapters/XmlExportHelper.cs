using System.Xml.Linq;
using CommonModel;

namespace GeologVersion4Convertor.DataAdapters.XmlDataAdapters
{
    /// <summary>
    /// Builds the XML texts that the version-4 file keeps in its memo columns: an unset value is
    /// left out, numbers are written invariantly, and the root names who last changed the object.
    /// </summary>
    internal static class XmlExportHelper
    {
        public static XAttribute Attribute(string name, object value)
        {
            return value == null ? null : new XAttribute(name, value);
        }

        public static string ToText(XElement root, UserInfo userInfo)
        {
            if (userInfo != null)
            {
                root.Add(Attribute("Computer", userInfo.Computer), Attribute("User", userInfo.User));
            }
            return root.ToString(SaveOptions.DisableFormatting);
        }
    }
}
