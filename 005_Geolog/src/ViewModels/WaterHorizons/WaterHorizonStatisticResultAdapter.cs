/*
 * Binding adapter that returns the owning NormativeCalculationsVM's formatted text for a probe
 * parameter, or an empty string when there is no value.
 */
using Common.Data;

namespace Geolog.ViewModels.WaterHorizons
{
    public sealed class WaterHorizonStatisticResultAdapter
    {
        private readonly NormativeCalculationsVM _calcVM;
        public WaterHorizonStatisticResultAdapter(NormativeCalculationsVM calcVM)
        {
            _calcVM = calcVM;
        }

        public object Getvalue(WaterProbeParams id)
        {
            return _calcVM.ToString(id);
        }
    }
}
