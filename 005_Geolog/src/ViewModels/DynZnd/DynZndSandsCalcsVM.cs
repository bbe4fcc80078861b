/*
 * Exposes the sand calculation results and statistics of one parent IgeVM as bindable view-model
 * objects. It subscribes to project-wide events for sounding dependency changes and for
 * classification changes. Those handlers only set a dirty flag and raise notifications; the actual
 * recalculation runs lazily the next time Results or Statistics is read. The constructor
 * calculates once up front. CleanUp detaches the handlers, which otherwise keep this object
 * referenced by the project collections.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Geolog.ViewModels.BaseCode;
using GalaSoft.MvvmLight;
using Geolog.AdditionalControls;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Sybedor.DynZnd;

namespace Geolog.ViewModels.DynZnd
{
    /// <summary>
    /// Расчетные показатели для ИГЭ "Песок"
    /// </summary>
    public sealed class DynZndSandsCalcsVM : ObservableObject, ISupportCleanUp
    {
        /// <summary>
        /// Родительский ВМ
        /// </summary>
        private readonly IgeVM _parentIgeVM;

        /// <summary>
        /// Результат расчетов
        /// </summary>
        private readonly ObservableCollection<DynZndSandsCalcsResultVM> _results;

        /// <summary>
        /// Статистика расчетов
        /// </summary>
        private readonly DynZndSandStatisticsVM _statistics;

        /// <summary>
        /// Данные о динамическом зондировании
        /// </summary>
        private DynZndSandsCalcs _dynZndSandsCalcs;

        /// <summary>
        /// Обновляем результат?
        /// </summary>
        private bool _needRecalc;

        /// <summary>
        /// Расчетные показатели для ИГЭ "Песок"
        /// </summary>
        public DynZndSandsCalcsVM(IgeVM parentIgeVM)
        {
            _parentIgeVM = parentIgeVM;
            _results = new ObservableCollection<DynZndSandsCalcsResultVM>();

            // The statistics VM is created once. Later recalculations update it in place through
            // Update, so views keep binding to the same instance.
            _statistics = new DynZndSandStatisticsVM(_parentIgeVM.DataObject.DynZndSandCalcs.Statistics);

            _dynZndSandsCalcs = _parentIgeVM.DataObject.DynZndSandCalcs;

            var projectData = VMLocator.ModelStatic.ProjectData;
            // These subscriptions go through the static locator and stay attached until CleanUp
            // removes them.
            projectData.DynZndPointCollectionVM.SandsCalcDendenciesChanged += RequestIgeResults;
            projectData.IgeCollectionVM.OnClassificationChanged += OnClassificationChanged;

            //Чтобы при первом обращении не было ленивого обращения к данным
            Recalculate();
        }

        public void CleanUp()
        {
            var projectData = VMLocator.ModelStatic.ProjectData;
            projectData.DynZndPointCollectionVM.SandsCalcDendenciesChanged -= RequestIgeResults;
            projectData.IgeCollectionVM.OnClassificationChanged -= OnClassificationChanged;

        }

        /// <summary>
        /// Результат расчетов
        /// </summary>
        public IEnumerable<DynZndSandsCalcsResultVM> Results
        {
            get
            {
                // Reading the property performs any pending recalculation before returning the
                // collection.
                if (_needRecalc)
                    Recalculate();
                return _results;
            }
        }

        /// <summary>
        /// Статистика расчетов
        /// </summary>
        public DynZndSandStatisticsVM Statistics
        {
            get
            {
                if (_needRecalc)
                    Recalculate();
                return _statistics;
            }
        }
        
        /// <summary>
        /// The changed IgeVM argument is ignored, so any classification change marks this element
        /// for recalculation.
        /// </summary>
        private void OnClassificationChanged(IgeVM obj)
        {
            RequestIgeResults();
        }

        /// <summary>
        /// Обновление данных
        /// </summary>
        private void Recalculate()
        {
            // The flag is cleared first because the Statistics getter read below would otherwise
            // call Recalculate again and recurse.
            _needRecalc = false;

            _results.Clear();

            // Without a model the results stay empty and the statistics keep their previous
            // values.
            if (_parentIgeVM.DataObject.Model == null)
                return;

           var projectData = _parentIgeVM.DataObject.Model.ProjectData;

            // The calcs object is re-read from the data object rather than reusing the field
            // captured at construction.
            _dynZndSandsCalcs = _parentIgeVM.DataObject.DynZndSandCalcs;

            _dynZndSandsCalcs.Recalculate(_parentIgeVM.DataObject, projectData.DynZndPointCol, projectData.IgeCol, projectData.HoleCol);

            foreach (var item in _dynZndSandsCalcs.SandsCalcsResults.Select(measurement => new DynZndSandsCalcsResultVM(measurement)))
            {
                _results.Add(item);
            }

            // This goes through the Statistics getter, which no longer recalculates because the
            // flag is already false.
            Statistics.Update(_dynZndSandsCalcs.Statistics);

            RaisePropertyChanged(() => Results);
        }

        /// <summary>
        /// Обновить результат расчетов (при смене оснований, ИГЭ и типа грунта)
        /// </summary>
        public void RequestIgeResults()
        {
            // The notifications make bound views re-read both properties, and that read triggers
            // the actual recalculation.
            _needRecalc = true;

            RaisePropertyChanged(() => Results);
            RaisePropertyChanged(() => Statistics);
        }
    }
}
