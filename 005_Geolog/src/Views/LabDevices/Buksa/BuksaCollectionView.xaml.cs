/*
 * Code-behind that loads its XAML and, through CreatePropsView, gives this Buksa collection view a
 * new BuksaPropsView as its item viewer.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Buksa;

namespace Geolog.Views.LabDevices.Buksa
{
    internal sealed partial class BuksaCollectionView : BaseCollectionView<BuksaCollectionViewModel>
    {
        public BuksaCollectionView()
        {
            InitializeComponent();
        }

        protected override IItemViewer CreatePropsView()
        {
            return new BuksaPropsView();
        }
    }
}
