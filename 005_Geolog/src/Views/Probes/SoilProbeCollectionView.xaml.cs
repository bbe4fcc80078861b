/*
 * Collection view for soil probes that supplies a SoilProbePropsView as its property pane. On
 * construction it subscribes to the messenger so that it can open the group report dialog modally
 * when the soil probes view asks for it, then passes the result back through the message callback.
 */
using System.Diagnostics.CodeAnalysis;
using Geolog.Helpers;
using Geolog.ViewModels.GroupReport;
using Geolog.ViewModels.Probes;
using Geolog.Windows.BaseCode;
using Geolog.Helpers.Messages;
using GalaSoft.MvvmLight.Messaging;
using Geolog.AdditionalControls;
using Geolog.Properties;

namespace Geolog.Views.Probes
{
    /// <summary>
    /// Логика взаимодействия для SoilProbeCollectionView.xaml
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    internal sealed partial class SoilProbeCollectionView
    {
        public SoilProbeCollectionView()
        {
            InitializeComponent();
            RegisterMesseges();
        }

        private void RegisterMesseges()
        {
            Messenger.Default.Register<ModalDialogMessage<GroupReportDialogViewModel>>(this, msg =>
            {
                // Every recipient registered for this message type receives it; the sender is cast
                // to ViewType and only the soil probes view is handled, so requests from other
                // views are ignored here.
                if ((ViewType)msg.Sender != ViewType.SoilProbesView)
                    return;
                msg.ViewModel.Type = (ViewType)msg.Sender;
                // Type is copied onto the view model before SetReportList runs, so the report list
                // is built with the view type already set.
                msg.ViewModel.SetReportList();
                var view = new GroupReport.GroupReportDialogView(msg.ViewModel) { Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current) };
                var res = view.ShowDialog();
                // The callback gets true only when the dialog closed with DialogResult true; false
                // or null both give false.
                msg.Callback(res == true, msg.ViewModel);
            });
        }

        protected override IItemViewer CreatePropsView()
        {
            return new SoilProbePropsView();
        }
    }
}
