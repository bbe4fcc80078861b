/*
 * Reports a removed item by its Guid, which is set in the constructor and read-only afterwards.
 */
using System;
using GalaSoft.MvvmLight.Messaging;

namespace Geolog.Helpers.Messages
{
    internal sealed class SoilProbeRemovedMessage : MessageBase
    {
        public SoilProbeRemovedMessage(Guid guid)
        {
            ItemGuid = guid;
        }

        public Guid ItemGuid { get; private set; }
    }
}
