/*
 * Collection view for Fe colorimeter tare view models. Its item viewer is the shared
 * ColorimeterPropsView, and a new one is built on each CreatePropsView call.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Colorimeter;

namespace Geolog.Views.LabDevices.Colorimeter
{
	internal partial class FeColorimeterCollectionView : BaseCollectionView<FeColorimeterTareCollectionViewModel>
	{
		public FeColorimeterCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new ColorimeterPropsView();
		}
	}
}
