/*
 * Pycnometer properties view code-behind: it loads its XAML, and FocusFirstField moves keyboard
 * focus to the name text box.
 */
namespace Geolog.Views.LabDevices.Pycnometer
{
    /// <summary>
    /// Interaction logic for PycnometerPropsView.xaml
    /// </summary>
    internal partial class PycnometerPropsView
    {
        public PycnometerPropsView()
        {
            InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            // The name box is focused only when shown, because a hidden box cannot be focused.
            if (NameTbox.IsVisible)
            {
                NameTbox.Focus();
            }
        }
    }
}
