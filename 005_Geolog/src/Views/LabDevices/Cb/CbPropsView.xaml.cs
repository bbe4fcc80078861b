/*
 * Code-behind for a WPF properties view that loads its XAML and focuses the name box.
 */
using System.Windows.Controls;

namespace Geolog.Views.LabDevices.Cb
{
    internal partial class CbPropsView
    {
        public CbPropsView()
        {
            InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            // A hidden box cannot take keyboard focus, so the request is skipped.
            if (NameTbox.IsVisible)
            {
                NameTbox.Focus();
            }
        }
    }
}
