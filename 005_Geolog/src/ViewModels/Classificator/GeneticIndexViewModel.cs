/*
 * Represents one genetic index as a selectable item bound to a dialog. Selection is read from and
 * written to the dialog's GeneticIndex. Name, Mark and Color come from the enum's description pair
 * and from GeneticIndex. After each change it notifies its own IsSelected binding and asks the
 * dialog to refresh its genetic-index bindings.
 */
using System.Windows.Media;
using Common.EnumExtensions;
using GalaSoft.MvvmLight;
using Sybedor.Soils;

namespace Geolog.ViewModels.Classificator
{
    sealed internal class GeneticIndexViewModel : ViewModelBase
    {
        #region constructors
        public GeneticIndexViewModel(GeneticIndex.Indexes index, GeoIndexDialogViewModel dialogVm)
        {
            this._index = index;
            this._dialogVm = dialogVm;
        }
        #endregion constructors

        #region properties
        public bool IsSelected
        {
            get { return this._dialogVm.GeneticIndex[_index]; }
            set
            {
                // The setter flips membership based on the current state rather than on value.
                // ChangeIt assigns the negation of the current state, so the two agree.
                if (!this._dialogVm.GeneticIndex[_index])
                    this._dialogVm.GeneticIndex.AddIndex(_index);
                else
                    this._dialogVm.GeneticIndex.RemoveIndex(_index);

                this.RaisePropertyChanged(() => this.IsSelected);
                this._dialogVm.UpdateGeneticIndexBindings();
            }
        }

        public string Name
        {
            get { return this._index.GetDescriptionPair().Item1; }
        }

        public string Mark
        {
            get { return this._index.GetDescriptionPair().Item2; }
        }

        public Color Color
        {
            get { return GeneticIndex.GetIndexColor(_index); }
        }

        private readonly GeoIndexDialogViewModel _dialogVm;
        private readonly GeneticIndex.Indexes _index;
        #endregion properties

        #region methods

        public void ChangeIt()
        {
            this.IsSelected = !this.IsSelected;
        }

        #endregion methods
    }
}
