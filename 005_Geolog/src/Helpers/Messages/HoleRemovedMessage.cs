/*
 * Reports a removed item by Guid; the Guid is set in the constructor and cannot be changed
 * afterwards.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Helpers.Messages
{
    internal sealed class HoleRemovedMessage : MessageBase
    {
        public HoleRemovedMessage(Guid guid)
        {
            ItemGuid = guid;
        }

        public Guid ItemGuid { get; private set; }
    }
}
