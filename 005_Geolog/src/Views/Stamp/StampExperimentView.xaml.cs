/*
 * Properties panel for a stamp experiment. It has a measurement plot that follows the panel's item
 * viewer view model and a handler that opens the measures generation window. The constructor
 * builds the plot holder once InitializeComponent has created MainPlot, then registers for
 * ModalDialogMessage<GenMeasuresVM>. Only messages sent by this instance open StampMeasuresGenWnd,
 * and the callback receives the dialog result. View model changes and cleanup run the base class
 * logic first and then pass on to the plot holder.
 */
using GalaSoft.MvvmLight.CommandWpf;
using System.Windows;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Locator;
using Geolog.ViewModels.Stamp;
using Geolog.Windows;
using GalaSoft.MvvmLight.Messaging;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;

namespace Geolog.Views.Stamp
{
    /// <summary>
    /// Interaction logic for StampExperimentView.xaml
    /// </summary>
    internal sealed partial class StampExperimentView : BaseItemPropsView
    {
        private readonly OxyPlotModelHolder _plotModelHolder;

        public StampExperimentView()
        {
            InitializeComponent();
            _plotModelHolder = new OxyPlotModelHolder(MainPlot, this, new StampMeasurePlotModel());
            RegisterMessages();
        }

        private void RegisterMessages()
        {
            Messenger.Default.Register<ModalDialogMessage<GenMeasuresVM>>(
                this, (msg) =>
                {
                    // The as cast gives null for any other sender type, and Equals(null) is false.
                    // Messages from other panels or non-view senders are therefore ignored.
                    if (this.Equals(msg.Sender as StampExperimentView))
                    {
                        StampMeasuresGenWnd wnd = new StampMeasuresGenWnd(msg.ViewModel)
                        { Owner = ApplicationExtensions.GetActiveWindow(Application.Current) };
                        bool? result = wnd.ShowDialog();
                        msg.Callback(result.GetValueOrDefault(), msg.ViewModel);
                    }
                });
        }

        protected override void FocusFirstField()
        {
            // Focus is only tried while the name box is visible.
            if (NameTBox.IsVisible)
            {
                NameTBox.Focus();
            }
        }

        protected override void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            base.OnItemViewerViewModelChanging(oldValue, newValue);
            _plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
        }

        protected override void IItemViewerViewModel_OnCurrentChanging(IItemViewModel oldVm, IItemViewModel newVm)
        {
            // With no single selection, the panel falls back to the first tab.
            if (ItemViewerViewModel != null && !ItemViewerViewModel.HasSingleSelection)
            {
                MainTabControl.SelectedIndex = 0;
            }
        }

        protected override void CleanupInternal()
        {
            // Base cleanup runs before the plot holder is released.
            base.CleanupInternal();
            _plotModelHolder.CleanUp();
        }
    }
}
