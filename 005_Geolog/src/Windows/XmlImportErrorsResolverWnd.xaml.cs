using System.Windows;
using Geolog.Windows.BaseCode;
using Geolog.ViewModels.ImportHelpers;

namespace Geolog.Windows
{
    /// <summary>
    /// Shows the errors of an XML import; OK goes on with the import.
    /// </summary>
    internal sealed partial class XmlImportErrorsResolverWnd : BaseDlg
    {
        public XmlImportErrorsResolverWnd(XmlImportErrorsResolverVM viewModel)
        {
            // Set before InitializeComponent so that the XAML bindings find it.
            ViewModel = viewModel;
            InitializeComponent();
        }

        public XmlImportErrorsResolverVM ViewModel { get; private set; }

        private void OkButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
