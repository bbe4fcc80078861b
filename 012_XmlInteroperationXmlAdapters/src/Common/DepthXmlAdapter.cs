using System.Runtime.Serialization;
using Sybedor.Probes;

namespace XmlInteroperation.XmlAdapters.Common
{
  /// <summary>
  /// Глубины взятия образца грунта в точках бурения скважин
  /// </summary>
  [DataContract(Name = "Depth", Namespace = "")]
  internal sealed class DepthXmlAdapter : DataObjectXmlAdapter<Depth>
  {
    /// <summary>
    /// This must match the DataMember name of To below.
    /// </summary>
    internal const string DepthToXmlTag = "To";

    /// <summary>
    /// Начало
    /// </summary>
    [DataMember(Name = "From", EmitDefaultValue = false)]
    public double? From
    {
      get { return DataObject.From; }
      set { DataObject.From = value; }
    }

    /// <summary>
    /// Конец
    /// </summary>
    [DataMember(Name = "To", EmitDefaultValue = false)]
    public double To
    {
      get { return DataObject.To; }
      set { DataObject.To = value; }
    }
  }
}
