/*
 * Tigel properties view code-behind; FocusFirstField focuses the name field when it is visible.
 */
namespace Geolog.Views.LabDevices.Tigel
{
    /// <summary>
    /// Interaction logic for TigelPropsView.xaml
    /// </summary>
    internal partial class TigelPropsView
    {
        public TigelPropsView()
        {
            InitializeComponent();
        }

        protected override void FocusFirstField()
        {
            // WPF does not give focus to an invisible element.
            if (NameTbox.IsVisible)
            {
                NameTbox.Focus();
            }
        }
    }
}
