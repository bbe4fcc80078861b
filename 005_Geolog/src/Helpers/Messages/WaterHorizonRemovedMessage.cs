/*
 * Reports a removed item by Guid; the Guid cannot change after the message is constructed.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Helpers.Messages
{
    internal sealed class WaterHorizonRemovedMessage : MessageBase
    {
        public WaterHorizonRemovedMessage(Guid guid)
        {
            ItemGuid = guid;
        }

        public Guid ItemGuid { get; private set; }
    }
}
