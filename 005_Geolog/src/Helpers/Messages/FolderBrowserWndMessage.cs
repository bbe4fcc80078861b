/*
 * Carries settings for a folder browser window and a callback that takes a string.
 */
using System;

namespace Geolog.Helpers.Messages
{
    internal sealed class FolderBrowserWndMessage
    {
        public string SelectedPath { get; set; }
        public string Description { get; set; }
        public bool ShowNewFolderButton { get; set; }
        public Action<string> Callback { get; set; }
    }
}
