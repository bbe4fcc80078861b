/*
 * Code-behind for the water-probe collection view. It supplies WaterProbePropsView as the item
 * viewer and shows the group-report dialog for report requests sent for WaterProbesView. It also
 * makes WaterProbesGrid show the parameter group selected in the global UI options, once on first
 * load and again on each selection change.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.WaterProbeParamGroups;
using Geolog.ViewModels.Locator;

namespace Geolog.Views.Probes
{
    internal sealed partial class WaterProbeCollectionView : BaseCollectionView<ViewModels.Probes.WaterProbeCollectionVM>
    {
        public WaterProbeCollectionView()
        {
            InitializeComponent();

            Loaded += OnLoaded;

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<Helpers.Messages.ModalDialogMessage<ViewModels.GroupReport.GroupReportDialogViewModel>>(
                this,
                (msg) =>
                {
                    // Sender is cast directly to ViewType. Requests for any other view type return
                    // without opening a dialog.
                    ViewType viewType = (ViewType)msg.Sender;

                    if (viewType != ViewType.WaterProbesView)
                    {
                        return;
                    }

                    ViewModels.GroupReport.GroupReportDialogViewModel viewModel = msg.ViewModel;
                    viewModel.Type = viewType;
                    viewModel.SetReportList();

                    Views.GroupReport.GroupReportDialogView dialogView = new Views.GroupReport.GroupReportDialogView(viewModel)
                    {
                        Owner = Application.Current.GetActiveWindow()
                    };

                    bool? dialogResult = dialogView.ShowDialog();
                    // A null dialog result is reported as false. The edited view model is handed
                    // back with the result.
                    msg.Callback.Invoke(dialogResult ?? false, viewModel);
                }
            );
        }

        protected override IItemViewer CreatePropsView()
        {
            return new WaterProbePropsView();
        }

        private static WaterProbeParamGroupCollection WaterParamGroupsOptions => VMLocator.GlobalStatic.Options.UI.WaterParamGroupsOptions;

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing here makes the grid sync run only on the first Loaded, not on later
            // reloads.
            Loaded -= OnLoaded;
            
            WaterProbesGrid.ShowGroup(WaterParamGroupsOptions.SelectedGroup);
        }

        private void ParamsGroupComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Selection can change while InitializeComponent is still running, before the named
            // grid is assigned, so a null grid is skipped.
            if (WaterProbesGrid is null)
            {
                return;
            }

            WaterProbesGrid.ShowGroup(WaterParamGroupsOptions.SelectedGroup);
        }
    }
}
