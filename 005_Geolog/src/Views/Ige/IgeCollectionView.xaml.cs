/*
 * Hosts the IGE collection and opens two modal dialogs on request through the MvvmLight Messenger.
 * A view model sends a ModalDialogMessage; the handler here checks that the message is meant for
 * this view, shows the dialog owned by the active window, and hands the outcome and the view model
 * back through the message callback. The properties pane for a selected item is created as an
 * IgePropsView in separate-window mode.
 */
using System;
using GalaSoft.MvvmLight.Messaging;
using Geolog.AdditionalControls;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.GroupReport;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.Views.GroupReport;

namespace Geolog.Views.Ige
{
    internal sealed partial class IgeCollectionView
    {
        public IgeCollectionView()
        {
            var r = VMLocator.GlobalStatic.MainVM.ReportsVM;
            this.InitializeComponent();
            Messenger.Default.Register<ModalDialogMessage<ChangeGeoLayersIgeDialogVM>>(this, msg =>
            {
                // Every IgeCollectionView receives every broadcast of this message type, so only
                // the instance named as the sender opens the dialog.
                if (!ReferenceEquals(msg.Sender, this))
                {
                    return;
                }
                var dlg = new ChangeGeoLayersIgeDialogView(msg.ViewModel)
                {
                    Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current)
                };
                // ShowDialog returns a nullable bool; comparing with true turns both false and
                // null (closed without a result) into false.
                msg.Callback(dlg.ShowDialog() == true, msg.ViewModel);
            });
            
            Messenger.Default.Register<ModalDialogMessage<GroupReportDialogViewModel>>(
                this,
                msg =>
                {
                    // For group reports the sender carries a ViewType rather than the view
                    // instance, so the filter is by view kind, not by object.
                    var type = (ViewType)msg.Sender;
                    if (type != ViewType.IgeCollectionView)
                    {
                        return;
                    }
                    // The type is set before SetReportList so the list is built for this view kind
                    // before the dialog binds to it.
                    msg.ViewModel.Type = type;
                    msg.ViewModel.SetReportList();
                    var dlg = new GroupReportDialogView(msg.ViewModel) 
                    {
                        Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current)
                    };
                    msg.Callback(dlg.ShowDialog() == true, msg.ViewModel);
                });
        }

        protected override AdditionalControls.IItemViewer CreatePropsView()
        {
            // Passing true means the constructor skips selecting the first IGE in the project.
            return new IgePropsView(true);
        }
    }
}
