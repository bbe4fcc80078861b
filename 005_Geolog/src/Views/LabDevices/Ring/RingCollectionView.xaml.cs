/*
 * Code-behind that loads its XAML and, through CreatePropsView, gives this ring collection view a
 * new RingPropsView as its item viewer.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Ring;

namespace Geolog.Views.LabDevices.Ring
{
    internal sealed partial class RingCollectionView : BaseCollectionView<RingCollectionViewModel>
    {
        public RingCollectionView()
        {
            InitializeComponent();
        }

        protected override IItemViewer CreatePropsView()
        {
            return new RingPropsView();
        }
    }
}
