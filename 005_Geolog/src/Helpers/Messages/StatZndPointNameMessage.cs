/*
 * Holds only a callback that takes a nullable int, so it may be given null.
 */
using System;

namespace Geolog.Helpers.Messages
{
    internal sealed class StatZndPointNameMessage
    {
        public StatZndPointNameMessage(Action<int?> callback)
        {
            Callback = callback;
        }

        public Action<int?> Callback { get; private set; }
    }
}
