/*
 * Ring device properties view: after loading the XAML, its focus hook sends focus to NameTbox.
 */
namespace Geolog.Views.LabDevices.Ring
{
    /// <summary>
    /// Interaction logic for RingPropsView.xaml
    /// </summary>
    internal partial class RingPropsView
    {
        public RingPropsView()
        {
            InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            // Skipped while the box is not visible, since WPF won't focus it.
            if (NameTbox.IsVisible)
            {
                NameTbox.Focus();
            }
        }
    }
}
