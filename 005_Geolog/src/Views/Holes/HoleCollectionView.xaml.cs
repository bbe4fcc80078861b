/*
 * Collection view for holes that also opens the group report dialog. The constructor subscribes to
 * the shared messenger for ModalDialogMessage<GroupReportDialogViewModel>. For each message sent
 * with ViewType.HoleCollectionView as sender, it sets the view model's type, fills its report
 * list, and shows GroupReportDialogView modally over the active window. The dialog result and view
 * model then go back through the message callback.
 */
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using GalaSoft.MvvmLight.Messaging;
using Geolog.ViewModels.GroupReport;
using Geolog.ViewModels.Holes;
using Geolog.Views.GroupReport;
using System;

namespace Geolog.Views.Holes
{
    /// <summary>
    /// Логика взаимодействия для HoleCollectionView.xaml
    /// </summary>
    internal sealed partial class HoleCollectionView : BaseCollectionView<HoleCollectionVM>
    {
        public HoleCollectionView()
        {
            InitializeComponent();
            Messenger.Default.Register<ModalDialogMessage<GroupReportDialogViewModel>>(this, (msg) =>
            {
                // The cast throws if Sender is not a ViewType. StampExpCollectionView registers
                // for the same message type, so each view checks the sender and handles only its
                // own requests.
                var senderType = (ViewType)msg.Sender;
                if (senderType != ViewType.HoleCollectionView)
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
                // GetValueOrDefault turns a null dialog result into false before it reaches the
                // callback.
                msg.Callback(result.GetValueOrDefault(), msg.ViewModel);
            });
        }

        protected override IItemViewer CreatePropsView()
        {
            return new HolePropsView();
        }
    }
}
