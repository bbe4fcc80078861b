using System.Windows.Controls;

namespace Geolog.AdditionalControls {
    /// <summary>
    /// Interaction logic for RichTextViewer.xaml
    /// </summary>
    public partial class RichTextViewer
    {
        /// <summary>
        /// The text sits in a Windows Forms RichTextBox inside a WindowsFormsHost, so it is reached
        /// through RtfRichTextBox, not through WPF binding.
        /// </summary>
        public RichTextViewer() {
            InitializeComponent();
        }
    }
}
