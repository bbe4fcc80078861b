/*
 * Collects shift-test device names from added or modified soil probes into the global ShiftDevices
 * option list. For each probe it checks all six shift experiments and skips those that are null or
 * have no device name.
 */
using System.Linq;
using Geolog.ViewModels.Locator;
using Sybedor.Experiments.Mechanical.Shift;
using Sybedor.Probes;

namespace Geolog.ViewModels.ImportHelpers
{
    public static class ImportDataFromOldFormatHelper
    {
        public static void FillShiftDevicesList()
        {
            var deviceList = VMLocator.GlobalStatic.Options.Other.ShiftDevices;
            // Probes not flagged IsAddedOrModified are ignored, so unchanged probes contribute no
            // names.
            var shiftProbes = VMLocator.ModelStatic.ProjectData.SoilProbeCollectionVM.ModelCollection.Where(item => item.IsAddedOrModified);
            foreach (var shiftProbe in shiftProbes)
            {
                AddShiftExperimentDeviceToList(shiftProbe.ShiftKp, deviceList);
                AddShiftExperimentDeviceToList(shiftProbe.ShiftKv, deviceList);
                AddShiftExperimentDeviceToList(shiftProbe.ShiftKzv, deviceList);
                AddShiftExperimentDeviceToList(shiftProbe.ShiftNp, deviceList);
                AddShiftExperimentDeviceToList(shiftProbe.ShiftNv, deviceList);
                AddShiftExperimentDeviceToList(shiftProbe.ShiftNzv, deviceList);
            }
        }

        private static void AddShiftExperimentDeviceToList(
            ShiftExperiment experiment,
            OptionsVm.Other.StringSetVM devicesList)
        {
            // The null-conditional handles both a missing experiment and a missing device name.
            if (experiment?.DeviceName == null)
            {
                return;
            }

            devicesList.SetValue(null, experiment.DeviceName);
        }
    }
}
