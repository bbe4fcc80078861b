/*
 * Collection view for triaxial compress view models. Its CreatePropsView override returns a new
 * TriaxCompressPropsView as the item viewer for the generic base.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.TriaxCompress;

namespace Geolog.Views.LabDevices.TriaxCompress
{
	internal sealed partial class TriaxCompressCollectionView : BaseCollectionView<TriaxCompressCollectionVM>
	{
		public TriaxCompressCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new TriaxCompressPropsView();
		}
	}
}
