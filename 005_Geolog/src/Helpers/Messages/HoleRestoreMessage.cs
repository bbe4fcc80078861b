using System;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Helpers.Messages
{
    /// <summary>
    /// Sent after a removed hole is restored, so other screens can link to ItemGuid again.
    /// </summary>
    internal sealed class HoleRestoreMessage : MessageBase
    {
        public HoleRestoreMessage(Guid guid)
        {
            ItemGuid = guid;
        }

        public Guid ItemGuid { get; private set; }
    }
}
