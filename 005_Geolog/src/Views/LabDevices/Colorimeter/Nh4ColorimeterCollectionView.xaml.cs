/*
 * Collection view for Nh4 colorimeter tare view models. It differs from the Fe, No2 and No3 views
 * only in its view-model type.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Colorimeter;

namespace Geolog.Views.LabDevices.Colorimeter
{
	internal partial class Nh4ColorimeterCollectionView : BaseCollectionView<Nh4ColorimeterTareCollectionViewModel>
	{
		public Nh4ColorimeterCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new ColorimeterPropsView();
		}
	}
}
