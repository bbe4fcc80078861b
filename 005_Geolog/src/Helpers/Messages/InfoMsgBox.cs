/*
 * Carries an information message and an optional caption, null by default.
 */
namespace Geolog.Helpers.Messages
{
    internal sealed class InfoMsgBox : BaseMsgBox
    {
        public InfoMsgBox(string message, string caption = null) : base(message, caption)
        {
        }
    }
}
