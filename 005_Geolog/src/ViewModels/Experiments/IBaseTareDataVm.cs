/*
 * A named object that accepts a tare view model through a write-only setter; it is contravariant
 * in that type.
 */
using CommonModel;

namespace Geolog.ViewModels.Experiments
{
    public interface IBaseTareDataVm<in TTareVm> : INamedObject
    {
        TTareVm TareVm { set; }
    }
}
