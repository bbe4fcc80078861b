/*
 * Identifies a project by a connection Guid and a project Guid, with a callback that takes a bool;
 * all three are fixed at construction.
 */
using System;

namespace Geolog.Helpers.Messages
{
    internal sealed class OpenServerProjectMessage
    {
        public OpenServerProjectMessage(Guid connectionId, Guid projectId, Action<bool> callback)
        {
            ConnectionId = connectionId;
            ProjectId = projectId;
            Callback = callback;
        }

        public Guid ConnectionId { get; private set; }
        public Guid ProjectId { get; private set; }
        public Action<bool> Callback { get; private set; }
    }
}
