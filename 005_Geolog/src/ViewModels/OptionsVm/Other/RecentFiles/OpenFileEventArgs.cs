/*
 * Carries the name of a file to open along with an event.
 */
using System;

namespace Geolog.ViewModels.OptionsVm.Other.RecentFiles
{
    public sealed class OpenFileEventArgs : EventArgs
    {
        public OpenFileEventArgs(string fileName) { FileName = fileName; }

        public string FileName { get; private set; }
    }
}
