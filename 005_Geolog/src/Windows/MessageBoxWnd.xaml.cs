/*
 * Builds a modal-style message window from a text, a caption, an icon kind and a MessageBoxButton
 * set, then reports the user's choice through Result. The constructor has to call
 * InitializeComponent before it touches the named controls.
 */
using System.Windows;
using System.Windows.Media;

namespace Geolog.Windows
{
    internal enum MessageBoxWndIcon
    {
        Info,
        Warning,
        Error,
        Question
    }

    /// <summary>
    /// The program's message box: the text can be selected and copied.
    /// </summary>
    internal sealed partial class MessageBoxWnd
    {
        public MessageBoxWnd(string message, string caption, MessageBoxButton buttons, MessageBoxWndIcon icon)
        {
            InitializeComponent();

            Title = caption;
            MessageTextBox.Text = message;
            SetIcon(icon);

            // Example: YesNoCancel shows Yes, No and Cancel, while OKCancel shows OK and Cancel.
            var yesNo = buttons == MessageBoxButton.YesNo || buttons == MessageBoxButton.YesNoCancel;
            YesButton.Visibility = yesNo ? Visibility.Visible : Visibility.Collapsed;
            NoButton.Visibility = yesNo ? Visibility.Visible : Visibility.Collapsed;
            OkButton.Visibility = yesNo ? Visibility.Collapsed : Visibility.Visible;
            CancelButton.Visibility = buttons == MessageBoxButton.YesNoCancel || buttons == MessageBoxButton.OKCancel
                ? Visibility.Visible
                : Visibility.Collapsed;
            // Esc cancels where there is a cancel button; a plain yes/no question takes it as a "no".
            CancelButton.IsCancel = CancelButton.Visibility == Visibility.Visible;
            NoButton.IsCancel = buttons == MessageBoxButton.YesNo;
            // In an OK-only box, Esc activates the OK button.
            OkButton.IsCancel = buttons == MessageBoxButton.OK;
            (yesNo ? YesButton : OkButton).IsDefault = true;
        }

        /// <summary>
        /// true for Yes and OK, false for No, null when the box was cancelled or closed.
        /// </summary>
        public bool? Result { get; private set; }

        /// <summary>
        /// Each icon kind maps to one glyph and one brush.
        /// </summary>
        private void SetIcon(MessageBoxWndIcon icon)
        {
            switch (icon)
            {
                case MessageBoxWndIcon.Warning:
                    IconText.Text = "⚠";
                    IconText.Foreground = Brushes.DarkOrange;
                    break;
                case MessageBoxWndIcon.Error:
                    IconText.Text = "✖";
                    IconText.Foreground = Brushes.Red;
                    break;
                case MessageBoxWndIcon.Question:
                    IconText.Text = "?";
                    IconText.Foreground = Brushes.RoyalBlue;
                    break;
                // Covers Info and any undefined enum value.
                default:
                    IconText.Text = "ℹ";
                    IconText.Foreground = Brushes.RoyalBlue;
                    break;
            }
        }

        private void YesButton_OnClick(object sender, RoutedEventArgs e)
        {
            Result = true;
            Close();
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Cancel leaves Result at null, the same value it has when the window is closed
            // without any button.
            Result = null;
            Close();
        }

        private void NoButton_OnClick(object sender, RoutedEventArgs e)
        {
            Result = false;
            Close();
        }
    }
}
