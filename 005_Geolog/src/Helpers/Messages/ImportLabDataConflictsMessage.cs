/*
 * Carries a conflicts text and a callback that takes a bool; both are fixed at construction.
 */
using System;

namespace Geolog.Helpers.Messages
{
    internal sealed class ImportLabDataConflictsMessage
    {
        public ImportLabDataConflictsMessage(string conflictsText, Action<bool> callback)
        {
            ConflictsText = conflictsText;
            Callback = callback;
        }

        public string ConflictsText { get; private set; }
        public Action<bool> Callback { get; private set; }
    }
}
