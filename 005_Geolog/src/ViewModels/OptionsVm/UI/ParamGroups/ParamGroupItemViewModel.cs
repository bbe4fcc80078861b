/*
 * Represents one soil probe parameter in a group list. It holds the parameter id and reads the
 * parameter's info and description from the soil parameter catalogue when they are asked for.
 */
using Options.UI.ParamsInfo;
using GalaSoft.MvvmLight;
using Common.Data;

namespace Geolog.ViewModels.OptionsVm.UI.ParamGroups
{
    public sealed class ParamGroupItemViewModel : ObservableObject,
        IGroupItemViewModel<SoilProbeParams>
    {
        private readonly SoilProbeParams _params;
        private string _description;

        public ParamGroupItemViewModel(SoilProbeParams param)
        {
            _params = param;
        }
        public SoilProbeParams ParamId => _params;
        public ParamInfo ParamInfo => ParamsInfoHolder.SoilParams[this.ParamId];

        public string Description
        {
            get
            {
                // The description is cached after the first lookup; a blank description from the
                // catalogue is looked up again on every read.
                if (string.IsNullOrWhiteSpace(_description))
                {
                    _description = ParamsInfoHolder.SoilParams[ParamId].Description;
                }
                return _description;
            }
        }
    }
}
