/*
 * Collection view for areometer view models. Its only override returns a new AreometerPropsView as
 * the item viewer for the generic base class.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Areometer;

namespace Geolog.Views.LabDevices.Areometer
{
	internal sealed partial class AreometerCollectionView : BaseCollectionView<AreometerCollectionVM>
	{
		public AreometerCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new AreometerPropsView();
		}
	}
}
