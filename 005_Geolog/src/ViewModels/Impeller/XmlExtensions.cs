/*
 * Converts a list of impeller measurements to and from an XML string with XmlSerializer, giving
 * the text form used for measure snapshots.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Sybedor.Impeller;

namespace Geolog.ViewModels.Impeller
{
  public static class XmlExtensions
  {
    public static string Serialize(this List<ImpellerMeasurement> measures)
    {
      var serializer = new XmlSerializer(typeof(List<ImpellerMeasurement>));

      using (var stringWriter = new StringWriter())
      {
        serializer.Serialize(stringWriter, measures);
        return stringWriter.ToString();
      }
    }

    /// <summary>
    /// Malformed XML makes Deserialize throw InvalidOperationException. A null string makes
    /// StringReader throw ArgumentNullException.
    /// </summary>
    public static List<ImpellerMeasurement> DeSerialize(this string xmlMeasures)
    {
      List<ImpellerMeasurement> measures;
      var serializer = new XmlSerializer(typeof(List<ImpellerMeasurement>));
      using (var stringReader = new StringReader(xmlMeasures))
      {
        measures = (List<ImpellerMeasurement>)serializer.Deserialize(stringReader);
      }
      return measures;
    }
  }
}
