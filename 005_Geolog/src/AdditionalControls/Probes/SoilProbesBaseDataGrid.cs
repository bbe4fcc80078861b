/*
 * Soil-probe grid base typed by SoilProbeParams and SoilProbeVM; its excluding-style hook does
 * nothing.
 */
using Geolog.ViewModels.Probes;
using Common.Data;

namespace Geolog.AdditionalControls.Probes
{
    internal class SoilProbesBaseDataGrid : ProbesBaseDataGrid<SoilProbeParams, SoilProbeVM>
    {
        protected override void ApplyExcludingStyle()
        {
        }
    }
}
