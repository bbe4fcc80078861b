/*
 * Code-behind for the Buksa device properties view; its FocusFirstField override moves keyboard
 * focus to the name box.
 */
namespace Geolog.Views.LabDevices.Buksa
{
    /// <summary>
    /// Interaction logic for BuksaPropsView.xaml
    /// </summary>
    internal partial class BuksaPropsView
    {
        public BuksaPropsView()
        {
            InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            // Hidden elements can't take keyboard focus, so this step is skipped.
            if (NameTbox.IsVisible)
            {
                NameTbox.Focus();
            }
        }
    }
}
