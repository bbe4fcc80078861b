/*
 * Hosts the compression experiment plot and two data grids, and opens the ImportAsis compression
 * dialogs (database and XML) for requests raised from inside it. The constructor registers for
 * both modal-dialog message types. SetBaseItemView must then be called to create the plot holder
 * before OnItemViewerViewModelChanging or CleanUp, because both use it. CleanUp unregisters every
 * message handler of this control and releases the plot holder. The two grids keep matching column
 * widths by copying them whenever one of them becomes visible.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Compression;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Compression.ImportAsis;
using GalaSoft.MvvmLight.Messaging;
using OxyPlot.Wpf;

namespace Geolog.Views.Experiments
{
    public sealed partial class CompressionControl : UserControl, ISupportCleanUp
    {
        /// <summary>
        /// Null until SetBaseItemView runs.
        /// </summary>
        private OxyPlotModelHolder _plotModelHolder;

        private void DataGrid_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Clearing the selection when a grid loses focus removes the highlighted row.
            var dataGrid = sender as DataGrid;
            if (dataGrid != null)
                dataGrid.SelectedIndex = -1;
        }
        
        private void DataGrid_OnIsVisibleChanged1(object sender, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            if (dataGrid == null) return;
            dataGrid.SelectedIndex = -1;

            // When Datagrid1 is shown, its column widths are copied one by one from Datagrid2, so
            // it matches the other grid's widths. The loop runs over the sender's column count,
            // which must not exceed Datagrid2's column count.
            if(Datagrid1.IsVisible)
            {
                for (int i = 0; i < dataGrid.Columns.Count; i++)
                {
                    Datagrid1.Columns.ElementAt(i).Width = Datagrid2.Columns.ElementAt(i).Width;
                }
            }
        }

        private void DataGrid_OnIsVisibleChanged2(object sender, DependencyPropertyChangedEventArgs e)
        {
            var dataGrid = sender as DataGrid;
            if (dataGrid == null) return;
            dataGrid.SelectedIndex = -1;

            // This mirrors the handler above: when Datagrid2 is shown, Datagrid1's widths are
            // copied into it.
            if (Datagrid2.IsVisible)
            {
                for (int i = 0; i < dataGrid.Columns.Count; i++)
                {
                    Datagrid2.Columns.ElementAt(i).Width = Datagrid1.Columns.ElementAt(i).Width;
                }
            }
        }

        private void RegisterMessages()
        {
            Messenger.Default.Register<ModalDialogMessage<ImportAsisCompressionDbVM>>(this,
                (msg) =>
                {
                    // The sender is traced up the visual tree to its enclosing CompressionControl,
                    // so only the control that contains the requesting element opens the dialog.
                    var stauiCompressionView =
                        WpfTreeHelpers.FindVisualUiParent<CompressionControl>(msg.Sender as FrameworkElement);
                    if (stauiCompressionView == null || stauiCompressionView != this) return;

                    var impWnd = new ImportAsisCompressionDbWnd(msg.ViewModel)
                    {
                        Owner = ApplicationExtensions.GetActiveWindow(Application.Current),
                    };

                    // ShowDialog blocks until the window closes, and a null result counts as
                    // cancel and is passed to the callback as false.
                    msg.Callback.Invoke(impWnd.ShowDialog() ?? false, msg.ViewModel);
                }
            );

            Messenger.Default.Register<ModalDialogMessage<ImportAsisCompressionXmlVM>>(this,
                (msg) =>
                {
                    var stauiCompressionView =
                        WpfTreeHelpers.FindVisualUiParent<CompressionControl>(msg.Sender as FrameworkElement);
                    if (stauiCompressionView == null || stauiCompressionView != this) return;

                    var impWnd = new ImportAsisCompressionXmlWnd(msg.ViewModel)
                    {
                        Owner = ApplicationExtensions.GetActiveWindow(Application.Current),
                    };

                    msg.Callback.Invoke(impWnd.ShowDialog() ?? false, msg.ViewModel);
                }
            );
        }

        private void UnRegisterMessages()
        {
            // Removes all registrations for this recipient, both dialog message types included, so
            // a cleaned-up control no longer answers import requests.
            Messenger.Default.Unregister(this);
        }

        public CompressionControl()
        {
            InitializeComponent();
            RegisterMessages();
        }

        public void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            _plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
        }

        public void CleanUp()
        {
            UnRegisterMessages();
            _plotModelHolder.CleanUp();
        }

        public void SetBaseItemView(IItemViewer soilProbePropsView, CompressionExperimentPlotVM compressionPlotModel)
        {
            _plotModelHolder = new OxyPlotModelHolder(CompressPlot, soilProbePropsView, compressionPlotModel);
        }
    }
}
