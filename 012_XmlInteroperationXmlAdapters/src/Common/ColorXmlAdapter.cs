/*
 * Exposes a WPF Color to the data-contract serializer as an unqualified Color element, carrying
 * both the byte channels A, R, G, B and the float scRGB channels ScA, ScR, ScG, ScB, each read
 * from or written into DataObject.
 */
using System.Runtime.Serialization;
using System.Windows.Media;

namespace XmlInteroperation.XmlAdapters.Common
{
  [DataContract(Name = "Color", Namespace = "")]
  internal sealed class ColorXmlAdapter
  {
    /// <summary>
    /// This must stay a field: the setters below assign channels of this stored struct in place,
    /// which a struct-typed property would not allow.
    /// </summary>
    public Color DataObject;

    [DataMember(Name = "A")]
    private byte A
    {
      get { return DataObject.A; }
      set { DataObject.A = value; }
    }

    [DataMember(Name = "R")]
    private byte R
    {
      get { return DataObject.R; }
      set { DataObject.R = value; }
    }

    [DataMember(Name = "G")]
    private byte G
    {
      get { return DataObject.G; }
      set { DataObject.G = value; }
    }

    [DataMember(Name = "B")]
    private byte B
    {
      get { return DataObject.B; }
      set { DataObject.B = value; }
    }

    /// <summary>
    /// With no Order set, members are serialized alphabetically, so these Sc channels are read back
    /// after the byte channels.
    /// </summary>
    [DataMember(Name = "ScA")]
    private float ScA
    {
      get { return DataObject.ScA; }
      set { DataObject.ScA = value; }
    }

    [DataMember(Name = "ScR")]
    private float ScR
    {
      get { return DataObject.ScR; }
      set { DataObject.ScR = value; }
    }

    [DataMember(Name = "ScG")]
    private float ScG
    {
      get { return DataObject.ScG; }
      set { DataObject.ScG = value; }
    }

    [DataMember(Name = "ScB")]
    private float ScB
    {
      get { return DataObject.ScB; }
      set { DataObject.ScB = value; }
    }
  }
}
