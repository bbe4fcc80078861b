/*
 * Keeps a reference to the NumberGesnDialogViewModel passed to its constructor and exposes no
 * properties or commands of its own.
 */
using Common.EnumExtensions;
using GalaSoft.MvvmLight;
using Sybedor.Soils;


namespace Geolog.ViewModels.Classificator
{
    sealed internal class NumberGesnViewModel : ViewModelBase
    {
        #region constructors
        public NumberGesnViewModel(NumberGesnDialogViewModel dialogVm)
        {
            this._dialogVm = dialogVm;
        }
        #endregion constructors

        #region properties


        private readonly NumberGesnDialogViewModel _dialogVm;
        #endregion properties
    }
}
