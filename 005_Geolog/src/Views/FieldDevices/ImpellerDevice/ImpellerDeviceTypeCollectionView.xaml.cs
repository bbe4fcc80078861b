/*
 * A collection view of impeller device types. When its base class asks for a properties view, it
 * supplies a new ImpellerDeviceTypePropsView for the selected type.
 */
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.FieldDevices.ImpellerDevice;

namespace Geolog.Views.FieldDevices.ImpellerDevice
{
	/// <summary>
	///     Interaction logic for ImpellerDeviceTypeCollectionView.xaml
	/// </summary>
	internal sealed partial class ImpellerDeviceTypeCollectionView : BaseCollectionView<ImpellerDeviceTypeCollectionVM>
	{

		public ImpellerDeviceTypeCollectionView()
		{
			InitializeComponent();
		}

        protected override IItemViewer CreatePropsView() => new ImpellerDeviceTypePropsView();

	}
}
