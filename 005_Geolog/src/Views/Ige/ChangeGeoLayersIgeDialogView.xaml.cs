/*
 * Hosts a change-geo-layers dialog for a ChangeGeoLayersIgeDialogVM and closes it with a true
 * result when OK is clicked.
 */
using System.Diagnostics.CodeAnalysis;
using System.Security;
using System.Security.Permissions;
using System.Windows;
using Geolog.ViewModels;
using Geolog.Windows.BaseCode;
using GalaSoft.MvvmLight.Command;
using Geolog.ViewModels.Helpers;
using Geolog.ViewModels.Iges;

namespace Geolog.Views.Ige
{
    internal sealed partial class ChangeGeoLayersIgeDialogView : SaveStateDlg
    {
        public ChangeGeoLayersIgeDialogView(ChangeGeoLayersIgeDialogVM viewModel)
        {
            // Assigned before InitializeComponent so the view model is already set when the XAML
            // loads.
            ViewModel = viewModel;
            this.InitializeComponent();
        }

        public ChangeGeoLayersIgeDialogVM ViewModel { get; private set; }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            // A true DialogResult makes the caller's ShowDialog return true.
            this.DialogResult = true;
            this.Close();
        }
    }
}
