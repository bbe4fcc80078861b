/*
 * Names a project file path and a callback that takes a bool; both are set only by the
 * constructor.
 */
using System;

namespace Geolog.Helpers.Messages
{
    internal sealed class OpenProjectFileMessage
    {
        public OpenProjectFileMessage(string filePath, Action<bool> callback)
        {
            FilePath = filePath;
            Callback = callback;
        }

        public string FilePath { get; private set; }
        public Action<bool> Callback { get; private set; }
    }
}
