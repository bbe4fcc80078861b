/*
 * Code-behind for a properties view that builds its XAML controls and overrides the base focus
 * hook to focus the name box.
 */
using System.Windows;
using System.Windows.Controls;

namespace Geolog.Views.LabDevices.Cylinder
{
    internal partial class CylinderPropsView : BaseItemPropsView
    {
        public CylinderPropsView()
        {
            InitializeComponent();
        }
        protected override void FocusFirstField()
        {
            // A hidden name box can't take focus, so nothing is focused then.
            if (NameTbox.IsVisible)
                NameTbox.Focus();
        }
    }
}
