/*
 * Collection view for stamp experiments, using StampExperimentView as the properties panel. The
 * constructor subscribes to ModalDialogMessage<GroupReportDialogViewModel> and handles only
 * messages sent with ViewType.StampsView as sender. For these it sets the view model's type, loads
 * its report list, and shows GroupReportDialogView modally over the active window. The result then
 * returns through the callback.
 */
using System;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.GroupReport;
using Geolog.ViewModels.Stamp;
using Geolog.Views.GroupReport;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Views.Stamp
{
    /// <summary>
    /// Interaction logic for StampExpCollectionView.xaml
    /// </summary>
    internal sealed partial class StampExpCollectionView : BaseCollectionView<StampCollectionVM>
    {
        public StampExpCollectionView()
        {
            InitializeComponent();

            Messenger.Default.Register<ModalDialogMessage<GroupReportDialogViewModel>>(this, (msg) =>
            {
                // HoleCollectionView listens for the same message type, so this sender check keeps
                // the two views from both opening a dialog. A sender that is not a ViewType makes
                // the cast throw.
                var senderType = (ViewType)msg.Sender;
                if (senderType != ViewType.StampsView)
                {
                    return;
                }

                msg.ViewModel.Type = senderType;
                msg.ViewModel.SetReportList();
                var dialogView = new GroupReportDialogView(msg.ViewModel)
                {
                    Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current)
                };
                bool? result = dialogView.ShowDialog();
                // GetValueOrDefault turns a null dialog result into false.
                msg.Callback(result.GetValueOrDefault(), msg.ViewModel);
            });
        }

        protected override IItemViewer CreatePropsView()
        {
            return new StampExperimentView();
        }
    }
}
