/*
 * Code-behind for a properties view that builds its XAML controls and overrides the base focus
 * hook to focus the name box.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.LabDevices.Dynamometer
{
    internal partial class DynamometerPropsView : BaseItemPropsView
    {
        public DynamometerPropsView()
        {
            InitializeComponent();
        }
        protected override void FocusFirstField()
        {
            // WPF won't focus a hidden element, so a collapsed box is skipped.
            if (NameTbox.IsVisible)
                NameTbox.Focus();
        }


    }
}
