/*
 * Gives UI bindings a check of whether a soil probe parameter is excluded, by forwarding each
 * query to the SoilProbeVM it was built with.
 */
using Common.Data;

namespace Geolog.ViewModels.Probes
{
    public sealed class ExcludedParamsUIAdapter
    {
        private readonly SoilProbeVM _parentProbeVM;
        public bool GetParamExcludeState(SoilProbeParams param)
        {
           return _parentProbeVM.GetParamExcludeState(param);
        }

        public ExcludedParamsUIAdapter(SoilProbeVM soilProbeVM)
        {
            _parentProbeVM = soilProbeVM;
        }
    }
}
