/*
 * Mutable save-file dialog settings: title, filter, default extension, file name, initial
 * directory and the overwrite prompt flag, with a callback that takes a string.
 */
using System;

namespace Geolog.Helpers.Messages
{
    internal sealed class SaveFileDialogMessage
    {
        public string Title { get; set; }
        public string Filter { get; set; }
        public string DefaultExt { get; set; }
        public string FileName { get; set; }
        public string InitialDirectory { get; set; }
        public bool OverwritePrompt { get; set; }
        public Action<string> Callback { get; set; }
    }
}
