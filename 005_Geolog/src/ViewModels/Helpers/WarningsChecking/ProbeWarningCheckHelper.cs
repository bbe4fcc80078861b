/*
 * Extends the duplicate check for probe view models. Besides the base same-name test, two probes
 * in the same parent hole whose DepthTo values match within 1e-07 (per MathUtils.Equals) are
 * marked SameDepthAndHole. Both flags are passed as the possible warnings, so an item is skipped
 * only after both are set.
 */
using CommonModel;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Probes;
using Sybedor.Common;
using Sybedor.Probes;
using Common.Utils;

namespace Geolog.ViewModels.Helpers.WarningsChecking
{
    internal class ProbeWarningCheckHelper<TProbe, TProbeVm> : WarningCheckHelper<TProbe, TProbeVm>
        where TProbe : SyncObject, IGeoSyncObject,
            IBaseProbeProperties, IBaseProbeWork, new()
        where TProbeVm : BaseProbeVM<TProbe>
    {
        public ProbeWarningCheckHelper(ExtObservableCollection<TProbeVm> vmCollection)
            : base(vmCollection, WarningsTypes.SameName | WarningsTypes.SameDepthAndHole)
        {
        }

        protected override WarningsTypes CheckWarnings(TProbeVm firstItem, TProbeVm currentItem)
        {
            var warning = base.CheckWarnings(firstItem, currentItem);

            // The depth check runs even when the base test found no name match, so the flags may
            // combine.
            if (firstItem.ParentHoleGuid == currentItem.ParentHoleGuid
                && MathUtils.Equals(firstItem.DepthTo, currentItem.DepthTo, 1e-07))
            {
                warning |= WarningsTypes.SameDepthAndHole;
            }

            return warning;
        }
    }
}
