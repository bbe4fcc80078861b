/*
 * Reports a removed item by Guid, which is fixed when the message is constructed.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Helpers.Messages
{
    internal sealed class IgeRemovedMessage : MessageBase
    {
        public IgeRemovedMessage(Guid guid)
        {
            ItemGuid = guid;
        }

        public Guid ItemGuid { get; private set; }
    }
}
