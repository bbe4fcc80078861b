using System;

namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// Asks for the dialog that shows an exception with its details.
    /// </summary>
    internal sealed class ExceptionMsgBox : BaseMsgBox
    {
        public ExceptionMsgBox(Exception exception, string message, string caption) : base(message, caption)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
