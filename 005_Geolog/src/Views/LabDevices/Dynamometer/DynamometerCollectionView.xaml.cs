/*
 * Collection view for dynamometer view models. It plugs a new DynamometerPropsView into the
 * generic base class as the item viewer on each CreatePropsView call.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Dynamometer;

namespace Geolog.Views.LabDevices.Dynamometer
{
	internal sealed partial class DynamometerCollectionView : BaseCollectionView<DynamometerCollectionViewModel>
	{
		public DynamometerCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new DynamometerPropsView();
		}
	}
}
