using System;
using System.Windows;

namespace Geolog.AdditionalControls
{
    /// <summary>
    /// Shows an exception with its details (type, message, stack of each inner exception), which
    /// the user can copy for the developer.
    /// </summary>
    internal sealed partial class UnhandleExceptionMessageBox
    {
        /// <summary>
        /// Null caption and message give the texts of an unhandled exception.
        /// </summary>
        public UnhandleExceptionMessageBox(Exception exception, string caption, string message)
        {
            InitializeComponent();

            Title = caption ?? Properties.Resources.UnhandleExceptionMessageBoxTitle;
            MessageText.Text = message ?? string.Format(Properties.Resources.UnhandleExceptionMessageBoxMessage, exception?.GetType().FullName);
            DetailsTextBox.Text = exception?.ToString();
        }

        private void CopyButton_OnClick(object sender, RoutedEventArgs e)
        {
            Clipboard.SetText(MessageText.Text + Environment.NewLine + DetailsTextBox.Text);
        }
    }
}
