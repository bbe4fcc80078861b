/*
 * Gives UI bindings a check of whether a water probe parameter is excluded, by forwarding each
 * WaterProbeParams query to the WaterProbeVM it was given.
 */
using Common.Data;

namespace Geolog.ViewModels.Probes
{
    public sealed class ExcludedWaterParamsUIAdapter
    {
        private readonly WaterProbeVM _parentProbeVM;
        public bool GetParamExcludeState(WaterProbeParams param)
        {
            return _parentProbeVM.GetParamExcludeState(param);
        }

        public ExcludedWaterParamsUIAdapter(WaterProbeVM soilProbeVM)
        {
            _parentProbeVM = soilProbeVM;
        }
    }
}
