/*
 * Holds a classification string, P and NumberGesn for a dialog. NumberGesn is a plain
 * auto-property that starts null, so after setting it callers run UpdateNumberGesnBindings to
 * notify bindings.
 */
using GalaSoft.MvvmLight;
using Sybedor.Soils;

namespace Geolog.ViewModels.Classificator
{
    sealed internal class NumberGesnDialogViewModel: ViewModelBase
    {
        #region constructors

        public  NumberGesnDialogViewModel(string ClassificationString, string P)
        {
            this.ClassificationString = ClassificationString;
            this.P = P;
        }
        #endregion constructors
        #region properties

        public string ClassificationString { get; set; }
        public string P { get; set; }
        public string NumberGesn { get; set; }

        #endregion properties

        #region methods
        public void UpdateNumberGesnBindings()
        {
            this.RaisePropertyChanged(() => this.NumberGesn);
        }
        #endregion methods

    }
}
