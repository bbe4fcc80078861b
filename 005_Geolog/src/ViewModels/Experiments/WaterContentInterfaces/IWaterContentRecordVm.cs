/*
 * One water content record: BuksaViewModel tare data with weight, wet and dry ground weights, and
 * a read-only result. The setters carry UsedImplicitly so that analysis tools do not flag them as
 * unused.
 */
using Geolog.ViewModels.LabDevices;
using Geolog.ViewModels.LabDevices.Buksa;
using JetBrains.Annotations;

namespace Geolog.ViewModels.Experiments.WaterContentInterfaces
{
    internal interface IWaterContentRecordVm
    {
        ITareDataWithWeightVm<BuksaViewModel> TareData { get; }
        double? WetGroundWeight { get; [UsedImplicitly] set; }
        double? DryGroundWeight { get; [UsedImplicitly] set; }

        double? WaterContentResult { get; }
    }
}
