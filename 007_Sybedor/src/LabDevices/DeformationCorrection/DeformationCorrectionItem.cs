using System.Xml.Serialization;
using Common.Utils;

namespace Sybedor.LabDevices.DeformationCorrection
{
    /// <summary>
    /// One row of a device deformation correction table; as a point the load is X and the
    /// correction is Y, so the correction at any load is interpolated.
    /// </summary>
    public sealed class DeformationCorrectionItem : IPoint2D
    {
        [XmlElement(ElementName = "Load")]
        public double Load { get; set; }

        [XmlElement(ElementName = "Correction")]
        public double Correction { get; set; }

        public double X { get { return Load; } }

        public double Y { get { return Correction; } }
    }
}
