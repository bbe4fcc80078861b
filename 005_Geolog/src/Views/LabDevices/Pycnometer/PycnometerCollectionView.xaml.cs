/*
 * Code-behind that loads its XAML and, through CreatePropsView, gives this pycnometer collection
 * view a new PycnometerPropsView as its item viewer.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Pycnometer;

namespace Geolog.Views.LabDevices.Pycnometer
{
    internal sealed partial class PycnometerCollectionView : BaseCollectionView<PycnometerCollectionViewModel>
    {
        public PycnometerCollectionView()
        {
            InitializeComponent();
        }

        protected override IItemViewer CreatePropsView()
        {
            return new PycnometerPropsView();
        }
    }
}
