/*
 * Base for adapters over a reference-type model: the DataObject getter creates and caches a new T
 * whenever none is assigned, so derived members never read null.
 */
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Common
{
  [DataContract(Namespace = "")]
  internal abstract class DataObjectXmlAdapter<T> where T : class, new()
  {
    protected T InternalObject;
    /// <summary>
    /// Сериализуемый объект
    /// </summary>
    public virtual T DataObject
    {
      get { return InternalObject ?? (InternalObject = new T()); }
      set { InternalObject = value; }
    }
  }
}
