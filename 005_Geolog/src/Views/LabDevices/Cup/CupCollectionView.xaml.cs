/*
 * Collection view for cup view models. It gives the base class a new CupPropsView each time
 * CreatePropsView is called.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Cup;

namespace Geolog.Views.LabDevices.Cup
{
	internal sealed partial class CupCollectionView : BaseCollectionView<CupCollectionViewModel>
	{
		public CupCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new CupPropsView();
		}
	}
}
