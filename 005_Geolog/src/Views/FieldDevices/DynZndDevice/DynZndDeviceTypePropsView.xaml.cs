/*
 * Code-behind for a WPF properties view that loads its XAML, puts keyboard focus on the name box,
 * and strips bindings from the control during cleanup.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Geolog.Views.FieldDevices.DynZndDevice
{
    internal partial class DynZndDeviceTypePropsView : BaseItemPropsView
    {
        public DynZndDeviceTypePropsView()
        {
            InitializeComponent();
        }

        protected override void CleanupInternal()
        {
            DynZndDeviceTypePropsView CurrentControl = this;
            // ClearAllBindings removes only bindings set directly on this control, not those on
            // its child elements.
            BindingOperations.ClearAllBindings(CurrentControl);
        }

        protected override void FocusFirstField()
        {
            // IsVisible is false while the box or any ancestor is hidden or collapsed, so focus is
            // requested only when the box can show it.
            if (NameTbox.IsVisible)
            {
                NameTbox.Focus();
            }
        }
    }
}
