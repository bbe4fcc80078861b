/*
 * Holds the module results and their statistics for one IGE, collected from the project's sounding
 * points by that IGE. Rebuilding is lazy: RequestIgeResults, called when point calculations or IGE
 * classification change, sets a flag and announces both lists again, and the next read of
 * ModuleResultsVM or NewNorms rebuilds them. The constructor subscribes to project-wide events and
 * builds once, and CleanUp must be called to remove those subscriptions. When a row toggles an
 * exclusion it calls OnResultExcluded, which recomputes the norms and raises ExcludeChanged.
 */
using GalaSoft.MvvmLight;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.WeakEvents;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Sybedor.StatZnd.Calculations.Modules;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Collections.Generic;
using Sybedor.StatZnd.Points;

namespace Geolog.ViewModels.StatZnd.Modules
{
    public sealed class ModuleCalcVM : ObservableObject, ISupportCleanUp
    {
        private readonly IgeVM _ige;

        public event Action ExcludeChanged
        {
            add { _excludeChangedhandler.AddSubscriber(value); }
            remove { _excludeChangedhandler.RemoveSubscriber(value); }
        }

        private readonly WeakEventImplAction _excludeChangedhandler = new WeakEventImplAction();

        public ModuleCalcVM(IgeVM ige)
        {
            _ige = ige;
            _moduleResultVMs = new ObservableCollection<ModuleResultVM>();
            SelectionTrackData = new SelectionTrackData<ModuleResultVM>();
            _normsVM = new ModuleStatisticsVM(_ige.DataObject.ModuleStatistics, ige);

            var container = VMLocator.ModelStatic.ProjectData;
            container.StatZndPointCollectionVM.CalcsDependсiesChanged += RequestIgeResults;
            container.IgeCollectionVM.OnClassificationChanged += OnIgeClassificationChanged;

            // The lists are built at once so they are ready for the first read; _needRecalc stays
            // false until an event requests a rebuild.
            Recalculate();
        }

        public void CleanUp()
        {
            var container = VMLocator.ModelStatic.ProjectData;
            container.StatZndPointCollectionVM.CalcsDependсiesChanged -= RequestIgeResults;
            container.IgeCollectionVM.OnClassificationChanged -= OnIgeClassificationChanged;
        }

        /// <summary>
        /// A classification change on any IGE rebuilds this IGE's results; which IGE changed is not
        /// checked.
        /// </summary>
        private void OnIgeClassificationChanged(IgeVM obj)
        {
            RequestIgeResults();
        }

        public SelectionTrackData<ModuleResultVM> SelectionTrackData { get; private set; }

        private void Recalculate()
        {
            // The flag is cleared first because NewNorms is read below; if it were cleared later,
            // that read would start Recalculate again.
            _needRecalc = false;
            // The same observable collection is cleared and refilled, so bound views follow the
            // change without the property being replaced.
            _moduleResultVMs.Clear();
            var zndCollection = VMLocator.ModelStatic.ProjectData.StatZndPointCollectionVM.ModelCollection;
            _moduleResults = zndCollection.GetModulesByIge(_ige.DataObject).ToArray();

            foreach (var module in _moduleResults.Select(module => new ModuleResultVM(module, _ige, this)))
                _moduleResultVMs.Add(module);

            NewNorms.Recalculate(_moduleResults);
        }

        private bool _needRecalc;
        private readonly ObservableCollection<ModuleResultVM> _moduleResultVMs;
        private ModuleResult[] _moduleResults;
        public IEnumerable<ModuleResultVM> ModuleResultsVM
        {
            get
            {
                if (_needRecalc)
                    Recalculate();
                return _moduleResultVMs;
            }
        }

        private readonly ModuleStatisticsVM _normsVM;

        public ModuleStatisticsVM NewNorms
        {
            get
            {
                if (_needRecalc)
                    Recalculate();
                return _normsVM;
            }
        }

        public void OnResultExcluded()
        {
            // Norms are recomputed over the cached result array without collecting results again,
            // and subscribers are told afterwards.
            NewNorms.Recalculate(_moduleResults);
            _excludeChangedhandler.Invoke();
        }

        public void RequestIgeResults()
        {
            _needRecalc = true;
            RaisePropertyChanged(() => ModuleResultsVM);
            RaisePropertyChanged(() => NewNorms);
        }
    }
}
