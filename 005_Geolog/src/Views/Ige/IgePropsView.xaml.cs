/*
 * Edits a single IGE and opens the dialogs that pick its values. On construction it subscribes to
 * five kinds of ModalDialogMessage on the MvvmLight Messenger; each handler shows the matching
 * dialog only when the message names this instance as its sender, sets the active window as owner,
 * and reports whether the user confirmed along with the view model through the message callback.
 * When embedded rather than shown in a separate window, the constructor also selects the first
 * item of the project's IGE collection. CleanupInternal drops all of these subscriptions, so it
 * must run before the view is discarded or the handlers keep it reachable.
 */
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Classificator;
using Geolog.ViewModels.Codificator;
using Geolog.ViewModels.Iges;
using Geolog.ViewModels.Locator;
using Geolog.Views.Classificator;
using Geolog.Windows;

namespace Geolog.Views.Ige
{
    internal sealed partial class IgePropsView
    {
        public IgePropsView(bool isSeparateWnd)
        {
            InitializeComponent();
            // Subscribing before the selection below means any dialog request raised while the
            // first item is selected already finds a handler.
            RegisterMessages();
            // In a separate window the item shown is the one selected in the collection view, so
            // the automatic first-item selection is left out.
            if (isSeparateWnd)
            {
                return;
            }
            VMLocator.ModelStatic.ProjectData.IgeCollectionVM.SelectFirstItem();
        }

		protected override void FocusFirstField()
		{
			NameTbox.Focus();
		}

        #region ISupportCleanUp Implementation

        protected override void CleanupInternal()
        {
            // Removes every Messenger registration held for this instance, including all five made
            // in RegisterMessages.
            Messenger.Default.Unregister(this);
        }
        #endregion

        private void RegisterMessages()
        {
            // Classificator picker. Messages from other senders, including a null or
            // non-IgePropsView sender, are ignored so that several open property views do not all
            // respond.
            Messenger.Default.Register<ModalDialogMessage<ClassificatorDialogViewModel>>(this, msg =>
            {
                var v = msg.Sender as IgePropsView;
                if (v == null || !Equals(v, this))
                {
                    return;
                }
                var dlg = new ClassificatorDialogView(msg.ViewModel)
                {
                    Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current)
                };
                msg.Callback(dlg.ShowDialog() == true, msg.ViewModel);
            });
            // SP classificator picker, filtered by sender in the same way.
            Messenger.Default.Register<ModalDialogMessage<SpClassificatorDlgVM>>(this, msg =>
            {
                var v = msg.Sender as IgePropsView;
                if (v == null || !Equals(v, this))
                {
                    return;
                }
                var dlg = new SpClassificatorDialogView(msg.ViewModel)
                {
                    Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current)
                };
                msg.Callback(dlg.ShowDialog() == true, msg.ViewModel);
            });
            // Geological age and index picker; the GeoIndexDialogViewModel is shown in a
            // GeoAgeDialogView.
            Messenger.Default.Register<ModalDialogMessage<GeoIndexDialogViewModel>>(this, msg =>
            {
                var v = msg.Sender as IgePropsView;
                if (v == null || !Equals(v, this))
                {
                    return;
                }
                var dlg = new GeoAgeDialogView(msg.ViewModel)
                {
                    Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current)
                };
                msg.Callback(dlg.ShowDialog() == true, msg.ViewModel);
            });
            // Codificator selection for an IGE, shown in the generic CodificatorSelectionDialog.
            Messenger.Default.Register<ModalDialogMessage<CodificatorIgeSelectionVM>>(this, msg =>
            {
                var v = msg.Sender as IgePropsView;
                if (v == null || !Equals(v, this))
                {
                    return;
                }
                var dlg = new CodificatorSelectionDialog(msg.ViewModel)
                {
                    Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current)
                };
                msg.Callback(dlg.ShowDialog() == true, msg.ViewModel);
            });
            // GESN number picker; its OK button only closes with a positive result once a number
            // is chosen.
            Messenger.Default.Register<ModalDialogMessage<NumberGesnDialogViewModel>>(this, msg =>
            {
                var v = msg.Sender as IgePropsView;
                if (v == null || !Equals(v, this))
                {
                    return;
                }
                var dlg = new NumberGesnDialogView(msg.ViewModel)
                {
                    Owner = ApplicationExtensions.GetActiveWindow(System.Windows.Application.Current)
                };
                // The callback receives true only when ShowDialog returned true, so cancelling or
                // closing the window reports false.
                msg.Callback(dlg.ShowDialog() == true, msg.ViewModel);
            });
        }
    }
}
