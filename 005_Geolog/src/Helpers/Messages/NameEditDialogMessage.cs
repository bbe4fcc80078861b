/*
 * A request for a name-editing dialog with an initial name and a caption. The callback receives a
 * bool and a string, and the optional sender goes to MessageBase.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Helpers.Messages
{
    internal sealed class NameEditDialogMessage : MessageBase
    {
        public NameEditDialogMessage(string initialName, string caption, Action<bool, string> callback,
            object sender = null) : base(sender)
        {
            Name = initialName;
            Caption = caption;
            Callback = callback;
        }

        public string Name { get; private set; }
        public string Caption { get; private set; }
        public Action<bool, string> Callback { get; private set; }
    }
}
