/*
 * A collection view of dynamic sounding device types with a properties view for each type. Grid
 * rows tagged "StdDevice" cannot be edited in place.
 */
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.ViewModels.FieldDevices.DynZndDevice;

namespace Geolog.Views.FieldDevices.DynZndDevice
{
	/// <summary>
	///     Interaction logic for DynZndDeviceTypeCollectionView.xaml
	/// </summary>
	internal sealed partial class DynZndDeviceTypeCollectionView : BaseCollectionView<DynZndDeviceCollectionVM>
	{

		public DynZndDeviceTypeCollectionView()
		{
			InitializeComponent();
		}

        protected override IItemViewer CreatePropsView() => new DynZndDeviceTypePropsView();

        private void DataGrid_OnBeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            // A row with a null Tag stays editable; only a Tag whose string form is exactly
            // "StdDevice" cancels the edit.
            if (e.Row.Tag != null && e.Row.Tag.ToString() == "StdDevice")
            {
                e.Cancel = true;
            }
        }
    }
}
