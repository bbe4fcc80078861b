/*
 * Code-behind for a modal dialog that keeps a RecalcLaboratoryDataDialogVM and closes with a true
 * dialog result when OK is clicked, so the caller's ShowDialog returns true.
 */
using System.Windows;
using Geolog.Helpers;
using Geolog.ViewModels.Probes;
using Geolog.Windows.BaseCode;

namespace Geolog.Views.Probes
{
    /// <summary>
    /// Логика взаимодействия для RecalcLaboratoryDataDialogView.xaml
    /// </summary>
    internal sealed partial class RecalcLaboratoryDataDialogView
    {
        public RecalcLaboratoryDataDialogView(RecalcLaboratoryDataDialogVM viewModel)
        {
            // Assigned before InitializeComponent so that anything in the markup that reads
            // ViewModel while loading already finds it set.
            ViewModel = viewModel;
            InitializeComponent();
        }

        public RecalcLaboratoryDataDialogVM ViewModel { get; private set; }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

     
    }
}
