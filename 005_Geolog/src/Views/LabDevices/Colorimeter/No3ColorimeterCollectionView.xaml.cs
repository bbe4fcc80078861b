/*
 * Collection view for No3 colorimeter tare view models. It uses the same ColorimeterPropsView as
 * the Fe, Nh4 and No2 collection views.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Colorimeter;

namespace Geolog.Views.LabDevices.Colorimeter
{
	internal partial class No3ColorimeterCollectionView : BaseCollectionView<No3ColorimeterTareCollectionViewModel>
	{
		public No3ColorimeterCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new ColorimeterPropsView();
		}
	}
}
