/*
 * Code-behind for a WPF type properties view that loads its XAML and focuses the name box.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.FieldDevices.ImpellerDevice
{
    internal partial class ImpellerDeviceTypePropsView : BaseItemPropsView
    {
        public ImpellerDeviceTypePropsView()
        {
            InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            // IsVisible is false until the box is actually displayed.
            if (NameTbox.IsVisible)
            {
                NameTbox.Focus();
            }
        }
    }
}
