/*
 * Row view-model for one classification parameter. ParamInfo is looked up on every read, while
 * Description is looked up until a non-blank text is found and then cached.
 */
using GalaSoft.MvvmLight;
using Common.Data;
using Options.UI.ParamsInfo;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public sealed class ClassificationParamGroupItemViewModel : ObservableObject, IGroupItemViewModel<TypeStr>
    {
        private readonly TypeStr _params;
        private string _description;

        public ClassificationParamGroupItemViewModel(TypeStr param)
        {
            _params = param;
        }

        public TypeStr ParamId => _params;

        public ParamInfo ParamInfo => ParamsInfoHolder.ClassificationParams[ParamId];

        public string Description
        {
            get
            {
                // A blank cache is retried on each read. If the lookup returns null, the property
                // returns null and tries again next time.
                if (string.IsNullOrWhiteSpace(_description))
                {
                    var info = ParamsInfoHolder.ClassificationParams[ParamId];
                    if (info != null)
                        _description = info.Description;
                }
                return _description;
            }
        }
    }
}
