/*
 * A properties view for a codificator item that opens modal dialogs when asked to through MVVM
 * Light's default messenger. Four dialog message types are subscribed to, for the classificator,
 * geo index, GESN number and SP classificator dialog view models. Each handler shows the matching
 * dialog window, with the currently active window as its owner, and hands the result back through
 * the message callback. Focusing the first field puts the cursor in the name text box.
 */
using GalaSoft.MvvmLight.Messaging;
using Geolog.Helpers;
using Geolog.Helpers.Messages;
using Geolog.ViewModels.Classificator;
using Geolog.Views.Classificator;
using Geolog.Views.Ige;
using Geolog.Views.SubsidenceType;
using System.Windows;
using System.Windows.Controls;
using Geolog.ViewModels.SubsidenceType;

namespace Geolog.Views.Codificator
{
    internal sealed partial class CodificatorPropsView : BaseItemPropsView
    {
        public CodificatorPropsView()
            : base()
        {
            InitializeComponent();

            // Every instance of this view receives every message of this type, so each handler
            // first checks the sender and acts only on messages sent from this same instance.
            Messenger.Default.Register<ModalDialogMessage<ClassificatorDialogViewModel>>(this, (msg) =>
            {
                var view = msg.Sender as CodificatorPropsView;
                if (view == null)
                {
                    return;
                }
                // A message sent by another CodificatorPropsView is ignored here, so the dialog
                // opens only once, from the view that asked for it.
                if (!Equals(view, this))
                {
                    return;
                }
                var dlg = new ClassificatorDialogView(msg.ViewModel) { Owner = Application.Current.GetActiveWindow() };
                var ret = dlg.ShowDialog();
                // ShowDialog returns a nullable bool; the callback gets true only when it returned
                // true, and null or false both become false. The same view model instance is
                // passed back.
                msg.Callback(ret != null && (bool)ret, msg.ViewModel);
            }
            );
            Messenger.Default.Register<ModalDialogMessage<GeoIndexDialogViewModel>>(this, (msg) =>
            {
                var view = msg.Sender as CodificatorPropsView;
                if (view == null)
                {
                    return;
                }
                if (!Equals(view, this))
                {
                    return;
                }
                // The GeoIndexDialogViewModel message opens a GeoAgeDialogView.
                var dlg = new GeoAgeDialogView(msg.ViewModel) {Owner = Application.Current.GetActiveWindow()};
                var ret = dlg.ShowDialog();
                msg.Callback(ret != null && (bool) ret, msg.ViewModel);
            }
            );
            Messenger.Default.Register<ModalDialogMessage<NumberGesnDialogViewModel>>(this, (msg) =>
            {
                var view = msg.Sender as CodificatorPropsView;
                if (view == null)
                {
                    return;
                }
                if (!Equals(view, this))
                {
                    return;
                }
                var dlg = new NumberGesnDialogView(msg.ViewModel) {Owner = Application.Current.GetActiveWindow()};
                var ret = dlg.ShowDialog();
                msg.Callback(ret != null && (bool) ret, msg.ViewModel);
            }
            );
            Messenger.Default.Register<ModalDialogMessage<SpClassificatorDlgVM>>(this, (msg) =>
            {
                var view = msg.Sender as CodificatorPropsView;
                if (view == null)
                {
                    return;
                }
                if (!Equals(view, this))
                {
                    return;
                }
                var dlg = new SpClassificatorDialogView(msg.ViewModel) {Owner = Application.Current.GetActiveWindow()};
                var ret = dlg.ShowDialog();
                msg.Callback(ret != null && (bool) ret, msg.ViewModel);
            }
            );
        }

        /// <summary>
        /// Called by the base view to choose which control gets focus; here it is the name text
        /// box.
        /// </summary>
        protected override void FocusFirstField()
        {
            NameTbox.Focus();
        }
    }


}
