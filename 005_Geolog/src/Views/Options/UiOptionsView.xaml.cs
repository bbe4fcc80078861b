/*
 * Code-behind for the UI options page. It answers NameEditDialogMessage requests by showing a
 * modal name-edit window over the active window, then passes the outcome back through the
 * message's callback. CleanUp removes the messenger registration made in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using Geolog.Helpers;

namespace Geolog.Views.Options
{
    internal sealed partial class UiOptionsView : UserControl, AdditionalControls.ISupportCleanUp
    {
        public UiOptionsView()
        {
            InitializeComponent();

            GalaSoft.MvvmLight.Messaging.Messenger.Default.Register<Helpers.Messages.NameEditDialogMessage>(
                this,
                (msg) =>
                {
                    Windows.NameEditWnd nameEditWnd = new Windows.NameEditWnd
                    {
                        EditedName = msg.Name,
                        Title = msg.Caption,
                        Owner = Application.Current.GetActiveWindow()
                    };

                    // When the window is cancelled or closed, ShowDialog returns null, which
                    // counts as false here. The callback still receives the window's current name
                    // either way.
                    bool dialogResult = nameEditWnd.ShowDialog() == true;

                    msg.Callback.Invoke(dialogResult, nameEditWnd.EditedName);
                }
            );
        }

        public void CleanUp()
        {
            GalaSoft.MvvmLight.Messaging.Messenger.Default.Unregister(this);
        }
    }
}
