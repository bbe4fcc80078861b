/*
 * Error message box that passes its message and an optional caption, null by default, to
 * BaseMsgBox.
 */
using System.Windows.Controls;

namespace Geolog.Helpers.Messages
{
    sealed class ErrorMsgBox : BaseMsgBox
    {
        public ErrorMsgBox(string message, string caption = null)
            : base(message, caption)
        {
        }
    }
}
