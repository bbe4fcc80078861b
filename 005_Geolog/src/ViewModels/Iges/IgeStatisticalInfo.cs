/*
 * Presents statistics for one IGE, such as probe and hole counts and top, bottom, mark and
 * thickness ranges, computed by an IgeStatistics object over the project's holes. Every
 * HoleStatDataChanged event recomputes the statistics and refreshes the bindings.
 * UnsubscribeEvents must be called to detach from the hole collection, which otherwise keeps
 * referencing this object.
 */
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Messaging;

using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Holes;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Probes;

using Sybedor.Iges;


namespace Geolog.ViewModels.Iges
{
    public sealed class IgeStatisticalInfo : UpdateBindingsVM
    {
        private readonly IgeStatistics _igeStatistics;

        /// <summary>
        /// The three overloads share a name so that the += and -= below bind whichever one matches
        /// the event's delegate type; each one just recomputes.
        /// </summary>
        private void OnHoleStatDataChanged(HoleVM holeVm)
        {
            UpdateInfo();
        }

        private void OnHoleStatDataChanged(object probeVm)
        {
            UpdateInfo();
        }

		private void OnHoleStatDataChanged()
		{
            UpdateInfo();
		}


		public IgeStatisticalInfo(IgeVM parentIgeVm)
        {
            // Computed over the model collection of holes, not their view models.
            _igeStatistics = new IgeStatistics(parentIgeVm.DataObject, VMLocator.ModelStatic.ProjectData.HoleCollectionVM.ModelCollection);
            VMLocator.ModelStatic.ProjectData.HoleCollectionVM.HoleStatDataChanged += OnHoleStatDataChanged;
            // Runs once here so the properties hold values right after construction, before any
            // hole event.
            UpdateInfo();
		}

        public void UpdateInfo()
        {
            // Recomputes first so that the refreshed bindings read the new values.
            _igeStatistics.UpdateInfo();
            UpdateBindings();
        }


		public void UnsubscribeEvents()
		{
            VMLocator.ModelStatic.ProjectData.HoleCollectionVM.HoleStatDataChanged -= OnHoleStatDataChanged;
		}

		public int IgeProbesCount => _igeStatistics.IgeProbesCount;
        public string HoleNames => _igeStatistics.HoleNames;

        public int IgeHolesCount => _igeStatistics.IgeHolesCount;

        public double? TopMin => _igeStatistics.TopMin;
        public double? TopMax => _igeStatistics.TopMax;
        public double? BottomMin => _igeStatistics.BottomMin;
        public double? BottomMax => _igeStatistics.BottomMax;
        public double? MarkTopMin => _igeStatistics.MarkTopMin;
        public double? MarkTopMax => _igeStatistics.MarkTopMax;
        public double? MarkBottomMin => _igeStatistics.MarkBottomMin;
        public double? MarkBottomMax => _igeStatistics.MarkBottomMax;
        public double? ThicknessMin => _igeStatistics.ThicknessMin;
        public double? ThicknessMax => _igeStatistics.ThicknessMax;
        public double? ThicknessAverage => _igeStatistics.ThicknessAverage;
	}
}
