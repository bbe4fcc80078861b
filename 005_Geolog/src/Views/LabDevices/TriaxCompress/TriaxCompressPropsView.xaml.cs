/*
 * Code-behind for a WPF properties view that loads its XAML and, when asked, focuses the name box.
 */
using System.Windows.Controls;

namespace Geolog.Views.LabDevices.TriaxCompress
{
    internal partial class TriaxCompressPropsView
    {
        public TriaxCompressPropsView()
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
