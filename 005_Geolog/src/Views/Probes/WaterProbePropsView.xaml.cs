/*
 * Water probe properties view: it answers the messenger's request for an experiment information
 * dialog, and goes back to the first tab on multi-selection and when focusing the first field.
 */
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.BaseCode;
using Geolog.Views.Experiments;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Views.Probes
{
    /// <summary>
    /// Interaction logic for WaterProbePropsView.xaml
    /// </summary>
    internal partial class WaterProbePropsView
    {

        public WaterProbePropsView()
        {
            InitializeComponent();

            // The chemistry's "Информация" asks for the experiment's information dialog, as the
            // soil probe's experiments do; only a request from inside this view is answered.
            Messenger.Default.Register<ModalDialogMessage<BaseInformationOfExperiment>>(this, msg =>
            {
                // The cast gives null when the sender is not a FrameworkElement.
                var probeView = WpfTreeHelpers.FindVisualUiParent<WaterProbePropsView>(msg.Sender as System.Windows.FrameworkElement);
                if (probeView == null || probeView != this)
                    return;
                var view = new InformationOfExperiment(msg.ViewModel) { Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current) };
                var res = view.ShowDialog();
                // ShowDialog returns bool?, so the callback receives true only for an accepted
                // dialog; false and null both become false.
                msg.Callback(res == true, msg.ViewModel);
            });
        }

        protected override void IItemViewerViewModel_OnCurrentChanging(IItemViewModel oldVm, IItemViewModel newVm)
        {
            // Unless exactly one item is selected, the view returns to the first tab.
            if (ItemViewerViewModel != null && !ItemViewerViewModel.HasSingleSelection)
            {
                MainTabControl.SelectedIndex = 0;
            }
        }

        protected override void FocusFirstField()
        {
            MainTabControl.SelectedIndex = 0;
            // Layout is updated after the tab switch so that the depth box can take focus.
            DepthTextBox.UpdateLayout();
            DepthTextBox.Focus();
        }

    }
}
