/*
 * Copies calculation settings from the application options view model into the shared
 * AppOptions.Instance, so that code working with AppOptions sees the values chosen in the UI. The
 * copy is one-way and happens only when SyncSybedorOptions runs, so later view-model edits reach
 * AppOptions only after another call.
 */
using Sybedor.Options;

namespace Geolog.ViewModels.OptionsVm
{
    #region Расширения для SybedorAppOptions, чтобы применять значения из Геолога

    internal static class AppOptionExtension
    {
        public static void SyncSybedorOptions(this AppOptionsVM optionsVm)
        {
            AppOptions.Instance.IgnoreGranFractionsMore2 = optionsVm.IgnoreGranFractionsMore2;
            AppOptions.Instance.AreSomeFreezeStatsCalculatedFromProbes = optionsVm.AreSomeFreezeStatsCalculatedFromProbes;
            // The view model's AreSomeStatsCalculatedFromProbes is copied into
            // AreSomeNormsCalculatedFromProbes, which has a different name.
            AppOptions.Instance.AreSomeNormsCalculatedFromProbes = optionsVm.AreSomeStatsCalculatedFromProbes;
            AppOptions.Instance.LargeSoilMixDiff = optionsVm.LargeSoilMixDiff;
            optionsVm.ClassificationParamGroupsOptions.GetGroups(AppOptions.Instance.SoilClassificationSorter.Options);
        }
    }

    #endregion
}
