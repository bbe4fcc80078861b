using System.Windows;
using Geolog.Windows.BaseCode;
using Geolog.ViewModels.Common;

namespace Geolog.Windows
{
    /// <summary>
    /// Conflicts met while saving to the server; the user marks which objects are overwritten.
    /// </summary>
    internal sealed partial class SaveConflictsResolverWnd : BaseDlg
    {
        public SaveConflictsResolverWnd(SaveConflictsResolverVM viewModel)
        {
            // Set before InitializeComponent so that the XAML bindings find it.
            ViewModel = viewModel;
            InitializeComponent();
        }

        public SaveConflictsResolverVM ViewModel { get; private set; }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
