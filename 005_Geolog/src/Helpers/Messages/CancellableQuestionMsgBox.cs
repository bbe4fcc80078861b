using System;

namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// Yes/no/cancel question box; the callback gets null for cancel.
    /// </summary>
    internal sealed class CancellableQuestionMsgBox : BaseMsgBox
    {
        public CancellableQuestionMsgBox(string message, Action<bool?> callback, string caption = null) : base(message, caption)
        {
            Callback = callback;
        }

        public Action<bool?> Callback { get; private set; }
    }
}
