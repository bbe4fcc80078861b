/*
 * Wraps one GeoAge epoch as a row of the geo-index dialog. The row keeps no selection of its own:
 * it reads it from the dialog's GeoAge and sends clicks back through the dialog's CheckIt.
 */
using System.Windows.Media;
using Common.EnumExtensions;
using Sybedor.Soils;
using GalaSoft.MvvmLight;

namespace Geolog.ViewModels.Classificator {
    internal sealed class GeoAgeEpochViewModel :ViewModelBase {
        private readonly GeoIndexDialogViewModel _dialogVm;
        private readonly GeoAge.Epoch _epoch;

        public GeoAgeEpochViewModel(GeoAge.Epoch epoch, GeoIndexDialogViewModel dialogVm) {
            _epoch = epoch;
            _dialogVm = dialogVm;
        }

        public bool IsSelected {
            get { return _dialogVm.GeoAge[_epoch]; }
        }

        public void ChangeIt() {
            _dialogVm.CheckIt(_epoch);
            // CheckIt already refreshes every row, so this notice repeats that for this row.
            RaisePropertyChanged(() => IsSelected);
        }

        public Color Color {
            get { return GeoAge.GetEpochColor(_epoch);}
        }

        public string EpochNameWithPeriod {
            get { 
                var res = _epoch.GetDescriptionPair();
                // Shows the first part of the description pair, then the second in parentheses.
                return res.Item1 + " (" + res.Item2 + ")";
            }
        }

        public string EpochNotation {
            get { return GeoAge.GetEpochMark(_epoch); }
        }
        

        public void RefreshSelection() {
            RaisePropertyChanged(() => IsSelected);
        }
    }
}
