/*
 * Code-behind for a WPF properties view that loads its XAML and focuses the name text box.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.FieldDevices.ImpellerDevice
{
    internal partial class ImpellerDevicePropsView : BaseItemPropsView
    {
        public ImpellerDevicePropsView()
        {
            InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            // Skip focusing while the box or an ancestor is hidden.
            if (NameTbox.IsVisible)
            {
                NameTbox.Focus();
            }
        }
    }
}
