using System.Windows.Controls;

namespace Geolog.Views.Options.App
{
    /// <summary>
    /// Interaction logic for PListControl.xaml
    /// </summary>
    internal partial class PListControl : UserControl
    {
        public PListControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Write-only, so the header text can be set from markup; the text block keeps the value.
        /// </summary>
        public string Header
        {
            // ReSharper disable once UnusedMember.Global
            set => HeaderBlock.Text = value;
        }
    }
}
