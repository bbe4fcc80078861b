/*
 * Water-probe grid base typed by WaterProbeParams and WaterProbeVM; its excluding-style hook does
 * nothing.
 */
using Geolog.ViewModels.Probes;
using Common.Data;

namespace Geolog.AdditionalControls.Probes
{
    internal class WaterProbesBaseDataGrid : ProbesBaseDataGrid<WaterProbeParams, WaterProbeVM>
    {
        protected override void ApplyExcludingStyle()
        {
        }
    }
}
