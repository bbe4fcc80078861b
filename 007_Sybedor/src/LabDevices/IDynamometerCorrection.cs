/*
 * Named lab devices: a dynamometer with a correction value and a tare with an optional weight.
 */
using CommonModel;

namespace Sybedor.LabDevices
{
    public interface IDynamometerCorrection : INamedObject
    {
        double Correction { get; set; }
    }

    public interface ITareWithWeight : INamedObject
    {
        double? Weight { get; set; }
    }
}
