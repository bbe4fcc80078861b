/*
 * Backs a dialog for editing a geological age and a genetic index. It works on clones of the given
 * GeoAge and GeneticIndex, so edits do not touch the originals, and callers read the results from
 * the GeoAge and GeneticIndex properties. Epoch rows call CheckIt, which updates the period start
 * and end, then refreshes every row and the text forms. Genetic index rows are built the same way,
 * and UpdateGeneticIndexBindings announces their text forms again.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Geolog.ViewModels.Iges;
using Sybedor.Soils;
using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.Classificator {
    internal sealed class GeoIndexDialogViewModel : ViewModelBase {
        private GeneticIndexViewModel _selectedIndex;
        private IgeVM _selectedIge;

        public GeoIndexDialogViewModel(GeoAge geoAge, GeneticIndex geneticIndex) {
            GeoAge = (GeoAge) geoAge.Clone();
            GeoAgeViewModels = new ObservableCollection<GeoAgeEpochViewModel>(
                     GeoAge.AllEpochs.Select(epoch => new GeoAgeEpochViewModel(epoch, this)));

            GeneticIndex = (GeneticIndex) geneticIndex.Clone();
            GeneticIndexes = GeneticIndex.AllIndexesList.Select(index => new GeneticIndexViewModel(index, this)).ToArray();
        }

        public void CheckIt(GeoAge.Epoch epoch) {
            // With nothing set, the click becomes the start. With both set, selection restarts at
            // the click. With only a start, clicking it clears it and another epoch becomes the
            // end. With only an end, clicking it clears it and another epoch becomes the start.
            // Example: clicks on A, B, C give start A, then start A with end B, then start C
            // alone.
            if (GeoAge.PeriodStart == null && GeoAge.PeriodEnd == null) {
                GeoAge.PeriodStart = epoch;
            } else if (GeoAge.PeriodStart != null && GeoAge.PeriodEnd != null) {
                GeoAge.PeriodEnd = null;
                GeoAge.PeriodStart = epoch;
            } else if (GeoAge.PeriodStart != null) {
                if (GeoAge.PeriodStart == epoch) {
                    GeoAge.PeriodStart = null;
                } else {
                    GeoAge.PeriodEnd = epoch;
                }
            } else {
                if (GeoAge.PeriodEnd == epoch) {
                    GeoAge.PeriodEnd = null;
                } else {
                    GeoAge.PeriodStart = epoch;
                }
            }
            RefreshChildrenSelection();
        }

        /// <summary>
        /// Each row reads IsSelected again. The string and RTF forms are announced again because
        /// they depend on the new period.
        /// </summary>
        private void RefreshChildrenSelection() {
            foreach (var child in GeoAgeViewModels) {
                child.RefreshSelection();
            }
            RaisePropertyChanged(() => GeoAgeString);
            RaisePropertyChanged(() => GeoAgeRtf);
        }

        public string GeoAgeString {
            get { return GeoAge.GeoAgeString; }
        }

        public string GeoAgeRtf {
            get { return GeoAge.GeoAgeRtf; }
            // Writes straight to the clone without raising a change notice.
            set { GeoAge.GeoAgeRtf = value; }
        }

        /// <summary>
        /// Get-only and set once in the constructor, to the clone.
        /// </summary>
        public GeoAge GeoAge { get; }

        public ObservableCollection<GeoAgeEpochViewModel> GeoAgeViewModels { get; }

        public GeneticIndex GeneticIndex { get; }

        public void UpdateGeneticIndexBindings() {
            RaisePropertyChanged(() => GeneticIndexesString);
            RaisePropertyChanged(() => GeneticIndexRtf);
        }

        public string GeneticIndexesString {
            get { return GeneticIndex.GeneticIndexesString; }
        }

        public GeneticIndexViewModel[] GeneticIndexes { get; }

        public GeneticIndexViewModel SelectedIndex {
            get { return _selectedIndex; }
            set {
                // A notice is raised even when the same value is assigned again.
                _selectedIndex = value;
                RaisePropertyChanged(() => SelectedIndex);
            }
        }

        public string GeneticIndexRtf {
            get { return GeneticIndex.GeneticIndexRtf; }
            set { GeneticIndex.GeneticIndexRtf = value; }
        }

        public IgeVM SelectedIgeVM {
            get { return _selectedIge; }
            set { 
                _selectedIge = value;
                RaisePropertyChanged(() => SelectedIgeVM);
            }
        }
    }
}
