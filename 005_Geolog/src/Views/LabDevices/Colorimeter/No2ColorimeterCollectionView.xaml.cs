/*
 * Collection view for No2 colorimeter tare view models. Items are shown through the shared
 * ColorimeterPropsView with its plot.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Colorimeter;

namespace Geolog.Views.LabDevices.Colorimeter
{
	internal partial class No2ColorimeterCollectionView : BaseCollectionView<No2ColorimeterTareCollectionViewModel>
	{
		public No2ColorimeterCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new ColorimeterPropsView();
		}
	}
}
