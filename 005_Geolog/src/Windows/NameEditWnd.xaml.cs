using System.Windows;
using Geolog.Windows.BaseCode;

namespace Geolog.Windows
{
    /// <summary>
    /// Asks for a name (of a parameter group...); the caller sets the title and the start text.
    /// </summary>
    internal sealed partial class NameEditWnd : BaseDlg
    {
        public NameEditWnd()
        {
            InitializeComponent();
            Loaded += (s, e) =>
            {
                NameTextBox.Focus();
                NameTextBox.SelectAll();
            };
        }

        public string EditedName
        {
            get => NameTextBox.Text;
            set => NameTextBox.Text = value;
        }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
