/*
 * A collection view of impeller devices. When its base class asks for a properties view, it builds
 * a new ImpellerDevicePropsView to show the selected item.
 */
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.FieldDevices.ImpellerDevice;

namespace Geolog.Views.FieldDevices.ImpellerDevice
{
	/// <summary>
	///     Interaction logic for ImpellerDeviceCollectionView.xaml
	/// </summary>
	internal sealed partial class ImpellerDeviceCollectionView : BaseCollectionView<ImpellerDeviceCollectionViewModel>
	{
		public ImpellerDeviceCollectionView()
		{
			InitializeComponent();
		}

		protected override IItemViewer CreatePropsView()
		{
			return new ImpellerDevicePropsView();
		}

	}
}
