using System.Windows;
using Geolog.ViewModels.Classificator;
using Geolog.Windows.BaseCode;

namespace Geolog.Views.Classificator
{
    /// <summary>
    /// Choice of the soil classification by the code of rules: class, kind of dispersive soil, properties.
    /// </summary>
    internal sealed partial class SpClassificatorDialogView : SaveStateDlg
    {
        public SpClassificatorDialogView(SpClassificatorDlgVM viewModel)
        {
            // Set before InitializeComponent so that the XAML bindings find it.
            ViewModel = viewModel;
            InitializeComponent();
        }

        public SpClassificatorDlgVM ViewModel { get; private set; }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
