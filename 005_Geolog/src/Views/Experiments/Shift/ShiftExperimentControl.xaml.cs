namespace Geolog.Views.Experiments.Shift
{
    using System;
    using System.Windows;
    using AdditionalControls;
    using GalaSoft.MvvmLight.Messaging;
    using Helpers;
    using Helpers.Messages;
    using ViewModels.BaseCode;
    using ViewModels.Experiments.MechanicalExperiment.Shift;
    using ViewModels.Experiments.MechanicalExperiment.Shift.ImportAsis;

    /// <summary>
    /// One shear test of the probe with its plot; the probe view hands it the plot model. It opens
    /// the test's dialogs (measure edit, ASIS import) asked for from inside it.
    /// </summary>
    internal sealed partial class ShiftExperimentControl : ISupportCleanUp
    {
        private OxyPlotModelHolder _plotModelHolder;

        public ShiftExperimentControl()
        {
            this.InitializeComponent();
            RegisterDialog<ShearMeasureEditVM>(vm => new ShearMeasureEditWnd(vm));
            RegisterDialog<ImportAsisShiftDbVM>(vm => new ImportAsisShiftDbWnd(vm));
            RegisterDialog<ImportAsisShiftXmlVM>(vm => new ImportAsisShiftXmlWnd(vm));
        }

        /// <summary>
        /// Only a request sent from inside this control opens its dialog.
        /// </summary>
        private void RegisterDialog<TVm>(Func<TVm, Window> createWnd) where TVm : GalaSoft.MvvmLight.ViewModelBase
        {
            Messenger.Default.Register<ModalDialogMessage<TVm>>(this, msg =>
            {
                var owner = WpfTreeHelpers.FindVisualUiParent<ShiftExperimentControl>(msg.Sender as FrameworkElement);
                if (owner != this) return;
                var wnd = createWnd(msg.ViewModel);
                wnd.Owner = ApplicationExtensions.GetActiveWindow(Application.Current);
                msg.Callback.Invoke(wnd.ShowDialog() ?? false, msg.ViewModel);
            });
        }

        public void SetBaseItemView(IItemViewer itemViewer, ShiftExperimentPlotModel plotModel)
        {
            _plotModelHolder = new OxyPlotModelHolder(ShiftPlot, itemViewer, plotModel);
        }

        public void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            _plotModelHolder.ItemViewerVmChanging(oldValue, newValue);
        }

        public void CleanUp()
        {
            Messenger.Default.Unregister(this);
            _plotModelHolder.CleanUp();
        }
    }
}
