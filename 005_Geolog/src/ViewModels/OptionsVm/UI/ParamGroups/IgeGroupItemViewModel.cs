/*
 * Row view-model for one IGE parameter that reads its id and description from the wrapped
 * parameter holder.
 */
using GalaSoft.MvvmLight;
using Options.UI.ParamsGroups;
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public sealed class IgeGroupItemViewModel : ObservableObject, IGroupItemViewModel<IParamHolder>
    {
        private readonly IParamHolder _paramHolder;

        public IgeGroupItemViewModel(IParamHolder paramHolder)
        {
            _paramHolder = paramHolder;
        }

        public IParamHolder ParamId => _paramHolder;

        public ParamInfo ParamInfo => _paramHolder.GetParamInfo();

        /// <summary>
        /// GetParamInfo is called on every read, with nothing cached.
        /// </summary>
        public string Description => _paramHolder.GetParamInfo().Description;
    }
}
