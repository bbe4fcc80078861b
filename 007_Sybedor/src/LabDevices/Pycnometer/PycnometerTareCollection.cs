using Sybedor.Common;

namespace Sybedor.LabDevices.Pycnometer
{
    /// <summary>
    /// Holds the pycnometer tares for synchronized storage.
    /// </summary>
    public sealed class PycnometerTareCollection : GeoSyncCollection<PycnometerTare>
    {
        public PycnometerTareCollection()
        { }
    }
}
