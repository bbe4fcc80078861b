/*
 * Property pane for a single soil probe that hosts fifteen experiment controls: compression,
 * consolidation, shrink, six shift variants, load swell, thaw, three freezing variants and frozen
 * compression. The constructor hands each control this view plus the plot models it needs, and
 * every later change of the item viewer view model is forwarded to each of the same controls. When
 * the selection is not single it keeps the tab control on an enabled tab. It also subscribes to
 * messenger requests that open the experiment information dialog and two import filter dialogs
 * modally.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.AdditionalControls.Probes;
using Geolog.Helpers;
using Geolog.ViewModels.BaseCode;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Compression;
using Geolog.ViewModels.Experiments.MechanicalExperiment.CompressionFrozen;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Consolidation.Import;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Freezing;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shrink;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Thaw;
using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures;
using Geolog.ViewModels.Experiments.MechanicalExperiment.TriaxCompression.Measures.Import;
using Geolog.ViewModels.Experiments.Swelling.LoadSwell;
using Geolog.ViewModels.Probes;
using Geolog.Views.Experiments;
using Geolog.Views.Experiments.Shift;
using Geolog.Views.Experiments.Swelling;
using Geolog.Views.Experiments.TriaxCompression;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.Experiments.MechanicalExperiment.Shift;
using Geolog.Helpers.Messages;

namespace Geolog.Views.Probes
{
    /// <summary>
    /// Логика взаимодействия для SoilProbePropsView.xaml
    /// </summary>
    internal sealed partial class SoilProbePropsView
    {
        public SoilProbePropsView()
        {
            InitializeComponent();

            RegisterMessages();
            // Each control gets plot model instances created here for this pane, not shared with
            // any other pane.
            CompressionControlView.SetBaseItemView(this, new CompressionExperimentPlotVM());
            ConsolidationControlView.SetBaseItemView(this);
            ShrinkControlView.SetBaseItemView(this, new ShrinkPlotModel());
            // The six shift controls use one plot model type; the lambda chooses which shift data
            // set of the probe (ShiftKp, ShiftKv and so on) that instance plots.
            ShiftControlView.KpExperimentControl.SetBaseItemView(this, new ShiftExperimentPlotModel(probe => probe.ShiftKp));
            ShiftControlView.KvExperimentControl.SetBaseItemView(this, new ShiftExperimentPlotModel(probe => probe.ShiftKv));
            ShiftControlView.KzvExperimentControl.SetBaseItemView(this, new ShiftExperimentPlotModel(probe => probe.ShiftKzv));
            ShiftControlView.NpExperimentControl.SetBaseItemView(this, new ShiftExperimentPlotModel(probe => probe.ShiftNp));
            ShiftControlView.NvExperimentControl.SetBaseItemView(this, new ShiftExperimentPlotModel(probe => probe.ShiftNv));
            ShiftControlView.NzvExperimentControl.SetBaseItemView(this, new ShiftExperimentPlotModel(probe => probe.ShiftNzv));
            LoadSwellControl.SetBaseItemView(this, new LoadSwellPlotModel());
            ThawControl.SetBaseItemView(this, new ThawDiagramViewModel());

            // Each freezing control gets a FreezingExperimentltPlotModel and a
            // FreezingExperimentLnlLnTauPlotModel, both selecting the same probe data set,
            // FreezingSm here.
            FreezingControlView.SmExperimentControl.SetBaseItemView(this,
                new FreezingExperimentltPlotModel(probe => probe.FreezingSm),
                new FreezingExperimentLnlLnTauPlotModel(probe => probe.FreezingSm));

            FreezingControlView.ScExperimentControl.SetBaseItemView(this,
                new FreezingExperimentltPlotModel(probe => probe.FreezingSc),
                new FreezingExperimentLnlLnTauPlotModel(probe => probe.FreezingSc));

            FreezingControlView.SsExperimentControl.SetBaseItemView(this,
                new FreezingExperimentltPlotModel(probe => probe.FreezingSs),
                new FreezingExperimentLnlLnTauPlotModel(probe => probe.FreezingSs));

            CompressionFrozenControlView.SetBaseItemView(this,
                new CompressionFrozenExperimentFirstPlotVM(),
                new CompressionFrozenExperimentSecondPlotVM());
        }


        /// <summary>
        /// Forwards the old and new view model to each of the fifteen controls wired in the
        /// constructor. A control added there must also be added here, or it will not be told of
        /// the change.
        /// </summary>
        protected override void OnItemViewerViewModelChanging(IItemViewerViewModel oldValue, IItemViewerViewModel newValue)
        {
            CompressionControlView.OnItemViewerViewModelChanging(oldValue, newValue);
            ConsolidationControlView.OnItemViewerViewModelChanging(oldValue, newValue);
            ShrinkControlView.OnItemViewerViewModelChanging(oldValue, newValue);
            ShiftControlView.KpExperimentControl.OnItemViewerViewModelChanging(oldValue, newValue);
            ShiftControlView.KvExperimentControl.OnItemViewerViewModelChanging(oldValue, newValue);
            ShiftControlView.KzvExperimentControl.OnItemViewerViewModelChanging(oldValue, newValue);
            ShiftControlView.NpExperimentControl.OnItemViewerViewModelChanging(oldValue, newValue);
            ShiftControlView.NvExperimentControl.OnItemViewerViewModelChanging(oldValue, newValue);
            ShiftControlView.NzvExperimentControl.OnItemViewerViewModelChanging(oldValue, newValue);
            LoadSwellControl.OnItemViewerViewModelChanging(oldValue, newValue);
            ThawControl.OnItemViewerViewModelChanging(oldValue, newValue);
            FreezingControlView.SmExperimentControl.OnItemViewerViewModelChanging(oldValue, newValue);
            FreezingControlView.ScExperimentControl.OnItemViewerViewModelChanging(oldValue, newValue);
            FreezingControlView.SsExperimentControl.OnItemViewerViewModelChanging(oldValue, newValue);
            CompressionFrozenControlView.OnItemViewerViewModelChanging(oldValue, newValue);
        }

        protected override void IItemViewerViewModel_OnCurrentChanging(ViewModels.BaseCode.IItemViewModel oldVm, ViewModels.BaseCode.IItemViewModel newVm)
        {
            // Acts only when a view model exists and the selection is not single; with a single
            // selection nothing here runs.
            if (ItemViewerViewModel != null && !ItemViewerViewModel.HasSingleSelection)
            {
                ItemViewerViewModel.RaisePropertySelectionChanged();

                // An enabled selected tab is kept. If the tab is disabled, or the selection is not
                // a TabItem, the view falls back to the first tab.
                if (MainTabControl.SelectedItem is TabItem item && item.IsEnabled)
                    return;

                MainTabControl.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// All three handlers register this view as the recipient. Only the experiment information
        /// handler filters by sender. The import filter handlers check no sender and open their
        /// dialog whenever the message arrives.
        /// </summary>
        private void RegisterMessages()
        {
            Messenger.Default.Register<ModalDialogMessage<BaseInformationOfExperiment>>(this, msg =>
            {
                // Walks up the visual tree from the sender element. A null result, or a pane other
                // than this one, means the message belongs to another pane and is dropped.
                var probeView = WpfTreeHelpers.FindVisualUiParent<SoilProbePropsView>(msg.Sender as System.Windows.FrameworkElement);
                if (probeView == null || probeView != this)
                    return;
                // The dialog is owned by the application's active window, and the callback
                // receives true only for DialogResult true.
                var view = new InformationOfExperiment(msg.ViewModel) { Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current) };
                var res = view.ShowDialog();
                msg.Callback(res == true, msg.ViewModel);
            });

            Messenger.Default.Register<ModalDialogMessage<TriaxCompressionImportFilterViewModel>>(this, msg =>
            {
                var view = new TriaxCompressionImportFilterDialogView(msg.ViewModel) { Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current) };
                var res = view.ShowDialog();
                msg.Callback(res == true, msg.ViewModel);
            });

            Messenger.Default.Register<ModalDialogMessage<ConsolidationImportFilterViewModel>>(this, msg =>
            {
                var view = new ConsolidationImportFilterDialogView(msg.ViewModel) { Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current) };
                var res = view.ShowDialog();
                msg.Callback(res == true, msg.ViewModel);
            });
        }

        protected override void FocusFirstField()
        {
            MainTabControl.SelectedIndex = 0;
            // Switches to the first tab and forces a layout pass before focusing DepthTextBox,
            // since a control on a tab not yet laid out may not accept focus.
            MainTabControl.UpdateLayout();
            DepthTextBox.Focus();
        }
    }
}
