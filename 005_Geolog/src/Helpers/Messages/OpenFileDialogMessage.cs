/*
 * Mutable open-file dialog settings with two callbacks: Callback takes a single string and
 * FileNames takes a string array.
 */
using System;

namespace Geolog.Helpers.Messages
{
    internal sealed class OpenFileDialogMessage
    {
        public string Title { get; set; }
        public string Filter { get; set; }
        public string InitialDirectory { get; set; }public bool Multiselect { get; set; }
        public Action<string> Callback { get; set; }
        public Action<string[]> FileNames { get; set; }
    }
}
