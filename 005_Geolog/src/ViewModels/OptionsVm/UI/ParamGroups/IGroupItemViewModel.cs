/*
 * Parameter group item that exposes a covariant parameter id, a description and its ParamInfo.
 */
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public interface IGroupItemViewModel<out T>
    {
        T      ParamId     { get; }
        string Description { get; }

        ParamInfo ParamInfo { get; }
    }
}
