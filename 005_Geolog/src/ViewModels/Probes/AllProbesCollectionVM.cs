/*
 * Keeps one flat observable list of soil and water probe view models. The constructor fills it
 * from the two typed collections by calling RebuildCollection. After that it changes only through
 * RebuildCollection, through DeleteProbe, or through callers that edit ViewModelCollection
 * directly.
 */
using System.Collections.Generic;
using System.Linq;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using GalaSoft.MvvmLight;
using Geolog.AdditionalControls;

namespace Geolog.ViewModels.Probes
{
    public sealed class AllProbesCollectionVM : ViewModelBase, ISupportCleanUp
    {
        private readonly SoilProbeCollectionVM _soilsVM;
        private readonly WaterProbeCollectionVM _watersViewModel;
        private readonly ExtObservableCollection<IBaseProbeVM> _viewModelCollection;

        public ExtObservableCollection<IBaseProbeVM> ViewModelCollection { get { return _viewModelCollection; } }

        public AllProbesCollectionVM(SoilProbeCollectionVM soilsVm, WaterProbeCollectionVM watersVm)
        {
            _viewModelCollection = new ExtObservableCollection<IBaseProbeVM>();
            _soilsVM = soilsVm;
            _watersViewModel = watersVm;
            RebuildCollection();
        }

        public void RebuildCollection()
        {
            _viewModelCollection.Clear();

            // Union skips any item equal to one already yielded, so a view model present in both
            // sources is added once, and soil probes come before water probes.
            foreach (var viewModel in _soilsVM.ViewModelCollection.Union<IBaseProbeVM>(_watersViewModel.ViewModelCollection))
            {
                _viewModelCollection.Add(viewModel);
            }
        }

        /// <summary>
        /// Removes the item from this aggregate list only; the soil and water collections are not
        /// touched here.
        /// </summary>
        public void DeleteProbe(IBaseProbeVM itemVM)
        {
            _viewModelCollection.Remove(itemVM);
        }
        
        public void CleanUp() { }
    }
}
