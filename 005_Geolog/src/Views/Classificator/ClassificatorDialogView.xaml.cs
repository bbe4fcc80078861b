using System.Windows;
using Geolog.ViewModels.Classificator;
using Geolog.Windows.BaseCode;

namespace Geolog.Views.Classificator
{
    /// <summary>
    /// Choice of the soil classification (GOST): class, kind of dispersive soil, aggregate, properties.
    /// </summary>
    internal sealed partial class ClassificatorDialogView : SaveStateDlg
    {
        public ClassificatorDialogView(ClassificatorDialogViewModel viewModel)
        {
            // Set before InitializeComponent so that the XAML bindings find it.
            ViewModel = viewModel;
            InitializeComponent();
        }

        public ClassificatorDialogViewModel ViewModel { get; private set; }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
