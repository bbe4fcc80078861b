/*
 * Serializes an optional longitude and latitude pair as a WGS84Coordinate element and omits
 * whichever value is null. The data-contract serializer can still fill the private setters on
 * read.
 */
using System.Runtime.Serialization;

namespace XmlInteroperation.XmlAdapters.Common
{
    [DataContract(Name = "WGS84Coordinate", Namespace = "")]
    internal sealed class WGS84CoordinateXmlAdapter
    {
        public WGS84CoordinateXmlAdapter(double? longitude, double? latitude)
        {
            Longitude = longitude;
            Latitude = latitude;
        }

        #region Properties

        [DataMember(Order = 0, EmitDefaultValue = false)]
        public double? Longitude { get; private set; }

        [DataMember(Order = 1, EmitDefaultValue = false)]
        public double? Latitude { get; private set; }

        #endregion //Properties
    }
}
