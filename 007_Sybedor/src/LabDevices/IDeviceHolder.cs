/*
 * Holds settable device data of a named object type T.
 */
using CommonModel;

namespace Sybedor.LabDevices
{
    public interface IDeviceHolder<T> where T : INamedObject
    {
        T DeviceData { get; set; }
    }
}
