/*
 * Collects the stamp view models whose StampIge matches the parent IGE and keeps statistics over
 * them. It subscribes to project-wide events: stamp deletion, paste, experiment data changes and
 * IGE classification changes. Each event only sets a dirty flag and raises change notices. The
 * filtering runs when Results or Statistics is next read. CleanUp detaches these handlers; while
 * they stay attached, the stamp and IGE collections hold a reference to this object.
 */
using System.Collections.Generic;
using Geolog.ViewModels.BaseCode;
using System.Linq;

namespace Geolog.ViewModels.Stamp
{
    using GalaSoft.MvvmLight;
    using Geolog.ViewModels.Iges;
    using Geolog.ViewModels.Locator;

    /// <summary>
    ///  Контейнер результатов всех штампов для данного ИГЭ
    /// </summary>
    public sealed class StampCalcsVM : ObservableObject, AdditionalControls.ISupportCleanUp
    {
        private StampVM[] _results;
        private readonly StampStatisticsVM _statistics;
        private readonly IgeVM _parentIgeVM;




        /// <summary>
        /// Read through the static locator on each access, so it refers to the stamp collection of
        /// the project data loaded at that moment.
        /// </summary>
        private static StampCollectionVM StampCollectionVM
        {
            get
            {
                return VMLocator.ModelStatic.ProjectData.StampCollectionVM;
            }
        }

        private void Recalculate()
        {
            // The flag is cleared first. Results and Statistics both check it, so one
            // recalculation serves both getters.
            _needRecalc = false;

            IEnumerable<StampVM> stampVMs = StampCollectionVM.ViewModelCollection;

            // A snapshot array: stamps added later are not seen until an event marks the results
            // dirty again.
            _results = stampVMs.Where(exp => exp.StampIge == _parentIgeVM.Guid).ToArray();

            _statistics.Recalculate(_results);
        }

        public IEnumerable<StampVM> Results
        {
            get
            {
                if (_needRecalc)
                {
                    Recalculate();

                }
                        
                return _results;


            }
        }

       
        public StampStatisticsVM Statistics
        {
            get 
            {
                if (_needRecalc)
                {
                    Recalculate();
                }
 
                return _statistics; 
            
            }
        }
        
        public StampCalcsVM(IgeVM parentIgeVM)
        {
            this._statistics = new StampStatisticsVM(parentIgeVM);
            this._parentIgeVM = parentIgeVM;

            StampCollectionVM.ObjectsDeleted += OnStampCollectionDeleted;
            StampCollectionVM.ObjectPasted += OnStampCollectionPasted;
            StampCollectionVM.StampExperimentDataChanged += RequestIgeResults;
            VMLocator.ModelStatic.ProjectData.IgeCollectionVM.OnClassificationChanged += OnIgeClassificationChanged;

            // The initial computation fills Results before any event arrives.
            Recalculate();
        }



        ///<inheritdoc/>
        public void CleanUp()
        {
            StampCollectionVM.ObjectsDeleted -= OnStampCollectionDeleted;
            StampCollectionVM.ObjectPasted -= OnStampCollectionPasted;
            StampCollectionVM.StampExperimentDataChanged -= RequestIgeResults;
            VMLocator.ModelStatic.ProjectData.IgeCollectionVM.OnClassificationChanged -= OnIgeClassificationChanged;
        }


        private void OnIgeClassificationChanged(IgeVM obj)
        {
            RequestIgeResults();
        }

        private void OnStampCollectionPasted(IReadOnlyCollection<IItemViewModel> items)
        {
            RequestIgeResults();
        }

        private void OnStampCollectionDeleted(IReadOnlyCollection<IItemViewModel> deleted_stamps)
        {
            RequestIgeResults();
        }


        private bool _needRecalc = false;
        public void RequestIgeResults()
        {
            // Raising both notices makes bound views read the getters, which run the deferred
            // recalculation. Several events before one read cost a single recalculation.
            _needRecalc = true;
            
            RaisePropertyChanged(()=>Results);
            RaisePropertyChanged(()=>Statistics);
        }
    }
}
