/*
 * Code-behind that loads its XAML and, through CreatePropsView, gives this Tigel collection view a
 * new TigelPropsView as its item viewer.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Tigel;

namespace Geolog.Views.LabDevices.Tigel
{
    internal sealed partial class TigelCollectionView : BaseCollectionView<TigelCollectionViewModel>
    {
        public TigelCollectionView()
        {
            InitializeComponent();
        }

        protected override IItemViewer CreatePropsView()
        {
            return new TigelPropsView();
        }
    }
}
