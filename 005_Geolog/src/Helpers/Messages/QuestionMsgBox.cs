/*
 * Extends BaseMsgBox with a callback that takes a bool; the caption is optional and defaults to
 * null.
 */
using System;

namespace Geolog.Helpers.Messages
{
    internal sealed class QuestionMsgBox : BaseMsgBox
    {
        public QuestionMsgBox(string message, Action<bool> callback, string caption = null) : base(message, caption)
        {
            Callback = callback;
        }

        public Action<bool> Callback { get; private set; }
    }
}
