/*
 * Collection view for compress view models. Besides InitializeComponent, its one override returns
 * a new CompressPropsView as the item viewer.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Compress;

namespace Geolog.Views.LabDevices.Compress
{
	internal sealed partial class CompressCollectionView : BaseCollectionView<CompressCollectionViewModel>
	{
		public CompressCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new CompressPropsView();
		}
	}
}
