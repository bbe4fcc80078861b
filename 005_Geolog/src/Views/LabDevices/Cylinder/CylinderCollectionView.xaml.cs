/*
 * Collection view for cylinder view models. Its CreatePropsView override returns a fresh
 * CylinderPropsView as the item viewer for the generic base.
 */
using Geolog.AdditionalControls;
using Geolog.ViewModels.LabDevices.Cylinder;

namespace Geolog.Views.LabDevices.Cylinder
{
	internal sealed partial class CylinderCollectionView : BaseCollectionView<CylinderCollectionViewModel>
	{
		public CylinderCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new CylinderPropsView();
		}
	}
}
