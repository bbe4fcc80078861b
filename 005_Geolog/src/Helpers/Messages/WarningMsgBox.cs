/*
 * Carries a warning message and an optional caption, null by default.
 */
namespace Geolog.Helpers.Messages
{
    internal sealed class WarningMsgBox : BaseMsgBox
    {
        public WarningMsgBox(string message, string caption = null) : base(message, caption)
        {
        }
    }
}
