/*
 * List view for StatZnd points that supplies StatZndPropsView as its property panel. At
 * construction it registers messenger handlers for three modal dialogs: point number entry, kit
 * data selection and group report. Each dialog is owned by the active window and reports its
 * outcome through the message callback. The clear-filter button resets the view model's filter
 * selection.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Geolog.AdditionalControls;
using Geolog.AdditionalControls.DataGridColumns;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.Properties;
using Geolog.ViewModels;
using Geolog.ViewModels.GroupReport;
using Geolog.ViewModels.StatZnd;
using Geolog.ViewModels.StatZnd.Points;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Sybedor.StatZnd.Calculations.Modules;
using Geolog.ViewModels.Locator;
using Geolog.Views.GroupReport;

namespace Geolog.Views.StatZnd
{
    internal sealed partial class StatZndCollectionView : BaseCollectionView<StatZndPointCollectionVM>
    {
        #region Messages

        private void RegisterMessages()
        {
            // On cancel the callback gets null; otherwise it gets the entered number.
            Messenger.Default.Register<StatZndPointNameMessage>(this,
                msg =>
                {
                    StatZndPointNameWnd wnd = new StatZndPointNameWnd
                    {
                        Owner = ApplicationExtensions.GetActiveWindow(Application.Current)
                    };
                    bool? res = wnd.ShowDialog();
                    // A null dialog result, meaning the window closed without setting one, counts
                    // as cancel.
                    if (!(res ?? false))
                    {
                        //отправляем в очередь что пользователь прервал действие чтобы ничего не делать дальше
                        msg.Callback(null);
                        return;
                    }

                    msg.Callback(wnd.ViewModel.Number);
                });
            Messenger.Default.Register<ModalDialogMessage<SelectStatZndKitDataVM>>(this, msg =>
            {
                SelectStatZndKitDataWnd wnd = new SelectStatZndKitDataWnd(msg.ViewModel)
                {
                    Owner = ApplicationExtensions.GetActiveWindow(Application.Current)
                };

                // Passes true only when the dialog returned true, together with the same view
                // model so the caller can read the chosen data.
                msg.Callback(wnd.ShowDialog() ?? false, msg.ViewModel);
            });
            
            Messenger.Default.Register<ModalDialogMessage<GroupReportDialogViewModel>>(this, msg =>
            {
                // Sender is unboxed as a ViewType, and the cast throws for any other sender type.
                // Report requests for other view types are ignored here.
                var rType = (ViewType)msg.Sender;

                if (rType != ViewType.StatZndView) return;

                msg.ViewModel.Type = rType;

                // Type is assigned before SetReportList runs on the same view model.
                msg.ViewModel.SetReportList();

                var wnd = new GroupReportDialogView(msg.ViewModel)
                {
                    Owner = ApplicationExtensions.GetActiveWindow(Application.Current)
                };

                bool? res = wnd.ShowDialog();
                // A null result is reported as false, the same as cancel.
                msg.Callback(res ?? false, msg.ViewModel);
            });
        }
        #endregion

        protected override IItemViewer CreatePropsView()
        {
            return new StatZndPropsView();
        }

        public StatZndCollectionView()
        {
            InitializeComponent();
            // Handlers are registered with this view as recipient once the XAML is loaded.
            RegisterMessages();
        }

        private void ClearFilter_OnClick(object sender, RoutedEventArgs e)
        {
            // Setting the selected filter item to null clears the filter.
            ViewModel.FilterSelectedItem = null;
        }
    }
}
